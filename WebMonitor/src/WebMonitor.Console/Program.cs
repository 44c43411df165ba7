using Serilog;
using WebFilter.Paths;

namespace WebMonitor.Console;

/// <summary>
/// Entry point of the "webmond" service: the web console on http://127.0.0.1:5000 (unless --urls
/// says otherwise) and the realtime statistics worker, both logging through Serilog to the daily
/// rolled webmonitor.consoleYYYYMMDD.log in the log folder.
/// </summary>
public class Program
{
    public static void Main(string[] args)
    {
        CreateHostBuilder(args).Build().Run();
    }

    public static IHostBuilder CreateHostBuilder(string[] args) =>
        Host.CreateDefaultBuilder(args)
            .UseWindowsService(options => options.ServiceName = "webmond")
            .UseSerilog((context, services, configuration) => configuration
                .MinimumLevel.Information()
                .MinimumLevel.Override("Microsoft", Serilog.Events.LogEventLevel.Warning)
                .WriteTo.Console()
                .WriteTo.File(Path.Combine(Installation.LogDir, "webmonitor.console.log"), rollingInterval: RollingInterval.Day))
            .ConfigureWebHostDefaults(webBuilder => webBuilder
                .UseStartup<Startup>()
                .UseUrls(new ConfigurationBuilder().AddEnvironmentVariables("ASPNETCORE_").AddCommandLine(args).Build()["urls"] ?? "http://127.0.0.1:5000"))
            .ConfigureServices(services => services.AddHostedService<Worker>());
}
