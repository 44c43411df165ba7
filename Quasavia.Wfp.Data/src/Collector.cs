/*
 * Holds the collector settings that Json.NET reads from and writes to collector.json, with each
 * property mapped to a snake_case key and the Ignore, CollectorRealtime and CollectorHistory
 * sections nested inside.
 */
using System.Collections.Generic;
using System.Dynamic;

using Newtonsoft.Json;

namespace Quasavia.Wfp.Data
{
    public class Collector
    {
        [JsonProperty(PropertyName = "dialect")]
        public string Dialect { get; set; }

        [JsonProperty(PropertyName = "ignore")]
        public Ignore Ignore { get; set; }

        [JsonProperty(PropertyName = "realtime")]
        public CollectorRealtime Realtime { get; set; }

        [JsonProperty(PropertyName = "history")]
        public CollectorHistory History { get; set; }

        [JsonProperty(PropertyName = "log_dirs")]
        public List<string> LogDirs { get; set; }

        [JsonProperty(PropertyName = "stats_dir")]
        public string StatsDir { get; set; }

        /// <summary>
        /// These defaults cover any key the JSON leaves out, because Json.NET builds the object
        /// through this constructor before it sets the keys it finds.
        /// </summary>
        public Collector()
        {
            Dialect = "wfp";
            Ignore = new Ignore();
            Realtime = new CollectorRealtime();
            History = new CollectorHistory();
            LogDirs = new List<string>();
            StatsDir = "";
        }
    }
}
