/*
 * Serves the pages for one history interval named by the route. Most actions only wrap the
 * interval in a HistorySpecificViewModel and render a fixed Razor view. The activity actions read
 * stored data instead. The HTML table opens {interval}.sqlite under Installation.StatsDir and
 * builds one deferred EF Core query from the query-string filters, sort order and page. The JSON
 * and CSV actions use {interval}/data.csv.gz. Every action that turns the interval into a file
 * path checks it with IsInsideStatsDir first, and ActivityTableSortBy and
 * PaginatedReaderExOptionsFactory turn query-string values into the sort tuple and reader options
 * those actions use.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Primitives;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;
using Microsoft.Data.Sqlite;
using System.Runtime.CompilerServices;
using WebMonitor.Console.Models;
using System.Collections.Generic;
using WebFilter.Paths;
using System.Linq;

namespace WebMonitor.Console.Controllers;

/// <summary>
/// Each action's relative route is appended to this prefix, so Summary answers
/// /history/specific/{interval}/summary/.
/// </summary>
[Route("/history/specific/")]
public class HistorySpecificController : Controller
{
    private readonly ILogger<HistoryController> _logger;

    public HistorySpecificController(ILogger<HistoryController> logger)
    {
        _logger = logger;
    }

    /// <summary>
    /// Summary, Users and Domains open no file here: they pass the raw interval to the view model
    /// and render a fixed view path.
    /// </summary>
    [Route("{interval}/summary/")]
    public IActionResult Summary(string interval)
    {
        HistorySpecificViewModel model = new HistorySpecificViewModel(interval);
        return View("~/views/historyspecific/summary.cshtml", model);
    }

    [Route("{interval}/users/")]
    public IActionResult Users(string interval)
    {
        HistorySpecificViewModel model = new HistorySpecificViewModel(interval);
        return View("~/views/historyspecific/users.cshtml", model);
    }

    [Route("{interval}/domains/")]
    public IActionResult Domains(string interval)
    {
        HistorySpecificViewModel model = new HistorySpecificViewModel(interval);
        return View("~/views/historyspecific/domains.cshtml", model);
    }

    /// <summary>
    /// Serves one page of rows filtered, sorted and paged from the query string. Each applied
    /// filter copies its value into ViewData so the view can show it again.
    /// </summary>
    [Route("{interval}/activity/")]
    public IActionResult Activities(string interval)
    {
        HistorySpecificViewModel model = new HistorySpecificViewModel(interval);
        DbContextOptionsBuilder<ActivityDb> options_builder = new DbContextOptionsBuilder<ActivityDb>();
        // The database is a file named after the interval directly in StatsDir, so interval
        // realtime gives StatsDir/realtime.sqlite. The JSON and CSV actions use a directory per
        // interval instead.
        var path = Path.Combine(Installation.StatsDir, interval + ".sqlite");
        // This check runs before any connection is made, so an interval such as ../x that resolves
        // outside StatsDir gets 404 and no file is opened.
        if (!IsInsideStatsDir(path)) {
            return NotFound();
        }
        // Pooling is off, so no pooled connection keeps the interval's file open after the context
        // is disposed.
        string connection_string = new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString();
        options_builder.UseSqlite(connection_string);

        // The context is disposed when this block ends, so the query has to be run inside it,
        // which is why paging happens here and not in the view.
        using (var current_db = new ActivityDb(options_builder.Options)) {
            // entries stays an IQueryable, so each Where and OrderBy below is added to one query
            // and none of these steps reads from the database.
            IQueryable<Entry1> entries = current_db.Entries.Select(s => s);

            string? domain = HttpContext.Request.Query["domain"];
            if (!string.IsNullOrEmpty(domain)) {
                // Substring match on either the domain or the full request URL, so domain=news
                // matches rows whose URL merely contains news.
                entries = entries.Where(s => s.domain.Contains(domain) || s.request_url.Contains(domain));
                ViewData["domain"] = domain;
            }
            StringValues str_status = this.HttpContext.Request.Query["status"];
            // A status that isn't a non-negative integer is ignored: status=abc or status=-1
            // applies no filter and leaves ViewData["status"] unset.
            if (!string.IsNullOrEmpty((string)str_status)) {
                UInt32 response_code = 0;
                if (UInt32.TryParse(str_status, out response_code)) {
                    entries = entries.Where(s => s.response_code == response_code);
                    ViewData["status"] = response_code;
                }
            }
            // Same pattern as status, but the query value is read twice, once for the emptiness
            // test and once for parsing.
            if (!string.IsNullOrEmpty((string)HttpContext.Request.Query["session"])) {
                UInt32 session = 0;
                if (UInt32.TryParse(HttpContext.Request.Query["session"], out session)) {
                    entries = entries.Where(s => s.session == session);
                    ViewData["session"] = session;
                }
            }
            string? user = HttpContext.Request.Query["user"];
            if (!string.IsNullOrEmpty(user)) {
                // The user filter matches either the user name or the client IP as a substring.
                entries = entries.Where(s => s.user_name.Contains(user) || s.user_ip.Contains(user));
                ViewData["user"] = user;
            }
            string? verdict = HttpContext.Request.Query["verdict"];
            if (!string.IsNullOrEmpty(verdict)) {
                entries = entries.Where(s => s.verdict.Contains(verdict));
                ViewData["verdict"] = verdict;
            }
            string? policy = HttpContext.Request.Query["policy"];
            if (!string.IsNullOrEmpty(policy)) {
                // The policy filter also matches the module column.
                entries = entries.Where(s => s.policy.Contains(policy) || s.module.Contains(policy));
                ViewData["policy"] = policy;
            }

            // ActivityTableSortBy chooses the column and direction, and its default direction
            // depends on the interval.
            var column_ascending_tuple = ActivityTableSortBy.Parse(HttpContext, interval);
            string column = column_ascending_tuple.Item1;
            bool ascending = column_ascending_tuple.Item2;
            switch (column) {
                case "timestamp":
                    entries = ascending ? entries.OrderBy(s => s.timestamp) : entries.OrderByDescending(s => s.timestamp);
                    break;
                case "session":
                    entries = ascending ? entries.OrderBy(s => s.session) : entries.OrderByDescending(s => s.session);
                    break;
                case "policy":
                    entries = ascending ? entries.OrderBy(s => s.policy) : entries.OrderByDescending(s => s.policy);
                    break;
                case "user_ip":
                    entries = ascending ? entries.OrderBy(s => s.user_ip) : entries.OrderByDescending(s => s.user_ip);
                    break;
                case "user_name":
                    entries = ascending ? entries.OrderBy(s => s.user_name) : entries.OrderByDescending(s => s.user_name);
                    break;
                // The URL names status and timing map to response_status and response_time; every
                // other case name matches its property.
                case "status":
                    entries = ascending ? entries.OrderBy(s => s.response_status) : entries.OrderByDescending(s => s.response_status);
                    break;
                case "request_method":
                    entries = ascending ? entries.OrderBy(s => s.request_method) : entries.OrderByDescending(s => s.request_method);
                    break;
                case "response_size":
                    entries = ascending ? entries.OrderBy(s => s.response_size) : entries.OrderByDescending(s => s.response_size);
                    break;
                case "request_size":
                    entries = ascending ? entries.OrderBy(s => s.request_size) : entries.OrderByDescending(s => s.request_size);
                    break;
                case "domain":
                    entries = ascending ? entries.OrderBy(s => s.domain) : entries.OrderByDescending(s => s.domain);
                    break;
                case "request_url":
                    entries = ascending ? entries.OrderBy(s => s.request_url) : entries.OrderByDescending(s => s.request_url);
                    break;
                case "verdict":
                    entries = ascending ? entries.OrderBy(s => s.verdict) : entries.OrderByDescending(s => s.verdict);
                    break;
                case "module":
                    entries = ascending ? entries.OrderBy(s => s.module) : entries.OrderByDescending(s => s.module);
                    break;
                case "timing":
                    entries = ascending ? entries.OrderBy(s => s.response_time) : entries.OrderByDescending(s => s.response_time);
                    break;
                // An unrecognised column sorts by timestamp ascending whatever the direction,
                // while ViewData below still records the requested column and prefix.
                default:
                    entries = entries.OrderBy(s => s.timestamp);
                    break;  
            }
            ViewData["column"] = column;
            ViewData["prefix"] = ascending ? "asc" : "desc";

            // Page size is fixed at 25. A page value that isn't an integer keeps page 1, and any
            // parsed integer, including 0 or a negative one, is passed on unchanged.
            int page_size = 25;
            int page_num = 1;
            StringValues str_page = this.HttpContext.Request.Query["page"];
            if (!string.IsNullOrEmpty((string)str_page)) {
                int pn = 0;
                if (int.TryParse((string)str_page, out pn)) {
                    page_num = pn;
                }
            }

            // AsNoTracking, because the rows are only read for display; PaginatedList gets the
            // filtered, sorted query with the page number and size.
            model.Entries = PaginatedList<Entry1>.Create(entries.AsNoTracking(), page_num, page_size);
        }

        return View("~/views/historyspecific/activity.cshtml", model);
    }

    /// <summary>
    /// Returns rows as JSON from the gzip CSV at {StatsDir}/{interval}/data.csv.gz, with user,
    /// domain, include/exclude, page and sort options parsed by PaginatedReaderExOptionsFactory.
    /// </summary>
    [Route("{interval}/activity/list/")]
    public IActionResult ActivitiesJson(string interval)
    {
        var path = Path.Combine(Installation.StatsDir, interval, "data.csv.gz");
        if (!IsInsideStatsDir(path))
        {
            return NotFound();
        }
        var options = PaginatedReaderExOptionsFactory.Parse(HttpContext);
        PaginatedReaderEx reader = new PaginatedReaderEx();
        var entries = reader.Load(path, options);
        return Json(entries);
    }

    /// <summary>
    /// Sends the compressed file unchanged as a download named {interval}.csv.gz.
    /// </summary>
    [Route("{interval}/activity/csv/")]
    public FileResult ActivitiesCsv(string interval)
    {
        var path = Path.Combine(Installation.StatsDir, interval, "data.csv.gz");
        // A FileResult action can't return NotFound(), so the 404 is raised as a
        // BadHttpRequestException carrying status 404.
        if (!IsInsideStatsDir(path))
        {
            throw new BadHttpRequestException("Unknown interval.", StatusCodes.Status404NotFound);
        }
        // PhysicalFile expects an absolute path, hence GetFullPath on the combined path.
        return PhysicalFile(Path.GetFullPath(path), "application/gzip", string.Format("{0}.csv.gz", interval));
    }

    /// <summary>
    /// Resolves both paths to absolute form and tests whether the target, taken relative to the
    /// stats directory, still lies under it.
    /// </summary>
    private static bool IsInsideStatsDir(string path)
    {
        // An empty StatsDir means the process's current directory is the base.
        string base_dir = Path.GetFullPath(string.IsNullOrEmpty(Installation.StatsDir) ? "." : Installation.StatsDir);
        string relative = Path.GetRelativePath(base_dir, Path.GetFullPath(path));
        // A path counts as outside when the relative path is exactly .., starts with a .. segment
        // under either separator, or is still rooted, as when the target is on another drive.
        // StatsDir/../x.sqlite gives ../x.sqlite and is rejected, while ..x.sqlite passes because
        // no separator follows the dots.
        return relative != ".."
            && !relative.StartsWith(".." + Path.DirectorySeparatorChar)
            && !relative.StartsWith(".." + Path.AltDirectorySeparatorChar)
            && !Path.IsPathRooted(relative);
    }

    /// <summary>
    /// Caching is off so each error page shows its own id: the current Activity's id when one
    /// exists, else the ASP.NET trace identifier.
    /// </summary>
    [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
    public IActionResult Error()
    {
        return View(new ErrorViewModel { RequestId = Activity.Current?.Id ?? HttpContext.TraceIdentifier });
    }

}

/// <summary>
/// Reads the HTML table's sort column and direction from the column and prefix query values.
/// </summary>
internal class ActivityTableSortBy 
{
    public static (string, bool) Parse(HttpContext context, string interval) {
        string column = (string)context.Request.Query["column"];
        if (string.IsNullOrEmpty(column)) {
            column = "timestamp";
        }
        // realtime defaults to descending and every other interval to ascending. A non-empty
        // prefix overrides this: desc gives descending, and any other value, such as asc or up,
        // gives ascending.
        bool ascending = ! interval.Equals("realtime");
        string prefix = (string)context.Request.Query["prefix"];
        if (! string.IsNullOrEmpty(prefix)) {
            if (prefix.Equals("desc")) {
                ascending = false;
            } else {
                ascending = true;
            }
        }
        return (column, ascending);
    }
}

/// <summary>
/// Builds PaginatedReaderExOptions for the JSON list from the query string, leaving a field at the
/// options' own default when its parameter is absent.
/// </summary>
internal class PaginatedReaderExOptionsFactory
{
    public static PaginatedReaderExOptions Parse(HttpContext context)
    {
        PaginatedReaderExOptions options = new PaginatedReaderExOptions();

        // User and domain are only set when a non-empty value is sent.
        StringValues str_user = context.Request.Query["user"];
        if (!string.IsNullOrEmpty((string)str_user))
        {
            options.User = (string)str_user;
        }

        StringValues str_domain = context.Request.Query["domain"];
        if (!string.IsNullOrEmpty((string)str_domain))
        {
            options.Domain = (string)str_domain;
        }

        string str_page = (string)context.Request.Query["page"];
        if (!string.IsNullOrEmpty(str_page))
        {
            // TryParse writes straight into the field and writes 0 when it fails, which is then
            // replaced by 1. Negative pages also become 1, while 0 is kept.
            if (!int.TryParse(str_page, out options.page_num))
            {
                options.page_num = 1;
            }
            if (options.page_num < 0)
            {
                options.page_num = 1;
            }
        }

        string str_per_page = (string)context.Request.Query["per_page"];
        if (!string.IsNullOrEmpty(str_per_page))
        {
            // A per_page that isn't a number becomes 25, and anything above 500 is capped, so
            // per_page=800 yields 500.
            if (!int.TryParse(str_per_page, out options.per_page))
            {
                options.per_page = 25;
            }
            if (options.per_page > 500)
            {
                options.per_page = 500;
            }
        }

        // Include and exclude are passed on trimmed, or null when absent.
        var filtering = ParseFiltering(context);
        options.IncludeStr = filtering.Item1;
        options.ExcludeStr = filtering.Item2;

        var sorting = ParseSorting(context);
        // Sort fields keep their defaults unless a sort parameter names a column.
        if (sorting != null)
        {
            options.sort_ascending = sorting.Item2;
            options.sort_column = sorting.Item1;
        }

        return options;
    }

    /// <summary>
    /// Only trims surrounding whitespace: an empty value stays empty and an absent one stays null.
    /// </summary>
    private static Tuple<string, string> ParseFiltering(HttpContext context)
    {
        string? include = (string)context.Request.Query["include"];
        if (!string.IsNullOrEmpty(include))
        {
            include = include.Trim();
        }

        string? exclude = (string)context.Request.Query["exclude"];
        if (!string.IsNullOrEmpty(exclude))
        {
            exclude = exclude.Trim();
        }

        return new Tuple<string, string>(include, exclude);
    }

    /// <summary>Parses the sorting options and returns the column name and boolean to indicate ascending.</summary>
    /// <remarks>Sorting strings come into the system as sort=+packets,-size</remarks>
    /// <param name="context">The request HTTP context.</param>
    /// <returns>The first column to sort and whether it is ascending, or null if none is given.</returns>
    private static Tuple<string, bool>? ParseSorting(HttpContext context)
    {
        var sort = (string)context.Request.Query["sort"];
        if (string.IsNullOrEmpty(sort))
        {
            return null;
        }
        // All spaces are removed before splitting, so " -size, +name" becomes the parts -size and
        // +name.
        var parts = sort.Replace(" ", "").Split(',');
        if (parts.Length == 0)
        {
            return null;
        }
        var ret = new List<Tuple<string, bool>>();
        foreach (var part in parts)
        {
            // + marks ascending, - marks descending, and a bare name is ascending, so -size yields
            // (size, false).
            if (part.StartsWith("+"))
            {
                ret.Add(new Tuple<string, bool>(part.Substring(1), true));
            }
            else if (part.StartsWith("-"))
            {
                ret.Add(new Tuple<string, bool>(part.Substring(1), false));
            }
            else
            {
                ret.Add(new Tuple<string, bool>(part, true));
            }
        }
        // Later parts are parsed but dropped, so +a,-b gives (a, true).
        return ret.First();
    }
}
