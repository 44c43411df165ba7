// Stand-in for reporter.exe, the installation's report builder that the Traffic Monitor's
// ExternalBuilder runs for the "realtime" interval (not in the source). It takes the last
// `seconds` of the newest access log (Quasavia.Wfp.Stats.Tailer), counts them and writes what the
// realtime pages read: reports/{interval}/summary.json, graph.json, users/ and domains/ top
// tables with their totals, downloaded and uploaded files, a folder of the same files for each
// listed user (with its domains tables, time of day, searches and videos) and each listed domain
// (with its users tables and time of day), stats/{interval}.sqlite (table Entries) and
// stats/{interval}/data.csv.gz.
// Each file is written under a temporary name and then renamed over the old one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;
using Newtonsoft.Json;
using Quasavia.Wfp.Data;
using Quasavia.Wfp.Stats;
using WebMonitor.Types;

namespace Reporter
{
    /// <summary>
    /// Main reads its options as --name value pairs, turns each entry that Tailer collects into a
    /// Row with ToRow, and hands one list of rows to the database, CSV and report writers, in that
    /// order. The six measures in Tables drive every top table, for users and domains alike.
    /// WriteTopUsers and WriteTopDomains return the keys they listed, and only those get folders of
    /// their own; other folders there are deleted. The shared Columns list fixes the column order
    /// of both the Entries table and the CSV. Any exception ends the run with exit code 1.
    /// </summary>
    public class Row
    {
        public string timestamp, policy, module, user_ip, user_name, request_method, domain, request_url, response_status, verdict;
        public long session, response_code, request_size, response_size, response_time;
        [JsonIgnore] public long categories;
        [JsonIgnore] public string request_type, response_type;
        [JsonIgnore] public bool download, upload;
        [JsonIgnore] public DateTime time;
    }

    public static class Program
    {
        // Entry1's columns, in order: the Entries table and the CSV header
        static readonly FieldInfo[] Columns = new[] { "timestamp", "session", "policy", "module", "user_ip", "user_name", "request_method", "domain", "request_url", "response_code", "response_status", "request_size", "response_size", "verdict", "response_time" }
            .Select(typeof(Row).GetField).ToArray();

        public static int Main(string[] args)
        {
            try
            {
                var arg = new Dictionary<string, string>();
                for (int i = 0; i + 1 < args.Length; i += 2)
                    arg[args[i].TrimStart('-')] = args[i + 1];
                string interval = arg["interval"];
                ReporterOptions options = HistoryFactory.LoadReporter(arg["config"]).Options;
                string reports = Path.Combine(arg["reports"], interval);
                string stats = arg["stats"];

                List<Row> rows = new Tailer(16 * 1024 * 1024, options.Seconds).Collect().Select(ToRow).ToList();
                WriteDatabase(Path.Combine(stats, interval + ".sqlite"), rows);
                WriteCsv(Path.Combine(stats, interval, "data.csv.gz"), rows);
                WriteReports(reports, rows, options.Limit);
                Console.WriteLine("{0}: {1} requests of the last {2} seconds", interval, rows.Count, options.Seconds);
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return 1;
            }
        }

        static Row ToRow(WfpEntry e)
        {
            var request = e.flow.request;
            string host = request.GetHost();
            string requestType = Header(request.headers, "Content-Type"), responseType = Header(e.flow.response.headers, "Content-Type");
            Uri uri;
            if (host == "N/A" && Uri.TryCreate(request.url, UriKind.Absolute, out uri))
                host = uri.Host;
            return new Row
            {
                timestamp = e.timestamp, time = DateTime.Parse(e.timestamp, CultureInfo.InvariantCulture), session = e.session,
                policy = request.policy, module = request.reason, user_ip = e.flow.meta.user_ip,
                user_name = e.flow.meta.user_name, request_method = request.method, domain = host.Split(':')[0],
                request_url = request.url, response_code = e.flow.response.code, response_status = e.flow.response.code_str,
                request_size = e.flow.meta.cread, response_size = e.flow.meta.cwritten, verdict = request.verdict.type,
                response_time = e.flow.timings.ttfbc, categories = request.categories,
                // a file: a download sent as an attachment or as plain bytes, an upload of a form with files
                request_type = requestType, response_type = responseType,
                download = Header(e.flow.response.headers, "Content-Disposition").StartsWith("attachment") || responseType.StartsWith("application/octet-stream"),
                upload = requestType.StartsWith("multipart/form-data"),
            };
        }

