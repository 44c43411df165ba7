/*
 * Runs a fixed series of environment diagnostics for the admin UI and returns one HealthCheck per
 * check, in the order they ran. Each check creates its own HealthCheck, which starts its timer,
 * gives it a name and a remedial action, and records either success or the exception behind a
 * failure. The service checks share CheckService, which queries the Windows service controller by
 * service name. The antivirus service check depends on configuration: it runs only when the
 * antivirus mode loaded from avd.json is not ModeNone; otherwise a passing placeholder takes its
 * place.
 */
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Security.Principal;
using Quasavia.Wfp.Data;
using System.IO;

namespace Quasavia.Wfp.MmcSnapIn.BusinessLogic
{
    class HealthChecker
    {
        public HealthChecker()
        {
            
        }

        /// <summary>
        /// The returned list holds six entries: five fixed checks, then either the real or the
        /// skipped antivirus service check. Most failures are caught inside each check, but Check
        /// itself catches nothing, so an exception from loading the antivirus configuration or from
        /// CheckElevation reaches the caller.
        /// </summary>
        public List<HealthCheck> Check()
        {
            List<HealthCheck> checks = new List<HealthCheck>();

            // perform all checks
            checks.Add(CheckElevation());
            checks.Add(CheckLicense());
            checks.Add(CheckServiceWebProxyD());
            checks.Add(CheckServiceWebGsbD());
            checks.Add(CheckServiceWebMonD());

            // perform different ones depending on is protection enabled or not
            Quasavia.Wfp.Data.Av av = Quasavia.Wfp.Data.AvFactory.Load(Path.Combine(Paths.EtcDir, "av", "avd.json"));
            // Because the comparison is against ModeNone, any other mode value triggers the live
            // service check.
            if (av.mode != Quasavia.Wfp.Data.Av.ModeNone)
            {
                checks.Add(CheckServiceWebAvD());
            }
            else
            {
                checks.Add(SkippedCheckServiceWebAvD()); 
            }
            
            return checks;
        }

        /// <summary>
        /// Errors reported by the license object are turned into an exception, so they land in
        /// Error and Description the same way as any exception thrown while loading the license.
        /// </summary>
        public HealthCheck CheckLicense()
        {
            HealthCheck hc = new HealthCheck();
            hc.Name = "Validation of the License Key";
            hc.Action = "Use menu item 'Proxy Settings' on the right pane of the Admin UI to show the settings. Select 'License Key' node in settings and check if the license key is already expired.";

            try
            {
                License lic = License.Instance("");

                // A non-empty error string counts as a failure even though no exception occurred.
                if( lic.error.Length > 0)
                {
                    throw new Exception("License key is invalid, please click Proxy Settings / License Key. License Info: " + lic.error);
                }
                hc.Success = true;
            }
            catch(Exception ex)
            {
                hc.Error = ex;
                hc.Success = false;
            }

            return hc;

        }

        /// <summary>
        /// Tests whether the current Windows identity is in the built-in Administrators role. No
        /// try block surrounds this, so a failure to read the identity propagates instead of
        /// becoming a failed check.
        /// </summary>
        public HealthCheck CheckElevation()
        {
            HealthCheck hc = new HealthCheck();
            hc.Name = "Admin UI Elevation Status";
            hc.Action = "Please run the Admin UI as administrator (right click on console.msc file or program menu icon and select Run As Administrator).";

            bool hasElevation = false;
            // The identity is disposed as soon as the role test is done; only the boolean result
            // is kept.
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                WindowsPrincipal principal = new WindowsPrincipal(identity);

                hasElevation = principal.IsInRole(WindowsBuiltInRole.Administrator);
            }

            if(hasElevation == false)
            {
                hc.Error = new Exception("The Admin UI seems to be running as normal/non elevated/non administrative user. For most operations it must be running as Administrator");
                hc.Success = false;
            }
            else
            {
                hc.Success = true;
            }

            return hc;
        }

        public HealthCheck CheckServiceWebProxyD()
        {
            return this.CheckService("webproxyd", "Status of Web Filtering Proxy service", "Run 'Services' system snap-in and start the 'Web Filtering Proxy' service manually. If failures continue, check if 'C:\\ProgramData\\Quasavia\\WebProxy\\N.N\\var\\log\\error.log' file contains any errors.");
        }

        public HealthCheck CheckServiceWebGsbD()
        {
            return this.CheckService("webgsbd", "Status of Web Filtering Safe Browsing service", "Run 'Services' system snap-in and start the 'Web Filtering Safe Browsing Service' service manually. If failures continue, check if 'C:\\ProgramData\\Quasavia\\WebProxy\\N.N\\var\\log\\gsbd.log' file contains any errors.");
        }

        public HealthCheck CheckServiceWebAvD()
        {
            return this.CheckService("webavd", "Status of Web Filtering Antivirus service", "Run 'Services' system snap-in and start the 'Web Filtering Antivirus' service manually. If failures continue, check if 'C:\\ProgramData\\Quasavia\\WebProxy\\N.N\\var\\log\\webavd.log' file contains any errors.");
        }

        public HealthCheck SkippedCheckServiceWebAvD()
        {
            HealthCheck hc = new HealthCheck();
            // Marked as successful so that disabled protection does not show up as a failure; the
            // Action text explains why nothing was checked.
            hc.Name = "Status of Web Filtering Antivirus service (skipped checks)";
            hc.Action = "Protection is disabled, so service check is skipped. If AntiVirus and AntiMalware protection is required, enable it in Proxy Settings and click Save and Restart.";
            hc.Success = true;
            return hc;
        }

        public HealthCheck CheckServiceWebMonD()
        {
            return this.CheckService("webmond", "Status of Web Filtering Monitor service", "Run 'Services' system snap-in and start the 'Web Filtering Monitor' service manually. If failures continue, check if 'C:\\ProgramData\\Quasavia\\WebProxy\\N.N\\var\\log\\webmonitor.consoleYYYYMMDD.log' file contains any errors.");
        }

        /// <summary>
        /// Builds a HealthCheck for one Windows service: success when the service is running or
        /// still starting, failure otherwise. Any exception is caught and stored in Error,
        /// including the one ServiceController raises when no service of that name exists.
        /// </summary>
        HealthCheck CheckService(string serviceName, string displayName, string action)
        {
            HealthCheck hc = new HealthCheck();
            hc.Name = displayName;
            hc.Action = action;

            try
            {
                using (ServiceController webProxyService = new ServiceController(serviceName))
                {
                    switch (webProxyService.Status)
                    {
                        // StartPending is accepted alongside Running, so a service that is still
                        // coming up is not reported as down; Stopped, Paused and the other pending
                        // states all fall to the default branch.
                        case ServiceControllerStatus.StartPending:
                        case ServiceControllerStatus.Running:
                            {
                                break;
                            }
                        default:
                            {
                                throw new System.Exception("Service '" + serviceName + "' is not running. Please click 'Apply all Changes and Restart Services' in the right menu.");
                            }
                    }
                }
                hc.Success = true;
            }
            catch (Exception ex)
            {
                hc.Error = ex;
                hc.Success = false;
            }

            return hc;
        }
    }
}
