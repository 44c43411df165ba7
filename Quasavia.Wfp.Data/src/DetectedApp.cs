/*
 * Describes one detected application, and loads applications from several JSON files into one
 * list, tagging each with the name of the folder its file sits in.
 */
using System.Collections.Generic;

namespace Quasavia.Wfp.Data
{
    public class DetectedApp
    {
        public string id { get; set; }
        public string name { get; set; }
        public string list_id { get; set; }
        public string description { get; set; }
        public string url { get; set; }

        public DetectedApp()
        {
            id = "";
            name = "";
            description = "";
            list_id = "";
            url = "";
        }

        /// <summary>
        /// Files are read in the given order, and apps keep their order within each file. Any
        /// list_id read from a file is overwritten: apps from apps/social/list.json get list_id
        /// social.
        /// </summary>
        public static List<DetectedApp> LoadApps(List<string> files)
        {
            List<DetectedApp> apps = new List<DetectedApp>();

            foreach (string s in files)
            {
                List<DetectedApp> catsApps = ConfigFileFactory<List<DetectedApp>>.Load(s);

                string folderName = System.IO.Directory.GetParent(s).Name;

                foreach(DetectedApp app in catsApps)
                {
                    app.list_id = folderName;
                    apps.Add(app);
                }
            }

            return apps;
        }

    }
}
