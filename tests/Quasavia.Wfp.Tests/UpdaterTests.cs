/*
 * Runs the Updater task executable as its own process, with shell scripts in place of the helpers,
 * and checks updater_task.log. Each script echoes its arguments and exits with the code the test
 * passes in. The codes pick the branches: no new files, failure, new files that call for a service
 * reload, and new categorizer results that replace the spool files. The reload throws
 * NotImplementedException here, so the tests that reach it expect a logged PANIC.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Quasavia.Wfp.Data;
using Xunit;

namespace Quasavia.Wfp.Tests
{
    /// <summary>
    /// Runs the Updater task as the scheduler would, with helper scripts giving the exit codes:
    /// updater.exe beside the task, categorizerd.exe and clamav/webavu.exe in BinDir (Quasavia/WebProxy
    /// below the working folder).
    /// </summary>
    public class UpdaterTests
    {
        /// <summary>
        /// The task is in the test output folder, and updater.exe is written beside it.
        /// </summary>
        private static readonly string TaskExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Quasavia.Wfp.Updater.exe");
        /// <summary>
        /// A fixed folder under the temp path, so every run overwrites the same scripts.
        /// </summary>
        private static readonly string WorkDir = Path.Combine(Path.GetTempPath(), "wfp-updater-task");

        static UpdaterTests()
        {
            // Reads the value only to run DataRoot's static initialization before the first run;
            // the value is discarded.
            _ = DataRoot.Log;
        }

        /// <summary>
        /// The arguments are the exit codes of updater.exe, webavu.exe and categorizerd.exe. Each
        /// test also checks that the log ends with the completion line, even after a PANIC.
        /// </summary>
        private static string RunTask(int updater, int webavu, int categorizer)
        {
            string bin = Path.Combine(WorkDir, "Quasavia", "WebProxy");
            HelperScript.Write(Path.Combine(Path.GetDirectoryName(TaskExe), "updater.exe"), $"echo \"updater: $*\"; exit {updater}");
            HelperScript.Write(Path.Combine(bin, "clamav", "webavu.exe"), $"echo \"webavu: $*\"; exit {webavu}");
            HelperScript.Write(Path.Combine(bin, "categorizerd.exe"), $"echo \"categorizerd: $*\"; exit {categorizer}");

            // UseShellExecute must be false so the process starts directly in WorkDir.
            using (Process p = Process.Start(new ProcessStartInfo(TaskExe) { UseShellExecute = false, WorkingDirectory = WorkDir }))
            {
                p.WaitForExit();
            }
            string log = File.ReadAllText(Path.Combine(Paths.LogDir, "updater_task.log"));
            Assert.EndsWith("Web Filtering Proxy Updater Scheduled Task completed" + Environment.NewLine, log);
            return log;
        }

        [Fact]
        public void RunsTheThreeHelpersAndReloadsNothingWhenNothingIsNew()
        {
            // Updater exit 10 and webavu exit 0 both log that nothing new was found, so no reload
            // is tried, and categorizer exit 0 ends normally.
            string log = RunTask(10, 0, 0);

            Assert.Contains("updater: --product=webproxy", log);
            Assert.Contains("Updater completed normally, but no new definition files were found, exiting without service reload.", log);
            // webavu gets no arguments: its echo is followed straight by the line end.
            Assert.Contains("webavu: " + Environment.NewLine, log);
            Assert.Contains("Av updater completed normally, but no new definition files were found, exiting without service reload.", log);
            // categorizerd is given the recats.json path under EtcDir, the product and the action.
            Assert.Contains($"categorizerd: --config={Path.Combine(Paths.EtcDir, "recats.json")} --product=wfp --action=categorize", log);
            Assert.Contains("finished with exit code 0", log);
            Assert.DoesNotContain("PANIC", log);
        }

        [Fact]
        public void FailingHelpersAreLoggedAndTheNextStepsStillRun()
        {
            // Exit codes 1 and 7 are both logged as failures, and the categorizer still runs after
            // them.
            string log = RunTask(1, 7, 0);

            Assert.Contains("Updater failed; nothing was updated, exiting without service reload.", log);
            Assert.Contains("Av updater failed; nothing was updated, exiting without service reload.", log);
            Assert.Contains("categorizerd: ", log);
            Assert.DoesNotContain("PANIC", log);
        }

        [Fact]
        public void UpdaterReloadGoesToTheServiceAndItsFailureSkipsTheOtherSteps()
        {
            // Updater exit 0 means new files, so the task reloads the service. The reload throws,
            // that is logged as PANIC, and webavu never runs.
            string log = RunTask(0, 0, 0);

            Assert.Contains("Reloading the Web Filtering Proxy service", log);
            Assert.Contains("PANIC: Unexpected exception!", log);
            Assert.Contains("System.NotImplementedException", log);
            Assert.DoesNotContain("was reloaded successfully", log);
            Assert.DoesNotContain("webavu", log);
        }

        [Fact]
        public void CategorizerExit10BacksUpTheSpoolCopiesInTheCategorizedFilesAndReloads()
        {
            // Creates the folders first: Directory.GetFiles below throws on a missing folder.
            Directory.CreateDirectory(Path.Combine(Paths.ProgramData, "var", "spool", "categories_ai"));
            Directory.CreateDirectory(Path.Combine(Paths.ProgramData, "var", "recats", "categorized"));
            string spool = Path.Combine(Paths.VarDir, @"spool\categories_ai");
            string categorized = Path.Combine(Paths.VarDir, @"recats\categorized");
            // Existing spool files, so the cleanup removes only what the test added and restores
            // backups of the rest.
            string[] before = Directory.GetFiles(spool);
            File.WriteAllText(Path.Combine(spool, "updater-test-old.txt"), "old");
            File.WriteAllText(Path.Combine(categorized, "updater-test-new.txt"), "new");
            try
            {
                // Categorizer exit 10 reports newly categorized domains: each spool file is
                // renamed to .bak, the categorized files are copied in, and the reload that
                // follows throws.
                string log = RunTask(10, 0, 10);

                Assert.Equal("old", File.ReadAllText(Path.Combine(spool, "updater-test-old.txt.bak")));
                Assert.False(File.Exists(Path.Combine(spool, "updater-test-old.txt")));
                Assert.Equal("new", File.ReadAllText(Path.Combine(spool, "updater-test-new.txt")));
                Assert.Contains($"copying {Path.Combine(categorized, "updater-test-new.txt")} to {Path.Combine(spool, "updater-test-new.txt")} ...", log);
                Assert.Contains("AI categorizer completed normally, some new domains were AI categorized", log);
                Assert.Contains("System.NotImplementedException", log);

                // the next run backs up the copied file and leaves the earlier backup as it is
                RunTask(10, 0, 10);
                Assert.Equal("new", File.ReadAllText(Path.Combine(spool, "updater-test-new.txt.bak")));
                Assert.Equal("old", File.ReadAllText(Path.Combine(spool, "updater-test-old.txt.bak")));
                // A .bak.bak would mean the old backup had been backed up again.
                Assert.False(File.Exists(Path.Combine(spool, "updater-test-old.txt.bak.bak")));
            }
            finally
            {
                File.Delete(Path.Combine(categorized, "updater-test-new.txt"));
                // Deletes the files that are new, and their backups: updater-test-old.txt.bak
                // trimmed by four characters is updater-test-old.txt, which is not in before, so
                // it goes. A backup of a file that was there before is kept for the next loop.
                foreach (string file in Directory.GetFiles(spool).Where(f => !before.Contains(f) && !before.Contains(f.Substring(0, f.Length - 4))))
                {
                    File.Delete(file);
                }
                // Each file that was there before and got a backup is replaced by that backup.
                foreach (string file in before.Where(f => File.Exists(f + ".bak")))
                {
                    File.Delete(file);
                    File.Move(file + ".bak", file);
                }
            }
        }
    }
}
