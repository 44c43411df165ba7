/*
 * Runs the WebMonitor host in-process with WebApplicationFactory<Program> on the data root that
 * DataRoot prepares. The first two tests write an access log dated 2999-12-31, so it is the newest
 * one. They then poll with Until for the worker, which starts with the host, to write reports
 * under ReportsDir/realtime, and read those files and the history pages. The third writes gzipped
 * CSV stats into a folder of its own and queries the activity list's filters, sorting and paging.
 * The last runs Worker alone in an empty working folder with Serilog captured.
 */
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Logging.Abstractions;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using WebFilter.Paths;
using WebMonitor.Console;
using Xunit;

namespace WebMonitor.Tests;

/// <summary>The realtime interval that the worker rebuilds through the reporter, and the activity list JSON.</summary>
public class RealtimeTests
{
    /// <summary>
    /// A Serilog sink that keeps events in memory; Emit locks because the worker logs from its own
    /// thread.
    /// </summary>
    class Events : List<LogEvent>, ILogEventSink
    {
        public void Emit(LogEvent e) { lock (this) Add(e); }
    }

    /// <summary>
    /// Builds one access-log line as JSON with a user, host, path, verdict type and written byte
    /// count; the summary's response_size sums the byte counts, as 1000+2000+4000 = 7000 below.
    /// </summary>
    static string AccessLine(DateTime time, string user, string host, string verdict, int written, string path = "/")
    {
        return "{\"timestamp\":\"" + time.ToString("yyyy-MM-ddTHH:mm:ss") + "\",\"session\":7,\"flow\":{\"meta\":{\"user_ip\":\"10.1.1.1\",\"user_name\":\"" + user +
            "\",\"cread\":100,\"cwritten\":" + written + "},\"request\":{\"method\":\"GET\",\"url\":\"http://" + host + path + "\",\"headers\":[{\"name\":\"Host\",\"value\":\"" + host +
            "\"}],\"categories\":2,\"verdict\":{\"type\":\"" + verdict + "\"},\"policy\":\"Default\"},\"response\":{\"code\":200,\"code_str\":\"OK\"}}}";
    }

    /// <summary>
    /// Polls up to 120 times at 250 ms, about 30 s, then checks once more and returns the result,
    /// so callers can assert it.
    /// </summary>
    static bool Until(Func<bool> done)
    {
        for (int i = 0; i < 120 && !done(); i++)
            Thread.Sleep(250);
        return done();
    }

    [Fact]
    public void A_worker_cycle_builds_the_realtime_interval_from_the_access_log()
    {
        // Dated last, this is the newest log; the first line is older than the 300 seconds that
        // reporter.json's defaults take.
        var last = new DateTime(2999, 12, 31, 12, 0, 0);
        string log = Path.Combine(Installation.ProgramData, "var", "log", "2999-12-31.access.log");
        // Prepare does nothing itself; calling it runs DataRoot's static constructor, which takes
        // the loopback port lock and copies missing defaults before the log is written.
        DataRoot.Prepare();
        File.WriteAllLines(log, new[] {
            AccessLine(last.AddSeconds(-400), "old", "old.example", "forward", 1),
            AccessLine(last.AddSeconds(-100), "alice", "a.example", "forward", 1000),
            AccessLine(last.AddSeconds(-50), "alice", "b.example", "block", 2000),
            AccessLine(last, "bob", "a.example", "forward", 4000) });
        try
        {
            using var factory = new WebApplicationFactory<Program>();
            var client = factory.CreateClient();   // the host's start begins the worker's first cycle
            string file = Path.Combine(Installation.ReportsDir, "realtime", "summary.json");
            JsonElement summary = default;
            Assert.True(Until(() => File.Exists(file) && (summary = JsonDocument.Parse(File.ReadAllText(file)).RootElement).GetProperty("request_url").GetInt64() == 3));
            Assert.Equal(1, summary.GetProperty("verdict_block").GetInt64());
            // Only the three lines in the window count: 1000 + 2000 + 4000.
            Assert.Equal(7000, summary.GetProperty("response_size").GetInt64());
            // Two distinct users, alice and bob.
            Assert.Equal(2, summary.GetProperty("user_id").GetInt64());
            var top = JsonDocument.Parse(File.ReadAllText(Path.Combine(Installation.ReportsDir, "realtime", "domains", "top_domains_by_request_url.table.json"))).RootElement;
            // a.example has two requests, one from alice and one from bob, so it leads the table.
            Assert.Equal("a.example", top[0].GetProperty("domain").GetString());
            Assert.Equal(2, top[0].GetProperty("user_id").GetInt64());

            // The activity page counts the same three requests, without the old host.
            string activity = client.GetStringAsync("/history/specific/realtime/activity/").Result;
            Assert.True(activity.Contains("(3 requests)"), activity);
            Assert.DoesNotContain("old.example", activity);
            var list = JsonDocument.Parse(client.GetStringAsync("/history/specific/realtime/activity/list/?user=alice").Result).RootElement;
            // Filtering by user keeps alice's two rows.
            Assert.Equal(2, list.GetProperty("filtered_rows").GetInt32());
        }
        finally
        {
            // Only the log is removed; the reports stay.
            File.Delete(log);
        }
    }

