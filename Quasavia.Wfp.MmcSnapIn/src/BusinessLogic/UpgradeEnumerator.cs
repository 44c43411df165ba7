using Quasavia.Wfp.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Quasavia.Wfp.MmcSnapIn.BusinessLogic
{
    public class UpgradeEnumerator
    {
        /// <summary>
        /// This returns the full paths of versioned folders such as "4.2" under
        /// ProgramData\Quasavia\WebProxy, excluding the running version. Any I/O error yields
        /// whatever was collected so far, or an empty list.
        /// </summary>
        public List<string> GetVersions()
        {
            var versions = new List<string>();

            try
            {
                var allUsersData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                var quasaviaData = Path.Combine(allUsersData, @"Quasavia");
                var webproxyData = Path.Combine(quasaviaData, @"WebProxy");

                if (!Directory.Exists(webproxyData))
                {
                    // WebProxy does not exist, break enumeration
                    return versions;
                }

                var folders = new List<string>(Directory.EnumerateDirectories(webproxyData));
                foreach (var folder in folders)
                {
                    // skip folders not in N.N format
                    var regex = new Regex(@"^(\d+)\.(\d+)$");
                    var name = Path.GetFileName(folder);
                    if (!regex.IsMatch(name))
                    {
                        continue;
                    }

                    // skip our own version
                    if (Paths.OurVersion == name)
                    {
                        continue;
                    }

                    versions.Add(folder);
                }

                // reverse the enumeration order, useful for upgrading
                versions.Reverse();
            }
            catch (Exception)
            {
            }

            return versions;
        }
    }
}
