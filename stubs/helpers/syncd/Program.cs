// Stand-in for syncd.exe, the cluster sync server that the Syncer service starts beside its own exe
// (no arguments) and restarts when it exits. No cluster sync server is built here: this one reads
// etc/cluster.json as the server would, prints what it would serve and sync, and runs until it is
// stopped (SIGTERM).
using System;
using System.Threading;
using Quasavia.Wfp.Data;

namespace Stubs.Syncd
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            Cluster cluster = ClusterFactory.Load(Paths.ClusterJson);
            Console.WriteLine($"syncd (stand-in): cluster settings from {Paths.ClusterJson}, sync mode {cluster.settings.GetCurrentSyncMode()}");
            Console.WriteLine($"syncd (stand-in): server {(cluster.server.enabled ? "enabled" : "disabled")}, would listen on {cluster.server.listen_address}:{cluster.server.listen_port}");
            Console.WriteLine($"syncd (stand-in): client {(cluster.client.enabled ? "enabled" : "disabled")}, would sync from {cluster.client.server_address}:{cluster.client.server_port} every {cluster.client.sync_interval} s");
            Console.WriteLine("syncd (stand-in): no cluster sync server is built here, nothing is served or synced; running until stopped");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
