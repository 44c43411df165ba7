/*
 * DumpAll equals 3, the bitwise union of DumpInclude 1 and DumpExclude 2.
 */
namespace Quasavia.Wfp.Data
{
    public enum DebuggingFlags
    {
        DumpNone = 0,
        DumpInclude = 1,
        DumpExclude = 2,
        DumpAll = 3
    }
}
