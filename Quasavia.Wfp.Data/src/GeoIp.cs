using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Describes contents of geoip.json [maxmind.com geoip api key]
    /// </summary>
    public class GeoIp
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GeoIp()
        {
            // Starts empty; no key is configured by default.
            apikey = "";
        }


        /// <summary>
        /// Api-key to use with maxmind.com geoip services.
        /// </summary>
        public string apikey { get; set; }
    }
}
