/*
 * Last-resort error reporting: writes a message to the Windows Application event log under source
 * "syncd", swallowing any failure so reporting itself never throws.
 */
using System;
using System.Diagnostics;

namespace Quasavia.Wfp.Syncer
{
    internal class RawEventLogger
    {
        public static void Error(string s)
        {
            try
            {
                using (EventLog eventLog = new EventLog("Application"))
                {
                    eventLog.Source = "syncd";
                    eventLog.WriteEntry(s, EventLogEntryType.Error, 101, 1);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
