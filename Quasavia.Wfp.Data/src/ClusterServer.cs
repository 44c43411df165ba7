namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Root object that models cluster:server configuration.
    /// </summary>
    public class ClusterServer
    {
        /// <summary>
        /// Whether clustering synchronization is enabled.
        /// </summary>
        public bool enabled{ get; set; }


        /// <summary>
        /// Main listening address.
        /// </summary>
        public string listen_address{ get; set; }


        /// <summary>
        /// Listen port.
        /// </summary>
        public int listen_port{ get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public ClusterServer()
        {
            enabled = false;
            listen_address = "";
            // The default listen port 18999 has to agree with ClusterClient.server_port.
            listen_port = 18999;
        }
    }
}
