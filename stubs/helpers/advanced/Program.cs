// Stand-in for advanced.exe, the proxy's checker of a policy's advanced rules (called by Data's AdvancedExe.Verify
// as `advanced.exe --path "<file>"`). The rule language's parser is not here, so it reports only what it can tell:
// a missing argument, an unreadable file or a file without rules exit with 1 and a message on stderr; otherwise it
// prints [{"valid":true,"path":"<file>"}] and exits with 0.
using System;
using System.IO;

namespace Advanced
{
    static class Program
    {
        static int Main(string[] args)
        {
            int at = Array.IndexOf(args, "--path");
            if (at < 0 || at + 1 >= args.Length)
            {
                Console.Error.WriteLine("usage: advanced.exe --path <rules file>");
                return 1;
            }

            string path = args[at + 1];
            string text;
            try
            {
                text = File.ReadAllText(path);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("cannot read " + path + ": " + e.Message);
                return 1;
            }

            if (text.Trim().Length == 0)
            {
                Console.Error.WriteLine(path + " holds no rules");
                return 1;
            }

            Console.WriteLine("[{\"valid\":true,\"path\":\"" + path.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"}]");
            return 0;
        }
    }
}
