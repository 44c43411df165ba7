/*
 * Drives more history pages through the real Program and Startup; each test writes its own report,
 * stats or database files just before fetching the page. The client does not follow redirects, so
 * the root test can read the Location header, and Get checks a status and returns the body. The
 * activity test builds a SQLite database with EF Core plus a gzip file to check filtering, sorting
 * and the raw CSV download. The last test checks the 500 answer for an interval with no folder.
 */
using System.IO.Compression;
using System.Net;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using WebFilter.Paths;
using WebMonitor.Console;
using WebMonitor.Console.Models;
using Xunit;

namespace WebMonitor.Tests;

/// <summary>The pages whose views exist, through the real Program and Startup, on report files written here.</summary>
public class WebMonitorTests : IClassFixture<WebApplicationFactory<Program>>
{
    /// <summary>
    /// All tests share this daily interval name, and each adds the files it needs under it.
    /// </summary>
    const string Day = "monitor-test-daily";
    readonly HttpClient _client;

    public WebMonitorTests(WebApplicationFactory<Program> factory)
    {
        DataRoot.Prepare();
        // Redirects are not followed, so the response to "/" keeps its redirect status and
        // Location header.
        _client = factory.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
    }

    string Get(string url, HttpStatusCode expected = HttpStatusCode.OK)
    {
        var response = _client.GetAsync(url).Result;
        string body = response.Content.ReadAsStringAsync().Result;
        Assert.True(expected == response.StatusCode, url + " answered " + response.StatusCode + ": " + body);
        return body;
    }

    [Fact]
    public void Root_redirects_to_the_realtime_summary()
    {
        var response = _client.GetAsync("/").Result;
        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        Assert.Equal("/history/specific/realtime/summary", response.Headers.Location.OriginalString);
    }

    [Fact]
    public void Periodic_users_page_lists_and_totals()
    {
        // Two users: alice gets a report folder just below, and bob does not.
        DataRoot.Write("reports/2098/users/items.csv",
            "user_id,response_size,response_size_percent,request_size,request_size_percent,request_url,request_url_percent,verdict_forward,verdict_block,offensive\n" +
            "alice,3000,95,200,80,40,80,38,2,1\nbob,150,5,50,5,4,5,4,0,0\n");
        DataRoot.Write("reports/2098/users/items.json", "{\"response_size_total\":3150,\"request_url_total\":44}");
        // Only alice's folder exists, so only she is expected to be detailed and linked to her
        // summary.
        Directory.CreateDirectory(Path.Combine(Installation.ReportsDir, "2098", "users", "alice"));

        Assert.Contains("Annual Traffic Report for 2098", Get("/history/periodic/2098/users/"));

        var rows = JsonDocument.Parse(Get("/history/periodic/2098/users/list/")).RootElement;
        Assert.Equal(2, rows.GetArrayLength());
        var alice = rows[0];
        Assert.Equal("alice", alice.GetProperty("value").GetString());
        Assert.Equal(3000, alice.GetProperty("response_size").GetInt64());
        Assert.True(alice.GetProperty("detailed").GetBoolean());
        // alice, with 2 blocked and 1 offensive request, is expected to carry showAlert; bob, with
        // zero in both, is not.
        Assert.True(alice.GetProperty("showAlert").GetBoolean());
        Assert.Equal("/history/periodic/2098/user/alice/summary/", alice.GetProperty("value_href").GetString());
        Assert.False(rows[1].GetProperty("detailed").GetBoolean());
        Assert.False(rows[1].GetProperty("showAlert").GetBoolean());

        // The totals URL returns items.json's fields, such as response_size_total 3150.
        var totals = JsonDocument.Parse(Get("/history/periodic/2098/users/totals/")).RootElement;
        Assert.Equal(3150, totals.GetProperty("response_size_total").GetInt64());
    }

    [Fact]
    public void User_videos_page_shows_the_videos()
    {
        DataRoot.Write($"reports/{Day}/users/alice/videos.json",
            "[{\"localtime\":\"2026-01-02 03:04:05\",\"session\":77,\"video_id\":\"vid123\",\"video_title\":\"Cats\",\"video_category\":\"Pets\",\"video_desc\":\"Two cats\"}]");
        string body = Get($"/history/specific/{Day}/user/alice/videos/");
        Assert.Contains("Traffic Report for " + Day, body);
        // The page must build a YouTube watch link from video_id.
        Assert.Contains("https://www.youtube.com/watch?v=vid123", body);
        Assert.Contains("Cats", body);
        Assert.Contains("Two cats", body);
    }

