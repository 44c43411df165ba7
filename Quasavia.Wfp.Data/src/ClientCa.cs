using System;
using Newtonsoft.Json;
using System.IO;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Container for client authorization CA certificate.
    /// </summary>
    public class ClientCa
    {
        /// <summary>
        /// Path to PEM file containing CA to use for client authorization.
        /// </summary>
        public string pem { get; set; }


        /// <summary>
        /// Username setting.
        /// </summary>
        public int username { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public ClientCa()
        {
            // Username defaults to 0; no other value is interpreted in this class.
            pem = "";
            username = 0;
        }


        /// <summary>
        /// Returns PEM file full name for client authorization certificate for the web filter.
        /// </summary>
        /// <returns></returns>
        public static string GetPemFileName()
        {
            // This name is one of the files packed into the cluster sync snapshot in
            // ConfigFactory.
            return System.IO.Path.Combine(Paths.EtcDir, "client_auth_ca.pem");
        }

        /// <summary>
        /// Returns tuple indicating whether the supplied PEM file is a valid content for the web filter. The 
        /// function also return error message (if any).
        /// </summary>
        /// <param name="pem"></param>
        /// <returns></returns>
        public static Tuple<bool, string> ValidatePem(string pem)
        {
            // A valid result still carries "unknown" as its message, so Item1 is the value to
            // test.
            string err = "unknown";
            bool valid = true;

            // Only existence is checked; the certificate contents are not read.
            if (!File.Exists(pem))
            {
                valid = false;
                err = string.Format("File {0} does not exist or is not accessible.", pem);
            }

            return Tuple.Create(valid, err);
        }
    }
}
