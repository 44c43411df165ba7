using System.Collections.Generic;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Models the contents of etc/decrypt.json.
    /// </summary>
    public class Decryption
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Decryption()
        {
            ca = new Ca();
            this.trusted = new List<string>();
            // Decryption is off by default.
            mode = Decryption.ModeNone;
            this.targets = new List<string>();
        }


        /// <summary>
        /// Mode constants
        /// </summary>
        public const int ModeNone    = 0;
        /// <summary>
        /// These values are stored as integers in decrypt.json, so they must stay stable.
        /// </summary>
        public const int ModeTargeted    = 1;
        public const int ModeAll    = 2;


        /// <summary>
        /// List of host names and ip addresses NOT to decrypt [sites being validated by pinning certificates].
        /// </summary>
        public List<string> trusted { get; set; }


        /// <summary>
        /// Information about decrypted CA.
        /// </summary>
        public Ca ca { get; set; }


        /// <summary>
        /// Decryption mode.
        /// </summary>
        public int mode { get; set; }


        /// <summary>
        /// Contains default categories which require no decryption.
        /// </summary>
        public static List<string> DefaultNoDecryptedCategories
        {
            get
            {
                // A new list is built on each get, so callers can change it without affecting
                // later reads.
                return new List<string>()
                {
                        "banking_insurance_finance",
                        "government",
                        "health_medicine_fitness",
                        "network_infrastructure"
                };
            }
        }


        /// <summary>
        /// Decryption target strings – either host names or Regular Expressions to use in targeted decryption
        /// mode.
        /// </summary>
        public List<string> targets { get; set; }


        /// <summary>
        /// Describes the mode as human-readable string
        /// </summary>
        /// <returns></returns>
        public string mode_str()
        {
            switch (this.mode)
            {
                case ModeNone:
                    return "No decryption";

                case ModeTargeted:
                    return "Targeted decryption";

                case ModeAll:
                    return "Full decryption";

                default:
                    // Any number outside 0 to 2 is shown as "Error".
                    return "Error";
            }
        }
    }
}
