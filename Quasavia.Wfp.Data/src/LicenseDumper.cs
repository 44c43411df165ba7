using System;
using System.IO;
using System.Xml.Serialization;

using System.Diagnostics;
using System.Security.Cryptography;
using System.Runtime.Serialization.Json;


namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Runs license.exe and collects its output. The output buffers are public fields that are
    /// reset on every call, so one instance must not be used for two dumps at once.
    /// </summary>
    public class LicenseDumper
    {
        public string _stdout = "";
        public string _stderr = "";

        public LicenseDumper()
        {
        }

        // licenseKeyPem: pem file to dump, could be empty
        // we dump license key information to standard output
        // return Tuple<bool,string> where outcome is true if execution was successfull, and result is stdout
        public Tuple<bool,string> DumpLicenseKey(string licenseKeyPem)
        {
            _stdout = "";
            _stderr = ""; 

            try
            {
                // build the path to license.exe
                string binary = Path.Combine(Paths.BinDir, "license.exe");

                // build the argument string
                string pem = licenseKeyPem;
                // Null or empty means the installed license.pem in the etc folder.
                if (string.IsNullOrEmpty(pem))
                {
                    pem = Path.Combine(Paths.EtcDir, "license.pem");
                }

                // Double quotes are stripped from the path so it cannot close the quoted argument
                // early.
                string arguments = "--product webproxy --path \"" + pem.Replace("\"", "") + "\"";

                // do the argument execution
                using (Process pProcess = new Process())
                {
                    pProcess.StartInfo.FileName = binary;
                    pProcess.StartInfo.Arguments = arguments;

                    pProcess.StartInfo.UseShellExecute = false;
                    pProcess.StartInfo.RedirectStandardOutput = true;
                    pProcess.StartInfo.RedirectStandardError = true;
                    pProcess.StartInfo.CreateNoWindow = true;
                    pProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

                    pProcess.OutputDataReceived += new DataReceivedEventHandler(Process_OutputDataReceived);
                    pProcess.ErrorDataReceived += new DataReceivedEventHandler(Process_ErrorDataReceived);

                    // Binary resolves Paths.BinDir, which throws if no binary folder exists. That
                    // exception, like a failed Start, ends up in the catch block and is returned
                    // as (false, text).
                    pProcess.Start();

                    // asynchronosuly read the standard output of the spawned process.
                    // this raises OutputDataReceived event for each line of output
                    pProcess.BeginOutputReadLine();
                    // Both streams are read asynchronously. This avoids the child blocking on a
                    // full pipe that nobody is reading.
                    pProcess.BeginErrorReadLine();

                    // Calling WaitForExit() with no timeout also waits for the redirected streams
                    // to finish, so the handlers have run before _stdout is read below.
                    pProcess.WaitForExit();

                    int code = pProcess.ExitCode;
                    if (code != 0)
                    {
                        string msg = string.Format("{0} failed with exit code: {1}; stdout: {2}; stderr: {3}", binary, code.ToString(), _stdout, _stderr);
                        throw new Exception(msg);
                    }
                }

                return new Tuple<bool, string>(true, _stdout);
            }
            catch (Exception ex)
            {
                return new Tuple<bool, string>(false, ex.ToString());
            }
        }

        private void Process_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Line breaks are dropped and lines are joined directly. The handler gets null at end
            // of stream, and concatenating null adds nothing.
            _stderr = _stderr + e.Data;
        }

        private void Process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            _stdout = _stdout + e.Data;
        }
    }
}
