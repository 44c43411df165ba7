// Stand-in for license.exe, the licence key checker that the snap-in (Data's LicenseDumper) starts
// from BinDir as: license.exe --product <name> --path "<license.pem>".
// There is no licence server here: it always refuses. It prints the JSON array of one licence
// that LicenseDumper reads, with valid 0 and an error that says why, and exits with 0.
using System;
using System.IO;

class Program
{
    static int Main(string[] args)
    {
        string path = "";
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--path")
                path = args[i + 1];
        }

        string error = File.Exists(path)
            ? string.Format("License key {0} is not valid: it cannot be verified.", path)
            : string.Format("License key {0} is not valid: the file does not exist or is not accessible.", path);

        Console.WriteLine("[{\"valid\": 0, \"error\": \"" + error.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"}]");
        return 0;
    }
}
