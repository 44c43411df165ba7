using Quasavia.Wfp.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quasavia.Wfp.Stats
{
    /// <summary>
    /// This class collects all activity in the last N seconds
    /// </summary>
    public class Tailer
    {
        // Tail offset in bytes
        private int _tailOffset = 1024 * 1024;
        private int _lastSeconds = 60;

        /// <summary>
        /// Ctor
        /// </summary>
        public Tailer(int tailOffset, int lastSeconds)
        {
            _tailOffset = tailOffset;
            _lastSeconds = lastSeconds;
        }

        /// <summary>
        /// Returns list of entries in the last N seconds out of the last tail offset bytes of data
        /// </summary>
        /// <returns></returns>
        public List<WfpEntry> Collect()
        {
            List<WfpEntry> entries = new List<WfpEntry>();  

            // Only the newest file, first in Logs.Files, is read; entries from an earlier day's
            // file are not included.
            var logs = new Logs(Paths.LogDir);
            var files = logs.Files;
            if (files.Count > 0)
            {
                // A new TailReader starts mid-file, so the first line is usually incomplete and
                // gets skipped by the brace check.
                entries.AddRange(ReadEntries(files[0], _tailOffset));
            }

            //
            // Now filter out all that are not in the last N seconds
            //
            if (entries.Count > 1)
            {
                try
                {
                    // The window is measured from the last entry's time, not the current clock, so
                    // an idle log still returns its final minute.
                    DateTime last = DateTime.Parse(entries.Last().timestamp);
                    DateTime filter = last.Subtract(TimeSpan.FromSeconds(_lastSeconds));
                    int index = 0;
                    // Entries are assumed to be in time order; the first one inside the window
                    // keeps it and everything after it.
                    for (; index < entries.Count; index += 1)
                    {
                        if (DateTime.Parse(entries[index].timestamp) >= filter)
                        {
                            break;
                        }
                    }

                    // If no entry qualifies, index equals Count and the result is an empty list.
                    entries = entries.GetRange(index, entries.Count - index);
                }
                catch (Exception)
                {
                }
            }

            return entries;
        }

        // Privates
        private List<WfpEntry> ReadEntries(string file, long tailOffset)
        {
            List<WfpEntry> entries = new List<WfpEntry>();

            using (var reader = new TailReader(file, tailOffset))
            {
                while (true)
                {
                    string rawEntry = reader.Read();

                    // Reading stops at the end of the file; a blank line is skipped
                    if (rawEntry == null)
                    {
                        break;
                    }
                    rawEntry = rawEntry.Trim();

                    // Rarely the log file can be rotated so we may get a truncated line in the output
                    // to remedy - check if it starts with { ends with } then we are good
                    if (rawEntry.StartsWith("{"))
                    {
                        if (rawEntry.EndsWith("}"))
                        {
                            try
                            {
                                var entry = Newtonsoft.Json.JsonConvert.DeserializeObject<WfpEntry>(rawEntry);
                                entries.Add(entry);
                            }
                            catch (Exception)
                            {
                                // do nothing
                            }
                        }
                    }
                }

                return entries;
            }
        }
    }
}
