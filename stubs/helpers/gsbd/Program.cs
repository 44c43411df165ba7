// Stand-in for gsbd.exe, the Safe Browsing daemon that the Gsb service starts with
// --config="<etc>\gsbd.json" --product=wfp. No Safe Browsing service can be asked here: this one reads
// its settings (daemon_addr, daemon_port), serves GET /status there with the GsbStatsResponse JSON
// that the snap-in reads, its counters counting the lookups it served (none), and runs until it is
// stopped (SIGTERM).
using System;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Quasavia.Wfp.Data;

namespace Stubs.Gsbd
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            string config = args.Where(a => a.StartsWith("--config=")).Select(a => a.Substring(9).Trim('"')).FirstOrDefault();
            Gsb gsb = GsbFactory.Load(config);
            GsbStatsResponse status = new GsbStatsResponse();

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add($"http://{gsb.daemon_addr}:{gsb.daemon_port}/");
            listener.Start();
            Console.WriteLine($"gsbd (stand-in): settings from {config}, serving GET /status on http://{gsb.daemon_addr}:{gsb.daemon_port}/");
            Console.WriteLine("gsbd (stand-in): no Safe Browsing service can be asked here, so no lookups are served; running until stopped");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                bool isStatus = context.Request.HttpMethod == "GET" && context.Request.Url.AbsolutePath == "/status";
                byte[] body = Encoding.UTF8.GetBytes(isStatus ? JsonConvert.SerializeObject(status) : "");
                context.Response.StatusCode = isStatus ? 200 : 404;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
