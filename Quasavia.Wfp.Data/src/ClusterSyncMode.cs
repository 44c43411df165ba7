/*
 * Four sync modes valued 0 to 3; only ModeHttp's zero is explicit.
 */
namespace Quasavia.Wfp.Data
{
    public enum ClusterSyncMode
    {
        ModeHttp = 0,
        ModeHttpsNoVerify,
        ModeHttpsServer,
        ModeHttpsMutual
    }
}
