/*
 * Runs the external webavu.exe antivirus updater as a child process, copies each line of its
 * stdout and stderr into the shared log without a time prefix, waits for it to exit and turns its
 * exit code into a FreshClamResult. Update builds the path, starts the process, starts the
 * asynchronous line reads only after Start, blocks until exit, then reads ExitCode before the
 * Process is disposed. Any exit code other than 0, 50 or 1 is reported as EXIT_FAILURE.
 */
using System.Diagnostics;
using System.IO;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.Updater
{
    public enum FreshClamResult
    {
        EXIT_DB_FRESH = 0,
        EXIT_DB_UPDATED = 50,
        EXIT_FAILURE = 1
    }

    public class FreshClam
    {
        // logger for this class
        private Logger _log;

        public FreshClam()
        {
            _log= LoggerFactory.Instance;
        }

        /// <summary>
        /// Maps a raw exit code onto the enum; for example 50 gives EXIT_DB_UPDATED, while an
        /// unlisted code such as 2 falls through the switch to EXIT_FAILURE.
        /// </summary>
        private static FreshClamResult FromIntResult(int n)
        {
            switch ( n )
            {
                case 0:     return FreshClamResult.EXIT_DB_FRESH;
                case 50:    return FreshClamResult.EXIT_DB_UPDATED;
                case 1:     return FreshClamResult.EXIT_FAILURE;
            }

            // default
            return FreshClamResult.EXIT_FAILURE;
        }

        public FreshClamResult Update()
        {
            // attempt updater.exe first
            string updater_path = Path.Combine(Paths.BinDir, "clamav", "webavu.exe");

            // not found, try other location for testing purposes
            if ( ! File.Exists(updater_path) )
            {
                updater_path = @"m:\webproxy-core\bin\amd64\debug\clamav\webavu.exe";
            }

            // display banner
            _log.Write($"Starting webavu from {updater_path} ...");

            // prepare for reading return code
            int exit_code = 100;

            // start it
            using ( var p = new Process() )
            {
                p.StartInfo.FileName       = updater_path;
                // Shell execution must be off for stream redirection, otherwise Start throws.
                p.StartInfo.UseShellExecute= false;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;

                // Handlers are attached before the reads begin, so every output line raises an
                // event and reaches the log.
                p.OutputDataReceived+=Process_OutputDataReceived;
                p.ErrorDataReceived+=Process_ErrorDataReceived;

                // start the freshclam
                p.Start();

                // redirect stdout and stderr...
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();

                // and wait for its finish
                _log.Write($"Waiting for the updater {updater_path} to finish ...");
                // The parameterless WaitForExit has no timeout and also waits for the redirected
                // async output to drain, so all child lines are logged before the exit-code line.
                p.WaitForExit();

                // mark that it is normal termination
                exit_code = p.ExitCode;
            }

            _log.Write($"Updater {updater_path} finished with exit code {exit_code}");
            return FreshClam.FromIntResult(exit_code);
        }

        /// <summary>
        /// Runs on a thread-pool thread alongside the stdout handler; the lock in Logger.Write
        /// keeps their file appends from overlapping.
        /// </summary>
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
