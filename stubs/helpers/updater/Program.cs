// Stand-in for updater.exe, the definitions updater that the Updater task runs with --product=webproxy.
// No definitions server can be reached here: it says so and exits with 10, which the task reads as
// "up to date, nothing new".
using System;

namespace Stubs.Updater
{
    internal class Program
    {
        private static int Main(string[] args)
        {
            Console.WriteLine($"updater (stand-in) {string.Join(" ", args)}: no definitions server can be reached here, no new definition files");
            return 10;
        }
    }
}
