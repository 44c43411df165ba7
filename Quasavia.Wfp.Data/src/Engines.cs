using System.Collections.Generic;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Models engines: etc/adblock.json and etc/privacy.json
    /// </summary>
    public class Engines
    {
        /// <summary>
        /// List of AdBlock phrase lists.
        /// </summary>
        public List<string> adblock { get; set; }

        /// <summary>
        /// List of Privacy phrase lists.
        /// </summary>
        public List<string> privacy { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public Engines()
        {
            // Both lists start empty, so a new Engines enables no lists.
            adblock = new List<string>();
            privacy = new List<string>();
        }
    }
}
