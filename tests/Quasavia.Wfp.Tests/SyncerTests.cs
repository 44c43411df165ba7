using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Quasavia.Wfp.Syncer;
using Xunit;

namespace Quasavia.Wfp.Tests
{
    /// <summary>Writes the shell scripts that stand in for a helper where a test needs a certain behaviour or exit code, and runs the services' loopers on them.</summary>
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

        /// <summary>
        /// Puts name.exe beside the service's assembly as a helper whose first run prints its arguments and
        /// exits and whose later runs print them and run until stopped, runs the looper until it has started
        /// the helper twice, stops it, checks in name.log that the helper was restarted and that the stop
        /// ended it. argsPattern matches what the helper printed after its pid.
        /// </summary>
        public static void RunLooper(Assembly service, string name, Action run, Action stop, string argsPattern)
        {
            string exe = Path.Combine(Path.GetDirectoryName(service.Location), name + ".exe");
            string runs = exe + ".runs";
            string logFile = Path.Combine(DataRoot.Log, name + ".log");
            File.Delete(runs);
            File.Delete(logFile);
            Write(exe, $"echo \"{name} run $$: $*\"\n[ -e '{runs}' ] && exec sleep 600\ntouch '{runs}'");
            try
            {
                run();
                DateTime end = DateTime.Now.AddSeconds(60);
                while (DateTime.Now < end && (!File.Exists(logFile) || Regex.Matches(ReadShared(logFile), name + " run ").Count < 2))
                {
                    Thread.Sleep(500);
                }
            }
            finally
            {
                stop();
                File.Delete(exe);
                File.Delete(runs);
            }

            string log = ReadShared(logFile);
            Assert.Equal(2, Regex.Matches(log, name + ".exe is starting...").Count);
            Assert.Contains("SyncExe is not running any more, restarting it...", log);
            MatchCollection lines = Regex.Matches(log, name + @" run (\d+)" + argsPattern);
            Assert.Equal(2, lines.Count);
            Assert.Contains("Parent told us to stop", log);
            Assert.Contains($"Process {exe} finished with exit code", log);
            Assert.False(IsAlive(int.Parse(lines[1].Groups[1].Value)));
        }

        /// <summary>Reads the log while the looper may be writing it: a plain read would deny it writing (Mono keeps Windows' sharing rules).</summary>
        private static string ReadShared(string path)
        {
            using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }

        private static bool IsAlive(int pid)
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
            SyncExeLooper looper = new SyncExeLooper();
            HelperScript.RunLooper(typeof(SyncExe).Assembly, "syncd", looper.Run, looper.Stop, @": \r?\n");
        }
    }
}
