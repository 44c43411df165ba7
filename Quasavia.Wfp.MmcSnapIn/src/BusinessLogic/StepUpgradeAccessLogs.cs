/*
 * Migrates access log files from an earlier installation's var\log folder into the current log
 * folder. CheckImpl accepts only installations whose folder name starts with "4.". It opens each
 * non-empty log, reads up to five lines from it, and sets _upgradePossible once every file could
 * be read. UpgradeImpl relies on that flag, so Check must run on the same instance before Upgrade;
 * otherwise nothing is copied.
 */
using Quasavia.Wfp.Data;
using Quasavia.Wfp.Stats;
using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

namespace Quasavia.Wfp.MmcSnapIn.BusinessLogic
{
    public class StepUpgradeAccessLogs : UpgradeStep
    {
        /// <summary>
        /// Stays false until CheckImpl finishes reading every old log of a 4.x installation.
        /// </summary>
        private bool _upgradePossible;

        public StepUpgradeAccessLogs(string folder) : base(folder)
        {
        }

        string OldFolder => System.IO.Path.Combine(_folder, @"var\log");

        protected override void CheckImpl(List<string> log)
        {
            log.Add("Checking if upgrade of the old access logs is possible...");

            // _version is the folder name, so a folder named 4.2 passes while 3.9 or 5.0 does not.
            if (_version.StartsWith("4."))
            {
                var logs = new Logs(this.OldFolder).Files;
                foreach (var fileName in logs)
                {
                    log.Add(String.Format("Checking access log '" + fileName + "'..."));
                    if (new System.IO.FileInfo(fileName).Length == 0)
                    {
                        continue;
                    }

                    // Any read failure throws out of CheckImpl before _upgradePossible is set.
                    using (System.IO.TextReader reader = new System.IO.StreamReader(new System.IO.FileStream(fileName, System.IO.FileMode.Open)))
                    {
                        for (int i = 0; i < 5; ++i)
                        {
                            var line = reader.ReadLine();
                            if (string.IsNullOrEmpty(line))
                            {
                                continue;
                            }
                        }
                    }
                }

                this._upgradePossible = true;
                log.Add("Old access logs loaded successfully, upgrade is possible.");
            }
            else
            {
                log.Add("Upgrade from old version of access logs is not supported.");
            }
        }

        protected override void UpgradeImpl(List<string> log)
        {
            if (!this._upgradePossible)
            {
                log.Add("Upgrade from old version of access logs is not supported.");
                return;
            }

            log.Add("Copying old access logs to current installation folder...");
            // no upgrade necessary, just copy access log files to the new dir if needed
            var logs = new Logs(this.OldFolder).Files;
            foreach (var oldFileName in logs)
            {
                var fileName = System.IO.Path.GetFileName(oldFileName);
                var newFileName = System.IO.Path.Combine(Paths.LogDir, fileName);

                // simulate an upgrade
                Thread.Sleep(500);

                // Files that already exist in the new folder are never overwritten; the old copy
                // is skipped and logged.
                if (System.IO.File.Exists(newFileName))
                {
                    log.Add(String.Format("Skipping copy of access log '" + oldFileName + "' into '" + newFileName + "' because such file already exists."));
                    continue;
                }

                log.Add(String.Format("Copying access log '" + oldFileName + "' into '" + newFileName + "'..."));
                System.IO.File.Copy(oldFileName, newFileName);

                // After the copy, the file gets an access rule giving the NetworkService account
                // full control; the well-known SID is first translated to an account name.
                FileSecurity security = new FileSecurity();

                var acc = new SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null).Translate(typeof(NTAccount));
                security.AddAccessRule(new FileSystemAccessRule(acc, FileSystemRights.FullControl, AccessControlType.Allow));

                System.IO.File.SetAccessControl(newFileName, security);
            }

            log.Add("Upgrade completed successfully.");
        }
    }
}
