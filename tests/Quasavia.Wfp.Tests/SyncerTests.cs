using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Quasavia.Wfp.Data;
using Quasavia.Wfp.Syncer;
using Xunit;

namespace Quasavia.Wfp.Tests
{
    /// <summary>Writes the shell scripts that stand in for a helper where a test needs a certain behaviour or exit code.</summary>
    internal static class HelperScript
    {
        public static void Sh(string command)
        {
            using (Process p = Process.Start(new ProcessStartInfo("/bin/sh", "-c \"" + command + "\"") { UseShellExecute = false }))
            {
                p.WaitForExit();
            }
        }

        public static void Write(string path, string body)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "#!/bin/sh\n" + body + "\n");
            Sh("chmod +x '" + path + "'");
        }

        /// <summary>A helper whose first run prints its arguments and exits, and whose later runs print them and run until stopped.</summary>
        public static string WriteExitingOnce(string exe, string name)
        {
            string runs = exe + ".runs";
            File.Delete(runs);
            Write(exe, $"echo \"{name} run $$: $*\"\n[ -e '{runs}' ] && exec sleep 600\ntouch '{runs}'");
            return runs;
        }

        /// <summary>Runs the looper until the helper has been started twice, stops it, and returns the log.</summary>
        public static string RunLooper(Action run, Action stop, string log, string name)
        {
            _ = DataRoot.Log;
            File.Delete(log);
            run();
            DateTime end = DateTime.Now.AddSeconds(60);
            while (DateTime.Now < end && (!File.Exists(log) || Regex.Matches(File.ReadAllText(log), name + " run ").Count < 2))
            {
                Thread.Sleep(500);
            }
            stop();
            return File.ReadAllText(log);
        }

        public static bool IsAlive(int pid)
        {
            try
            {
                return !Process.GetProcessById(pid).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }

    public class SyncerTests
    {
        [Fact]
        public void LooperStartsSyncdLogsItsOutputRestartsItWhenItExitsAndStopEndsIt()
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(SyncExe).Assembly.Location), "syncd.exe");
            string runs = HelperScript.WriteExitingOnce(exe, "syncd");
            SyncExeLooper looper = new SyncExeLooper();
            try
            {
                string log = HelperScript.RunLooper(looper.Run, looper.Stop, Path.Combine(Paths.LogDir, "syncd.log"), "syncd");

                Assert.Equal(2, Regex.Matches(log, "syncd.exe is starting...").Count);
                Assert.Contains("SyncExe is not running any more, restarting it...", log);
                MatchCollection lines = Regex.Matches(log, @"syncd run (\d+): \r?\n");
                Assert.Equal(2, lines.Count);
                Assert.Contains("Parent told us to stop", log);
                Assert.Contains($"Process {exe} finished with exit code", log);
                Assert.False(HelperScript.IsAlive(int.Parse(lines[1].Groups[1].Value)));
            }
            finally
            {
                looper.Stop();
                File.Delete(exe);
                File.Delete(runs);
            }
        }
    }
}
