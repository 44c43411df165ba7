/*
 * Carries the old installation's license key, etc\license.pem, into the current etc folder. The
 * check only logs whether the old key is valid and does not throw for an invalid key. UpgradeImpl
 * therefore loads the key again and imports it only when the key is valid, reports no error, and
 * sits at a different path from the destination. Otherwise it imports nothing but still logs
 * completion.
 */
using Quasavia.Wfp.Data;
using System;
using System.Collections.Generic;

namespace Quasavia.Wfp.MmcSnapIn.BusinessLogic
{
    public class StepUpgradeLicenseKey : UpgradeStep
    {
        public StepUpgradeLicenseKey(string folder) : base(folder)
        {
        }

        string OldFile => System.IO.Path.Combine(_folder, @"etc\license.pem");

        protected override void CheckImpl(List<string> log)
        {
            log.Add("Checking if upgrade of the old license key is possible...");
            var oldFile = this.OldFile;
            log.Add(String.Format("Loading old license key '" + oldFile + "'..."));

            var license = License.Instance(oldFile);
            if (license.valid == 0)
            {
                log.Add("Old license key is not valid, upgrade is not possible.");
                return;
            }

            log.Add("Old license key loaded successfully, upgrade is possible.");
        }

        protected override void UpgradeImpl(List<string> log)
        {
            log.Add("Upgrading from the old license key...");

            var license = License.Instance(this.OldFile);
            if (license.valid > 0 && string.IsNullOrEmpty(license.error))
            {
                var newFile = System.IO.Path.Combine(Paths.EtcDir, "license.pem");
                // Keeps the key from being imported onto itself when the old and new paths are the
                // same.
                if (this.OldFile != newFile)
                {
                    LicenseKeyImporter.ImportPem(this.OldFile);
                }
            }

            log.Add("Upgrade completed successfully.");
        }
    }
}
