/*
 * Exposes one domain's report for a specific interval, read from
 * ReportsDir/interval/domains/domain. The base constructor checks the interval folder and this one
 * then requires the domain folder to resolve inside domains/ and exist. The properties deserialize
 * JSON files on each access: six rankings of users, each as a table of rows plus a single total of
 * the same type, and three time-of-day series kept at the top of the folder rather than under
 * users/. Nothing is cached, and a missing or malformed file throws straight to the view.
 */
using CsvHelper;
using WebFilter.Paths;

namespace WebMonitor.Console.Models
{
    public class HistorySpecificDomainViewModel : HistorySpecificBaseViewModel
    {
        string _storageDir = "";
        string _domain = "";

        public HistorySpecificDomainViewModel(string interval, string domain) : base(interval)
        {
            _domain = domain;
            // Built from Installation.ReportsDir rather than IntervalDir, but both start from
            // ReportsDir/interval, so the containment check below compares like with like.
            _storageDir = Path.Combine(Installation.ReportsDir, interval, "domains", domain);
            // A domain such as "../../x" or an absolute path escapes domains/, since Path.Combine
            // drops earlier parts when a later one is rooted, and the constructor throws.
            if (!IsUnder(Path.Combine(IntervalDir, "domains"), _storageDir) || !Directory.Exists(_storageDir))
            {
                throw new Exception(String.Format("Report folder '{0}' does not exist", _storageDir));
            }
        }

