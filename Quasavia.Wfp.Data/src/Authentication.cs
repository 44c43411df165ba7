/*
 * Holds the authentication part of the configuration: a mode number taken from the Auth constants,
 * plus one settings object for each method. The constructor creates every settings object with its
 * defaults. mode_str turns the mode into a display label. LdapExeConnection writes the Active
 * Directory settings out as JSON object text, escaping text fields on the way. The local user and
 * label classes offer linear lookups by name over their lists.
 */
using System;
using System.Collections.Generic;

namespace Quasavia.Wfp.Data
{
    public class Authentication
    {
        // constants
        public const int AuthNone = 0;
        public const int AuthBasic = 1;
        public const int AuthLabels = 2;
        public const int AuthNegotiate = 3;
        public const int AuthCertificates = 4;

        /// <summary>
        /// Expected to be one of the Auth constants, AuthNone (0) through AuthCertificates (4); any
        /// other number is still stored, and mode_str reports it as Error.
        /// </summary>
        public Int32 mode { get; set; }
        public AuthenticationActiveDirectory active_directory { get; set; }
        public AuthenticationLocalUsers local_users_list { get; set; }
        public AuthenticationRadius radius_server { get; set; }
        public AuthenticationUserLabelling user_labelling { get; set; }
        public ClientCa client_ca { get; set; }

        /// <summary>
        /// Every nested settings object is created here, so a fresh instance can be read at any
        /// depth without null checks.
        /// </summary>
        public Authentication()
        {
            mode = AuthNone;

            active_directory = new AuthenticationActiveDirectory();
            local_users_list = new AuthenticationLocalUsers();
            radius_server = new AuthenticationRadius();
            user_labelling = new AuthenticationUserLabelling();
            client_ca = new ClientCa();
        }

        /// <summary>
        /// Maps mode to a label for display; for example, AuthLabels (2) gives Address Labels. Any
        /// number outside 0 to 4 falls to default and returns Error instead of throwing.
        /// </summary>
        public string mode_str()
        {
            switch (mode)
            {
                case AuthNone:
                    return "None";
                case AuthBasic:
                    return "Local Users";
                case AuthLabels:
                    return "Address Labels";
                case AuthNegotiate:
                    return "Negotiate";
                case AuthCertificates:
                    return "Client Certificates";
                default:
                    return "Error";
            }
        }
    }

    public class AuthenticationActiveDirectory
    {
        public string base_dn { get; set; }
        public string realm { get; set; }
        public Int32 bind_type { get; set; }
        public string bind_pass { get; set; }
        public string bind_user { get; set; }
        public string dc1addr { get; set; }
        public string dc2addr { get; set; }
        public Int32 dc1port { get; set; }
        public Int32 dc2port { get; set; }
        public Int32 search_cache_time { get; set; }
        public Int32 search_timeout { get; set; }

        public AuthenticationActiveDirectory()
        {
            base_dn = "";
            realm = "";
            bind_type = 0;
            bind_pass = "";
            bind_user = "";
            dc1addr = "";
            dc2addr = "";
            // 389 is the standard LDAP port, so both controllers start on it while their addresses
            // stay empty.
            dc1port = 389;
            dc2port = 389;
            search_cache_time = 30;
            search_timeout = 10;
        }
    }

    public class LdapExeConnection
    {
        /// <summary>
        /// Builds a single-line JSON object by hand from the Active Directory settings. Text fields
        /// go through Escape. bind_type is written in quotes as a string, while the ports and the
        /// two timing values are bare numbers. cacert is always written as an empty string. With
        /// defaults the output starts {"base_dn": "", and includes "dc1port": 389.
        /// </summary>
        public static String AsString(AuthenticationActiveDirectory ad)
        {
            return "{" +
                    String.Format("\"base_dn\": \"{0}\", ", Escape(ad.base_dn)) +
                    String.Format("\"realm\": \"{0}\", ", Escape(ad.realm)) +
                    String.Format("\"bind_type\": \"{0}\", ", ad.bind_type) +
                    String.Format("\"bind_pass\": \"{0}\", ", Escape(ad.bind_pass)) +
                    String.Format("\"bind_user\": \"{0}\", ", Escape(ad.bind_user)) +
                    String.Format("\"dc1addr\": \"{0}\", ", Escape(ad.dc1addr)) +
                    String.Format("\"dc2addr\": \"{0}\", ", Escape(ad.dc2addr)) +
                    String.Format("\"dc1port\": {0}, ", ad.dc1port) +
                    String.Format("\"dc2port\": {0}, ", ad.dc2port) +
                    String.Format("\"search_cache_time\": {0}, ", ad.search_cache_time) +
                    String.Format("\"search_timeout\": {0}, ", ad.search_timeout) +
                    String.Format("\"cacert\": \"{0}\"", "") +
                    "}";
        }

        /// <summary>
        /// Makes a value fit inside a JSON string literal. Null becomes empty text, and only
        /// backslash and double quote are escaped; every other character passes through unchanged.
        /// </summary>
        public static String Escape(String value)
        {
            if (value == null)
            {
                return "";
            }

            // Backslashes must be doubled before quotes are escaped. In the other order, the
            // backslash put in front of each quote would be doubled as well. Example: a\"b becomes
            // a\\\"b.
            return value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }
    }

    public class AuthenticationLocalUsers
    {
        public List<UserLocal> users { get; set; }
        public bool cache_enable { get; set; }
        public Int64 cache_ttl { get; set; }

        public AuthenticationLocalUsers()
        {
            users = new List<UserLocal>();

            cache_enable = true;
            cache_ttl = 7200;
        }

        /// <summary>
        /// Linear scan by exact, case-sensitive name. With duplicates, the first user in list order
        /// wins, and null comes back when no name matches.
        /// </summary>
        public UserLocal FindUser(String name)
        {
            foreach (UserLocal user in users)
            {
                if (user.name == name)
                {
                    return user;
                }
            }

            return null;
        }
    }

    public class AuthenticationRadius
    {
        /// <summary>
        /// Has no settings of its own; it only gives the radius_server slot a non-null object.
        /// </summary>
        public AuthenticationRadius()
        {
        }
    }

    public class AuthenticationUserLabelling
    {
        public List<UserLabel> labels { get; set; }

        public AuthenticationUserLabelling()
        {
            labels = new List<UserLabel>();
        }

        /// <summary>
        /// Same lookup as FindUser, but on each entry's label field: it returns the first exact
        /// match, or null when none matches.
        /// </summary>
        public UserLabel FindLabel(String name)
        {
            foreach (UserLabel label in labels)
            {
                if (label.label == name)
                {
                    return label;
                }
            }

            return null;
        }
    }
}
