/*
 * Carries the old secure proxy certificate, etc\secure_proxy.pem, into the current installation.
 * Both methods skip a missing file. An existing file is parsed with SecureProxyLoader during the
 * check, so a broken certificate fails there, before the upgrade reaches SecureProxyImporter.
 */
using Quasavia.Wfp.Security;
using System;
using System.Collections.Generic;

namespace Quasavia.Wfp.MmcSnapIn.BusinessLogic
{
    public class StepUpgradeSecureProxyCa : UpgradeStep
    {
        public StepUpgradeSecureProxyCa(string folder) : base(folder)
        {
        }

        string OldFile => System.IO.Path.Combine(_folder, @"etc\secure_proxy.pem");

        protected override void CheckImpl(List<string> log)
        {
            log.Add("Checking if upgrade of the old secure proxy certificate is possible...");
            var oldFile = this.OldFile;
            log.Add(String.Format("Loading certificate '" + oldFile + "'..."));

            if (System.IO.File.Exists(oldFile))
            {
                var loader = new SecureProxyLoader();
                var ca = loader.LoadFromPem(oldFile);
                log.Add("Old secure proxy certificate loaded successfully, upgrade is possible.");
            }
            else
            {
                log.Add("Old secure proxy certificate does not exist, upgrade is skipped.");
            }
        }

        protected override void UpgradeImpl(List<string> log)
        {
            log.Add("Upgrading from the old secure proxy certificate...");
            // The existence test is repeated here, so running Upgrade without Check still skips a
            // missing file.
            if (System.IO.File.Exists(this.OldFile))
            {
                SecureProxyImporter.ImportPem(this.OldFile);
            }

            log.Add("Upgrade completed successfully.");
        }
    }
}
