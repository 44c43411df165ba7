/*
 * Runs the realtime statistics build in a background loop every 15 seconds until the host stops,
 * logging and swallowing build errors so one failure does not end the loop.
 */
using Microsoft.Extensions.Configuration;
using Serilog;

namespace WebMonitor.Console;

public class Worker : BackgroundService
{
    private readonly ILogger<Worker> _logger;

    public Worker(ILogger<Worker> logger)
    {
        _logger = logger;
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        while (!stoppingToken.IsCancellationRequested)
        {
            _logger.LogInformation("Worker running at: {time}", DateTimeOffset.Now);
            try
            {
                RunNow();
            }
            catch(Exception e)
            {
                _logger.LogError(e.Message);
            }
            
            // 15000 ms counted after each build finishes; cancellation ends the wait early with
            // OperationCanceledException, ending the loop.
            await Task.Delay(1000*15, stoppingToken);
        }
    }

    private void RunNow()
    {
        Log.Information("Realtime statistics worker is starting...");
        try
        {
            var realtime = new ExternalBuilder();
            realtime.Build();
            Log.Information("Realtime statistics worker completed successfully");
        }
        catch (Exception e)
        {
            // Errors are logged here and not rethrown.
            Log.Error(e, "Realtime statistics worker failed");
        }
    }
}
