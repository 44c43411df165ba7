// Stand-in for categorizerd.exe, the AI categorizer that the Updater task runs with
// --config="<etc>\recats.json" --product=wfp --action=categorize. No AI service can be reached here:
// it says so and exits with 0, which the task reads as "nothing categorized".
using System;

namespace Stubs.Categorizerd
{
    internal class Program
    {
        private static int Main(string[] args)
        {
            Console.WriteLine($"categorizerd (stand-in) {string.Join(" ", args)}: no AI service can be reached here, no domains categorized");
            return 0;
        }
    }
}
