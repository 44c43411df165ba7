/*
 * Five member kinds with explicit values 0 to 4.
 */
namespace Quasavia.Wfp.Data
{
    public enum MemberType
    {
        ByUserName  = 0,
        ByUserIp    = 1,
        ByUserRange = 2,
        ByUserSubnet = 3,
        ByUserGroup = 4
    }
}
