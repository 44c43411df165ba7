using System;
using System.IO;

// class that points to the relevant paths on disk. It has two modes: a development
// folder is used when it exists, otherwise the actual system installation is used.

namespace WebFilter.Paths
{
    /// <summary>
    /// Every getter checks the disk and throws rather than returning a path that does not exist, so
    /// a caller that needs to create a missing folder must build the path itself.
    /// </summary>
    public class Installation
    {
        /// <summary>
        /// Our variable for version is currently hard-coded. Must be changed manually.
        /// </summary>
        public static string OurVersion = "4.8";

        /// <summary>
        /// Gets the root folder where this Windows service installation keep its data files and the etc, var and other folderss
        /// </summary>
        public static string ProgramData
        {
            // Nothing is cached: every read re-checks the disk, so creating or removing the
            // development folder changes the result while the process runs.
            get
            {
                // first check the "m:\webproxy-core\src.res\opt\webproxy" and if it exists- use it,
                // needed to avoid conflicting with actual webfilter service on development environments
                var developmentRoot = "m:\\webproxy-core\\src.res\\opt\\webproxy";
                // Only existence is checked; when the development folder exists, every path
                // derived from ProgramData (etc, var and their subfolders) comes from it, even if
                // those subfolders are missing there.
                if (Directory.Exists(developmentRoot))
                    return developmentRoot;

                // under c:\programdata
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Quasavia", "WebProxy", OurVersion);
            }
        }

        /// <summary>
        /// Returns the directory with binaries.
        /// </summary>
        public static string BinDir
        {
            get
            {
                // first check the "m:\webproxy-core\bin\amd64\debug" and if it exists- use it
                // this way we're avoiding any potential conflicts with program files directory where a version of this daemon may be running
                var developmentBin = "m:\\webproxy-core\\bin\\amd64\\debug";
                // The development folder counts only if it also contains reporter.exe, so an empty
                // or partial build output folder falls through to the Program Files installation.
                if (Directory.Exists(developmentBin) && File.Exists(Path.Combine(developmentBin, "reporter.exe")))
                    return developmentBin;

                // check the program files installation now
                var programfilesQuasavia = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Quasavia", "WebProxy");
                // Unlike ProgramData, this path carries no version folder, so all installed
                // versions share one binary folder.
                if (Directory.Exists(programfilesQuasavia))
                    return programfilesQuasavia;

                // bad installation
                throw new Exception(string.Format("Cannot find binary folder in {0}", programfilesQuasavia));
            }
        }

        /// <summary>
        /// Returns the directory with configs.
        /// </summary>
        public static string EtcDir
        {
            get
            {
                // Depends on ProgramData, so this never throws for a missing root; it throws only
                // when the etc folder itself is absent.
                string etcDir = Path.Combine(ProgramData, "etc");
                if (Directory.Exists(etcDir))
                    return etcDir;
                throw new Exception(string.Format("Cannot find the etc folder {0}", etcDir));
            }
        }

        /// <summary>
        /// Returns the directory with log, tmp etc.
        /// </summary>
        public static string VarDir
        {
            get
            {
                // All var subfolders below go through this getter, so a missing var folder reports
                // var in the message, not the subfolder that was asked for.
                string varDir = Path.Combine(ProgramData, "var");
                if (Directory.Exists(varDir))
                    return varDir;
                throw new Exception(string.Format("Cannot find the var folder {0}", varDir));
            }
        }

        /// <summary>
        /// Returns the log Dir path that is <c>var/log</c>
        /// </summary>
        public static string LogDir
        {
            get
            {
                // Throws if either var or var\log is missing; the folder is not created here.
                string logDir = Path.Combine(VarDir, "log");
                if (Directory.Exists(logDir))
                    return logDir;
                throw new Exception(string.Format("Cannot find the log folder {0}", logDir));
            }
        }

        /// <summary>
        /// Returns the stats Dir path that is <c>var/stats</c>
        /// </summary>
        public static string StatsDir
        {
            get
            {
                string statsDir = Path.Combine(VarDir, "stats");
                if (Directory.Exists(statsDir))
                    return statsDir;
                throw new Exception(string.Format("Cannot find the stats folder {0}", statsDir));
            }
        }

        /// <summary>
        /// Returns the reports Dir path that is <c>var/reports</c>.
        /// </summary>
        public static string ReportsDir
        {
            get
            {
                string reportsDir = Path.Combine(VarDir, "reports");
                if (Directory.Exists(reportsDir))
                    return reportsDir;
                throw new Exception(string.Format("Cannot find the reports folder {0}", reportsDir));
            }
        }

        /// <summary>
        /// Returns the path to config.json file on disk.
        /// </summary>
        public static string ConfigJson
        {
            get
            {
                // Goes through EtcDir, so a missing etc folder is reported before a missing
                // config.json.
                var configJson = Path.Combine(EtcDir, "config.json");
                if (File.Exists(configJson))
                    return configJson;
                throw new Exception(string.Format("Cannot find the config.json in {0}", configJson));
            }
        }

        /// <summary>
        /// Returns the path to cluster json file that must exist.
        /// </summary>
        public static string ClusterJson
        {
            get
            {
                // Required file: a node without cluster.json makes this getter throw instead of
                // falling back to a default.
                var clusterJson = Path.Combine(EtcDir, "cluster.json");
                if (File.Exists(clusterJson))
                    return clusterJson;
                throw new Exception(string.Format("Cannot find the cluster.json in {0}", clusterJson));
            }
        }

        /// <summary>
        /// Returns the cluster Dir path that is <c>var/cluster</c>.
        /// </summary>
        public static string ClusterDir
        {
            get
            {
                string clusterDir = Path.Combine(VarDir, "cluster");
                if (Directory.Exists(clusterDir))
                    return clusterDir;
                throw new Exception(string.Format("Cannot find the cluster folder {0}", clusterDir));
            }
        }
    }
}
