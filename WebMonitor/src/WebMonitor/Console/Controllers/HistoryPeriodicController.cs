/*
 * Serves pages and JSON for one periodic history interval taken from the URL path. Each action
 * builds a fresh HistoryPeriodicViewModel from that interval, so requests share no state beyond
 * the injected logger. The summary, users and domains actions render Razor views, while users/list
 * and users/totals return data for them. The users list turns the view model's string counters
 * into numbers and adds an alert flag and a link for each user.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Serilog;
using WebMonitor.Console.Models;

namespace WebMonitor.Console.Controllers;
using Microsoft.AspNetCore.Mvc;
using System.Text.Json;

/// <summary>
/// Action routes append to this prefix, so /history/periodic/day/users/list/ reaches UsersJson with
/// interval "day".
/// </summary>
[Route("/history/periodic/")]

public class HistoryPeriodicController : Controller
{
    private readonly ILogger<HistoryPeriodicController> _logger;

    public HistoryPeriodicController(ILogger<HistoryPeriodicController> logger)
    {
        _logger = logger;
    }

    [Route("{interval}/summary/")]
    public IActionResult Summary(string interval)
    {
        var viewModel = new HistoryPeriodicViewModel(interval);
        return View("~/views/historyperiodic/summary.cshtml", viewModel);
    }

    [Route("{interval}/users/")]
    public IActionResult Users(string interval)
    {
        var viewModel = new HistoryPeriodicViewModel(interval);

        return View("~/views/historyperiodic/users.cshtml", viewModel);
    }
    
    [Route("{interval}/users/list/")]
    public IActionResult UsersJson(string interval)
    {
        var viewModel = new HistoryPeriodicViewModel(interval);

        var users = new List<Dictionary<string, object>>();
        foreach (var user in viewModel.Users)
        {
            // Every counter string must parse, or a FormatException fails the whole request.
            var row = new Dictionary<string, object>()
            {
                ["value"] = user.user_id,
                ["response_size"] = long.Parse(user.response_size),
                ["response_size_percent"] = int.Parse(user.response_size_percent),
                ["request_size"] = long.Parse(user.request_size),
                ["request_size_percent"] = int.Parse(user.request_size_percent),
                ["request_url"] = long.Parse(user.request_url),
                ["request_url_percent"] = int.Parse(user.request_url_percent),
                ["verdict_forward"] = long.Parse(user.verdict_forward),
                ["verdict_block"] = long.Parse(user.verdict_block),
                ["offensive"] = long.Parse(user.offensive),
                ["showAlert"] = (int.Parse(user.response_size_percent) > 10 || int.Parse(user.request_url_percent) > 10),
                ["detailed"] = viewModel.UserHasDetailedInfo(user.user_id),
                ["value_href"] = string.Format("/history/periodic/{0}/user/{1}/summary/", interval, user.user_id),
            };

            users.Add(row);
        }

        // Content(string) sends the keys exactly as written here, as text/plain rather than
        // application/json.
        var json = JsonSerializer.Serialize(users);
        return Content(json);
    }

    [Route("{interval}/users/totals/")]
    public IActionResult UsersTotal(string interval)
    {
        var viewModel = new HistoryPeriodicViewModel(interval);
        // Json serializes with MVC's configured JSON options, unlike the hand-built list above.
        return Json(viewModel.UsersTotal);
    }

    [Route("{interval}/domains/")]
    public IActionResult Domains(string interval)
    {
        var viewModel = new HistoryPeriodicViewModel(interval);
        return View("~/views/historyperiodic/domains.cshtml", viewModel);
    }
}
