using Microsoft.EntityFrameworkCore;

namespace WebMonitor.Console.Models;

/// <summary>
/// A row of the activity table: one request of the access log, as the reporter stores it in the
/// interval's stats/{interval}.sqlite (table Entries) and in stats/{interval}/data.csv.gz.
/// </summary>
[Keyless]
public class Entry1
{
    public string timestamp { get; set; }
    public long session { get; set; }
    public string policy { get; set; }
    public string module { get; set; }
    public string user_ip { get; set; }
    public string user_name { get; set; }
    public string request_method { get; set; }
    public string domain { get; set; }
    public string request_url { get; set; }
    public long response_code { get; set; }
    public string response_status { get; set; }
    public long request_size { get; set; }
    public long response_size { get; set; }
    public string verdict { get; set; }
    public long response_time { get; set; }
}

/// <summary>The activity database of one interval (an SQLite file per interval).</summary>
public class ActivityDb : DbContext
{
    public ActivityDb(DbContextOptions<ActivityDb> options) : base(options)
    {
    }

    public DbSet<Entry1> Entries { get; set; }
}

/// <summary>One page of a query, with the paging state the activity table links from.</summary>
public class PaginatedList<T> : List<T>
{
    public int PageIndex { get; private set; }
    public int TotalPages { get; private set; }
    public int TotalCount { get; private set; }

    public PaginatedList(List<T> items, int count, int pageIndex, int pageSize)
    {
        PageIndex = pageIndex;
        TotalCount = count;
        TotalPages = (int)Math.Ceiling(count / (double)pageSize);
        AddRange(items);
    }

    public bool HasPreviousPage => PageIndex > 1;

    public bool HasNextPage => PageIndex < TotalPages;

    public static PaginatedList<T> Create(IQueryable<T> source, int pageIndex, int pageSize)
    {
        var count = source.Count();
        var items = source.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        return new PaginatedList<T>(items, count, pageIndex, pageSize);
    }
}
