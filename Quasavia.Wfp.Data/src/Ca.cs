using System;
using Newtonsoft.Json;
using System.IO;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Container for certificate authority.
    /// </summary>
    public class Ca
    {
        /// <summary>
        /// Path to PEM file containing CA to use for TLS decryption.
        /// </summary>
        public string pem { get; set; }


        /// <summary>
        /// Whether caching is enabled.
        /// </summary>
        public bool cache_enable { get; set; }


        /// <summary>
        /// Time to live in seconds for cache entries.
        /// </summary>
        public int cache_ttl { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public Ca()
        {
            // cache_enable is left at its default false, so caching stays off until it is set
            // explicitly.
            pem = "";
            // Cache entries live 600 seconds, which is 10 minutes, by default.
            cache_ttl = 600;
        }


        /// <summary>
        /// Returns PEM file full name for CA certificate for the web filter.
        /// </summary>
        /// <returns></returns>
        public static string GetPemFileName()
        {
            // The path is fixed under EtcDir and does not depend on the pem property.
            return System.IO.Path.Combine(Paths.EtcDir, "myca.pem");
        }


        /// <summary>
        /// Returns DER file full name for CA certificate for the web filter.
        /// </summary>
        /// <returns></returns>
        public static string GetDerFileName()
        {
            return System.IO.Path.Combine(Paths.EtcDir, "myca.der");
        }


        /// <summary>
        /// Returns tuple indicating whether the supplied PEM file is a valid content for the web filter. The 
        /// function also return error message (if any).
        /// </summary>
        /// <param name="pem"></param>
        /// <returns></returns>
        public static Tuple<bool, string> ValidatePem(string pem)
        {
            // A valid result still carries "unknown" as its message, so callers should look at
            // Item1 and not at the text.
            string err = "unknown";
            bool valid = true;

            // The only check made is that the file exists; the contents are never parsed.
            if ( !File.Exists(pem) )
            {
                valid = false;
                err = string.Format("File {0} does not exist or is not accessible.", pem);
            }

            return Tuple.Create(valid, err);
        }
    }
}
