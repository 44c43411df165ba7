/*
 * Carries the old traffic reporter settings from etc\traffic into the current installation; the
 * check skips installations that still have etc\reporter.json. The upgrade merges two histories.
 * Everything from the old configuration is kept except the log and stats directories, the reports
 * locations and the reporter cache option. Those are taken from the current configuration, so they
 * point at the new installation.
 */
using Quasavia.Wfp.Data;
using System.Collections.Generic;

namespace Quasavia.Wfp.MmcSnapIn.BusinessLogic
{
    public class StepUpgradeReporter : UpgradeStep
    {
        public StepUpgradeReporter(string folder) : base(folder)
        {
        }

        string Pre32File => System.IO.Path.Combine(_folder, @"etc\reporter.json");

        protected override void CheckImpl(List<string> log)
        {
            log.Add("Checking if upgrade of the old reporter is possible...");

            // if someone is running us to upgrade instance of 2.0, skip everything
            if (System.IO.File.Exists(this.Pre32File))
            {
                log.Add("Upgrading from old reporter file is not possible, skipping '" + this.Pre32File + "'...");
                return;
            }

            var oldFolder = System.IO.Path.Combine(_folder, @"etc\traffic");
            if (System.IO.Directory.Exists(oldFolder))
            {
                log.Add("Upgrading from reporter folder '" + oldFolder + "'...");
                // The loaded object is not used; only a failure inside the load affects the check.
                var dummy = HistoryFactory.Load(oldFolder);
                log.Add("Old reporter folder loaded successfully, upgrade is possible.");
            }
            else
            {
                log.Add("Old reporter folder does not exist, upgrade is skipped.");
            }
        }

        protected override void UpgradeImpl(List<string> log)
        {
            // UpgradeImpl tests only for the traffic folder, not for reporter.json.
            var oldFolder = System.IO.Path.Combine(_folder, @"etc\traffic");
            if (!System.IO.Directory.Exists(oldFolder))
            {
                return;
            }

            log.Add("Upgrading from the old configuration in folder " + oldFolder + "...");

            var current = HistoryFactory.Load(System.IO.Path.Combine(Paths.EtcDir, "traffic"));
            var loaded = HistoryFactory.Load(oldFolder);

            // If either history cannot be loaded, nothing is saved and the completion line is not
            // logged.
            if (loaded == null || current == null)
            {
                return;
            }

            loaded.Collector.StatsDir = current.Collector.StatsDir;
            loaded.Collector.LogDirs = current.Collector.LogDirs;

            loaded.Purger.LogDirs = current.Purger.LogDirs;
            loaded.Purger.StatsDir = current.Purger.StatsDir;
            loaded.Purger.ReportsDir = current.Purger.ReportsDir;

            loaded.Reporter.StatsDir = current.Reporter.StatsDir;
            loaded.Reporter.ReportsDir = current.Reporter.ReportsDir;
            loaded.Reporter.Options.Cache = current.Reporter.Options.Cache;

            // Saved into the current traffic folder, replacing the current history with the merged
            // old one.
            HistoryFactory.Save(System.IO.Path.Combine(Paths.EtcDir, "traffic"), loaded);

            log.Add("Upgrade completed successfully.");
        }
    }
}
