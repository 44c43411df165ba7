using System.Diagnostics;
using System.IO;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.Updater
{
    /// <summary>
    /// Exit codes of categorizerd.exe; any other value is returned unchanged and causes no reload.
    /// </summary>
    public enum RecatsResult
    {
        EXIT_NOTHING_CATEGORIZED  = 0,
        EXIT_AI_CATEGORIZED = 10      
    }

    class Recategorizer
    {
        private Logger _log;

        public Recategorizer()
        {
            _log = LoggerFactory.Instance;
        }

        /// <summary>
        /// Returns the categorizer's raw exit code; on 10 it first swaps the contents of
        /// spool\categories_ai for recats\categorized.
        /// </summary>
        public int Run()
        {
            // run the external global categorizer
            int result = RunCategorizer();

            // if it categorization completed with success
            if ( result == (int)RecatsResult.EXIT_AI_CATEGORIZED )  
            {
                // it retuned 10 - copy files from categorized into spool/categories_ai

                // compose path to categorized files
                string categorized_path = Path.Combine(Paths.VarDir, @"recats\categorized");

                // compose path to categories_ai
                string categories_ai_path = Path.Combine(Paths.VarDir, @"spool\categories_ai");

                // first move to backup all files in categories_ai
                foreach ( string file in Directory.GetFiles( categories_ai_path ) )
                {
                    // skip backups left by a previous run
                    if ( file.EndsWith(".bak", System.StringComparison.OrdinalIgnoreCase) ) continue;

                    // compose with .bak postfix
                    string mv_file = file + ".bak";

                    // delete existing backup file if necessary
                    if ( File.Exists(mv_file)) File.Delete(mv_file);

                    // and move to backup
                    File.Move(file, mv_file);
                }

                // now copy from all categorized files into categories_ai
                foreach ( string file in Directory.GetFiles( categorized_path ))
                {
                    // construct target file
                    string file_name = Path.GetFileName(file);
                    string dst_file = Path.Combine(categories_ai_path, file_name);

                    // and copy...
                    File.Copy(file, dst_file, overwrite: true);
                    // Logged after the copy, so a file whose copy threw does not appear.
                    _log.Write($"copying {file} to {dst_file} ...");
                }                
            }
            
            return result;
        }

        /// <summary>
        /// Runs categorizerd.exe with an explicit config, logs its output and returns the exit
        /// code.
        /// </summary>
        private int RunCategorizer()
        {
            // compose full path to the external categorizer
            string categorizer_path = Path.Combine(Paths.BinDir, "categorizerd.exe");

            // display banner
            _log.Write($"Starting AI categorizer from {categorizer_path} ...");

            // prepare for reading return code
            int exit_code = 100;
            
            // compose path to config
            string config_path = Path.Combine(Paths.EtcDir, "recats.json");
            
            // start it
            using ( var p = new Process() )
            {
                p.StartInfo.FileName = categorizer_path;

                // use explicit config path
                p.StartInfo.Arguments = "--config=\"" + config_path + "\" --product=wfp --action=categorize";

                // redirect all std i/o
                p.StartInfo.UseShellExecute= false;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;

                p.OutputDataReceived+=Process_OutputDataReceived;
                p.ErrorDataReceived+=Process_ErrorDataReceived;

                // start the categorizer
                p.Start();

                // redirect stdout and stderr...
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();

                // and wait for its finish
                _log.Write($"Waiting for the categorizer {categorizer_path} to finish ...");
                // Waits without a timeout; a hung categorizer blocks the whole task.
                p.WaitForExit();

                // mark that it is normal termination
                exit_code = p.ExitCode;
            }

            _log.Write($"AI categorizer {categorizer_path} finished with exit code {exit_code}");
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
