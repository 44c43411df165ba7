using System;
using Newtonsoft.Json;
using System.IO;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Stats.
    /// </summary>
    public class GsbStats
    {
        /// <summary>
        /// Number of queries satisfied by the database.
        /// </summary>
        public int  QueriesByDatabase { get; set; }


        /// <summary>
        /// Number of queries satisfied by cache.
        /// </summary>
        public int QueriesByCache { get; set; }


        /// <summary>
        /// Number of queries satisfied by the API.
        /// </summary>
        public int QueriesByAPI { get; set; }


        /// <summary>
        /// Number of failed queries
        /// </summary>
        public int QueriesFail { get; set; }


        /// <summary>
        /// Constructor.
        /// </summary>
        public GsbStats()
        {
        }
    }


    /// <summary>
    /// Stats.
    /// </summary>
    public class GsbStatsResponse
    {
        /// <summary>
        /// Stats.
        /// </summary>
        public GsbStats Stats { get; set; }


        /// <summary>
        /// Error message..
        /// </summary>
        public string Error { get; set; }


        /// <summary>
        /// Constructor.
        /// </summary>
        public GsbStatsResponse()
        {
            // Stats and Error default to non-null for instances built in code.
            Stats = new GsbStats();
            Error = "";
        }

        /// <summary>
        /// Create instance from incoming string data
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static GsbStatsResponse FromString(string data)
        {
            // Returns null for a "null" payload, and throws on malformed JSON.
            return JsonConvert.DeserializeObject<GsbStatsResponse>(data);
        }
    }


    /// <summary>
    /// Models contents of bind/etc/gsbd.json file.
    /// </summary>
    public class Gsb
    {
        /// <summary>
        /// GSB API key.
        /// </summary>
        public string api_key { get; set; }


        /// <summary>
        /// Whether to check whether the web page is malware.
        /// </summary>
        public bool check_malware { get; set; }


        /// <summary>
        /// Whether to check whether the web page is social engineering (phishing).
        /// </summary>
        public bool check_social { get; set; }


        /// <summary>
        /// Whether to check whether the web page is unwanted software.
        /// </summary>
        public bool check_unwanted_soft { get; set; }


        /// <summary>
        /// Listen address of the daemon.
        /// </summary>
        public string daemon_addr { get; set; }


        /// <summary>
        /// Listen port of the daemon.
        /// </summary>
        public int daemon_port { get; set; }


        /// <summary>
        /// How often to call the cleaner thread (seconds).
        /// </summary>
        public int cache_clean { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <returns></returns>
        public Gsb()
        {
            api_key = "";
            check_malware = true;
            check_social = true;
            check_unwanted_soft = false;
            // By default the daemon listens on loopback only, at port 18890.
            daemon_addr = "127.0.0.1";
            daemon_port = 18890;
            // The cache cleaner runs every 60 seconds.
            cache_clean = 60;
        }
    }


    /// <summary>
    /// Loads and saves Safe Browsing configuration file.
    /// </summary>
    public class GsbFactory
    {
        /// <summary>
        /// Loads the specified file.
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static Gsb Load(string file)
        {
            if ( !File.Exists(file))
            {
                throw new Exception("cannot load Safe Browsing configuration from file " + file);
            }

            return JsonConvert.DeserializeObject<Gsb>(File.ReadAllText(file));
        }


        /// <summary>
        /// Saves the storage to a specified file
        /// </summary>
        /// <param name="file"></param>
        /// <param name="v"></param>
        public static void Save(string file, Gsb v)
        {
            SaveFile(file, JsonConvert.SerializeObject(v, Formatting.Indented));
        }

        /// <summary>
        /// Saves the file.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="contents"></param>
        private static void SaveFile(string path, string contents)
        {
            // preserve old file in case the json newly generated is broken
            string path_new = path + ".new";
            string path_bak = path + ".bak";

            if (File.Exists(path_new))
            {
                // Stale files are cleared because AppendAllText appends and File.Move cannot
                // overwrite.
                File.Delete(path_new);
            }

            if (File.Exists(path_bak))
            {
                File.Delete(path_bak);
            }

            File.AppendAllText(path_new, contents);

            // move over
            if (File.Exists(path))
            {
                File.Move(path, path_bak);
            }
            // On a first save there is no old file, so no ".bak" is created.
            File.Move(path_new, path);
        }

    }
}
