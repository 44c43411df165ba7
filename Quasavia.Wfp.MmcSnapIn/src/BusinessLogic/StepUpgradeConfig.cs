/*
 * Carries the old installation's configuration into the current one through UpgradeFactory, using
 * the etc folder under the old installation as the source and Paths.EtcDir as the destination.
 */
using Quasavia.Wfp.Data;
using System;
using System.Collections.Generic;

namespace Quasavia.Wfp.MmcSnapIn.BusinessLogic
{
    public class StepUpgradeConfig : UpgradeStep
    {
        public StepUpgradeConfig(string folder) : base(folder)
        {
        }

        string OldFile => System.IO.Path.Combine(_folder, @"etc\config.json");

        protected override void CheckImpl(List<string> log)
        {
            log.Add("Checking if upgrade of the old configuration is possible...");
            log.Add(String.Format("Loading old configuration from folder '" + _folder + "'..."));
            // Runs the same routine as UpgradeImpl but with commit false; any exception it raises
            // propagates, so the success line is logged only when it returns.
            UpgradeConfiguration(false);
            log.Add("Old configuration file loaded successfully, upgrade is possible.");
        }

        protected override void UpgradeImpl(List<string> log)
        {
            log.Add("Upgrading from the old configuration...");
            UpgradeConfiguration(true);
            log.Add("Upgrade completed successfully.");
        }

        /// <summary>
        /// The commit value is the only difference between the check path and the upgrade path.
        /// </summary>
        private void UpgradeConfiguration(bool commit)
        {
            var upgradeFactory = new UpgradeFactory(
                System.IO.Path.Combine(_folder, @"etc"),
                Paths.EtcDir);

            upgradeFactory.Upgrade(commit);
        }
    }
}
