/*
 * Eight exclusion kinds with explicit values 0 to 7, each naming what an exclusion matches on.
 */
namespace Quasavia.Wfp.Data
{
    public enum ExclusionType
    {
        ByDomainName      = 0,
        ByDomainIp        = 1,
        ByDomainRange     = 2,
        ByDomainSubnet    = 3,
        ByRequestUrl      = 4,
        ByContentType     = 5,
        ByCategory        = 6,
        ByDetectedApp     = 7
    }
}
