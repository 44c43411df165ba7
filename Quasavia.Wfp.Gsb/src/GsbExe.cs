using System;
using System.Diagnostics;
using System.IO;
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.Gsb
{
    /// <summary>
    /// Owns one gsbd.exe child process, started in the constructor, with its stdout and stderr
    /// copied into the shared log.
    /// </summary>
    public class GsbExe
    {
        //
        // data members
        //
        private Logger _logger;
        private Process _process;
        private string _processExe;

        //
        // Locates gsbd.exe and starts it.
        //
        public GsbExe(Logger logger)
        {
			// wire state
			_logger = logger;

			// determine the file name
            _processExe = Path.Combine(
                Path.GetDirectoryName(
                    System.Reflection.Assembly.GetExecutingAssembly().Location
                ),
                "gsbd.exe"
            );
			
			// run the child process
			_process = this.Start(logger, _processExe);	
        }

        //
        // Build command line for gsbd.exe
        //
        private string GetArgs()
        {
            string gsbdConfig = Path.Combine(Paths.EtcDir, "gsbd.json");

            // The config path is quoted so a directory containing spaces stays one argument.
            return "--config=\"" + gsbdConfig + "\" --product=wfp";
        }

        //
        // Starts process
        //
        private Process Start(Logger logger, string processExe)
        {
            logger.Write("gsbd.exe is starting...");

            logger.Write(
                string.Format("Running Safe Browsing Daemon from {0} ...", processExe)
            );

            // Redirected output requires UseShellExecute false; without it the stream settings
            // throw at Start.
            Process newProcess = new Process
            {
				StartInfo = {
                    FileName = processExe,
					Arguments = GetArgs(),
					UseShellExecute = false,
					RedirectStandardOutput = true,
					RedirectStandardError = true
					}
			};
			
			// Handlers must be attached before the Begin*ReadLine calls so no early line is
			// missed.
			newProcess.OutputDataReceived += Process_OutputDataReceived;
			newProcess.ErrorDataReceived += Process_ErrorDataReceived;

            // Throws if gsbd.exe is missing, and the exception leaves the constructor and reaches
            // the looper's catch.
            newProcess.Start();
			
			newProcess.BeginOutputReadLine();
			newProcess.BeginErrorReadLine();

            logger.Write(
                string.Format("Safe Browsing Daemon from {0} started successfully.", processExe)
            );

            return newProcess;
        }

        //
        // returns true if the process is running
        //
        public bool IsRunning
        {
            get
            {
                // HasExited throws if the process was never started, which cannot happen here
                // because the constructor starts it.
                return !this._process.HasExited;
            }
        }


        //
        // stops the process
        //
        public void Stop()
        {
            // A process that has already exited is left alone and no exit code is logged.
            if (!IsRunning)
                return;

            // log whats up
            _logger.Write(string.Format("Telling the process {0} to stop...", _processExe));

            //
            // ask the sub-process politely to exit
            //
            bool cooperative = _process.CloseMainWindow();

            // if no main window was available or the process ignores us
            if (!cooperative)
            {
                _logger.Write(string.Format("The process {0} cannot be stopped gracefully, killing it...", _processExe));
                // A service child usually has no main window, so CloseMainWindow returns false and
                // Kill is the normal path.
                this._process.Kill();
            }
            
            // give some time to exit
            try
            {
                // this will throw if process is already in a bad state
                _process.WaitForExit(5000);
            }
            catch (Exception ex)
            {
               _logger.Write(ex.ToString());
            }

            // ExitCode throws if the process has still not exited after the 5000 ms wait.
            int exitCode = _process.ExitCode;
            _logger.Write(string.Format("Process {0} finished with exit code {1}", _processExe, exitCode));
        }

		void Process_ErrorDataReceived(object sender, DataReceivedEventArgs e)
		{
			// Data is null once the stream closes, and that null is passed through without the
			// timestamp prefix.
			_logger.Write(e.Data, false);
		}

		void Process_OutputDataReceived(object sender, DataReceivedEventArgs e)
		{
			_logger.Write(e.Data, false);
		}
    }
}
