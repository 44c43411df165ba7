/*
 * Exercises the history pages end to end: a shared host from WebApplicationFactory serves each
 * request, and the tests check fragments of the returned HTML or JSON. Before the first request,
 * the constructor runs DataRoot.Prepare and then, once per test run, writes a fixed tree of report
 * files for one named day, one month and one year. Specific and Counters build the files each page
 * reads, and the tests fetch pages over that tree. The last theory checks that report folders
 * which were never written answer with a server error.
 */
using System.Net;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace WebMonitor.Tests;

/// <summary>The history pages, one test a controller, on report files written here.</summary>
public class ViewsTests : IClassFixture<WebApplicationFactory<WebMonitor.Console.Program>>
{
    /// <summary>
    /// Day is a folder name, not a date. Month and Year name the periodic report folders, and a
    /// stats file for the 14th of Month gives the calendar a day to link.
    /// </summary>
    const string Day = "views-test-day", Month = "2097-05", Year = "2097";
    /// <summary>
    /// The six top-table kinds. Specific writes one users table and one domains table per kind, and
    /// the tests check that every kind's row appears.
    /// </summary>
    static readonly string[] Kinds = { "by_request_url", "by_request_size", "by_response_size", "blocked", "offensive", "excluded" };
    /// <summary>
    /// response_size 52428800 is 50 × 1048576, which the day summary is expected to render as "50
    /// MB". request_url 4321 is the count the summary tests look for.
    /// </summary>
    const string Summary = "{\"request_url\":4321,\"verdict_forward\":4000,\"verdict_block\":321,\"verdict_bypass\":12,\"offensive\":7,\"response_size\":52428800,\"request_size\":1048576,\"domain\":33,\"user_id\":3,\"policy\":2}";
    /// <summary>
    /// One graph point. Its response_size 2097152 (2 MiB) is expected in the page as the expression
    /// "2097152/1024/1024", not as a computed number.
    /// </summary>
    const string Graph = "[{\"epoch\":1700000000000,\"request_url\":55,\"verdict_block\":6,\"response_size\":2097152,\"request_size\":1048576}]";
    /// <summary>
    /// Totals is written as every periodic totals .json file. Its verdict_forward_total of 389 is
    /// what the periodic domains page is checked to show.
    /// </summary>
    const string Totals = "{\"response_size_total\":5100000,\"request_size_total\":23000,\"request_url_total\":400,\"verdict_forward_total\":389,\"verdict_block_total\":11,\"offensive_total\":1}";
    /// <summary>
    /// The columns of items.csv after its leading domain column; each data row below gives its
    /// values in this order.
    /// </summary>
    const string Columns = "response_size,response_size_percent,request_size,request_size_percent,request_url,request_url_percent,verdict_forward,verdict_block,offensive";
    /// <summary>
    /// xUnit builds a new ViewsTests for each test, but Lazy runs WriteReports at most once, and
    /// its default thread-safe mode lets only one caller run it.
    /// </summary>
    static readonly Lazy<bool> Reports = new Lazy<bool>(WriteReports);
    readonly HttpClient _client;

    public ViewsTests(WebApplicationFactory<WebMonitor.Console.Program> factory)
    {
        // Prepare comes first, then the reports, then the client, so the first request already
        // finds every file.
        DataRoot.Prepare();
        _ = Reports.Value;
        _client = factory.CreateClient();
    }

    /// <summary>
    /// Writes the summary and graph files that the summary pages are checked against.
    /// </summary>
    static void Counters(string dir)
    {
        DataRoot.Write(dir + "/summary.json", Summary);
        DataRoot.Write(dir + "/graph.json", Graph);
    }

