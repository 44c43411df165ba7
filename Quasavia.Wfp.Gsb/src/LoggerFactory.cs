/*
 * Each call deletes any existing gsbd.log in the log directory, so every new Logger starts with an
 * empty file.
 */
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.Gsb
{
    class LoggerFactory
    {
        public static Logger Instance()
        {
            string logFile = System.IO.Path.Combine(Paths.LogDir, "gsbd.log");
            if (System.IO.File.Exists(logFile))
            {
                System.IO.File.Delete(logFile);
            }
            return new Logger(logFile);
        }
    }
}
