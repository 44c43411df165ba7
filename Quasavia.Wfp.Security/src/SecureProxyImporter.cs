/*
 * Replaces the secure proxy PEM file with a copy of a chosen file, keeping the old one beside it
 * with a .bak suffix. The new contents are not validated here.
 */
using System;
using System.IO;

namespace Quasavia.Wfp.Security
{
    public class SecureProxyImporter
    {
        public static void ImportPem(string pemFileName)
        {
            if (false == File.Exists(pemFileName))
            {
                throw new System.Exception(string.Format("PEM file: {0} does not exist or not accessible", pemFileName));
            }


            string newFileName = SecureProxyPemFile.Name;
            // For example, secure_proxy.pem gets the backup secure_proxy.pem.bak, and only one
            // backup is kept.
            string backupFile = newFileName + ".bak";

            if (File.Exists(backupFile))
            {
                File.Delete(backupFile);
            }
            if (File.Exists(newFileName))
            {
                File.Copy(newFileName, backupFile);
            }

            File.Copy(pemFileName, newFileName, true);
        }
    }
}