    /// <summary>A day's report: its top tables name each kind in their rows, so a test sees which file a tab shows.</summary>
    static void Specific(string dir, bool users, bool domains)
    {
        Counters(dir);
        foreach (string kind in Kinds)
        {
            // users and domains pick which table sets exist, so a user's folder can get only
            // domain tables and a domain's folder only user tables.
            if (users)
            {
                // Each row's user id carries its kind, for example u-blocked, and the totals row's
                // value 3003 is the total the users page is checked to show.
                DataRoot.Write($"{dir}/users/top_users_{kind}.table.json", $"[{{\"user_id\":\"u-{kind}\",\"value\":1001,\"value_percent\":61}}]");
                DataRoot.Write($"{dir}/users/top_users_{kind}.total.json", "{\"user_id\":\"\",\"value\":3003,\"value_percent\":100}");
            }
            if (domains)
            {
                // Domain rows are named "{kind}.example". The value 2002 and the total 4004 are
                // both checked, and a single row per table gives "Total of 1 domains".
                DataRoot.Write($"{dir}/domains/top_domains_{kind}.table.json", $"[{{\"domain\":\"{kind}.example\",\"categories_str\":\"News, Sports\",\"value\":2002,\"value_percent\":52,\"user_id\":2}}]");
                DataRoot.Write($"{dir}/domains/top_domains_{kind}.total.json", "{\"domain\":\"\",\"categories_str\":\"\",\"value\":4004,\"value_percent\":100,\"user_id\":3}");
            }
        }
        // One file row is reused for downloads and uploads, with FILE replaced, so both URLs
        // appear. Its sizes 3145728 and 2097152 are 3 MiB and 2 MiB, expected as "3 MB" and "2
        // MB".
        string row = "[{\"localtime\":\"2097-05-14 10:00:00\",\"user_id\":\"alice\",\"domain\":\"files.example\",\"request_url\":\"http://files.example/FILE\",\"content_type\":\"application/pdf\",\"response_size\":3145728,\"request_size\":2097152}]";
        DataRoot.Write(dir + "/downloaded_files.json", row.Replace("FILE", "down.pdf"));
        DataRoot.Write(dir + "/uploaded_files.json", row.Replace("FILE", "up.pdf"));
        // Three time-of-day files at hour 7. The distinct values 111, 222 and 333 let a test tell
        // which file fed which chart; the two size series are expected divided by 1024/1024.
        foreach (var (kind, value) in new[] { ("request_url", 111), ("response_size", 222), ("request_size", 333) })
            DataRoot.Write($"{dir}/time_of_day_by_{kind}.json", $"[{{\"hour\":7,\"value\":{value}}}]");
    }

    static bool WriteReports()
    {
        // The day report gets both table sets. Alice's folder gets domain tables plus
        // searches.json, and example.com's folder gets user tables, matching the pages the tests
        // open.
        Specific($"reports/{Day}", true, true);
        Specific($"reports/{Day}/users/alice", false, true);
        DataRoot.Write($"reports/{Day}/users/alice/searches.json", "[{\"localtime\":\"2097-05-14 11:00:00\",\"session\":42,\"domain\":\"search.example\",\"query\":\"flot charts\"}]");
        Specific($"reports/{Day}/domains/example.com", true, false);

        // An empty sqlite file named for the 14th of Month; the test expects that day to be a
        // link, while the 15th, which has no file, stays plain.
        DataRoot.Write($"stats/{Month}-14.sqlite", "");
        // Month and Year get the same tree, so the monthly and annual summaries are checked only
        // for their different titles.
        foreach (string period in new[] { Month, Year })
        {
            string dir = "reports/" + period;
            Counters(dir);
            // Two domains, but only example.com gets its own report folder below, so only it is
            // expected to be linked from the list.
            DataRoot.Write(dir + "/domains/items.csv", $"domain,{Columns}\nexample.com,5000000,60,20000,40,300,70,290,10,1\nnews.example,100000,4,3000,6,100,3,99,1,0\n");
            DataRoot.Write(dir + "/domains/items.json", Totals);
            Counters(dir + "/domains/example.com");
            // users.csv holds one row, alice, which the domain's users list must return as its
            // first value.
            DataRoot.Write(dir + "/domains/example.com/users.csv", "user_id,request_size,request_size_percent,response_size,response_size_percent,request_url,requests_percent,verdict_forward,verdict_block,offensive\nalice,20000,40,5000000,60,300,70,290,10,1\n");
            DataRoot.Write(dir + "/domains/example.com/users.json", Totals);
            string user = dir + "/users/alice";
            Counters(user);
            // One domains file per show value. Each holds a single row named "{show}.example", so
            // the requests list reveals which file was read.
            foreach (string show in new[] { "all", "blocked", "offensive" })
            {
                DataRoot.Write($"{user}/domains_{show}.csv", $"domain,request_size,request_size_percent,response_size,response_size_percent,requests,requests_percent,verdict_forward,verdict_block,offensive\n{show}.example,20000,40,5000000,60,300,70,290,10,1\n");
                DataRoot.Write($"{user}/domains_{show}.json", Totals);
            }
            DataRoot.Write(user + "/searches.csv", "localtime,session,domain,query\n2097-05-14 11:00:00,42,search.example,flot charts\n");
            DataRoot.Write(user + "/videos.csv", "localtime,session,video_id,video_title,video_category,video_desc\n2097-05-14 12:00:00,43,vid123,Cats,Pets,Two cats\n");
            // One hourly row per kind, with 24 cells 0, 1000, …, 23000 for hours 0 to 23.
            foreach (string kind in new[] { "bandwidth", "requests", "uploads" })
                DataRoot.Write($"{user}/hourly_{kind}_per_domain.csv", $"{kind}.example," + string.Join(",", Enumerable.Range(0, 24).Select(h => h * 1000)) + "\n");
        }
        // The value itself is unused; Lazy<bool> needs a result to cache.
        return true;
    }