        static string Header(List<RawHeader> headers, string name)
        {
            var header = headers.FirstOrDefault(h => string.Equals(h.name, name, StringComparison.OrdinalIgnoreCase));
            return header == null ? "" : header.value;
        }

        static bool Offensive(Row r) { return (r.categories & (long)BuildInCategories.CATEGORY_ADULT_THEMES_SEXUALITY) != 0; }

        static string User(Row r) { return string.IsNullOrEmpty(r.user_name) ? r.user_ip : r.user_name; }

        static string LocalTime(Row r) { return r.timestamp.Replace('T', ' '); }

        static readonly Dictionary<string, Func<IEnumerable<Row>, long>> Tables = new Dictionary<string, Func<IEnumerable<Row>, long>>
        {
            ["by_request_url"] = g => g.Count(),
            ["by_request_size"] = g => g.Sum(r => r.request_size),
            ["by_response_size"] = g => g.Sum(r => r.response_size),
            ["blocked"] = g => g.Count(r => r.verdict == "block"),
            ["offensive"] = g => g.Count(Offensive),
            ["excluded"] = g => g.Count(r => r.verdict == "bypass"),
        };

        static void WriteReports(string dir, List<Row> rows, int limit)
        {
            HashSet<string> users = WriteTopUsers(dir, rows, limit), domains = WriteTopDomains(dir, rows, limit);
            WriteFiles(dir, rows, limit);

            // each listed user and domain gets a folder of its own rows; folders of those no longer listed go
            foreach (var listed in new[] { ("users", users), ("domains", domains) })
                foreach (string folder in Directory.GetDirectories(Path.Combine(dir, listed.Item1)))
                    if (!listed.Item2.Contains(Path.GetFileName(folder)))
                        Directory.Delete(folder, true);

            ILookup<string, Row> byUser = rows.ToLookup(User), byDomain = rows.ToLookup(r => r.domain);
            foreach (string user in users)
            {
                string userDir = Path.Combine(dir, "users", user);
                List<Row> own = byUser[user].ToList();
                WriteTopDomains(userDir, own, limit);
                WriteFiles(userDir, own, limit);
                WriteSearchesAndVideos(userDir, own);
                WriteTimeOfDay(userDir, own);
                WriteSummary(userDir, own);
            }
            foreach (string domain in domains)
            {
                string domainDir = Path.Combine(dir, "domains", domain);
                List<Row> own = byDomain[domain].ToList();
                WriteTopUsers(domainDir, own, limit);
                WriteTimeOfDay(domainDir, own);
                WriteSummary(domainDir, own);
            }

            // the summary last: whoever sees the new summary finds the rest written
            WriteSummary(dir, rows);
        }

        /// <summary>Writes the top users tables of the rows and returns the users that they list.</summary>
        static HashSet<string> WriteTopUsers(string dir, List<Row> rows, int limit)
        {
            var listed = new HashSet<string>();
            foreach (var table in Tables)
            {
                long total = table.Value(rows);
                var users = rows.GroupBy(User).Select(g => new { user_id = g.Key, value = table.Value(g) })
                    .Where(u => u.value > 0).OrderByDescending(u => u.value).Take(limit)
                    .Select(u => new { u.user_id, u.value, value_percent = Percent(u.value, total) }).ToList();
                listed.UnionWith(users.Select(u => u.user_id));
                WriteJson(Path.Combine(dir, "users", "top_users_" + table.Key + ".table.json"), users);
                WriteJson(Path.Combine(dir, "users", "top_users_" + table.Key + ".total.json"),
                    new { user_id = users.Count.ToString(), value = total, value_percent = 100 });
            }
            return listed;
        }

