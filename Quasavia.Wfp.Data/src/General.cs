using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Describes contents of etc/general.json - license and general, non-dealable settings.
    /// </summary>
    public class General
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public General()
        {
            // A license object is created so general.json without one still deserializes to a
            // non-null part.
            this.license = new License();
        }


        /// <summary>
        /// License.
        /// </summary>
        public License license { get; set; }
    }
}
