using Quasavia.Wfp.Data;
using Newtonsoft.Json.Converters;
using System;
using System.IO;

namespace Quasavia.Wfp.Stats
{
    public class Purger
    {
        private readonly Quasavia.Wfp.Data.Purger _config;

        /// <summary>
        /// Only the purger part (purger.json) of the history settings is used.
        /// </summary>
        public Purger(History config)
        {
            _config = config.Purger;
        }

        /// <summary>
        /// When enabled, deletes the files older than the retention days from the log, reports and
        /// stats folders, each kind only when its flag is set.
        /// </summary>
        public void Purge()
        {
            if (!_config.Enable)
                return;

            DateTime before = DateTime.Now.AddDays(-_config.RetentionDays);
            if (_config.PurgeLogs)
            {
                foreach (string dir in _config.LogDirs)
                    PurgeFolder(dir, before);
            }
            if (_config.PurgeReports)
                PurgeFolder(_config.ReportsDir, before);
            if (_config.PurgeStats)
                PurgeFolder(_config.StatsDir, before);
        }

        private static void PurgeFolder(string folder, DateTime before)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return;

            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                if (File.GetLastWriteTime(file) < before)
                    File.Delete(file);
            }
        }
    }
}
