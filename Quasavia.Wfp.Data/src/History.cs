/*
 * Defines the reporter and purger settings and loads or saves all three settings sections as a
 * folder of JSON files. HistoryFactory.Load needs the folder and each of purger.json,
 * collector.json and reporter.json to exist, and it deserializes them in that order into a
 * History. Save writes the same three files as indented JSON through SaveFile, which keeps the
 * previous copy of each file as a .bak file. Keys missing from a file keep the defaults that each
 * class sets in its constructor.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace Quasavia.Wfp.Data
{
    public class ReporterOptions
    {
        [JsonProperty(PropertyName = "limit")]
        public int Limit { get; set; }

        [JsonProperty(PropertyName = "ytapi_key")]
        public string YtApiKey { get; set; }

        [JsonProperty(PropertyName = "seconds")]
        public int Seconds { get; set; }

        [JsonProperty(PropertyName = "cache")]
        public string Cache { get; set; }

        [JsonProperty(PropertyName = "ytlocal")]
        public bool YtLocal { get; set; }

        /// <summary>
        /// These values apply when reporter.json has an options object without the matching key, or
        /// has no options object at all.
        /// </summary>
        public ReporterOptions()
        {
            Limit = 25;
            YtApiKey = "";
            Seconds = 300;
            Cache = "";
            YtLocal = false;
        }
    }

    public class ReporterHistory
    {
        [JsonProperty(PropertyName = "enable")]
        public bool Enable { get; set; }

        [JsonProperty(PropertyName = "retention_days")]
        public int RetentionDays { get; set; }

        public ReporterHistory()
        {
            Enable = true;
            RetentionDays = 14;
        }
    }

    public class Reporter
    {
        [JsonProperty(PropertyName = "enable")]
        public bool Enable { get; set; }

        [JsonProperty(PropertyName = "options")]
        public ReporterOptions Options { get; set; }

        [JsonProperty(PropertyName = "history")]
        public ReporterHistory History { get; set; }

        [JsonProperty(PropertyName = "stats_dir")]
        public string StatsDir { get; set; }

        [JsonProperty(PropertyName = "reports_dir")]
        public string ReportsDir { get; set; }

        public Reporter()
        {
            Enable = true;
            Options = new ReporterOptions();
            History = new ReporterHistory();
            StatsDir = "";
            ReportsDir = "";

        }
    }

    public class Purger
    {
        [JsonProperty(PropertyName = "enable")]
        public bool Enable { get; set; }

        [JsonProperty(PropertyName = "retention_days")]
        public int RetentionDays { get; set; }

        [JsonProperty(PropertyName = "purge_logs")]
        public bool PurgeLogs { get; set; }

        [JsonProperty(PropertyName = "purge_reports")]
        public bool PurgeReports { get; set; }

        [JsonProperty(PropertyName = "purge_stats")]
        public bool PurgeStats { get; set; }

        [JsonProperty(PropertyName = "log_dirs")]
        public List<string> LogDirs { get; set; }

        [JsonProperty(PropertyName = "stats_dir")]
        public string StatsDir { get; set; }

        [JsonProperty(PropertyName = "reports_dir")]
        public string ReportsDir { get; set; }
        /// <summary>
        /// LogDirs starts empty because Json.NET fills an existing list by adding to it, so any
        /// default entries placed here would come back in front of the entries read from
        /// purger.json.
        /// </summary>
        public Purger()
        {
            Enable = true;
            RetentionDays = 14;
            PurgeLogs = true;
            PurgeReports = true;
            PurgeStats = true;
            LogDirs = new List<string>();
            StatsDir = "";
            ReportsDir = "";
        }
    }

    /// <summary>
    /// Groups the three settings objects. Its properties carry no JsonProperty names because
    /// HistoryFactory reads and writes each one to its own file instead of serializing History as a
    /// whole.
    /// </summary>
    public class History
    {
        public Collector Collector { get; set; }
        public Reporter Reporter { get; set; }
        public Purger Purger { get; set; }

        public History()
        {
            Collector = new Collector();
            Reporter = new Reporter();
            Purger = new Purger();
        }
    }


    public class HistoryFactory
    {
        /// <summary>
        /// Starts from a History with default sections and replaces each section in turn; the first
        /// missing file throws, so a partly loaded History is never returned.
        /// </summary>
        public static History Load(string folder)
        {
            if (!Directory.Exists(folder))
            {
                throw new Exception("cannot load history configuration from folder " + folder);
            }
            History h = new History();
            h.Purger = LoadPurger(Path.Combine(folder, "purger.json"));
            h.Collector = LoadCollector(Path.Combine(folder, "collector.json"));
            h.Reporter = LoadReporter(Path.Combine(folder, "reporter.json"));

            return h;
        }

        private static Purger LoadPurger(string file)
        {
            if (!File.Exists(file))
            {
                throw new Exception("cannot load purger configuration from file " + file);
            }
            return JsonConvert.DeserializeObject<Purger>(File.ReadAllText(file));
        }

        private static Collector LoadCollector(string file)
        {
            if (!File.Exists(file))
            {
                throw new Exception("cannot load collector configuration from file " + file);
            }
            return JsonConvert.DeserializeObject<Collector>(File.ReadAllText(file));
        }

        public static Reporter LoadReporter(string file)
        {
            if (!File.Exists(file))
            {
                throw new Exception("cannot load reporter configuration from file " + file);
            }
            return JsonConvert.DeserializeObject<Reporter>(File.ReadAllText(file));
        }

        /// <summary>
        /// Only the folder is checked here. Each file is then replaced through SaveFile in the
        /// order purger, collector, reporter, so a failure partway through leaves the earlier files
        /// already written.
        /// </summary>
        public static void Save(string folder, History v)
        {
            if (!Directory.Exists(folder))
            {
                throw new Exception("cannot save history configuration to folder " + folder);
            }
            SavePurger(Path.Combine(folder, "purger.json"), v.Purger);
            SaveCollector(Path.Combine(folder, "collector.json"), v.Collector);
            SaveReporter(Path.Combine(folder, "reporter.json"), v.Reporter);
        }

        public static void SavePurger(string file, Purger v)
        {
            SaveFile(file, JsonConvert.SerializeObject(v, Formatting.Indented));
        }

        public static void SaveCollector(string file, Collector v)
        {
            SaveFile(file, JsonConvert.SerializeObject(v, Formatting.Indented));
        }

        public static void SaveReporter(string file, Reporter v)
        {
            SaveFile(file, JsonConvert.SerializeObject(v, Formatting.Indented));
        }

        /// <summary>
        /// Writes the contents to path.new first, then moves the current file to path.bak and
        /// renames path.new into place, so the old file stays intact until the new text is fully on
        /// disk.
        /// </summary>
        public static void SaveFile(string path, string contents)
        {
            string newFile = path + ".new";
            string backFile = path + ".bak";

            // Files left over from an earlier run are deleted because File.Move throws when its
            // destination already exists, and AppendAllText would otherwise add to an old .new
            // file.
            if (File.Exists(newFile))
            {
                File.Delete(newFile);
            }

            if (File.Exists(backFile))
            {
                File.Delete(backFile);
            }

            File.AppendAllText(newFile, contents);

            // Only an existing file is moved aside, so the first save of a file creates no .bak.
            if (File.Exists(path))
            { 
                File.Move(path, backFile); 
            }

            // Between the two moves the target path is briefly absent; if this move fails, the new
            // text stays in path.new and the old text in path.bak.
            File.Move(newFile, path);
        }
    }
}
