using Quasavia.Wfp.Data;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Quasavia.Wfp.Stats
{
    /// <summary>
    /// Class to provide access to file names and paths
    /// </summary>
    public class Logs
    {
        //
        // Folders that contain logs
        //
        private List<string> _folders;

        //
        // Ctor
        //
        public Logs(string logsDir)
        {
            // Set default paths
            _folders = new List<string> { logsDir };
        }

        //
        // Access to the folder names
        //
        public List<string> Folders
        {
            get
            {
                return _folders;
            }
        }

        //
        // Access files
        //
        public List<string> Files
        {
            // Rebuilt on every access, so repeated reads rescan the folders.
            get 
            {
                List<string> files = new List<string>();

                foreach(string dir in _folders)
                {
                    files.AddRange(EnumFolder(dir));
                }

                // Names end in yyyy-MM-dd.access.log, so sorting then reversing puts the newest
                // file first when they share a folder.
                files.Sort();
                files.Reverse();

                return files;
            }
        }

        //
        // Privates
        //
        private List<string> EnumFolder(string folder)
        {
            List<string> files = new List<string>();

            // A missing folder contributes no files instead of throwing.
            if (System.IO.Directory.Exists(folder))
            {
                string[] fileEntries = System.IO.Directory.GetFiles(folder, "*", System.IO.SearchOption.TopDirectoryOnly);
                // Requires a path separator before the date; names like 2024-01-31.access.log qualify.
                Regex r = new Regex("^.*[\\\\/](\\d\\d\\d\\d)-(\\d\\d)-(\\d\\d).access\\.log$");
                foreach (string f in fileEntries)
                {
                    if (r.IsMatch(f))
                    {
                        files.Add(f);
                    }
                }
            }
            return files;
        }
    }
}
