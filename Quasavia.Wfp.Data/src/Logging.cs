/*
 * Keeps the log level as a number from 0 to 3 and converts it to and from the names Debug, Info,
 * Warning and Error. UpgradeFrom can pull a stored level out of an older settings file.
 */
using System.Collections.Generic;

using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Quasavia.Wfp.Data
{
    public class Logging
    {
        public const string cDebug = "Debug";
        public const string cInfo = "Info";
        public const string cWarning = "Warning";
        public const string cError = "Error";

        // logging
        public int log_level { get; set; }

        public Logging()
        {
            log_level = 1;
        }

        public string log_level_str()
        {
            switch (log_level)
            {
                case 0: return cDebug;
                case 1: return cInfo; 
                case 2: return cWarning; 
                case 3: return cError;
            }
            return cInfo; // default level
        } 

        public void set_log_level(string s)
        {
            switch (s)
            {
                case cDebug: log_level = 0; return;  
                case cInfo: log_level = 1; return; 
                case cWarning: log_level = 2; return; 
                case cError: log_level = 3; return;
            }
            log_level = 0; // unknown names fall back to debug
        }

        /// <summary>
        /// Reads general.log_level from the file if it is present; a missing file, section or key
        /// leaves log_level unchanged. For example, {"general":{"log_level":2}} sets the level to
        /// 2, which log_level_str shows as Warning.
        /// </summary>
        public void UpgradeFrom(string file_json)
        {
            if (!File.Exists(file_json))
            {
                return;
            }

            var  storedDict = JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(file_json));
            if (    storedDict.ContainsKey("general") )
            {
                // Json.NET turns nested objects into JObject when the target type is object, which
                // is why this cast works.
                JObject storedGeneral = storedDict["general"] as JObject;
                if (storedGeneral != null && storedGeneral["log_level"] != null)
                {
                    log_level = storedGeneral["log_level"].Value<int>();
                }
            }
        }
    }
}
