/*
 * Appends lines to one log file, optionally prefixing each with the local time. A single lock
 * object serialises appends from every thread that uses the same instance.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Quasavia.Wfp.Syncer
{
    public class Logger
    {
        private string _logFile;
        private readonly object _cs = new object();

        public Logger(string logFile)
        {
            _logFile = logFile;
        }

        public void Write(string line, bool withPrefix = true)
        {
            Write(new string[1] { line }, withPrefix);
        }

        public void Write(string[] lines, bool withPrefix = true)
        {
            // Taken once per call, so all lines of one batch share the same month/day/year
            // hour:minute:second stamp.
            string now = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
            lock (_cs)
            {
                if (withPrefix)
                {
                    List<string> list = new List<string>();
                    foreach (string text in lines)
                    {
                        list.Add(now + " " + text);
                    }
                    File.AppendAllLines(_logFile, list);
                }
                else
                {
                    // Unprefixed lines, such as child-process output, go to the file unchanged.
                    File.AppendAllLines(_logFile, lines);
                }
            }
        }
    }
}
