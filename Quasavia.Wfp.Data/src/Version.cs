using System;
using System.Diagnostics;
using System.IO;

namespace Quasavia.Wfp.Data
{    
    public class Version
    {
        static public string GetVersion()
        {
            try
            {
                string file = Path.Combine(Paths.BinDir,"webproxyd.exe");
                var info    = System.Diagnostics.FileVersionInfo.GetVersionInfo(file);
                return info.FileVersion;
            }
            catch
            {
                return "0.0.0.0";
            }
        }
    }
}