    string Get(string url, HttpStatusCode expected = HttpStatusCode.OK)
    {
        // Blocks with .Result. A status mismatch fails the test with the URL, the status and the
        // body in the message.
        var response = _client.GetAsync(url).Result;
        string body = response.Content.ReadAsStringAsync().Result;
        Assert.True(expected == response.StatusCode, url + " answered " + response.StatusCode + ": " + body);
        return body;
    }

    static void ContainsAll(string body, params string[] texts)
    {
        foreach (string text in texts)
            Assert.Contains(text, body);
    }

    [Fact]
    public void Calendar_links_days_months_and_years_and_the_plain_pages_render()
    {
        // The Month and Year folders give links to their summaries. The 14th links to its day,
        // while the 15th, with no stats file, is a plain cell.
        ContainsAll(Get("/history/"), "May", $"/history/periodic/{Year}/summary/", $"/history/periodic/{Month}/summary/",
            $"<a href='/history/specific/{Month}-14/summary/'>14</a>", "<td>15</td>");
        ContainsAll(Get("/home/privacy/"), "Privacy Policy");
        ContainsAll(Get("/history/privacy/"), "Privacy Policy");
        ContainsAll(Get("/history/error/"), "Request ID");
    }

    [Fact]
    public void Specific_summary_users_and_domains_show_the_report()
    {
        // "[1700000000000, 55 ]" is the graph's request series, with epoch and request_url taken
        // from graph.json.
        ContainsAll(Get($"/history/specific/{Day}/summary/"), "Traffic Report for " + Day, "4321", "50 MB", "[1700000000000, 55 ]", "2097152/1024/1024");
        // Each kind's top user must link to its user page, and the file rows must show both URLs.
        ContainsAll(Get($"/history/specific/{Day}/users/"), Kinds.Select(k => $"/user/u-{k}/summary/\">u-{k}</a>").Concat(new[] { "3003", "http://files.example/down.pdf", "http://files.example/up.pdf", "3 MB", "2 MB" }).ToArray());
        ContainsAll(Get($"/history/specific/{Day}/domains/"), Kinds.Select(k => $"/domain/{k}.example/summary/\">{k}.example</a>").Concat(new[] { "News, Sports", "2002", "4004", "Total of 1 domains" }).ToArray());
    }

    [Fact]
    public void Specific_domain_users_and_time_of_day()
    {
        // The domain folder's user tables supply the u-{kind} rows and the 3003 total.
        ContainsAll(Get($"/history/specific/{Day}/domain/example.com/users/"), Kinds.Select(k => $"u-{k}").Concat(new[] { "Domain example.com", "3003" }).ToArray());
        ContainsAll(Get($"/history/specific/{Day}/domain/example.com/timeofday/"), "[7, 111]", "[7, 222/1024/1024]", "[7, 333/1024/1024]");
    }

    [Fact]
    public void Specific_user_summary_domains_time_of_day_and_files()
    {
        string user = $"/history/specific/{Day}/user/alice/";
        // The user summary must also link to the files and videos pages of the same user.
        ContainsAll(Get(user + "summary/"), "User alice", "4321", "[1700000000000, 55 ]", user + "files/", user + "videos/");
        ContainsAll(Get(user + "domains/"), Kinds.Select(k => $"{k}.example").ToArray());
        ContainsAll(Get(user + "time_of_day/"), "[7, 111]", "[7, 222/1024/1024]");
        // The files page combines downloads, uploads and searches.json; the search's session 42,
        // domain and query are checked.
        ContainsAll(Get(user + "files/"), "http://files.example/down.pdf", "http://files.example/up.pdf", "flot charts", "search.example", "42");
    }

