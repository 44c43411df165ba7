using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Provides convenient functions to load and save root configuration object to JSON files.
    /// </summary>
    public class ConfigFileFactory<T>
    {
        /// <summary>
        /// Loads the object from specified path.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static T Load(string path)
        {
            if (!File.Exists(path))
            {
                // Used by DefinitionUtils for state.json too, so a missing file there is handled
                // by an Exists check first.
                throw new Exception("Cannot load configuration object from JSON file: " + path);
            }

            return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
        }

        /// <summary>
        /// Loads the object from specified JSON contents.
        /// </summary>
        /// <param name="contents"></param>
        /// <returns></returns>
        public static T LoadString(string  contents)
        {
            // An empty or "null" string gives default(T), which is null for class types.
            return JsonConvert.DeserializeObject<T>(contents);
        }


        /// <summary>
        /// Saves the object to a specified path.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="t"></param>
        public static void Save(string path, T t)
        {
            // preserve old file in case the json newly generated is broken
            string path_new = path + ".new";
            string path_bak = path + ".bak";

            // Stale ".new" and ".bak" files are removed first, because AppendAllText appends and
            // File.Move refuses an existing target.
            if (File.Exists(path_new))
            {
                File.Delete(path_new);
            }

            if (File.Exists(path_bak))
            {
                File.Delete(path_bak);
            }

            string data = JsonConvert.SerializeObject(t, Formatting.Indented);
            File.AppendAllText(path_new, data);

            // move over
            if (File.Exists(path))
            {
                File.Move(path, path_bak);
            }
            // After a successful save, ".bak" holds the previous version and ".new" no longer
            // exists.
            File.Move(path_new, path);
        }
    }
}
