using System.Collections.Generic;
using Newtonsoft.Json;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Container for bypassing configuration.
    /// </summary>
    public class Bypassing
    {
        /// <summary>
        /// Whether to allow bypassing by tokens.
        /// </summary>
        public bool bypass_allowed { get; set; }


        /// <summary>
        /// Whether to check the bypass token (or always allow)
        /// </summary>
        public bool validate_token { get; set; }


        /// <summary>
        /// Whether to postpone object filtering by the amount of time specified in lookups/bypass.json ""bypass_expire_minutes" 
        /// </summary>
        public bool postpone { get; set; }


        /// <summary>
        /// List of paths to Nginix filter files which to apply to the request when bypassing.
        /// </summary>
        public List<string> filters { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <returns></returns>
        public Bypassing()
        {
            // Every switch defaults to off, so a freshly created Bypassing allows no bypass until
            // it is configured.
            filters = new List<string>();
            bypass_allowed = false;
            validate_token = false;
            postpone = false;
        }


        /// <summary>
        /// duplicates an instance.
        /// </summary>
        /// <returns></returns>
        public Bypassing Clone()
        {
            // The filter list is copied through StringUtils so the clone does not share a list
            // object with this instance.
            Bypassing item = new Bypassing()
            {
                bypass_allowed = this.bypass_allowed,
                validate_token = this.validate_token,
                postpone = this.postpone,
                filters = StringUtils.CloneListOfStrings(this.filters)
            };

            return item;
        }
    }
}