        private static bool IsUnder(string baseDir, string path)
        {
            string root = Path.GetFullPath(String.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(String.IsNullOrEmpty(path) ? "." : path);
            // The check is ordinal and so case-sensitive, even on file systems that ignore case.
            return full.StartsWith(root, StringComparison.Ordinal);
        }
 
        public override string StorageDir
        {
            get
            {
                return _storageDir;
            }
        }
        public string Domain
        {
            get
            {
                return _domain;
            }
        }

        /// <summary>
        /// Each access rereads the file; a view that enumerates it twice parses it twice.
        /// </summary>
        public IEnumerable<UserValue> TopUsersByRequestUrl
        {
            get
            {
                // Each table has a matching .total.json read by the next property.
                string jsonPath = Path.Combine(_storageDir, "users", "top_users_by_request_url.table.json");
                // System.Text.Json matches property names case-sensitively by default, so JSON
                // keys must match the UserValue member names exactly or those members keep their
                // defaults.
                var deserialized = System.Text.Json.JsonSerializer.Deserialize<List<UserValue>>(File.ReadAllText(jsonPath));
                return deserialized;
            }
        }
        public UserValue TopUsersByRequestUrlTotal
        {
            get
            {
                string jsonPath = Path.Combine(_storageDir, "users", "top_users_by_request_url.total.json");
                // The total file holds one object, not an array, so it deserializes to a single
                // UserValue.
                var deserialized = System.Text.Json.JsonSerializer.Deserialize<UserValue>(File.ReadAllText(jsonPath));
                return deserialized;
            }
        }

        public IEnumerable<UserValue> TopUsersByRequestSize
        {
            get
            {
                string jsonPath = Path.Combine(_storageDir, "users", "top_users_by_request_size.table.json");
                // Same table format as TopUsersByRequestUrl, ranked by request size.
                var deserialized = System.Text.Json.JsonSerializer.Deserialize<List<UserValue>>(File.ReadAllText(jsonPath));
                return deserialized;
            }
        }
        public UserValue TopUsersByRequestSizeTotal
        {
            get
            {
                string jsonPath = Path.Combine(_storageDir, "users", "top_users_by_request_size.total.json");
                // Single-object total for the request size table.
                var deserialized = System.Text.Json.JsonSerializer.Deserialize<UserValue>(File.ReadAllText(jsonPath));
                return deserialized;
            }
        }

        public IEnumerable<UserValue> TopUsersByResponseSize
        {
            get
            {
                string jsonPath = Path.Combine(_storageDir, "users", "top_users_by_response_size.table.json");
                // Table ranked by response size, with its total in the next property.
                var deserialized = System.Text.Json.JsonSerializer.Deserialize<List<UserValue>>(File.ReadAllText(jsonPath));
                return deserialized;
            }
        }
        public UserValue TopUsersByResponseSizeTotal
        {
            get
            {
                string jsonPath = Path.Combine(_storageDir, "users", "top_users_by_response_size.total.json");
                var deserialized = System.Text.Json.JsonSerializer.Deserialize<UserValue>(File.ReadAllText(jsonPath));
                return deserialized;
            }
        }
        public IEnumerable<UserValue> TopUsersBlocked
        {
            get
            {
                // Blocked-request ranking; its total is in the matching .total.json.
                string jsonPath = Path.Combine(_storageDir, "users", "top_users_blocked.table.json");
                var deserialized = System.Text.Json.JsonSerializer.Deserialize<List<UserValue>>(File.ReadAllText(jsonPath));
                return deserialized;
            }
        }
        public UserValue TopUsersBlockedTotal
        {
            get
            {
                string jsonPath = Path.Combine(_storageDir, "users", "top_users_blocked.total.json");
                var deserialized = System.Text.Json.JsonSerializer.Deserialize<UserValue>(File.ReadAllText(jsonPath));
                return deserialized;
            }
        }

        public IEnumerable<UserValue> TopUsersOffensive
        {
            get
            {
                // Offensive ranking, read the same way as the other user tables.
                string jsonPath = Path.Combine(_storageDir, "users", "top_users_offensive.table.json");
                var deserialized = System.Text.Json.JsonSerializer.Deserialize<List<UserValue>>(File.ReadAllText(jsonPath));
                return deserialized;
            }
        }
        public UserValue TopUsersOffensiveTotal
        {
            get
            {
                string jsonPath = Path.Combine(_storageDir, "users", "top_users_offensive.total.json");
                var deserialized = System.Text.Json.JsonSerializer.Deserialize<UserValue>(File.ReadAllText(jsonPath));
                return deserialized;
            }
        }
        public IEnumerable<UserValue> TopUsersExcluded
        {
            get
            {
                // Excluded ranking; the last of the six table and total pairs.
                string jsonPath = Path.Combine(_storageDir, "users", "top_users_excluded.table.json");
                var deserialized = System.Text.Json.JsonSerializer.Deserialize<List<UserValue>>(File.ReadAllText(jsonPath));
                return deserialized;
            }
        }
        public UserValue TopUsersExcludedTotal
        {
            get
            {
                string jsonPath = Path.Combine(_storageDir, "users", "top_users_excluded.total.json");
                var deserialized = System.Text.Json.JsonSerializer.Deserialize<UserValue>(File.ReadAllText(jsonPath));
                return deserialized;
            }
        }

        /// <summary>
        /// Time-of-day series sit directly in the domain folder, not in users/, and deserialize to
        /// a list of TimeOfDay entries.
        /// </summary>
        public IEnumerable<TimeOfDay> TimeOfDayByRequestSize
        {
            get
            {
                string jsonPath = Path.Combine(_storageDir, "time_of_day_by_request_size.json");
                var deserialized = System.Text.Json.JsonSerializer.Deserialize<List<TimeOfDay>>(File.ReadAllText(jsonPath));
                return deserialized;
            }
        }

        public IEnumerable<TimeOfDay> TimeOfDayByRequestUrl
        {
            get
            {
                string jsonPath = Path.Combine(_storageDir, "time_of_day_by_request_url.json");
                // Same layout as TimeOfDayByRequestSize, read from the request URL file.
                var deserialized = System.Text.Json.JsonSerializer.Deserialize<List<TimeOfDay>>(File.ReadAllText(jsonPath));
                return deserialized;
            }
        }

        public IEnumerable<TimeOfDay> TimeOfDayByResponseSize
        {
            get
            {
                string jsonPath = Path.Combine(_storageDir, "time_of_day_by_response_size.json");
                // Response size variant; like the others it returns null if the file holds a JSON
                // null.
                var deserialized = System.Text.Json.JsonSerializer.Deserialize<List<TimeOfDay>>(File.ReadAllText(jsonPath));
                return deserialized;
            }
        }
    }
}
