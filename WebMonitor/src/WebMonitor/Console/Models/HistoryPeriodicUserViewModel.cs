/*
 * Reads the periodic report of one user from ReportsDir/interval/users/user: domain request tables
 * and totals filtered by a show mode, plus searches, videos and three hourly per-domain tables.
 * The constructor chain checks the interval folder first, then this constructor requires the user
 * folder to resolve inside users/ and exist, throwing otherwise. Each getter opens its file afresh
 * on every call and returns a fully materialized list or dictionary; a missing file throws to the
 * caller.
 */
using System.Globalization;
using CsvHelper;
using WebFilter.Paths;
using WebFilter.Utils;

namespace WebMonitor.Console.Models
{
    public class HistoryPeriodicUserViewModel : HistoryPeriodicViewModel
    {
        string _storageDir = "";
        string _user = "";

        public HistoryPeriodicUserViewModel(string interval, string user) : base(interval)
        {
            _user = user;
            _storageDir = Path.Combine(Installation.ReportsDir, interval, "users", user);
            // A user of ".." or "../a" resolves out of the users folder, so the check fails and
            // the constructor throws before any file is opened.
            if (!IsUnder(Path.Combine(IntervalDir, "users"), _storageDir) || !Directory.Exists(_storageDir))
            {
                throw new Exception(String.Format("Report folder '{0}' does not exist", _storageDir));
            }
        }

        private static bool IsUnder(string baseDir, string path)
        {
            string root = Path.GetFullPath(String.IsNullOrEmpty(baseDir) ? "." : baseDir);
            // The trailing separator keeps a sibling folder such as users2 from passing the prefix
            // test for users.
            if (!root.EndsWith(Path.DirectorySeparatorChar))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(String.IsNullOrEmpty(path) ? "." : path);
            // Ordinal comparison makes the prefix test case-sensitive.
            return full.StartsWith(root, StringComparison.Ordinal);
        }

        public override string StorageDir
        {
            get
            {
                return _storageDir;
            }
        }
        public string User
        {
            get
            {
                return _user;
            }
        }

        public IEnumerable<dynamic> GetRequests(string show)
        {
            string csvFile = "";
            // "blocked" and "offensive" pick their own CSV; "all", any other value and null all
            // fall through to domains_all.csv, so an unknown mode shows the full table.
            switch (show)
            {
                case "blocked":
                    csvFile = Path.Combine(_storageDir, "domains_blocked.csv");
                    break;
                case "offensive":
                    csvFile = Path.Combine(_storageDir, "domains_offensive.csv");
                    break;
                case "all":
                    csvFile = Path.Combine(_storageDir, "domains_all.csv");
                    break;
                default:
                    csvFile = Path.Combine(_storageDir, "domains_all.csv");
                    break;
            }
            using (var reader = new StreamReader(csvFile))
            using (var csvReader = new CsvReader(reader, new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture) { HasHeaderRecord = true }))
            {
                var userRows = csvReader.GetRecords<dynamic>();
                // ToList pulls every record while the reader is still open; returning the lazy
                // sequence would fail once the using blocks dispose it.
                return userRows.ToList();
            }
        }

        public object GetRequestsTotal(string show)
        {
            string jsonFile = "";
            // Uses the same mode mapping as GetRequests, so a table and its totals come from the
            // same category.
            switch (show)
            {
                case "blocked":
                    jsonFile = Path.Combine(_storageDir, "domains_blocked.json");
                    break;
                case "offensive":
                    jsonFile = Path.Combine(_storageDir, "domains_offensive.json");
                    break;
                case "all":
                    jsonFile = Path.Combine(_storageDir, "domains_all.json");
                    break;
                default:
                    jsonFile = Path.Combine(_storageDir, "domains_all.json");
                    break;
            }
            string text = File.ReadAllText(jsonFile);
            // All values in the JSON object must be whole numbers that fit Int64, otherwise
            // deserialization throws.
            Dictionary<string, Int64> deserialized = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, Int64>>(text);
            return deserialized;
        }

        /// <summary>
        /// Read on every access, so a view touching this property twice parses searches.csv twice.
        /// </summary>
        public IEnumerable<dynamic> Searches
        {
            get
            {
                string csv = Path.Combine(_storageDir, "searches.csv");
                using (var reader = new StreamReader(csv))
                using (var csvReader = new CsvReader(reader, new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture) { HasHeaderRecord = true }))
                {
                    var rows = csvReader.GetRecords<dynamic>();
                    return rows.ToList();
                }
            }
        }

        /// <summary>
        /// Same header-based parsing as Searches, applied to videos.csv.
        /// </summary>
        public IEnumerable<dynamic> Videos
        {
            get
            {
                string csv = Path.Combine(_storageDir, "videos.csv");
                using (var reader = new StreamReader(csv))
                using (var csvReader = new CsvReader(reader, new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture) { HasHeaderRecord = true }))
                {
                    var rows = csvReader.GetRecords<dynamic>();
                    return rows.ToList();
                }
            }
        }

        public IEnumerable<dynamic> HourlyBandwidthPerDomain
        {
            get
            {
                string csv = Path.Combine(_storageDir, "hourly_bandwidth_per_domain.csv");
                // HasHeaderRecord is false here, so the first line is read as data and the dynamic
                // rows get no column names from the file, unlike the header-based tables above.
                using (var reader = new StreamReader(csv))
                using (var csvReader = new CsvReader(reader, new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture) { HasHeaderRecord = false }))
                {
                    var rows = csvReader.GetRecords<dynamic>();
                    return rows.ToList();
                }
            }
        }

        /// <summary>
        /// Same headerless parsing as HourlyBandwidthPerDomain, for the request counts file.
        /// </summary>
        public IEnumerable<dynamic> HourlyRequestsPerDomain
        {
            get
            {
                string csv = Path.Combine(_storageDir, "hourly_requests_per_domain.csv");
                using (var reader = new StreamReader(csv))
                using (var csvReader = new CsvReader(reader, new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture) { HasHeaderRecord = false }))
                {
                    var rows = csvReader.GetRecords<dynamic>();
                    return rows.ToList();
                }
            }
        }

        /// <summary>
        /// Same headerless parsing, for the uploads file.
        /// </summary>
        public IEnumerable<dynamic> HourlyUploadsPerDomain
        {
            get
            {
                string csv = Path.Combine(_storageDir, "hourly_uploads_per_domain.csv");
                using (var reader = new StreamReader(csv))
                using (var csvReader = new CsvReader(reader, new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture) { HasHeaderRecord = false }))
                {
                    var rows = csvReader.GetRecords<dynamic>();
                    return rows.ToList();
                }
            }
        }
    }
}
