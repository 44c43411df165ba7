using Newtonsoft.Json;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Models collections/logging-engines.json file.
    /// </summary>
    public class CollectorRealtime
    {
        /// <summary>
        /// Amount of seconds to collect realtime events.
        /// </summary>
        [JsonProperty(PropertyName = "seconds_count")]
        public int SecondsCount { get; set; }


        /// <summary>
        /// Maximum length of the buffer.
        /// </summary>
        [JsonProperty(PropertyName = "buffer_size")]
        public int BufferSize { get; set; }


        /// <summary>
        /// Whether to apply ignore.
        /// </summary>
        [JsonProperty(PropertyName = "apply_ignore")]
        public bool ApplyIgnore { get; set; }


        /// <summary>
        /// Refresh realtime logs after that many seconds
        /// </summary>
        [JsonProperty(PropertyName = "refresh_interval")]
        public int RefreshInterval { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public CollectorRealtime()
        {
            // The default window is 600 seconds, which is 10 minutes, with a buffer of 1,048,576
            // entries and a refresh every 60 seconds.
            SecondsCount = 600;
            BufferSize = 1048576;
            ApplyIgnore = false;
            RefreshInterval = 60;
        }
    }


    /// <summary>
    /// Models collections/logging-history.json file.
    /// </summary>
    public class CollectorHistory
    {
        /// <summary>
        /// Whether to enable.
        /// </summary>
        [JsonProperty(PropertyName = "enable")]
        public bool Enable { get; set; }


        /// <summary>
        /// The amount of days to preserve the logs.
        /// Possible value: 1/3/5/7/14/21/30.
        /// </summary>
        [JsonProperty(PropertyName = "retention_days")]
        public int RetentionDays { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public CollectorHistory()
        {
            Enable = true;
            // Default retention is 14 days, one of the listed allowed values; the setter does not
            // enforce that list.
            RetentionDays = 14;
        }
    }
}
