// Stand-in for the MMC host program: loads the snap-in assembly named on the command line (or the first
// assembly beside this program that holds one), creates its class that derives from SnapIn, as MMC does
// for a registered snap-in, and shows the console window.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.ManagementConsole;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        var paths = args.Length > 0 ? new[] { Path.GetFullPath(args[0]) } : Directory.GetFiles(dir, "*.dll");
        foreach (string path in paths)
        {
            Type type;
            try
            {
                type = Assembly.LoadFrom(path).GetTypes().FirstOrDefault(t => typeof(SnapIn).IsAssignableFrom(t) && !t.IsAbstract);
            }
            catch (Exception) { continue; }
            if (type == null) continue;
            SnapIn snapIn = (SnapIn)Activator.CreateInstance(type, true);
            Application.EnableVisualStyles();
            Application.Run(new ConsoleWindow(snapIn));
            return 0;
        }
        Console.Error.WriteLine("mmc: no snap-in found in " + string.Join(", ", paths));
        return 1;
    }
}
