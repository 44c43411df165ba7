/*
 * Launches syncd.exe from the directory of the running assembly and copies every line of its
 * standard output and error into the shared logger without a timestamp. Constructing an instance
 * starts the process at once. IsRunning then reports whether it has exited, and Stop ends it,
 * first asking it to close and killing it if that fails. The output callbacks arrive on other
 * threads, which is why the logger locks each append.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Quasavia.Wfp.Syncer
{
    public class SyncExe
    {
        private Logger _logger;

        private Process _process;

        private string _processExe;

        public bool IsRunning => !_process.HasExited;

        public SyncExe(Logger logger)
        {
            _logger = logger;
            _processExe = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "syncd.exe");
            _process = Start(logger, _processExe);
        }

        private Process Start(Logger logger, string processExe)
        {
            logger.Write("syncd.exe is starting...");
            logger.Write($"Running cluster sync server from {processExe} ...");
            Process process = new Process
            {
                StartInfo = 
                {
                    FileName = processExe,
                    Arguments = "",
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                }
            };
            process.OutputDataReceived += Process_OutputDataReceived;
            process.ErrorDataReceived += Process_ErrorDataReceived;
            process.Start();
            // Asynchronous reading starts only after Start; the handlers attached above then
            // receive each line as it arrives.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            logger.Write($"Sync server from {processExe} started successfully.");
            return process;
        }

        public void Stop()
        {
            if (!IsRunning)
            {
                return;
            }
            _logger.Write($"Telling the process {_processExe} to stop...");
            // CloseMainWindow returns false when the process has no main window to close, which
            // leads straight to Kill.
            if (!_process.CloseMainWindow())
            {
                _logger.Write($"The process {_processExe} cannot be stopped gracefully, killing it...");
                _process.Kill();
            }
            try
            {
                // Waits at most five seconds (5000 ms) for the process to exit.
                _process.WaitForExit(5000);
            }
            catch (Exception ex)
            {
                _logger.Write(ex.ToString());
            }
            int exitCode = _process.ExitCode;
            _logger.Write($"Process {_processExe} finished with exit code {exitCode}");
        }

        private void Process_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            _logger.Write(e.Data, withPrefix: false);
        }

        private void Process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            _logger.Write(e.Data, withPrefix: false);
        }
    }
}
