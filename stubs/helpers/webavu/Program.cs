// Stand-in for clamav\webavu.exe, the antivirus database updater that the Updater task runs.
// No virus database mirror can be reached here: it says so and exits with 0, which the task reads as
// "database fresh, nothing new".
using System;

namespace Stubs.Webavu
{
    internal class Program
    {
        private static int Main(string[] args)
        {
            Console.WriteLine("webavu (stand-in): no virus database mirror can be reached here, no new database files");
            return 0;
        }
    }
}
