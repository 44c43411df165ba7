using System.Globalization;
using System.IO.Compression;
using CsvHelper;
using CsvHelper.Configuration;
using WebMonitor.Console.Models;

namespace WebMonitor.Console;

/// <summary>
/// Paging, sorting and filtering of the activity list; page_num and per_page are fields so the
/// options factory can parse into them.
/// </summary>
public class PaginatedReaderExOptions
{
    public int page_num = 1;
    public int per_page = 25;
    public string sort_column = "timestamp";
    public bool sort_ascending = true;
    public string User { get; set; }
    public string Domain { get; set; }
    public string IncludeStr { get; set; }
    public string ExcludeStr { get; set; }
}

/// <summary>
/// Reads an interval's gzipped activity CSV (stats/{interval}/data.csv.gz, Entry1's columns with a
/// header) and returns one page of its rows with the totals.
/// </summary>
public class PaginatedReaderEx
{
    public Dictionary<string, object> Load(string path, PaginatedReaderExOptions options)
    {
        List<Entry1> rows;
        using (var file = File.OpenRead(path))
        using (var gzip = new GZipStream(file, CompressionMode.Decompress))
        using (var reader = new StreamReader(gzip))
        using (var csv = new CsvReader(reader, new CsvConfiguration(CultureInfo.InvariantCulture) { HasHeaderRecord = true }))
        {
            rows = csv.GetRecords<Entry1>().ToList();
        }
        int total = rows.Count;

        // User and domain match as on the activity page: the user's name or address, the domain
        // or anywhere in the URL.
        IEnumerable<Entry1> entries = rows;
        if (!string.IsNullOrEmpty(options.User))
        {
            entries = entries.Where(e => (e.user_name ?? "").Contains(options.User) || (e.user_ip ?? "").Contains(options.User));
        }
        if (!string.IsNullOrEmpty(options.Domain))
        {
            entries = entries.Where(e => (e.domain ?? "").Contains(options.Domain) || (e.request_url ?? "").Contains(options.Domain));
        }
        if (!string.IsNullOrEmpty(options.IncludeStr))
        {
            entries = entries.Where(e => RowText(e).Contains(options.IncludeStr));
        }
        if (!string.IsNullOrEmpty(options.ExcludeStr))
        {
            entries = entries.Where(e => !RowText(e).Contains(options.ExcludeStr));
        }

        // An unknown column sorts by timestamp ascending, as the activity page does.
        var property = typeof(Entry1).GetProperty(options.sort_column ?? "");
        if (property == null)
        {
            entries = entries.OrderBy(e => e.timestamp, StringComparer.Ordinal);
        }
        else if (options.sort_ascending)
        {
            entries = entries.OrderBy(e => property.GetValue(e));
        }
        else
        {
            entries = entries.OrderByDescending(e => property.GetValue(e));
        }

        var filtered = entries.ToList();
        var page = filtered.Skip((options.page_num - 1) * options.per_page).Take(options.per_page).ToList();
        return new Dictionary<string, object>
        {
            ["page_num"] = options.page_num,
            ["per_page"] = options.per_page,
            ["total_pages"] = options.per_page > 0 ? (int)Math.Ceiling(filtered.Count / (double)options.per_page) : 0,
            ["total_rows"] = total,
            ["filtered_rows"] = filtered.Count,
            ["rows"] = page,
        };
    }

    private static string RowText(Entry1 e)
    {
        return string.Join(",", typeof(Entry1).GetProperties().Select(p => p.GetValue(e)));
    }
}
