using CsvHelper;
using WebFilter.Paths;
using WebFilter.Utils;

namespace WebMonitor.Console.Models
{
    /// <summary>
    /// Adds summary, graph and per-user and per-domain detail checks on top of the interval folder.
    /// </summary>
    public class HistoryBaseViewModel : HistoryRootViewModel
    {
        public HistoryBaseViewModel(string interval) : base(interval)
        {
        }

        /// <summary>
        /// The trailing separator keeps a sibling such as "users2" from passing as under "users";
        /// empty inputs resolve against the current directory.
        /// </summary>
        private static bool IsUnder(string baseDir, string path)
        {
            string root = Path.GetFullPath(String.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(String.IsNullOrEmpty(path) ? "." : path);
            return full.StartsWith(root, StringComparison.Ordinal);
        }

        public object Summary
        {
            get
            {
                // Reads StorageDir, which subclasses override, so the same property serves an
                // interval or a single user or domain.
                string json = File.ReadAllText(Path.Combine(StorageDir, "summary.json"));
                Dictionary<string, Int64> deserialized = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, Int64>>(json);
                return deserialized;
            }
        }

        public IEnumerable<Graph> Graph
        {
            get
            {
                string json = File.ReadAllText(Path.Combine(StorageDir, "graph.json"));
                var deserialized = System.Text.Json.JsonSerializer.Deserialize<List<Graph>>(json);
                return deserialized;
            }
        }

        /// <summary>
        /// The bandwidth series of the bandwidth chart, held in the same graph.json time slots.
        /// </summary>
        public IEnumerable<Graph> Bytes => Graph;

        public bool UserHasDetailedInfo(string user)
        {
            // Generated reports os other sort, not with weekday and time of day, and this is why a user has no details.
            string userDir = Path.Combine(IntervalDir, "users", user);
            // The containment check rejects names like "../x" that would leave the users folder
            // before the existence test runs.
            if (IsUnder(Path.Combine(IntervalDir, "users"), userDir) && Directory.Exists(userDir))
            {
                return true;
            }

            return false;
        }

        public bool DomainHasDetailedInfo(string domain)
        {
            // Generated reports os other sort, not with weekday and time of day, and this is why a user has no details.
            string domainDir = Path.Combine(IntervalDir, "domains", domain);
            if (IsUnder(Path.Combine(IntervalDir, "domains"), domainDir) && Directory.Exists(domainDir))
            {
                return true;
            }

            return false;
        }
    }
}
