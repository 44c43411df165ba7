/*
 * Loads the periodic report of one domain from a folder under the interval's domains directory.
 * The constructor chain first checks the interval folder, then this constructor checks the domain
 * folder and throws if it lies outside or is missing, so every getter can assume the folder
 * existed at construction. The user table and its totals are read from files there on each call,
 * with nothing cached.
 */
using System.Globalization;
using CsvHelper;
using WebFilter.Paths;
using WebFilter.Utils;

namespace WebMonitor.Console.Models
{
    public class HistoryPeriodicDomainViewModel : HistoryPeriodicViewModel
    {
        string _storageDir = "";
        string _domain = "";

        public HistoryPeriodicDomainViewModel(string interval, string domain) : base(interval)
        {
            _domain = domain;
            _storageDir = Path.Combine(Installation.ReportsDir, interval, "domains", domain);
            // IntervalDir comes from the root class and equals ReportsDir/interval, so the check
            // compares against the same prefix; a domain such as "../x" resolves out of domains/
            // and throws.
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

        public IEnumerable<dynamic> GetUsers(string show)
        {
            // dayly/2023-09-22/domains/speed.hetzner.de/users.csv
            string csv = Path.Combine(_storageDir, "users.csv");
            using (var reader = new StreamReader(csv))
            using (var csvReader = new CsvReader(reader, new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture) { HasHeaderRecord = true }))
            {
                var userRows = csvReader.GetRecords<dynamic>();
                // ToList reads every row before the using blocks dispose the reader, because
                // GetRecords is lazy and would fail if enumerated later.
                return userRows.ToList();
            }
        }

        public object GetUsersTotal(string show)
        {
            // dayly/2023-09-22/domains/speed.hetzner.de/users.json
            string jsonPath = Path.Combine(_storageDir, "users.json");
            string text = File.ReadAllText(jsonPath);
            // Every JSON value must be an integer within Int64, or deserialization throws.
            Dictionary<string, Int64> deserialized = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, Int64>>(text);
            return deserialized;
        }
    }
}
