/*
 * Four definition kinds with fixed values 0 to 3, numbered explicitly.
 */
namespace Quasavia.Wfp.Data
{
    public enum DefinitionType
    {
        BlockAds        = 0,
        ProtectPrivacy  = 1,
        BlockCustom     = 2,
        CustomApps      = 3  
    };
}
