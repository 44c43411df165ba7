/*
 * Tests three stats parts against files: Purger deleting aged files, Logs listing access logs, and
 * Tailer collecting recent entries from today's log. Entry builds one JSON access-log line with a
 * timestamp and a user_ip. Make writes a file with a back-dated write time. The tailer test puts
 * back any existing log for today when it finishes.
 */
using System;
using System.IO;
using System.Linq;
using Quasavia.Wfp.Data;
using Quasavia.Wfp.Stats;
using Xunit;

namespace Quasavia.Wfp.Tests
{
    public class StatsTests
    {
        static string Entry(DateTime time, string user)
        {
            // The timestamp has no zone and no fractions and is taken from local DateTime values,
            // the same clock as DateTime.Now in the tailer test.
            return "{\"timestamp\":\"" + time.ToString("yyyy-MM-ddTHH:mm:ss") + "\",\"flow\":{\"meta\":{\"user_ip\":\"" + user
                + "\"},\"request\":{\"method\":\"GET\",\"url\":\"http://example.com/\"}}}";
        }

        [Fact]
        public void PurgerDeletesOnlyOldFilesOfEnabledKinds()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var history = new History();
            // With 14 days of retention, the 20- and 30-day files are past the limit and the 1-day
            // file is not.
            history.Purger.RetentionDays = 14;
            // The stats file is old but must survive because stats purging is off.
            history.Purger.PurgeStats = false;
            history.Purger.LogDirs.Add(Path.Combine(root, "log"));
            history.Purger.ReportsDir = Path.Combine(root, "reports");
            history.Purger.StatsDir = Path.Combine(root, "stats");
            string oldLog = Make(root, "log/old.log", 20), newLog = Make(root, "log/new.log", 1);
            string oldReport = Make(root, "reports/2020-01-01/summary.json", 30), oldStats = Make(root, "stats/old.sqlite", 30);

            new Stats.Purger(history).Purge();

            Assert.False(File.Exists(oldLog));
            Assert.False(File.Exists(oldReport));
            Assert.True(File.Exists(newLog));
            Assert.True(File.Exists(oldStats));

            // With the purger disabled, even PurgeStats true leaves the 30-day stats file in
            // place.
            history.Purger.Enable = false;
            history.Purger.PurgeStats = true;
            new Stats.Purger(history).Purge();
            Assert.True(File.Exists(oldStats));
            Directory.Delete(root, true);
        }

        static string Make(string root, string name, int daysOld)
        {
            string path = Path.Combine(root, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "x");
            // Setting the write time back daysOld days makes age-based purging see the file as
            // old.
            File.SetLastWriteTime(path, DateTime.Now.AddDays(-daysOld));
            return path;
        }

        [Fact]
        public void LogsListAccessLogsNewestFirst()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            foreach (string name in new[] { "2024-01-30.access.log", "2024-01-31.access.log", "error.log" })
                File.WriteAllText(Path.Combine(dir, name), "");

            var files = new Logs(dir).Files.Select(Path.GetFileName).ToList();

            // Only the access.log names are listed, newest date first, and error.log is left out.
            Assert.Equal(new[] { "2024-01-31.access.log", "2024-01-30.access.log" }, files);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void TailerCollectsTheLastSecondsOfTheNewestLog()
        {
            string log = Path.Combine(DataRoot.Log, DateTime.Now.ToString("yyyy-MM-dd") + ".access.log");
            string saved = File.Exists(log) ? File.ReadAllText(log) : null;
            DateTime t = DateTime.Now;
            try
            {
                // The lines are an entry 300 s old, a malformed line, an entry 30 s old, a blank
                // line, and an entry stamped now.
                File.WriteAllLines(log, new[] { Entry(t.AddSeconds(-300), "10.0.0.1"), "{truncated", Entry(t.AddSeconds(-30), "10.0.0.2"), "", Entry(t, "10.0.0.3") });

                // With a 60-second window, the 300 s entry is too old and the malformed and blank
                // lines are skipped, which leaves two entries.
                var entries = new Tailer(1024 * 1024, 60).Collect();

                Assert.Equal(new[] { "10.0.0.2", "10.0.0.3" }, entries.Select(e => e.flow.meta.user_ip));
            }
            finally
            {
                if (saved == null) File.Delete(log); else File.WriteAllText(log, saved);
            }
        }
    }
}
