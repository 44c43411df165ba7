/*
 * Launches updater.exe from the folder of the running assembly with --product=webproxy, copies its
 * output lines into the shared log, waits for it to exit and returns the raw exit code unmapped.
 * UpdaterResult lists the codes that Program.FromIntResult recognises.
 */
using System.Diagnostics;
using System.Reflection;
using System.IO;

namespace Quasavia.Wfp.Updater
{
    /// <summary>
    /// Any exit code other than 0, 5 or 10 is treated as Failure by Program.FromIntResult, so the
    /// explicit Failure value of 1 is only one of many failing codes.
    /// </summary>
    public enum UpdaterResult
    {
        SuccessReload    = 0,
        SuccessRestart   = 5,          
        UpToDate         = 10,
        Failure          = 1
    }

    public class Updater
    {
        // logger for this class
        private Logger _log;

        public Updater()
        {
            _log = LoggerFactory.Instance;
        }

        public int Update()
        {
            // compose full path to the updater
            string folder       = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Resolving from the assembly location makes the path independent of the current
            // working directory of the task.
            string updater_path = Path.Combine(folder, "updater.exe");

            // display banner
            _log.Write($"Starting updater from {updater_path} ...");

            // prepare for reading return code
            int exit_code = 100;
            
            // start it
            using ( var p = new Process() )
            {
                p.StartInfo.FileName       = updater_path;
                p.StartInfo.Arguments      = "--product=webproxy";
                p.StartInfo.UseShellExecute= false;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;

                p.OutputDataReceived+=Process_OutputDataReceived;
                p.ErrorDataReceived+=Process_ErrorDataReceived;

                // start the updater
                p.Start();

                // redirect stdout and stderr...
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();

                // and wait for its finish
                _log.Write($"Waiting for the updater {updater_path} to finish ...");
                // Blocks without a timeout until the child exits and its redirected output has
                // been delivered to the handlers.
                p.WaitForExit();

                // mark that it is normal termination
                exit_code = p.ExitCode;
            }

            _log.Write($"Updater {updater_path} finished with exit code {exit_code}");
            // The initial 100 is never returned, because a failing Start or WaitForExit throws out
            // of the method before this point.
            return exit_code;
        }

        private void Process_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            _log.Write( e.Data, false ); 
        }

        private void Process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            _log.Write( e.Data, false ); 
        }
    }
}
