using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.Tests
{
    /// <summary>
    /// Copies the shipped defaults (programdata/) that are missing into the data root, as the start commands do.
    /// The test projects run in parallel and share the data root, so each holds it for its whole run: whoever
    /// listens on the port below has it (the port is freed when that test process ends).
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
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "programdata")))
                dir = Path.GetDirectoryName(dir);
            CopyMissing(Path.Combine(dir, "programdata"), Paths.ProgramData);
        }

        public static string Etc { get { return Paths.EtcDir; } }
        public static string Log { get { return Paths.LogDir; } }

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

    /// <summary>Keeps the named files under etc/ as they are now; disposing puts them back and deletes those that were missing.</summary>
    public sealed class KeptEtcFiles : IDisposable
    {
        private readonly Dictionary<string, byte[]> _saved;

        public KeptEtcFiles(params string[] names)
        {
            _saved = names.Select(n => Path.Combine(DataRoot.Etc, n)).ToDictionary(p => p, p => File.Exists(p) ? File.ReadAllBytes(p) : null);
        }

        public void Dispose()
        {
            foreach (var file in _saved)
            {
                if (file.Value == null) File.Delete(file.Key); else File.WriteAllBytes(file.Key, file.Value);
            }
        }
    }
}
