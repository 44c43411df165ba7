using System.Net;
using System.Net.Sockets;
using WebFilter.Paths;
using Xunit;

// The tests share one data root and the host's static Serilog logger: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebMonitor.Tests;

/// <summary>
/// Holds the shared data root for this test run (as tests/Quasavia.Wfp.Tests does, through the same
/// loopback port), copies the shipped defaults that are missing into it and writes report files.
/// </summary>
public static class DataRoot
{
    public const int LockPort = 47811;
    static TcpListener _lock;

    static DataRoot()
    {
        for (int i = 0; _lock == null; i++)
        {
            try { _lock = new TcpListener(IPAddress.Loopback, LockPort); _lock.Start(); }
            catch (SocketException) when (i < 1800) { _lock = null; Thread.Sleep(500); }
        }
        string dir = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "programdata")))
            dir = Path.GetDirectoryName(dir);
        CopyMissing(Path.Combine(dir, "programdata"), Installation.ProgramData);
    }

    public static void Prepare() { }

    /// <summary>Writes a file under var/ of the data root (relative path with '/').</summary>
    public static string Write(string relative, string text)
    {
        string path = Path.Combine(Installation.VarDir, relative);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        return path;
    }

    static void CopyMissing(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from))
        {
            string target = Path.Combine(to, Path.GetFileName(file));
            if (!File.Exists(target))
                File.Copy(file, target);
        }
        foreach (string sub in Directory.GetDirectories(from))
            CopyMissing(sub, Path.Combine(to, Path.GetFileName(sub)));
    }
}
