/*
 * Holds the settings for connections to origin servers: parallel count, keep-alive, ciphers,
 * certificate verification mode and minimum protocol. The verify and min_proto setters replace any
 * value outside their fixed lists with a default. By contrast, get_verify_mode_str throws on an
 * unlisted value, and get_minproto_str falls back to no_sslv3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Quasavia.Wfp.Data
{
    public class Origin
    {
        public const string c_verify_certmgr = "certmgr";
        public const string c_verify_ccadb = "ccadb";
        public const string c_verify_winstore = "winstore";

        public const string c_no_sslv3 = "no_sslv3";
        public const string c_no_tlsv1 = "no_tlsv1";
        public const string c_no_tlsv1_1 = "no_tlsv1_1";
        public const string c_no_tlsv1_2 = "no_tlsv1_2";

        // origin server connnections
        public int parallel_n { get; set; }
        public string verify { get; set; }
        public bool keep_alive { get; set; }
        public bool allow_legacy { get; set; }
        public string cipher_list { get; set; }
        public string cipher_suits { get; set; }
        public string min_proto { get; set; }

        /// <summary>
        /// min_proto starts empty, which get_minproto_str reports as no_sslv3.
        /// </summary>
        public Origin()
        {
            parallel_n = 2;
            verify = c_verify_certmgr;
            keep_alive = true;
            allow_legacy = false;
            cipher_list = "";
            cipher_suits = "";
            min_proto = "";
        }

        /// <summary>
        /// Both folders sit under var\spool in ProgramData, which is recomputed on every call, and
        /// neither folder is checked for existence.
        /// </summary>
        public string GetCcadb()
        {
            return Path.Combine(Paths.ProgramData, "var", "spool", c_verify_ccadb);
        }

        public string GetCcadbIntermediate()
        {
            return Path.Combine(Paths.ProgramData, "var", "spool", "ccadb_intermediate");
        }

        /// <summary>
        /// Builds a new list on each call, in the same order as the constants.
        /// </summary>
        public List<string> get_verify_mode_list()
        {
            return new List<string>()
            {
                c_verify_certmgr,
                c_verify_ccadb,
                c_verify_winstore
            };
        }

        // verification mode
        public string get_verify_mode_str()
        {
            // A value read from JSON can fall outside this list, since only set_verify_mode_str
            // coerces it; callers then get an exception instead of a default.
            if (get_verify_mode_list().Contains(verify))
            {
                return verify;
            }
            throw new Exception("verify mode is not part of allowable list");
        }

        public void set_verify_mode_str(string s)
        {
            // Unknown input, including null, becomes certmgr; for example,
            // set_verify_mode_str("x") stores "certmgr".
            if (s != c_verify_certmgr && s != c_verify_ccadb && s != c_verify_winstore)
            {
                s = c_verify_certmgr; 
            }
            verify = s;
        }

        public List<string> get_min_proto_list()
        {
            return new List<string>
            {
                c_no_sslv3,
                c_no_tlsv1,
                c_no_tlsv1_1,
                c_no_tlsv1_2
            };
        }

        // minimum supported/allowed protocol version
        public string get_minproto_str()
        {
            // Unlike the verify getter, this never throws: empty or unknown values read as
            // no_sslv3.
            switch (min_proto)
            {
                case c_no_sslv3:
                    return c_no_sslv3;
                case c_no_tlsv1:
                    return c_no_tlsv1;
                case c_no_tlsv1_1:
                    return c_no_tlsv1_1;
                case c_no_tlsv1_2:
                    return c_no_tlsv1_2;
                default:
                    return c_no_sslv3; 
            }
        }

        public void set_min_proto_str(string s)
        {
            // Uses the same coercion as the verify setter, with no_sslv3 as the fallback.
            if (s != c_no_sslv3 && s != c_no_tlsv1 && s != c_no_tlsv1_1 && s != c_no_tlsv1_2)
            { 
                s = c_no_sslv3;
            }
            min_proto = s;
        }
    }
}
