using System.IO;
using System.Text.RegularExpressions;
using Quasavia.Wfp.Data;
using Quasavia.Wfp.Gsb;
using Xunit;

namespace Quasavia.Wfp.Tests
{
    public class GsbTests
    {
        [Fact]
        public void LooperStartsGsbdWithItsConfigLogsItsOutputRestartsItWhenItExitsAndStopEndsIt()
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(GsbExe).Assembly.Location), "gsbd.exe");
            string runs = HelperScript.WriteExitingOnce(exe, "gsbd");
            GsbExeLooper looper = new GsbExeLooper();
            try
            {
                string log = HelperScript.RunLooper(looper.Run, looper.Stop, Path.Combine(Paths.LogDir, "gsbd.log"), "gsbd");

                Assert.Equal(2, Regex.Matches(log, "gsbd.exe is starting...").Count);
                Assert.Contains("SyncExe is not running any more, restarting it...", log);
                string args = $": --config={Path.Combine(Paths.EtcDir, "gsbd.json")} --product=wfp";
                MatchCollection lines = Regex.Matches(log, @"gsbd run (\d+)" + Regex.Escape(args));
                Assert.Equal(2, lines.Count);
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