        /// <summary>Writes the top domains tables of the rows and returns the domains that they list.</summary>
        static HashSet<string> WriteTopDomains(string dir, List<Row> rows, int limit)
        {
            var listed = new HashSet<string>();
            foreach (var table in Tables)
            {
                long total = table.Value(rows);
                var domains = rows.GroupBy(r => r.domain).Select(g => new
                    {
                        domain = g.Key,
                        categories_str = string.Join(", ", CategoryUtils.UnMapName((ulong)g.Aggregate(0L, (c, r) => c | r.categories))),
                        value = table.Value(g),
                        user_id = g.Select(User).Distinct().LongCount(),
                    })
                    .Where(d => d.value > 0).OrderByDescending(d => d.value).Take(limit)
                    .Select(d => new { d.domain, d.categories_str, d.value, value_percent = Percent(d.value, total), d.user_id }).ToList();
                listed.UnionWith(domains.Select(d => d.domain));
                WriteJson(Path.Combine(dir, "domains", "top_domains_" + table.Key + ".table.json"), domains);
                WriteJson(Path.Combine(dir, "domains", "top_domains_" + table.Key + ".total.json"),
                    new { domain = domains.Count.ToString(), categories_str = "", value = total, value_percent = 100, user_id = rows.Select(User).Distinct().LongCount() });
            }
            return listed;
        }

        static void WriteFiles(string dir, List<Row> rows, int limit)
        {
            foreach (var files in new[] { "downloaded", "uploaded" })
            {
                bool down = files == "downloaded";
                WriteJson(Path.Combine(dir, files + "_files.json"), rows.Where(r => down ? r.download : r.upload)
                    .OrderByDescending(r => down ? r.response_size : r.request_size).Take(limit)
                    .Select(r => new { localtime = LocalTime(r), user_id = User(r), r.domain, r.request_url, content_type = down ? r.response_type : r.request_type, r.response_size, r.request_size }));
            }
        }

        /// <summary>
        /// Searches are requests to a search engine's /search with the query in q (or p); videos are YouTube's
        /// /watch?v= pages. Title, category and description would need a YouTube API key, so they stay empty.
        /// </summary>
        static void WriteSearchesAndVideos(string dir, List<Row> rows)
        {
            var urls = rows.Select(r => new { r, uri = Uri.TryCreate(r.request_url, UriKind.Absolute, out Uri uri) ? uri : null }).Where(u => u.uri != null).ToList();
            WriteJson(Path.Combine(dir, "searches.json"), urls
                .Where(u => u.uri.AbsolutePath.EndsWith("/search"))
                .Select(u => new { u.r, query = Param(u.uri, "q") ?? Param(u.uri, "p") }).Where(s => s.query != null)
                .Select(s => new { localtime = LocalTime(s.r), s.r.session, s.r.domain, s.query }));
            WriteJson(Path.Combine(dir, "videos.json"), urls
                .Where(u => u.r.domain.EndsWith("youtube.com") && u.uri.AbsolutePath == "/watch")
                .Select(u => new { u.r, video_id = Param(u.uri, "v") }).Where(v => v.video_id != null)
                .Select(v => new { localtime = LocalTime(v.r), v.r.session, v.video_id, video_title = "", video_category = "", video_desc = "" }));
        }

        static string Param(Uri uri, string name)
        {
            foreach (string pair in uri.Query.TrimStart('?').Split('&'))
                if (pair.StartsWith(name + "="))
                    return Uri.UnescapeDataString(pair.Substring(name.Length + 1).Replace('+', ' '));
            return null;
        }

        static void WriteTimeOfDay(string dir, List<Row> rows)
        {
            foreach (string value in new[] { "request_url", "response_size", "request_size" })
                WriteJson(Path.Combine(dir, "time_of_day_by_" + value + ".json"),
                    Enumerable.Range(0, 24).Select(hour => new { hour, value = Tables["by_" + value](rows.Where(r => r.time.Hour == hour)) }));
        }

