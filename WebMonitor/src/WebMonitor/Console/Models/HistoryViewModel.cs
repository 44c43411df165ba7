/*
 * Builds the history calendar. The constructor loads the year, month and day index from StatsDir,
 * and the helpers test presence and render a month as HTML table rows that link each day with a
 * report. YearPresent and MonthPresent also require a matching folder under ReportsDir, while
 * AnyDayPresent uses only the index. GetMonthAsHtml reads Years[year][month] directly and throws
 * if either key is absent, so call AnyDayPresent first.
 */
using System.Globalization;
using System.Text;
using WebFilter.Paths;

namespace WebMonitor.Console.Models;

public class HistoryViewModel
{
    public StorageYears Years { get; set; }

    public string GetMonthName(int year, int month)
    {
        return new DateTime(year, month, 1).ToString("MMMM", CultureInfo.InvariantCulture);
    }

    public bool YearPresent(int year)
    {
        // true if key year exists in StorageYears
        if (!Years.ContainsKey(year)) return false;
        
        // true if directory exists in files system
        var yearDir = Path.Combine(Installation.ReportsDir, year.ToString());
        // The year folder name is the unpadded number, while month folders use the padded form.
        if (!Directory.Exists(yearDir)) return false;

        return true;
    }

    public bool MonthPresent(int year, int month)
    {
        if (!Years.ContainsKey(year)) return false;
        var storageMonths = Years[year];
        if (!storageMonths.ContainsKey(month)) return false;
        
        // check directory
        var monthDirName = $"{year.ToString("D4")}-{month.ToString("D2")}";
        // Month folders sit directly under ReportsDir and are named with the year padded to four
        // digits and the month to two, so month 3 appears as '03'.
        var monthDir = Path.Combine(Installation.ReportsDir, monthDirName);
        if (!Directory.Exists(monthDir)) return false;
        
        return true;
    }

    public bool AnyDayPresent(int year, int month)
    {
        if (!Years.ContainsKey(year)) return false;
        var storageMonths = Years[year];
        if (!storageMonths.ContainsKey(month)) return false;
        var storageDays = storageMonths[month];
        if (storageDays.Count == 0) return false;
        return true;
    }

    private string GetDayCell(StorageDays daysStorage, int year, int month, int day)
    {
        var cell = "<td>";
        if (daysStorage.ContainsKey(day))
        {
            // Only the URL is zero-padded; the link text is the bare day number.
            cell += $"<a href='/history/specific/{year.ToString("D4")}-{month.ToString("D2")}-{day.ToString("D2")}/summary/'>{day}</a>";
        }
        else
        {
            cell += day.ToString();
        }

        cell += "</td>";
        return cell;
    }
    
    public string GetMonthAsHtml(int year, int month)
    {
        // get existing days
        StorageDays daysStorage = Years[year][month];

        // build month calendar
        var sb = new StringBuilder();
        var daysInMonth = DateTime.DaysInMonth(year, month);
        var monthBegin = new DateTime(year, month, 1);
        var monthEnd = monthBegin.AddMonths(1);
        for (var dt = monthBegin; dt < monthEnd; dt = dt.AddDays(1))
        {
            // DayOfWeek counts Sunday as 0, so weeks run Sunday to Saturday. If day 1 falls on a
            // Wednesday (3), three blank cells come before it.
            var dayOfWeek = Convert.ToInt32(dt.DayOfWeek);
            var dayCell = GetDayCell(daysStorage, year, month, dt.Day);
            if (dt.Day == 1)
            {
                var calSB = new StringBuilder();
                for (int d = 0; d < dayOfWeek; d++)
                {
                    calSB.Append("<td>&nbsp;</td>");
                }

                sb.Append(calSB.ToString());
                sb.Append(dayCell);
            }
            else if (dt.DayOfWeek == DayOfWeek.Sunday)
            {
                // Each Sunday after day 1 closes the previous week's row and opens a new one. The
                // outermost <tr> and </tr> are added once, after the loop.
                sb.Append("</tr><tr>");
                sb.Append(dayCell);
            }
            else
            {
                sb.Append(dayCell);
            }
        }

        var resultRow =
            $"<tr>{sb.ToString()}</tr>";
        
        if (year == DateTime.Today.Year)
        {
            if (month == DateTime.Today.Month)
            {
                // Replaces every '<tr>', including those opened for later weeks, so every row of
                // the current local month gets the class.
                resultRow = resultRow.Replace("<tr>","<tr class='alert'>");
            }
        }

        return resultRow;
    }
    public string StatisticsAsHtml { get; set; }
    public bool StatisticsPresent { get; set; }

    public HistoryViewModel()
    {
        Years = new StorageDir(Installation.StatsDir).Enumerate();
        // True as soon as the index holds at least one year.
        StatisticsPresent = Years.Count > 0;

        StatisticsAsHtml = "";
    }
}
