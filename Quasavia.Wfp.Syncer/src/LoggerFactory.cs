/*
 * Builds the sync loop's logger, deleting any earlier syncd.log in the log directory so each loop
 * run starts an empty file.
 */
using System.IO;
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.Syncer
{
    internal class LoggerFactory
    {
        public static Logger Instance()
        {
            string logFile = Path.Combine(Paths.LogDir, "syncd.log");
            if (File.Exists(logFile))
            {
                File.Delete(logFile);
            }
            return new Logger(logFile);
        }
    }
}