        static void WriteSummary(string dir, List<Row> rows)
        {
            // ten-second slots, epoch in milliseconds
            WriteJson(Path.Combine(dir, "graph.json"), rows
                .GroupBy(r => new DateTimeOffset(r.time.AddTicks(-(r.time.Ticks % (TimeSpan.TicksPerSecond * 10)))).ToUnixTimeMilliseconds())
                .OrderBy(g => g.Key)
                .Select(g => new { epoch = g.Key, request_url = g.Count(), verdict_block = g.Count(r => r.verdict == "block"), response_size = g.Sum(r => r.response_size), request_size = g.Sum(r => r.request_size) }));

            WriteJson(Path.Combine(dir, "summary.json"), new Dictionary<string, long>
            {
                ["request_url"] = rows.Count,
                ["verdict_forward"] = rows.Count(r => r.verdict == "forward"),
                ["verdict_block"] = rows.Count(r => r.verdict == "block"),
                ["verdict_bypass"] = rows.Count(r => r.verdict == "bypass"),
                ["offensive"] = rows.Count(Offensive),
                ["response_size"] = rows.Sum(r => r.response_size),
                ["request_size"] = rows.Sum(r => r.request_size),
                ["domain"] = rows.Select(r => r.domain).Distinct().Count(),
                ["user_id"] = rows.Select(User).Distinct().Count(),
                ["policy"] = rows.Select(r => r.policy).Distinct().Count(),
            });
        }

        static long Percent(long value, long total) { return total == 0 ? 0 : value * 100 / total; }

        static void WriteJson(string path, object value)
        {
            Replace(path, tmp => File.WriteAllText(tmp, JsonConvert.SerializeObject(value)));
        }

        static void WriteDatabase(string path, List<Row> rows)
        {
            Replace(path, tmp =>
            {
                using (var connection = new SqliteConnection("Data Source=" + tmp))
                {
                    connection.Open();
                    using (var transaction = connection.BeginTransaction())
                    {
                        var create = connection.CreateCommand();
                        create.CommandText = "CREATE TABLE Entries (" + string.Join(", ", Columns.Select(c => c.Name + (c.FieldType == typeof(long) ? " INTEGER" : " TEXT"))) + ")";
                        create.ExecuteNonQuery();
                        var insert = connection.CreateCommand();
                        insert.CommandText = "INSERT INTO Entries VALUES (" + string.Join(", ", Columns.Select(c => "@" + c.Name)) + ")";
                        foreach (var row in rows)
                        {
                            insert.Parameters.Clear();
                            foreach (var c in Columns)
                                insert.Parameters.AddWithValue("@" + c.Name, c.GetValue(row));
                            insert.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                }
            });
        }

        static void WriteCsv(string path, List<Row> rows)
        {
            Replace(path, tmp =>
            {
                using (var gzip = new GZipStream(File.Create(tmp), CompressionMode.Compress))
                using (var writer = new StreamWriter(gzip))
                {
                    writer.Write(string.Join(",", Columns.Select(c => c.Name)) + "\n");
                    foreach (var row in rows)
                        writer.Write(string.Join(",", Columns.Select(c => Quote(Convert.ToString(c.GetValue(row), CultureInfo.InvariantCulture)))) + "\n");
                }
            });
        }

        static string Quote(string s)
        {
            s = s ?? "";
            return s.IndexOfAny(new[] { ',', '"', '\n', '\r' }) < 0 ? s : "\"" + s.Replace("\"", "\"\"") + "\"";
        }

        static void Replace(string path, Action<string> write)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            string tmp = path + "." + System.Diagnostics.Process.GetCurrentProcess().Id + ".tmp";
            write(tmp);
            if (File.Exists(path))
                File.Replace(tmp, path, null);
            else
                File.Move(tmp, path);
        }
    }
}
