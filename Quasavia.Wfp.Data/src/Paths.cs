/*
 * Resolves the folders and files the program works with, all as static properties that are
 * recomputed on each access. ProgramData and BinDir probe fixed local folders before falling back
 * to the standard Windows locations. The etc, var, log, stats, reports and cluster folders and the
 * config.json and cluster.json files are all built from ProgramData, and each getter throws when
 * its target does not exist.
 */
using System;

using System.IO;

namespace Quasavia.Wfp.Data
{
    public class Paths
    {
        /// <summary>
        /// This is the last segment of the CommonApplicationData fallback folder, so changing it
        /// moves every ProgramData-based path when no probed folder exists.
        /// </summary>
        public static string OurVersion = "4.8";

        /// <summary>
        /// Probes fixed local folders first and uses the first one that exists. Only when none
        /// exist does it use CommonApplicationData\Quasavia\WebProxy\&lt;OurVersion&gt;. The result
        /// is recomputed on every access.
        /// </summary>
        public static string ProgramData
        { 
            get 
            {
                // support for building nsis installer 
                string path = @"m:\webproxy-core\src.res\opt\webproxy";
                if (Directory.Exists(path))
                {
                    return path; 
                }

                // support for developer paths on build machine
                path = @"c:\quasavia\webproxy-core\src.res\opt\webproxy";
                if (Directory.Exists(path))
                {
                    return path;
                }

                // check for real deployment on Windows Server
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Quasavia", "WebProxy", OurVersion); 
            }
        }

        /// <summary>
        /// The first candidate is accepted only if the executable it checks for is present, while
        /// the ProgramFiles folder is accepted on existence alone. When neither fits, the exception
        /// names only the ProgramFiles path.
        /// </summary>
        public static string BinDir
        {
            get
            {
                string path = @"m:\webproxy-core\bin\amd64\debug";
                if (Directory.Exists(path) && File.Exists(Path.Combine(path, "webproxyd.exe")))
                {
                    return path;
                }

                // ProgramFiles depends on the process bitness: a 32-bit process on 64-bit Windows
                // gets the x86 folder.
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Quasavia", "WebProxy"); 
                if (Directory.Exists(path))
                {
                    return path;
                }

                throw new Exception(string.Format("Cannot find binary folder in {0}", path)); 
            }
        }

        /// <summary>
        /// Every ProgramData-based getter probes ProgramData again, so a folder appearing or
        /// vanishing between calls changes the result. The existence check means callers get an
        /// exception instead of a path they cannot use.
        /// </summary>
        public static string EtcDir
        {
            get
            {
                string path = Path.Combine(ProgramData, "etc");
                if (Directory.Exists(path))
                {
                    return path;
                }

                throw new Exception(string.Format("Cannot find the etc folder {0}", path)); 
            }
        }

        public static string VarDir
        {
            get 
            {
                string path = Path.Combine(ProgramData, "var"); 
                if (Directory.Exists(path))
                {
                    return path;
                }

                throw new Exception(string.Format("Cannot find the folder {0}", path)); 
            }
        }

        public static string LogDir
        {
            get 
            {
                // Builds on ProgramData directly rather than on VarDir, so the error message names
                // the log folder itself.
                string path = Path.Combine(ProgramData, "var", "log"); 
                if (Directory.Exists(path))
                {
                    return path;
                }

                throw new Exception(string.Format("Cannot find the log folder {0}", path)); 
            }
        }

        public static string StatsDir
        {
            get 
            {
                string path = Path.Combine(ProgramData, "var", "stats"); 
                if (Directory.Exists(path))
                {
                    return path;
                }

                throw new Exception(string.Format("Cannot find the stats folder {0}", path)); 
            }
        }

        public static string ReportsDir
        {
            get
            {
                // Passes a single segment that contains a backslash, so the result is a
                // Windows-style path.
                string path = Path.Combine(ProgramData, @"var\reports");
                if (Directory.Exists(path))
                {
                    return path;
                }

                throw new Exception(string.Format("Cannot find the reports folder {0}", path));
            }
        }

        /// <summary>
        /// Unlike the folder getters, this checks for the file itself, so it throws when etc exists
        /// but config.json does not; EtcDir throws first if etc is missing.
        /// </summary>
        public static string ConfigJson
        {
            get
            {
                string path = Path.Combine(EtcDir, "config.json");
                if (File.Exists(path))
                {
                    return path;
                }

                throw new Exception(string.Format("Cannot find the config.json in {0}", path));
            }
        }

        /// <summary>
        /// Uses the same two-step check as ConfigJson, applied to cluster.json.
        /// </summary>
        public static string ClusterJson
        {
            get
            {
                string path = Path.Combine(EtcDir, @"cluster.json");
                if (File.Exists(path))
                {
                    return path;
                }

                throw new Exception(string.Format("Cannot find the cluster.json in {0}", path));
            }
        }

        public static string ClusterDir
        {
            get
            {
                string path = Path.Combine(ProgramData, @"var\cluster");
                if (Directory.Exists(path))
                {
                    return path;
                }

                throw new Exception(string.Format("Cannot find the cluster folder {0}", path));
            }
        }
    }
}
