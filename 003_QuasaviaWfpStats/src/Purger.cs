using Quasavia.Wfp.Data;
using Newtonsoft.Json.Converters;

namespace Quasavia.Wfp.Stats
{
    public class Purger
    {
        /// <summary>
        /// The history settings are accepted but not used.
        /// </summary>
        public Purger(History config)
        {
        }

        public void Purge()
        {
        }
    }
}
