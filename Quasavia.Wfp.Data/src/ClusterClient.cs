namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Root object that models cluster:client configuration.
    /// </summary>
    public class ClusterClient
    {
        /// <summary>
        /// Whether clustering synchronization is enabled.
        /// </summary>
        public bool enabled { get; set; }


        /// <summary>
        /// Amount of seconds to complete a log status sync operation.
        /// </summary>
        public int log_sync_interval{ get; set; }


        /// <summary>
        /// Server address.
        /// </summary>
        public string server_address{ get; set; }


        /// <summary>
        /// Server synchronization port.
        /// </summary>
        public int server_port{ get; set; }


        /// <summary>
        /// Amount of seconds to complete the sync operation.
        /// </summary>
        public int sync_interval{ get; set; }


        /// <summary>
        /// whether to synchronize logs with parent.
        /// </summary>
        public bool sync_logs{ get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public ClusterClient()
        {
            enabled = false;
            // Logs sync every 60 seconds and configuration every 15 seconds by default.
            log_sync_interval = 60;
            server_address = "";
            // The default port 18999 is the same as the ClusterServer listen port, so a client and
            // server with defaults line up.
            server_port = 18999;
            sync_interval = 15;
            sync_logs= true;
        }
    }
}
