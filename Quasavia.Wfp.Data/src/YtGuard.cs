/*
 * Settings bag with a verbose switch, a cache expiration, a port and an API key string; the
 * constructor sets defaults so a fresh instance starts with an empty key rather than null.
 */
namespace Quasavia.Wfp.Data
{
    public class YtGuard
    {
        public bool verbose
        {
            get;
            set;
        }
        
        public int cacheexpiration
        {
            get;
            set;
        }
        
        public int port
        {
            get;
            set;
        }
        
        public string apikey
        {
            get;
            set;
        }
        
        public YtGuard()
        {
            verbose         = false;
            cacheexpiration = 432000; // equals to 120h = 5 days
            port            = 18891;
            apikey          = "";
        }
    }
}
