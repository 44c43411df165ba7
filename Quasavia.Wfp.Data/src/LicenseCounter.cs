/*
 * Reads user and IP counts from license.json in the reports folder. Load swallows every failure:
 * when the folder, the file or its JSON cannot be read, it returns an empty LicenseCount with zero
 * counts and empty lists.
 */
using System.Collections.Generic;

using System.IO;
using Newtonsoft.Json;

namespace Quasavia.Wfp.Data
{
    public class LicenseCount
    {
        public int users { get; set; }
        public List<string> user_list { get; set; }

        public int ips { get; set; }
        public List<string> ip_list { get; set; }

        public int count { get; set; }

        public LicenseCount()
        {
            user_list = new List<string>();
            ip_list = new List<string>();
        }
    }

    public class LicenseCounter
    {
        public static LicenseCount Load()
        {
            LicenseCount cnt = new LicenseCount();
            try
            {
                string file = Path.Combine(Paths.ReportsDir, "license.json");
                cnt = JsonConvert.DeserializeObject<LicenseCount>(File.ReadAllText(file));
            }
            catch
            {
            }
            return cnt;
        }
    }
}
