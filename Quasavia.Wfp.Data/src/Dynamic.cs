using System.Collections.Generic;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Root object that models etc/dynamic.json file.
    /// </summary>
    public class Dynamic
    {
        /// <summary>
        /// Whether to check word delimiters.
        /// </summary>
        public bool check_delimiters { get; set; }


        /// <summary>
        /// The maximum distance between any of token forming a bad phrase.
        /// </summary>
        public int token_proximity { get; set; }


        /// <summary>
        /// List of classifier names to use.
        /// </summary>
        public List<string> classifiers { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public Dynamic()
        {
            check_delimiters = true;
            // By default tokens of a phrase may be up to 4 apart.
            token_proximity = 4;
            classifiers = new List<string>();
        }


        /// <summary>
        /// Returns the list of strings as human-readable category names to show in the UI.
        /// </summary>
        public static List<string> AvailableClassifiers
        {
            get
            {
                // A fresh list is returned on every access.
                return new List<string>()
                {
                    "adult_themes_sexuality",
                    "alcohol_tobacco",
                    "dating",
                    "drugs",
                    "gambling",
                    "games",
                    "nudity_pornography",
                    "self_harm",
                    "sports",
                    "weapons"
                };
            }
        }
    }
}
