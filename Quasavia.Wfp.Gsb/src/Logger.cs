using System;
using System.Collections.Generic;
using System.IO;

namespace Quasavia.Wfp.Gsb
{
    /// <summary>
    /// Appends timestamped lines to one file; a single lock serialises writers so stdout and stderr
    /// callbacks from the child process do not interleave partial batches.
    /// </summary>
    public class Logger
    {
        private string _logFile;
		private readonly object _cs = new object();

        //
        // ctor takes the path to the log file
        //
        public Logger(string logFile)
        {
			// wire state
			_logFile = logFile;
        }


        public void Write(string line, bool withPrefix = true)
        {
			// this is pretty inefficient but low volume..
			this.Write(new string[1] { line }, withPrefix);
        }


		public void Write(string[] lines, bool withPrefix = true)
		{
		
			// value to use for time prefix calculation
			String timeString = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");

			// must lock whole function for thread safety
			lock(_cs){

				if (withPrefix)
				{
					// write to file with time prefix
					List<string> prefixed = new List<string>();
					foreach (string it in lines)
					{
						// All lines of one call share the same timestamp, taken before the lock is
						// acquired.
						prefixed.Add( timeString + " " + it);
					}

					// AppendAllLines creates the file if it is missing, so a deleted log file is
					// recreated on the next write.
					File.AppendAllLines(_logFile, prefixed);
					return;
				}

				// write lines as they are
				File.AppendAllLines(_logFile, lines);
			}
		}
    }
}
