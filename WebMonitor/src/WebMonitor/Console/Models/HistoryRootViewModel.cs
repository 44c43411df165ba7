/*
 * Root of the history view models: it checks that the interval folder lies under ReportsDir and
 * exists, and gives derived models the interval, its folder, the host name and formatting helpers.
 * StorageDir is left for subclasses to override; here it is never assigned and stays null.
 */
using CsvHelper;
using WebFilter.Paths;
using WebFilter.Utils;
using System.Net;

namespace WebMonitor.Console.Models
{
    public class HistoryRootViewModel
    {
        string _intervalDir = "";

        string _interval = "";

        public HistoryRootViewModel(string interval)
        {
            _interval = interval;
            _intervalDir = Path.Combine(Installation.ReportsDir, interval);
            // An interval like "../x" resolves outside ReportsDir and throws, as does a missing
            // folder.
            if (!IsUnder(Installation.ReportsDir, _intervalDir) || !Directory.Exists(_intervalDir))
            {
                throw new Exception(String.Format("Interval report folder '{0}' does not exist", _intervalDir));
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
                // Looked up on every access rather than stored.
                return Dns.GetHostName();
            }
        }

        public virtual string StorageDir
        {
            get;
        }

        public string BytesAsString(string bytes)
        {
            Int64 num = 0;
            if (!Int64.TryParse(bytes, out num))
            {
                // Non-numeric input, such as "n/a", is returned unchanged instead of throwing.
                return bytes;
            }

            return StringUtils.BytesToString(num);
        }

        public string Truncate(string str, int length)
        {
            // Strict less-than: "abcde" with length 5 becomes "abcde..." even though nothing was
            // cut; a null string throws NullReferenceException.
            if (str.Length < length)
            {
                return str;
            }
            else
            {
                return str.Substring(0, length) + "...";
            }
        }
    }
}
