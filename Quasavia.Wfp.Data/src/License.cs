/*
 * Represents the license details reported by the external license tool and builds one through
 * LicenseDumper. The tool's output must be a JSON array holding exactly one license. Any failure
 * is reported in the error field of an otherwise default License instead of being thrown.
 */
using Newtonsoft.Json;
using System;
using System.Linq;

namespace Quasavia.Wfp.Data
{
    public class License
    {
        public string email { get; set; }
        public string error { get; set; }
        public string expires { get; set; }
        public int expires_soon { get; set; }
        public string fingerprint { get; set; }
        public int id { get; set; }
        public string type { get; set; }
        public int user_count { get; set; }
        public int valid { get; set; }
        public int version { get; set; }

        public License()
        {
            email = "";
            error = "";
            expires = "";
            expires_soon = 0;
            fingerprint = "";
            id = 0;
            type = "";
            user_count = 0;
            valid = 0;
            version = 0;

        }

        /// <summary>
        /// An empty licenseKeyPem lets DumpLicenseKey fall back to license.pem in the etc folder.
        /// Callers should check error before relying on the other fields, since a failed lookup
        /// returns valid = 0 and empty strings.
        /// </summary>
        public static License Instance(string licenseKeyPem="")
        {
            License l = new License();
            LicenseDumper ld = new LicenseDumper();
            var result = ld.DumpLicenseKey(licenseKeyPem);
            if (!result.Item1)
            {
                l.error = result.Item2;
                return l;
            }
            else
            {
                try
                {
                    var array = new License[0];
                    array = JsonConvert.DeserializeObject<License[]>(result.Item2);
                    // A zero-length or multi-entry array goes to the catch, and so do malformed
                    // JSON and a JSON null, which fails on array.Length. The catch message embeds
                    // the raw tool output.
                    if (array.Length != 1)
                    {
                        throw new Exception("Unexpected size of license array: " + array.Length.ToString()); 
                    }
                    else
                    {
                        l = array[0];
                        return l;
                    }
                }
                catch (Exception ex)
                {
                    l.error = string.Format("Cannot deserialize license information from the string '{0}'. Exception: ", result.Item2) + ex.ToString();
                    return l;
                }
            }
        } 
    }
}
