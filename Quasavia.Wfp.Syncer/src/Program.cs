/*
 * Service entry point: hands the service to the service control manager, which blocks until it
 * stops, and records any escaping exception in the event log.
 */
using System;
using System.ServiceProcess;

namespace Quasavia.Wfp.Syncer
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            try
            {
                ServiceBase.Run(new SyncService());
            }
            catch (Exception ex)
            {
                RawEventLogger.Error("Panic: unexpected exception in Program::Main:" + ex.ToString());
            }
        }
    }
}
