/*
 * Base view model for a specific report interval, standalone rather than derived from the history
 * root class. The constructor checks that ReportsDir/interval resolves inside ReportsDir and
 * exists; subclasses then override StorageDir, which the summary and graph getters read, while the
 * detail checks look directly under the interval folder. Every data getter reads its JSON file
 * afresh per access.
 */
using CsvHelper;
using WebFilter.Paths;
using System.Net;
using WebFilter.Utils;

namespace WebMonitor.Console.Models
{
    public class HistorySpecificBaseViewModel
    {
        string _intervalDir = "";
        string _interval = "";

        public HistorySpecificBaseViewModel(string interval)
        {
            _interval = interval;
            _intervalDir = Path.Combine(Installation.ReportsDir, interval);
            if (!IsUnder(Installation.ReportsDir, _intervalDir) || !Directory.Exists(_intervalDir))
            {
                throw new Exception(String.Format("Interval report folder '{0}' does not exist", _intervalDir));
            }
        }

        private static bool IsUnder(string baseDir, string path)
        {
            // An empty base falls back to the current directory; GetFullPath resolves ".."
            // segments before the prefix comparison.
            string root = Path.GetFullPath(String.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar))
            {
                // Without the trailing separator a sibling such as domains2 would start with the
                // domains prefix and pass.
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(String.IsNullOrEmpty(path) ? "." : path);
            return full.StartsWith(root, StringComparison.Ordinal);
        }

        public string IntervalDir
        {
            get
            {
                return _intervalDir;
            }
        }

        public string Interval
        {
            get
            {
                return _interval;
            }
        }

        string GeneratedOn
        {
            get
            {
                return DateTime.Now.ToString();
            }
        }

        public string Hostname
        {
            get
            {
                return Dns.GetHostName();
            }
        }

        public bool IsSurfingNow
        {
            get
            {
                // True only for the interval name "realtime" in any letter case, such as
                // "RealTime".
                return String.Equals(_interval, "realtime", StringComparison.InvariantCultureIgnoreCase);
            }
        }

        public virtual string StorageDir
        {
            // Never assigned here, so Summary and Graph depend on a subclass overriding it.
            get;
        }

        public object Summary
        {
            get
            {
                string json = File.ReadAllText(Path.Combine(StorageDir, "summary.json"));
                // The JSON must be an object whose values are all integers within Int64.
                Dictionary<string, Int64> deserialized = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, Int64>>(json);
                return deserialized;
            }
        }

        public IEnumerable<Graph> Graph
        {
            get
            {
                string json = File.ReadAllText(Path.Combine(StorageDir, "graph.json"));
                // A JSON null literal yields null rather than an empty list.
                var deserialized = System.Text.Json.JsonSerializer.Deserialize<List<Graph>>(json);
                return deserialized;
            }
        }

        /// <summary>
        /// The bandwidth series of the bandwidth chart, held in the same graph.json time slots.
        /// </summary>
        public IEnumerable<Graph> Bytes => Graph;

        public string BytesAsString(string bytes)
        {
            Int64 num = 0;
            if (!Int64.TryParse(bytes, out num))
            {
                return bytes;
            }

            return StringUtils.BytesToString(num);
        }

        public string NumericBytesAsString(UInt64 bytes)
        {
            // Casts to Int64 to reuse the same formatter as BytesAsString.
            return StringUtils.BytesToString((Int64)bytes);
        }

        /// <summary>
        /// Strings of exactly length characters still get "..." appended, since the test is strict.
        /// </summary>
        public string Truncate(string str, int length)
        {
            if (str.Length < length)
            {
                return str;
            }
            else
            {
                return str.Substring(0, length) + "...";
            }
        }

        public bool UserHasDetailedInfo(string user)
        {
            // Generated reports os other sort, not with weekday and time of day, and this is why a user has no details.
            string userDir = Path.Combine(_intervalDir, "users", user);
            // A user of ".." resolves to the interval folder itself, which is not under users/, so
            // the method returns false without checking any folder outside.
            if (IsUnder(Path.Combine(_intervalDir, "users"), userDir) && Directory.Exists(userDir))
            {
                return true;
            }

            return false;
        }

        public bool DomainHasDetailedInfo(string domain)
        {
            // Generated reports os other sort, not with weekday and time of day, and this is why a user has no details.
            string domainDir = Path.Combine(_intervalDir, "domains", domain);
            // Same containment and existence test as for users, applied to domains/.
            if (IsUnder(Path.Combine(_intervalDir, "domains"), domainDir) && Directory.Exists(domainDir))
            {
                return true;
            }

            return false;
        }
    }
}
