using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Contains factory functions to load and save Antivirus from and to JSON files
    /// </summary>
    public class AvFactory
    {
        /// <summary>
        /// Loads the AV storage converting it from JSON
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static Av Load(string file)
        {
            // A missing file throws instead of returning null, so callers never receive a default
            // Av for an absent path.
            if (!File.Exists(file))
            {
                throw new Exception("cannot load AV configuration from file " + file);
            }

            // A file holding the JSON literal null deserializes to null here, so a non-null return
            // is not guaranteed.
            return JsonConvert.DeserializeObject<Av>(File.ReadAllText(file));
        }

        /// <summary>
        /// Saves the storage to a specified file.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="v"></param>
        public static void Save(string file, Av v)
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
            // The new content is written to a sibling ".new" file first, so the live file is
            // untouched until the write has finished.
            string path_new = path + ".new";
            string path_bak = path + ".bak";

            // A leftover ".new" from an interrupted save is removed, because AppendAllText would
            // otherwise add to its old contents.
            if (File.Exists(path_new))
            {
                File.Delete(path_new);
            }

            // File.Move throws when the target exists, so the previous backup has to be removed
            // before the live file can become the backup.
            if (File.Exists(path_bak))
            {
                File.Delete(path_bak);
            }

            File.AppendAllText(path_new, contents);

            // On the first save there is no live file, so no backup is made and only the rename
            // below happens.
            if (File.Exists(path))
            {
                File.Move(path, path_bak);
            }

            // Between the two moves the configured path does not exist; a reader at that moment
            // finds only the ".bak" and ".new" files.
            File.Move(path_new, path);
        }

        /// <summary>
        /// Generates Clamd.conf file from its template, replacing the {{LogFile}} line
        /// </summary>
        /// <param name="path"></param>
        /// <param name="av"></param>
        public static void GenerateClamdConf(string path, Av av)
        {
            // The template is read from path + ".template", and the generated file at path is
            // overwritten on every call.
            List<string> new_contents = new List<string>();

            // modify etc/clamd.conf so that it contains the actual crucial parameters
            string[] lines = File.ReadAllLines(path + ".template");
            foreach (string oldline in lines)
            {
                // Any line containing the placeholder is replaced by an empty line rather than
                // removed, so the line count matches the template.
                if (oldline.Contains("{{LogFile}}"))
                {
                    new_contents.Add("");
                }
                else 
                {
                    new_contents.Add(oldline);
                }
            }

            File.WriteAllLines(path, new_contents);
        }


        /// <summary>
        /// Generates Freshclam.conf file from its template
        /// </summary>
        /// <param name="path"></param>
        /// <param name="av"></param>
        public static void GenerateFreshclamConf(string path, Av av)
        {
            // The output is a line-for-line copy of the template; the av argument is not read.
            List<string> new_contents = new List<string>();

            // copy the template lines into etc/freshclam.conf
            string[] lines = File.ReadAllLines(path + ".template");
            foreach (string oldline in lines)
            {               
                new_contents.Add(oldline);
            }

            File.WriteAllLines(path, new_contents);
        }
    }
}
