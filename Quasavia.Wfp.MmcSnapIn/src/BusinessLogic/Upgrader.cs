/*
 * Lists older installation folders as upgrade candidates and, for a chosen folder, builds the
 * fixed sequence of upgrade steps to run.
 */
using System.Collections.Generic;

namespace Quasavia.Wfp.MmcSnapIn.BusinessLogic
{
    public class Upgrader
    {
        /// <summary>
        /// Re-enumerates the disk on every read and returns a new list each time.
        /// </summary>
        public List<string> UpgradeCandidates => new UpgradeEnumerator().GetVersions();

        public List<UpgradeStep> ConstructSteps(string folder)
        {
            return new List<UpgradeStep>
            {
                new StepUpgradeConfig(folder),
                new StepUpgradeDecryptCa(folder),
                new StepUpgradeSecureProxyCa(folder),
                new StepUpgradeClientAuthCa(folder),
                new StepUpgradeAccessLogs(folder),
                new StepUpgradeLicenseKey(folder),
                new StepUpgradeReporter(folder)
            };
        }
    }
}
