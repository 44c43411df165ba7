/*
 * Runs the gsbd looper through HelperScript.RunLooper with its Run and Stop methods. The escaped
 * pattern expects the gsbd command line to pass etc/gsbd.json and --product=wfp.
 */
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
            GsbExeLooper looper = new GsbExeLooper();
            HelperScript.RunLooper(typeof(GsbExe).Assembly, "gsbd", looper.Run, looper.Stop,
                Regex.Escape($": --config={Path.Combine(Paths.EtcDir, "gsbd.json")} --product=wfp"));
        }
    }
}
