namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Root object that models cluster:settings configuration.
    /// </summary>
    public class ClusterSettings
    {
        /// <summary>
        /// Whether to enable verbose flow on server and client side.
        /// </summary>
        public bool verbose_log { get; set; }


        /// <summary>
        /// How to perform sync
        /// </summary>
        public int sync_mode { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public ClusterSettings()
        {
            this.verbose_log = false;
            // The default 3 maps to ModeHttpsMutual, which is also what any unknown value falls
            // back to.
            this.sync_mode = 3;
        }


        /// <summary>
        /// Gets current sync mode.
        /// </summary>
        /// <returns></returns>
        public ClusterSyncMode GetCurrentSyncMode()
        {
            // The numbers 0 to 3 are fixed by the stored JSON, so they must not be renumbered.
            switch (this.sync_mode)
            {
                case 0:
                    return ClusterSyncMode.ModeHttp;

                case 1:
                    return ClusterSyncMode.ModeHttpsNoVerify;

                case 2:
                    return ClusterSyncMode.ModeHttpsServer;

                case 3:
                    return ClusterSyncMode.ModeHttpsMutual;

                default:
                    // An out-of-range value, including a negative one, is read as mutual HTTPS.
                    return ClusterSyncMode.ModeHttpsMutual;
            }
        }


        /// <summary>
        /// Sets current sync mode
        /// </summary>
        /// <param name="mode"></param>
        public void SetCurrentSyncMode(ClusterSyncMode mode)
        {
            // Only values above 3 are clamped to 3; a negative cast is stored as it is and read
            // back as mutual.
            this.sync_mode = (int)mode;
            if (this.sync_mode > 3)
            {
                sync_mode = 3;
            }
        }
    }
}