    [Fact]
    public void The_realtime_tables_link_users_and_domains_to_reports_of_their_own_rows()
    {
        var last = new DateTime(2999, 12, 31, 12, 0, 0);
        string log = Path.Combine(Installation.ProgramData, "var", "log", "2999-12-31.access.log");
        DataRoot.Prepare();
        File.WriteAllLines(log, new[] {
            AccessLine(last.AddSeconds(-100), "carol", "c.example", "forward", 1000),
            AccessLine(last.AddSeconds(-60), "carol", "search.example", "forward", 500, "/search?q=flot+charts"),
            AccessLine(last.AddSeconds(-50), "carol", "www.youtube.com", "forward", 700, "/watch?v=vid42"),
            AccessLine(last, "dave", "c.example", "block", 4000) });
        try
        {
            using var factory = new WebApplicationFactory<Program>();
            var client = factory.CreateClient();
            // Fails with the URL, the status and the body, not just a false assertion.
            string Get(string url)
            {
                var response = client.GetAsync(url).Result;
                string body = response.Content.ReadAsStringAsync().Result;
                Assert.True(response.StatusCode == HttpStatusCode.OK, url + " answered " + response.StatusCode + ": " + body);
                return body;
            }
            string realtime = "/history/specific/realtime/";
            string summary = Path.Combine(Installation.ReportsDir, "realtime", "summary.json");
            // Waits for all four lines and for carol's own report folder, which the user pages
            // need.
            Assert.True(Until(() => File.Exists(summary) && File.ReadAllText(summary).Contains("\"request_url\":4,") && Directory.Exists(Path.Combine(Installation.ReportsDir, "realtime", "users", "carol"))));
            string user = realtime + "user/carol/", domain = realtime + "domain/c.example/";
            Assert.Contains(user + "summary/", Get(realtime + "users/"));
            Assert.Contains(domain + "summary/", Get(realtime + "domains/"));

            Assert.Contains("User carol", Get(user + "summary/"));
            string domains = Get(user + "domains/");
            Assert.Contains("search.example", domains);
            // The user's domain table holds only carol's rows, so dave's block of c.example is
            // absent.
            Assert.DoesNotContain("dave", domains);
            // Carol's lines are at 11:58:20, 11:59:00 and 11:59:10, so hour 11 counts 3.
            Assert.Contains("[11, 3]", Get(user + "time_of_day/"));
            // The q=flot+charts search shows with the plus decoded to a space.
            Assert.Contains("flot charts", Get(user + "files/"));
            Assert.Contains("vid42", Get(user + "videos/"));

            Assert.Contains("Domain c.example", Get(domain + "summary/"));
            string users = Get(domain + "users/");
            Assert.Contains("dave", users);
            Assert.Contains("carol", users);
            // For c.example, dave's line at 12:00:00 is the one in hour 12.
            Assert.Contains("[12, 1]", Get(domain + "timeofday/"));
        }
        finally
        {
            File.Delete(log);
        }
    }

