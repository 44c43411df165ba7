/*
 * Copies a chosen PEM file into the configuration directory as the client-authentication CA file,
 * keeping a single backup of the file it replaces.
 */
using System;
using System.IO;

namespace Quasavia.Wfp.Security
{
    public class ClientCaImporter
    {
        public static void ImportPem(string fileName)
        {
            if (false == File.Exists(fileName))
            {
                throw new System.Exception(string.Format("PEM file: {0} does not exist or not accessible", fileName));
            }


            string destination = Quasavia.Wfp.Data.Paths.EtcDir;

            string newFileName = Path.Combine(destination, @"client_auth_ca.pem");
            string backupFile = Path.Combine(destination, @"client_auth_ca.pem.bak");

            // Compares the full strings while ignoring case, so only a path written the same way
            // as the target is rejected.
            if (newFileName.Equals(fileName, StringComparison.InvariantCultureIgnoreCase))
            {
                throw new System.Exception(string.Format("Cannot import PEM file: {0} into itself", fileName));
            }

            // The old backup is deleted first because File.Copy without overwrite throws when the
            // destination exists, so only one backup generation is kept.
            if (File.Exists(backupFile))
            {
                File.Delete(backupFile);
            }
            if (File.Exists(newFileName))
            {
                File.Copy(newFileName, backupFile);
            }

            // Overwrite is needed because the current file is copied, not moved, to the backup and
            // so still exists.
            File.Copy(fileName, newFileName, true);
        }
    }

}
