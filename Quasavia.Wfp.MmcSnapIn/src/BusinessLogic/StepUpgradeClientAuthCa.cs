/*
 * Carries an earlier installation's client authentication CA certificate, etc\client_ca_auth.pem,
 * into the current installation. A missing file is not an error, and both the check and the
 * upgrade skip it. An existing file is parsed during the check, so an unreadable certificate
 * throws there, before any import.
 */
using Quasavia.Wfp.Security;
using System;
using System.Collections.Generic;

namespace Quasavia.Wfp.MmcSnapIn.BusinessLogic
{
    public class StepUpgradeClientAuthCa : UpgradeStep
    {
        public StepUpgradeClientAuthCa(string folder) : base(folder)
        {
        }

        string OldFile => System.IO.Path.Combine(_folder, @"etc\client_ca_auth.pem");

        protected override void CheckImpl(List<string> log)
        {
            log.Add("Checking if upgrade of the old client authentication certificate is possible...");
            var oldFile = this.OldFile;
            log.Add(String.Format("Loading certificate '" + oldFile + "'..."));

            if (System.IO.File.Exists(oldFile))
            {
                var loader = new ClientCaLoader();
                var ca = loader.LoadFromPem(oldFile);
                log.Add("Old client authentication certificate loaded successfully, upgrade is possible.");
            }
            else
            {
                log.Add("Old client authentication certificate does not exist, upgrade is skipped.");
            }
        }

        protected override void UpgradeImpl(List<string> log)
        {
            log.Add("Upgrading from the old secure proxy certificate...");
            // The existence test is repeated here, so Upgrade still skips a missing file when
            // Check was not run.
            if (System.IO.File.Exists(this.OldFile))
            {
                ClientCaImporter.ImportPem(this.OldFile);
            }

            log.Add("Upgrade completed successfully.");
        }
    }
}
