using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Schema;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Root object that models cluster [sync] configuration.
    /// </summary>
    public class Cluster
    {
        /// <summary>
        /// Cluster client.
        /// </summary>
        public ClusterClient client { get; set; }


        /// <summary>
        /// Cluster server.
        /// </summary>
        public ClusterServer server { get; set; }


        /// <summary>
        /// Settings applicable to client and server.
        /// </summary>
        public ClusterSettings settings { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public Cluster()
        {
            // Child objects are created so that a JSON file missing a section still leaves a
            // non-null part.
            client = new ClusterClient();
            server = new ClusterServer();
            settings = new ClusterSettings();
        }
    }

    /// <summary>
    /// Provides convenient functions to load and save root configuration object to JSON files.
    /// </summary>
    public class ClusterFactory
    {
        /// <summary>
        /// Loads the configuration file.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static Cluster Load(string path)
        {
            if ( !File.Exists(path) )
            {
                // A missing file throws rather than returning defaults.
                throw new Exception("Cannot load cluster JSON from file: " + path);
            }

            return JsonConvert.DeserializeObject<Cluster>(File.ReadAllText(path));
        }


        /// <summary>
        /// Saves the configuration file.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="path"></param>
        public static void Save(Cluster c, string path)
        {
            // preserve old file in case the json newly generated is broken
            string path_new = path + ".new";
            // The steps mirror ConfigFileFactory.Save: write ".new", move the old file to ".bak",
            // then rename into place.
            string path_bak = path + ".bak";

            if (File.Exists(path_new))
            {
                File.Delete(path_new);
            }

            if (File.Exists(path_bak))
            {
                File.Delete(path_bak);
            }

            // Unlike the other savers, this writes compact JSON without indentation.
            string json = JsonConvert.SerializeObject(c);
            File.AppendAllText(path_new, json);

            // move over
            if (File.Exists(path))
            {
                File.Move(path, path_bak);
            }
            File.Move(path_new, path);
        }
    }
}
