namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Root object that models clint configuration.
    /// </summary>
    public class Client
    {
        /// <summary>
        /// Whether to enable rate limiting.
        /// </summary>
        public bool enable_limits { get; set; }


        /// <summary>
        /// Maximum total connections to enable.
        /// </summary>
        public int total_connections_max { get; set; }


        /// <summary>
        /// Maximum per-client connections to enable.
        /// </summary>
        public int single_connections_max { get; set; }


        /// <summary>
        /// Default per-client connections per second (CPS) limit.
        /// </summary>
        public int single_connections_per_sec { get; set; }


        /// <summary>
        /// Per-client bandwidth limit (bytes per second).
        /// </summary>
        public int single_bandwidth_per_sec { get; set; }


        /// <summary>
        /// Per-client bandwidth limit beyond which the above mentioned bandwidth limit will be capped (bytes per second).
        /// </summary>
        public int single_bandwidth_cap_after { get; set; }


        /// <summary>
        /// Constructor.
        /// </summary>
        public Client()
        {
            // Every limit is 0 by default, and the defaults below take effect only after
            // SetDefaultLimits is called.
            this.enable_limits = false;
            this.total_connections_max = 0;
            this.single_connections_max = 0;
            this.single_connections_per_sec = 0;
            this.single_bandwidth_per_sec = 0;
            this.single_bandwidth_cap_after = 0;
        }

        /// <summary>
        /// Initializes default limits
        /// </summary>
        public void SetDefaultLimits()
        {
            // SetDefaultLimits changes the numbers but leaves enable_limits as it is.
            this.total_connections_max = 50000;
            this.single_connections_max = 5000;
            this.single_connections_per_sec = 100;
            // The per-client bandwidth is 1 MiB, that is 1,048,576 bytes per second, and it is
            // capped after 4 MiB, that is 4,194,304 bytes per second.
            this.single_bandwidth_per_sec = 1024 * 1024;
            this.single_bandwidth_cap_after = 4 * 1024 * 1024;
        }
    }
}