    [Fact]
    public void Activity_page_filters_sorts_and_downloads()
    {
        Directory.CreateDirectory(Path.Combine(Installation.ReportsDir, Day));
        string db = Path.Combine(Installation.StatsDir, Day + ".sqlite");
        var options = new DbContextOptionsBuilder<ActivityDb>()
            .UseSqlite(new SqliteConnectionStringBuilder { DataSource = db, Pooling = false }.ToString()).Options;
        using (var context = new ActivityDb(options))
        {
            // Deleting and recreating gives each run a fresh schema holding only the three rows
            // below.
            context.Database.EnsureDeleted();
            context.Database.EnsureCreated();
            // The rows go in out of time order (10:00:02 before 10:00:01), so the page order shows
            // whether the day is sorted ascending.
            foreach (var (time, user, url, code) in new[] {
                ("2026-01-02T10:00:02", "alice", "http://b.example/two", 200),
                ("2026-01-02T10:00:01", "alice", "http://a.example/one", 403),
                ("2026-01-02T10:00:03", "bob", "http://c.example/three", 200) })
            {
                // ExecuteSql turns each interpolated value into an SQL parameter; only the
                // session, the IP and the sizes are literal SQL.
                context.Database.ExecuteSql($"INSERT INTO Entries (timestamp, session, user_ip, user_name, domain, request_url, response_code, request_size, response_size, response_time) VALUES ({time}, 1, '10.0.0.1', {user}, {new Uri(url).Host}, {url}, {code}, 10, 20, 5)");
            }
        }

        // A day sorts by timestamp ascending; the user filter keeps alice's two requests.
        string body = Get($"/history/specific/{Day}/activity/?user=alice");
        Assert.DoesNotContain("c.example/three", body);
        Assert.True(body.IndexOf("a.example/one") < body.IndexOf("b.example/two"));
        Assert.Contains("Page 1 of 1 (2 requests)", body);

        // With the 403 filter, only alice's request to a.example remains.
        body = Get($"/history/specific/{Day}/activity/?status=403&column=domain&prefix=desc");
        Assert.Contains("a.example/one", body);
        Assert.DoesNotContain("b.example/two", body);

        byte[] gz;
        using (var memory = new MemoryStream())
        {
            // The GZipStream is disposed before ToArray, so its final block and footer are part of
            // the bytes.
            using (var gzip = new GZipStream(memory, CompressionLevel.Fastest))
                gzip.Write("timestamp\n2026-01-02T10:00:01\n"u8);
            gz = memory.ToArray();
        }
        Directory.CreateDirectory(Path.Combine(Installation.StatsDir, Day));
        File.WriteAllBytes(Path.Combine(Installation.StatsDir, Day, "data.csv.gz"), gz);
        var csv = _client.GetAsync($"/history/specific/{Day}/activity/csv/").Result;
        Assert.Equal("application/gzip", csv.Content.Headers.ContentType.MediaType);
        // The download must be the file's bytes unchanged, served as application/gzip.
        Assert.Equal(gz, csv.Content.ReadAsByteArrayAsync().Result);
    }

    [Fact]
    public void Domain_summary_renders_the_three_summary_lines()
    {
        DataRoot.Write($"reports/{Day}/domains/example.com/summary.json",
            "{\"request_url\":4321,\"verdict_forward\":4000,\"verdict_block\":321,\"verdict_bypass\":17,\"offensive\":9,\"response_size\":3145728,\"request_size\":2048,\"domain\":1,\"user_id\":3,\"policy\":2}");
        DataRoot.Write($"reports/{Day}/domains/example.com/graph.json",
            "[{\"epoch\":1700000000000,\"request_url\":55,\"verdict_block\":6,\"response_size\":2097152,\"request_size\":1048576}]");
        string body = Get($"/history/specific/{Day}/domain/example.com/summary/");
        Assert.Contains("Traffic Report for " + Day + " / Domain example.com", body);
        Assert.Contains("4321", body);        // line 1: the counters
        // response_size 3145728 is 3 × 1048576, so the page should show "3 MB".
        Assert.Contains("3 MB", body);
        Assert.Contains("[1700000000000, 55 ]", body);   // line 2: requests per time slot
        Assert.Contains("[1700000000000, 2097152/1024/1024]", body);   // line 3: bandwidth
        Assert.Contains("/lib/jquery.flot.pie.js", body);
    }

    [Fact]
    public void Missing_interval_answers_with_the_models_error()
    {
        // No folder named monitor-test-missing exists, so the page answers 500 with the model's
        // message naming it.
        string body = Get("/history/specific/monitor-test-missing/summary/", HttpStatusCode.InternalServerError);
        Assert.Contains("monitor-test-missing", body);
        Assert.Contains("does not exist", body);
    }
}
