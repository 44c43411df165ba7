/*
 * Indexes a statistics folder by date: file names of the form YYYY-MM-DD.sqlite are parsed into a
 * year to month to day tree of dictionaries, and StorageSearcher answers whether a given year,
 * month or day is present. Storage takes the snapshot once in its constructor, so files added
 * later are not seen until a new Storage is built.
 */
using System.Text.RegularExpressions;

namespace WebMonitor.Console
{
    // Describe the storage structure of all report directories
    public class StorageDays : Dictionary<int, bool>
    {
        public void Append(string day)
        {
            // The regex guarantees two digits, so parsing cannot fail; "09" becomes 9.
            int dayNum = Int32.Parse(day);
            // Duplicate days are ignored rather than throwing from Add.
            if (!ContainsKey(dayNum))
            {
                Add(dayNum, true);
            }
        }
    }

    public class StorageMonths : Dictionary<int, StorageDays>
    {
        public void Append(string month, string day)
        {
            int monthNum = Int32.Parse(month);
            if (!ContainsKey(monthNum))
            {
                Add(monthNum, new StorageDays());
            }
            // Creates the month bucket on first sight, then delegates the day.
            this[monthNum].Append(day);
        }
    }

    public class StorageYears : Dictionary<int, StorageMonths>
    {
        public void Append(string year, string month, string day)
        {
            int yearNum = Int32.Parse(year);
            if (!ContainsKey(yearNum))
            {
                Add(yearNum, new StorageMonths());
            }
            this[yearNum].Append(month, day);
        }
    }

    public class StorageDir
    {
        string _statsDir;

        public StorageDir(string statsDir)
        {
            _statsDir = statsDir;
        }

        public StorageYears Enumerate()
        {
			StorageYears storageYears = new StorageYears();

            var directory = new DirectoryInfo(_statsDir);
            // Only files directly in the folder are scanned; a missing folder throws
            // DirectoryNotFoundException.
            var files = directory.GetFiles();
            // Descending name order visits the latest date first, because zero-padded dates sort
            // the same way as text and as time.
            var filesOrderedByName = files.OrderByDescending(x => x.Name).ToArray();

            foreach (FileInfo fileInfo in filesOrderedByName)
            {
                // YYYY-MM-DD.sqlite
                var re1 = new Regex("^(\\d\\d\\d\\d)-(\\d\\d)-(\\d\\d).sqlite$");
                Match match1 = re1.Match(fileInfo.Name);
                // Names that do not match, such as other extensions, are skipped; a name like
                // "0001-02-03.sqlite" adds year 1, month 2, day 3.
                if (match1.Success)
                {
                    string year = match1.Groups[1].ToString();
                    string month = match1.Groups[2].ToString();
                    string day = match1.Groups[3].ToString();
                    storageYears.Append(year, month, day);
                }
            }

			return storageYears;
        }
    }

    class Storage
    {
        StorageYears _years;

        public Storage(string statsDir)
        {
            _years = new StorageDir(statsDir).Enumerate();
        }

        public StorageYears Years
        {
            get
            {
                return _years;
            }
        }
    }

    class StorageSearcher
    {
        public static bool ContainsDay(Storage storage, int year, int month, int day)
        {
            // Each level is checked before indexing, so a missing year or month returns false
            // instead of throwing KeyNotFoundException.
            if (!storage.Years.ContainsKey(year))
            {
                return false;
            }

            StorageMonths storageMonths = storage.Years[year];
            if (!storageMonths.ContainsKey(month))
            {
                return false;
            }

            StorageDays storageDays = storageMonths[month];
            if (!storageDays.ContainsKey(day))
            {
                return false;
            }

            return true;
        }

        public static bool ContainsMonth(Storage storage, int year, int month)
        {
            if (!storage.Years.ContainsKey(year))
            {
                return false;
            }

            StorageMonths storageMonths = storage.Years[year];
            if (!storageMonths.ContainsKey(month))
            {
                return false;
            }

            return true;
        }

        public static bool ContainsYear(Storage storage, int year)
        {
            if (!storage.Years.ContainsKey(year))
            {
                return false;
            }

            return true;
        }
    }
}
