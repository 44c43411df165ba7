/*
 * Copies a chosen PEM file over license.pem in the etc folder, after first copying the current
 * license.pem to license.pem.bak.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Quasavia.Wfp.Data
{
    public class LicenseKeyImporter
    {
        public static void ImportPem(string pem)
        {
            if (! File.Exists(pem)) 
            {
                throw new Exception(string.Format("PEM file: {0} does not exist or not accessible", pem)); 
            }

            string licensePem = Path.Combine(Paths.EtcDir, "license.pem");
            string backup = Path.Combine(Paths.EtcDir, "license.pem.bak");

            // The old backup is deleted first because File.Copy without the overwrite flag throws
            // when the target already exists.
            if (File.Exists(backup))
            {
                File.Delete(backup);
            }

            if (File.Exists(licensePem))
            {
                File.Copy(licensePem, backup);
            }

            File.Copy(pem, licensePem, true);        
        }
    }
}
