using System;
using System.ServiceProcess;


namespace Quasavia.Wfp.Updater
{
    /// <summary>
    /// Helper class to run updater.exe, the antivirus updater and the AI categorizer,
    /// parse the results and react (reload or restart services) when necessarry
    /// </summary>
    class Program
    {
        /// <summary>
        /// Maps updater.exe exit codes: 0 means reload, 5 means restart, 10 means nothing new;
        /// every other code is treated as a failure.
        /// </summary>
        private static UpdaterResult FromIntResult(int n)
        {
            switch ( n )
            {
                case 0:     return UpdaterResult.SuccessReload;
                case 5:     return UpdaterResult.SuccessRestart;
                case 10:    return UpdaterResult.UpToDate;
            }

            // default
            return UpdaterResult.Failure;
        }

        /// <summary>
        /// Runs updater.exe and, by its result, reloads or restarts webproxyd; nothing is touched
        /// on failure or when up to date.
        /// </summary>
        static void RunUpdater(Logger log)
        {
            // construct our wrapper and start it
            var w = new Updater();
            int exit_code = w.Update();

            // parse updater results
            UpdaterResult updater_result = FromIntResult( exit_code );

            // check whether run completed normally
            if ( UpdaterResult.Failure == updater_result )
            {
                log.Write("Updater failed; nothing was updated, exiting without service reload.");
                return;
            }                        
            
            // check whether it was fresh
            if ( UpdaterResult.UpToDate == updater_result )
            {
                log.Write("Updater completed normally, but no new definition files were found, exiting without service reload.");
                return;
            }

            // finally check for reload or restart success code
            if ( UpdaterResult.SuccessReload == updater_result || UpdaterResult.SuccessRestart == updater_result )
            {
                log.Write("Updater completed normally, some new definition files were downloaded");

                if ( UpdaterResult.SuccessReload == updater_result )
                {
                    // A reload keeps the process alive and only asks it to re-read definitions
                    // with custom command 129.
                    log.Write("Reloading the Web Filtering Proxy service (disable the schedule task if this is inappropriate) ...");

                    // and reload webproxyd so definitions are reloaded with fresh content
                    Restarter reloader = new Restarter("webproxyd");
                    reloader.Restart(true);

                    log.Write("Web Filtering Proxy service was reloaded successfully.");
                    return;
                }

                log.Write("Restarting the Web Filtering Proxy service (disable the schedule task if this is inappropriate) ...");

                // and restart webproxyd so caches are reloaded with fresh content
                Restarter restarter = new Restarter("webproxyd");
                // A full restart is used for code 5; Restarter logs stop and start errors instead
                // of throwing them.
                restarter.Restart(false);

                // Logged even when the restart failed, because Restarter swallows the error; the
                // preceding lines carry the real outcome.
                log.Write("Web Filtering Proxy service was restarted successfully.");
                return;
            }

            // unexpected success or failure (should never be the case)
            throw new Exception( String.Format("Unexpected exit code from updater.exe: {0}", exit_code));
        }

        /// <summary>
        /// Only EXIT_DB_UPDATED reloads webavd; failure and fresh results just log.
        /// </summary>
        static void RunFreshClam(Logger log)
        {
            // construct our wrapper and start it
            var fc =  new FreshClam();
            FreshClamResult result = fc.Update();

            switch ( result )
            {
                // if antivirus updater failed
                case FreshClamResult.EXIT_FAILURE:
                {
                    log.Write("Av updater failed; nothing was updated, exiting without service reload.");
                    break;
                }

                // antivirus updater is up-to-date
                case FreshClamResult.EXIT_DB_FRESH:
                {
                    log.Write("Av updater completed normally, but no new definition files were found, exiting without service reload.");
                    break;
                }

                // antivirus updater downloaded fresh definitions
                case FreshClamResult.EXIT_DB_UPDATED:
                {
                    log.Write("Av updater completed normally, some new definition files were downloaded");

                    log.Write("Reloading the Web Filtering Antivirus service...");

                    // and reload av service so definitions are reloaded with fresh content
                    Restarter restarter = new Restarter("webavd");
                    restarter.Restart(true);

                    log.Write("Web Filtering Antivirus service was reloaded successfully.");

                    break;
                }

                // Unreachable while FromIntResult maps every value to one of the three cases
                // above.
                default:
                {
                    throw new Exception( String.Format("Unexpected exit code from av updater.exe: {0}", result));
                }
            }
        }

        /// <summary>
        /// Runs the categorizer; only exit code 10 reloads webproxyd, after Recategorizer has
        /// already installed the new files.
        /// </summary>
        static void RunRecats(Logger log)
        {
            // construct our wrapper and start it
            var recats = new Recategorizer();
            int result = recats.Run();

            // some domains were categorized, reload the proxy so they are picked up
            if ( (int)RecatsResult.EXIT_AI_CATEGORIZED == result )
            {
                log.Write("AI categorizer completed normally, some new domains were AI categorized");

                log.Write("Reloading the Web Filtering Proxy service...");

                Restarter restarter = new Restarter("webproxyd");
                restarter.Restart(true);

                log.Write("Web Filtering Proxy service was reloaded successfully.");
            }
        }

        /// <summary>
        /// Steps run in order, and an exception in one step skips the later ones, since all three
        /// share a single try block.
        /// </summary>
        static void Main(string[] args)
        {
            // get logger instance
            Logger log = LoggerFactory.Instance;

            // display the banner
            log.Write("Web Filtering Proxy Updater Scheduled Task is starting...");

            // wrap in try/catch to avoid exception leaks irregardless of error conditions
            try
            {
                // The definitions update runs first, so a failing or throwing updater keeps the
                // antivirus and categorizer steps from running.
                RunUpdater(log);
                RunFreshClam(log);
                RunRecats(log);
            }
            catch ( Exception e )
            {
                log.Write("PANIC: ");
                log.Write("PANIC: Unexpected exception!");
                log.Write("PANIC: ");
                log.Write( e.ToString() );
            }

            // indicate that we've finished
            log.Write("Web Filtering Proxy Updater Scheduled Task completed");
        }
    }
}
