/*
 * Carries the old decryption root CA from etc\myca.pem into the current installation and
 * regenerates its DER copy.
 */
using Quasavia.Wfp.Security;
using System;
using System.Collections.Generic;

namespace Quasavia.Wfp.MmcSnapIn.BusinessLogic
{
    public class StepUpgradeDecryptCa : UpgradeStep
    {
        public StepUpgradeDecryptCa(string folder) : base(folder)
        {
        }

        string OldFile => System.IO.Path.Combine(_folder, @"etc\myca.pem");

        protected override void CheckImpl(List<string> log)
        {
            log.Add("Checking if upgrade of the old decryption certificate is possible...");
            var oldFile = this.OldFile;
            log.Add(String.Format("Loading certificate '" + oldFile + "'..."));
            // Unlike the other certificate steps, there is no existence test here, so what happens
            // for a missing file depends entirely on RootCaLoader.
            var loader = new RootCaLoader();
            var ca = loader.LoadFromPem(oldFile);
            log.Add("Old decryption certificate loaded successfully, upgrade is possible.");
        }

        protected override void UpgradeImpl(List<string> log)
        {
            log.Add("Upgrading from the old decryption certificate...");
            RootCaImporter.ImportPem(this.OldFile);

            // The certificate is reloaded from the current PEM location after the import, so the
            // DER file written next matches what was just imported; reversing these steps would
            // write the previous certificate.
            var loader = new RootCaLoader();
            var ca = loader.LoadFromPem(RootCaPemFile.Name);

            var derWriter = new RootCaWriter();
            derWriter.WriteToDer(ca, RootCaDerFile.Name);

            log.Add("Upgrade completed successfully.");
        }
    }
}
