using System.IO;
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// Files under EtcDir that several parts of the snap-in load and save.
    /// </summary>
    public static class StoragePaths
    {
        public static string PoliciesJson
        {
            get { return Path.Combine(Paths.EtcDir, "policies.json"); }
        }
    }
}
