using System;
using Quasavia.Wfp.Data;

// this is low-level logger that posts events to "Application" event log
// in case something bad and unusual happens when its completely useless to use a file logger

namespace Quasavia.Wfp.Gsb
{
    class RawEventLogger
    {

        /// <summary>
        /// Last-resort error reporting that swallows every exception, so callers in catch blocks
        /// never throw again from here.
        /// </summary>
        public static void Error(string s)
        {
            // WRITE TO RAW EVENT LOG AS A LAST GRASP!!
            try
            {
                using (System.Diagnostics.EventLog eventLog = new System.Diagnostics.EventLog("Application"))
                {
                    // Writing under this source needs it registered or enough rights to register
                    // it; if that fails the message is silently lost.
                    eventLog.Source = "gsbd";
                    // Event id 101 and category 1 are fixed for every entry.
                    eventLog.WriteEntry(s, System.Diagnostics.EventLogEntryType.Error, 101, (System.Int16)1);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
