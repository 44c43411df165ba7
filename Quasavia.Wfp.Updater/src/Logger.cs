using System;
using System.Collections.Generic;
using System.IO;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.Updater
{
    /// <summary>
    /// Appends lines to one file; the lock lets the stdout and stderr callbacks of a child process
    /// write from different threads.
    /// </summary>
    internal class Logger
    {
        // file to log into
        private string _logFile;

        // class critical section
        private readonly object _cs = new object();

        // constructor
        public Logger (string logFile)
        {
            // store the log file
            _logFile = logFile;
        }

        public void Write(string line, bool withPrefix = true)
        {
            // and now write it
            this.Write( new string[]{line}, withPrefix );
        }

        /// <summary>
        /// All lines of one call share a single timestamp taken before the lock is acquired.
        /// </summary>
        public void Write(string[] lines, bool withPrefix = true)
        {
            // construct a time prefix
            var now = DateTime.Now;
            string time_str = now.ToString("MM/dd/yyyy HH:mm:ss");

            // Each File.AppendAllLines call opens and closes the file, so writes must not overlap
            // inside this process.
            lock ( _cs )
            {
                if ( withPrefix )
                {
                    // create a list
                    List<string> target = new List<string>();

                    // and populate lines with prefix
                    foreach ( string l in lines)
                    {
                        // Example: "03/14/2024 09:05:07 Starting updater ...".
                        target.Add(time_str + " " + l);
                    }

                    // and write to the file
                    File.AppendAllLines(_logFile, target);
                }
                else
                {
                    // and write to the file as is
                    File.AppendAllLines(_logFile, lines);
                }
            }
        }
    }
}
