/*
 * Copies a chosen PEM file over the root CA PEM file in the configuration directory, keeping the
 * replaced file as a single .bak copy. The contents of the new file are not checked here.
 */
using System;
using System.IO;

namespace Quasavia.Wfp.Security
{
    public class RootCaImporter
    {
        public static void ImportPem(string pem)
        {
            if (false == File.Exists(pem))
            {
                throw new System.Exception(string.Format("PEM file: {0} does not exist or not accessible", pem));
            }

            string destination = Quasavia.Wfp.Data.Paths.EtcDir;

            string newFileName = Path.Combine(destination, @"myca.pem");
            string backupFile = Path.Combine(destination, @"myca.pem.bak");

            // The old backup is deleted first because File.Copy without overwrite fails when the
            // target exists.
            if (File.Exists(backupFile))
            {
                File.Delete(backupFile);
            }
            if (File.Exists(newFileName))
            {
                File.Copy(newFileName, backupFile);
            }
            
            File.Copy(pem, newFileName, true);
        }
    }

}