    [Fact]
    public void Periodic_summary_and_domains()
    {
        ContainsAll(Get($"/history/periodic/{Month}/summary/"), "Monthly Traffic Report for " + Month, "4321", "2097152/1024/1024");
        ContainsAll(Get($"/history/periodic/{Year}/summary/"), "Annual Traffic Report for " + Year);
        string body = Get($"/history/periodic/{Month}/domains/");
        // A domain with its own report folder links to it; the totals come from items.json.
        ContainsAll(body, $"<a href=\"/history/periodic/{Month}/domain/example.com/summary/\">example.com</a>", "news.example", "4.8 MB", "Total of 2 domains", "389");
        // news.example has no report folder, so its name must not be a link.
        Assert.DoesNotContain("domain/news.example/", body);
    }

    [Fact]
    public void Periodic_domain_summary_and_users()
    {
        string domain = $"/history/periodic/{Month}/domain/example.com/";
        ContainsAll(Get(domain + "summary/"), "Domain example.com", "4321", "2097152/1024/1024");
        // The users page loads its rows and totals by fetch; the next call requests the list URL
        // directly and checks its JSON.
        ContainsAll(Get(domain + "users/"), $"fetch(\"{domain}users/list/\")", $"fetch(\"{domain}users/totals/\")");
        var row = JsonDocument.Parse(Get(domain + "users/list/")).RootElement[0];
        Assert.Equal("alice", row.GetProperty("value").GetString());
    }

    [Theory]
    [InlineData("", "requests_all", "All Requests")]
    [InlineData("blocked", "requests_blocked", "Blocked Requests")]
    [InlineData("offensive", "requests_offensive", "Offensive Requests")]
    [InlineData("unknown", "requests_all", "All Requests")]
    public void Periodic_user_requests_pick_the_view_from_show(string show, string pane, string tab)
    {
        string user = $"/history/periodic/{Month}/user/alice/";
        string body = Get(user + "requests/?show=" + show);
        // shown is the show value the page is expected to settle on; "" and "unknown" both fall
        // back to "all". For example, the pane "requests_blocked" gives "blocked", and the list's
        // first row must then be "blocked.example".
        string shown = pane.Substring("requests_".Length);
        ContainsAll(body, $"id=\"{pane}\"", $"{tab}</a></li>", $"fetch(\"{user}requests/list/?show={shown}\")");
        var row = JsonDocument.Parse(Get(user + "requests/list/?show=" + shown)).RootElement[0];
        Assert.Equal(shown + ".example", row.GetProperty("value").GetString());
    }

    [Fact]
    public void Periodic_user_summary_shows_hourly_tables_searches_and_videos()
    {
        // "<th>23</th>" is the last hour column, and 23000 is hour 23's cell (23 × 1000), which is
        // also 22.46 KiB.
        ContainsAll(Get($"/history/periodic/{Month}/user/alice/summary/"), "User alice", "4321", "bandwidth.example", "requests.example",
            "uploads.example", "<th>23</th>", "23000", "22.5 KB", "flot charts", "vid123", "Two cats");
    }

    [Theory]
    [InlineData("/history/specific/views-test-none/users/", "Interval report folder")]
    [InlineData("/history/specific/" + Day + "/domain/none.example/users/", "Report folder")]
    [InlineData("/history/specific/" + Day + "/user/nobody/files/", "Report folder")]
    [InlineData("/history/periodic/2096-01/domains/", "Interval report folder")]
    [InlineData("/history/periodic/" + Month + "/domain/none.example/summary/", "Report folder")]
    [InlineData("/history/periodic/" + Month + "/user/nobody/requests/", "Report folder")]
    public void Missing_report_answers_with_the_models_error(string url, string message)
    {
        // Each URL names a folder that was never written: views-test-none, 2096-01, none.example
        // and nobody. The page answers 500 with the model's "does not exist" message.
        string body = Get(url, HttpStatusCode.InternalServerError);
        Assert.Contains(message, body);
        Assert.Contains("does not exist", body);
    }
}
