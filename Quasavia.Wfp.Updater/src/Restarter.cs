using System;
using System.ServiceProcess;

namespace Quasavia.Wfp.Updater
{
    /// <summary>
    /// Reloads or restarts one Windows service by name, logging each step.
    /// </summary>
    public class Restarter
    {
        // command to reload service
        private const int    SERVICE_RELOAD = (int)ServiceCustomCommands.ServiceReload;

        // logger and the name of the managed service
        private Logger       _log;
        private string       _serviceName;

        // initialize state with service name
        public Restarter(string serviceName)
        {
            _log            = LoggerFactory.Instance;
            _serviceName    = serviceName;
        }

        /// <summary>
        /// Restart the service instance managed by this instance
        /// </summary>
        public void Restart(bool only_reload)
        {
            // Reading Status throws InvalidOperationException when the service is not installed;
            // nothing here catches it.
            using ( var service_ctl = new ServiceController(_serviceName) )
            {
                // display banner
                _log.Write(String.Format("Successfully opened the '{0}', its status is '{1}'.", 
                    _serviceName, service_ctl.Status));

                // if only reload definition files (not restart service) was requested
                if ( only_reload )
                {
                    // Status is a snapshot taken when the controller was opened; ExecuteCommand
                    // throws if the service stopped since then.
                    if ( ServiceControllerStatus.Running == service_ctl.Status )
                    {
                        _log.Write( "Telling service to reload definition files..." );

                        // it is running, send reload command
                        service_ctl.ExecuteCommand( SERVICE_RELOAD );

                        _log.Write( "Reload definitions command completed successfully. Service reloaded with new definition files." );
                    }                    
                    else
                    {
                        _log.Write( "Service status is not 'Running' so no need to reload it."  );
                        // Not an error: definitions on disk are already updated and load at the
                        // next start.
                        _log.Write( "New definitions could not be loaded because service is not running. "  );
                        _log.Write( "New definitions will be loaded from disk when administrator manually starts the service as-needed"  );
                    }
                }
                else
                {
                    // perform full service restart

                    // stop if if it is running
                    try
                    {
                        _log.Write( "Stopping service..." );
                        // Stop throws if the service is already stopped; that is logged and the
                        // start is still attempted.
                        service_ctl.Stop();
                        service_ctl.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromMilliseconds(30000));
                        _log.Write( "Service is stopped successfully." );
                    }
                    catch ( Exception stop_e )
                    {
                        // stop failed
                        _log.Write( "Service could not be stopped, error: " + stop_e.ToString() );
                    }

                    // and now try to start it
                    try
                    {
                        _log.Write( "Starting service..." );
                        // Start may still be rejected if the stop above failed or timed out;
                        // that error is logged too.
                        service_ctl.Start();

                        // wait for the service to start or time out after 30 seconds
                        TimeSpan       timeOut               = TimeSpan.FromMilliseconds(30000);
                        _log.Write( "Service is started, waiting for the running status..." );
                        // Throws System.ServiceProcess.TimeoutException after 30 s, which is
                        // caught and logged below.
                        service_ctl.WaitForStatus(ServiceControllerStatus.Running, timeOut);

                        // success
                        _log.Write( "Service is started successfully" );
                    }
                    catch ( Exception start_e )
                    {
                        // start failed - log it
                        _log.Write( "Service could not be started, error: " + start_e.ToString() ); 
                    }
                }
            }        
        }

        /// <summary>
        /// Windows reserves control codes below 128; codes 128 to 255 are for the service's own
        /// use, so the reload command is 129.
        /// </summary>
        private enum ServiceCustomCommands
        {    
            // Indicates lower bound of the user-defined service control commands.
            //  Any control commands meant for a specific service should be greater than 128
            MinAvailableCommand = 128,

            // Sent to services to tell service to reload config files
            ServiceReload = MinAvailableCommand + 1,
        };
    }
}
