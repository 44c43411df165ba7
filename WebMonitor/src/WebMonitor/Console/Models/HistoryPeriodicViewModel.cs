/*
 * Base view model for a whole interval report, pointing StorageDir at ReportsDir/interval and
 * exposing the user and domain listings with their totals from users/items.* and domains/items.*.
 * Each property reopens and parses its file on every access, with no caching, and missing files
 * throw to the caller. Subclasses for a single user or domain override StorageDir again to narrow
 * it.
 */
using System.Globalization;
using CsvHelper;
using WebFilter.Paths;
using WebFilter.Utils;

namespace WebMonitor.Console.Models
{
    public class HistoryPeriodicViewModel : HistoryBaseViewModel
    {
        private string _storageDir = "";

        public HistoryPeriodicViewModel(string interval) : base(interval)
        {
            // The folder's existence was already checked by the root constructor, which runs
            // first.
            _storageDir = Path.Combine(Installation.ReportsDir, interval);
        }

        public override string StorageDir
        {
            get
            {
                return _storageDir;
            }
        }

        public bool IsMonthlyReport
        {
            get
            {
                // Any interval name containing a hyphen counts as monthly; for example "x-y" gives
                // true and "weekly" false.
                if (Interval.Contains("-"))
                {
                    return true;
                }

                return false;
            }
        }

        public IEnumerable<dynamic> Users
        {
            get
            {
                string csv = Path.Combine(_storageDir, "users", "items.csv");
                using (var reader = new StreamReader(csv))
                using (var csvReader = new CsvReader(reader, new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture) { HasHeaderRecord = true }))
                {
                    var userRows = csvReader.GetRecords<dynamic>();
                    // ToList forces all rows to be read before the reader is disposed.
                    return userRows.ToList();
                }
            }
        }

        public object UsersTotal
        {
            get
            {
                string jsonPath = Path.Combine(_storageDir, "users", "items.json");
                string text = File.ReadAllText(jsonPath);
                // Values must be integers; any other JSON value type makes deserialization throw.
                Dictionary<string, Int64> deserialized = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, Int64>>(text);
                return deserialized;
            }
        }

        public IEnumerable<dynamic> Domains
        {
            get
            {
                // Same header-based CSV parsing as Users.
                string csv = Path.Combine(_storageDir, "domains", "items.csv");
                using (var reader = new StreamReader(csv))
                using (var csvReader = new CsvReader(reader, new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture) { HasHeaderRecord = true }))
                {
                    var rows = csvReader.GetRecords<dynamic>();
                    return rows.ToList();
                }
            }
        }

        public object DomainsTotal
        {
            get
            {
                string jsonPath = Path.Combine(_storageDir, "domains", "items.json");
                string text = File.ReadAllText(jsonPath);
                Dictionary<string, Int64> deserialized = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, Int64>>(text);
                return deserialized;
            }
        }
    }
}
