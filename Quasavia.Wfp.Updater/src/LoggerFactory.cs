using System.IO;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.Updater
{
    /// <summary>
    /// Supplies the logger that every class in this task shares.
    /// </summary>
    internal static class LoggerFactory
    {
        // lazily created shared logger
        private static Logger _logger = null;

        /// <summary>
        /// Every run deletes the previous log on first access, so the file only covers the latest
        /// run.
        /// </summary>
        public static Logger Instance
        {
            get
            {
                // The check has no lock, so the first access should happen before other threads
                // run; Main touches it first.
                if ( null == _logger )
                {
                    // create the file to log to
                    string log_path = Path.Combine(Paths.LogDir, "updater_task.log");

                    // ensure clean start at instantiation
                    if ( File.Exists(log_path) ) File.Delete(log_path);

                    // create the logger
                    _logger = new Logger(log_path);
                }

                // we know _logger is instantiated, return it
                return _logger;
            }
        }
    }
}
