/*
 * Entry point that runs GsbService under the Windows service control manager; any exception
 * escaping ServiceBase.Run goes to the Application event log.
 */
using System;

namespace Quasavia.Wfp.Gsb
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                System.ServiceProcess.ServiceBase.Run(new System.ServiceProcess.ServiceBase[] { new GsbService() });
            }
            catch (Exception ex)
            {
                RawEventLogger.Error("Panic: unexpected exception in Program::Main:" + ex.ToString());
            }
        }
    }
}