    [Fact]
    public void Activity_list_filters_sorts_and_pages()
    {
        DataRoot.Prepare();
        // Columns of the stats CSV; the second row quotes a URL that contains a comma, so that
        // field must stay whole.
        var csv = new StringBuilder("timestamp,session,policy,module,user_ip,user_name,request_method,domain,request_url,response_code,response_status,request_size,response_size,verdict,response_time\n");
        csv.Append("2026-01-01T10:00:03,1,Default,,10.0.0.1,alice,GET,a.example,http://a.example/x,200,OK,1,300,forward,1\n");
        csv.Append("2026-01-01T10:00:01,1,Default,,10.0.0.1,alice,GET,b.example,\"http://b.example/?q=1,2\",200,OK,1,100,forward,1\n");
        csv.Append("2026-01-01T10:00:02,2,Default,,10.0.0.2,bob,GET,a.example,http://a.example/y,403,Forbidden,1,200,block,1\n");
        csv.Append("2026-01-01T10:00:04,1,Default,,10.0.0.1,alice,GET,c.example,http://c.example/z,200,OK,1,50,forward,1\n");
        // Its own folder, named by the segment the URLs below use.
        string dir = Path.Combine(Installation.StatsDir, "activity-list-test");
        Directory.CreateDirectory(dir);
        using (var gzip = new GZipStream(File.Create(Path.Combine(dir, "data.csv.gz")), CompressionLevel.Fastest))
            gzip.Write(Encoding.UTF8.GetBytes(csv.ToString()));

        using var factory = new WebApplicationFactory<Program>();
        var client = factory.CreateClient();
        JsonElement List(string query) =>
            JsonDocument.Parse(client.GetStringAsync("/history/specific/activity-list-test/activity/list/" + query).Result).RootElement;
        string[] Urls(JsonElement page) => page.GetProperty("rows").EnumerateArray().Select(r => r.GetProperty("request_url").GetString()).ToArray();

        // Alice's rows sorted by size descending are 300, 100, 50; two per page gives two pages,
        // with 3 filtered and 4 in total.
        var page = List("?user=alice&sort=-response_size&per_page=2");
        Assert.Equal(new[] { "http://a.example/x", "http://b.example/?q=1,2" }, Urls(page));
        Assert.Equal(3, page.GetProperty("filtered_rows").GetInt32());
        Assert.Equal(4, page.GetProperty("total_rows").GetInt32());
        Assert.Equal(2, page.GetProperty("total_pages").GetInt32());
        Assert.Equal(new[] { "http://c.example/z" }, Urls(List("?user=alice&sort=-response_size&per_page=2&page=2")));

        // A leading + sorts ascending: y at 200 before x at 300.
        Assert.Equal(new[] { "http://a.example/y", "http://a.example/x" }, Urls(List("?domain=a.example&sort=+response_size")));
        // Only bob's row has the status Forbidden.
        Assert.Equal(new[] { "http://a.example/y" }, Urls(List("?include=Forbidden")));
        // Excluding a.example drops both of its rows; the rest stay in time order, 10:00:01 then
        // 10:00:04.
        Assert.Equal(new[] { "http://b.example/?q=1,2", "http://c.example/z" }, Urls(List("?exclude=a.example")));

        // Past the last page: no rows, the totals still given; an unknown column sorts by time.
        page = List("?page=9");
        Assert.Empty(Urls(page));
        Assert.Equal(4, page.GetProperty("filtered_rows").GetInt32());
        // Time order ascending is 10:00:01, :02, :03, :04, whatever the minus sign.
        Assert.Equal(new[] { "http://b.example/?q=1,2", "http://a.example/y", "http://a.example/x", "http://c.example/z" }, Urls(List("?sort=-nosuchcolumn")));
    }

    [Fact]
    public void A_missing_reporter_is_logged_and_the_worker_goes_on()
    {
        DataRoot.Prepare();
        var events = new Events();
        var previousLogger = Log.Logger;
        string previousDir = Environment.CurrentDirectory;
        // An empty temp folder with only the Quasavia/WebProxy folders in it.
        string empty = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(Path.Combine(empty, "Quasavia", "WebProxy"));
        // Log.Logger is static and shared, so it is swapped here and put back in finally.
        Log.Logger = new LoggerConfiguration().WriteTo.Sink(events).CreateLogger();
        // The final assertion expects the reporter run with this working folder to exit with an
        // error code that is logged.
        Environment.CurrentDirectory = empty;
        try
        {
            var worker = new Worker(NullLogger<Worker>.Instance);
            worker.StartAsync(CancellationToken.None).Wait();
            Assert.True(Until(() => events.ToArray().Any(e => e.RenderMessage().Contains("Realtime statistics worker completed"))));
            // The worker's task still running shows that the failed reporter did not end its loop.
            Assert.False(worker.ExecuteTask.IsCompleted);
            worker.StopAsync(CancellationToken.None).Wait();
        }
        finally
        {
            Environment.CurrentDirectory = previousDir;
            Log.Logger = previousLogger;
            Directory.Delete(empty, true);
        }
        // Checked after cleanup; on failure the message lists every rendered event.
        Assert.True(events.Any(e => e.Level == LogEventLevel.Error && e.RenderMessage().Contains("Reporter exited with code")), string.Join("\n", events.Select(e => e.RenderMessage())));
    }
}
