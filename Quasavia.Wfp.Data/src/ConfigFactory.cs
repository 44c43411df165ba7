/*
 * Config holds a save timestamp and a version counter, and ConfigFactory loads it from JSON and
 * saves it by writing a ".new" sibling, moving the current file to ".bak", then renaming the new
 * file into place. Each save advances the version by one and sets the timestamp to whole UTC
 * seconds since the Unix epoch. SaveCopyForClusterSync names a zip after those two values. It
 * stages a fixed set of files and folders from Paths.EtcDir in a temporary folder, zips them to a
 * ".temp" file and moves that into Paths.ClusterDir. If any step throws, it removes its temporary
 * files and returns false instead of rethrowing.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Schema;
using System.Linq;
using Newtonsoft.Json.Linq;
using ICSharpCode.SharpZipLib.Zip;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Root object that models conf/etc/config.json configuration.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// Configuration time stamp. Counted in seconds since January 1, 1970 midnight
        /// </summary>
        public long timestamp{ get; set; }


        /// <summary>
        /// Configuration version.
        /// </summary>
        public long version { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public Config()
        {
            timestamp = 0;
            version = 0;
        }


        /// <summary>
        /// Saves the object
        /// </summary>
        public void Save()
        {
            ConfigFactory.Save(this, Paths.ConfigJson);
        }
    }


    /// <summary>
    /// Provides convenient functions to load and save root configuration object to JSON files.
    /// </summary>
    public class ConfigFactory
    {
        /// <summary>
        /// Loads the configuration file.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static Config Load(string path)
        {
            if ( !File.Exists(path) )
            {
                throw new Exception("Cannot load configuration JSON from file: " + path);
            }

            return JsonConvert.DeserializeObject<Config>(File.ReadAllText(path));
        }


        /// <summary>
        /// Saves the configuration file.
        /// </summary>
        /// <param name="config"></param>
        /// <param name="path"></param>
        public static void Save(Config config, string path)
        {
            // update config time stamp so that sub-processes are aware of update  
            config.timestamp = GetTimeStamp();
            // The counters change on the passed object before anything is written, so they stay
            // changed even if a later file step throws; a config loaded with version 4 is written
            // as 5.
            config.version += 1;

            // preserve old file in case the json newly generated is broken
            string path_new = path + ".new";
            string path_bak = path + ".bak";

            // A leftover ".new" from an interrupted save must go, because AppendAllText would add
            // to it and leave two JSON documents in one file.
            if (File.Exists(path_new))
            {
                File.Delete(path_new);
            }

            // File.Move throws when the destination exists, so the old backup is deleted before
            // the current file is moved onto that name.
            if (File.Exists(path_bak))
            {
                File.Delete(path_bak);
            }

            string json = JsonConvert.SerializeObject(config);
            File.AppendAllText(path_new, json);

            // move over
            if (File.Exists(path))
            {
                File.Move(path, path_bak);
            }
            // On a first save there is no current file, so no backup is made and ".new" is just
            // renamed.
            File.Move(path_new, path);
        }


        private static long GetTimeStamp()
        {
            // The cast truncates, so 12.9 elapsed seconds become 12.
            return (long)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
        }


        public static bool SaveCopyForClusterSync(Config config)
        {
            // The name comes from the config's current values, so timestamp 1000 and version 5
            // give "1000-5.zip".
            string name = String.Format("{0}-{1}.zip", config.timestamp, config.version);
            string path = Path.Combine(Paths.ClusterDir, name);

            // These stay null until created, which lets the catch block tell what needs removing.
            string staging_folder = null;
            string temp_path = null;

            try
            {
                // A random name keeps each call's staging files apart.
                staging_folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Directory.CreateDirectory(staging_folder);

                // Every entry must exist under EtcDir: GetAttributes throws for a missing one,
                // which ends in the catch and a false result.
                List<string> staging_entries = new List<string>()
                {
                    "adblock.json",
                    "adult.json",
                    "apps.json",
                    "auth.json",
                    "bypass.json",
                    "categories.json",
                    "ccadb.json",
                    "config.json",
                    "ctiru.json",
                    "custom.json",
                    "decrypt.json",
                    "dynamic.json",
                    "exclusions.json",
                    "geoip.json",
                    "gsbd.json",
                    "iwf.json",
                    "logging.json",
                    "network.json",
                    "policies.json",
                    "privacy.json",
                    "recats.json",
                    "scanning.json",
                    "tenants.json",
                    "updater.json",
                    "license.pem",
                    "client_auth_ca.pem",
                    "myca.pem",
                    "secure_proxy.pem",
                    "av",
                    "templates",
                    "traffic"
                };

                foreach (string entry in staging_entries)
                {
                    string source = Path.Combine(Paths.EtcDir, entry);
                    string destination = Path.Combine(staging_folder, entry);

                    if ((File.GetAttributes(source) & FileAttributes.Directory) == FileAttributes.Directory)
                    {
                        // Passing false copies only the top-level files of each folder entry, so
                        // nested subfolders are left out.
                        FsUtils.CopyDirectory(source, destination, false);
                    }
                    else
                    {
                        File.Copy(source, destination, true);
                    }
                }

                temp_path = path + ".temp";

                var outputZip = new FastZip();
                outputZip.CreateZip(temp_path, staging_folder, true, "");

                // move over
                if (File.Exists(path))
                {
                    // The existing archive of the same name is deleted first, because File.Move
                    // would throw on an existing destination.
                    File.Delete(path);
                }
                File.Move(temp_path, path);

                // delete staging folder - it is no longer needed
                Directory.Delete(staging_folder, true);
            }
            catch (System.Exception)
            {
                // When an error happens the staging folder and any ".temp" file are removed.
                try
                {
                    // Failures during cleanup are swallowed, so the caller still gets false rather
                    // than a cleanup exception.
                    if (staging_folder != null && Directory.Exists(staging_folder))
                    {
                        Directory.Delete(staging_folder, true);
                    }
                }
                catch (System.Exception)
                {
                }
                try
                {
                    if (temp_path != null && File.Exists(temp_path))
                    {
                        File.Delete(temp_path);
                    }
                }
                catch (System.Exception)
                {
                }
                // The exception itself is discarded, and the caller learns only that the copy
                // failed.
                return false;
            }
            return true;
        }

    }
}
