/*
 * Renders three pages for a single domain within one history interval. Each action builds
 * HistorySpecificDomainViewModel from the interval and domain route values and returns a fixed
 * Razor view. The routes are absolute, so they sit under the same /history/specific/{interval}/
 * tree as the interval pages.
 */
using Microsoft.AspNetCore.Mvc;
using WebMonitor.Console.Models;
using Microsoft.Extensions.Logging;

namespace WebMonitor.Console.Controllers;

public class HistorySpecificDomainController : Controller
{
    private readonly ILogger<HistoryController> _logger;

    public HistorySpecificDomainController(ILogger<HistoryController> logger)
    {
        _logger = logger;
    }

    [Route("/history/specific/{interval}/domain/{domain}/summary/")]
    public IActionResult Summary(string interval, string domain)
    {
        HistorySpecificDomainViewModel model = new HistorySpecificDomainViewModel(interval, domain);
        return View("~/Views/HistorySpecificDomain/Summary.cshtml", model);
    }

    /// <summary>
    /// The users page is served by the action named Requests; the route decides the URL, not the
    /// method name.
    /// </summary>
    [Route("/history/specific/{interval}/domain/{domain}/users/")]
    public IActionResult Requests(string interval, string domain)
    {
        HistorySpecificDomainViewModel model = new HistorySpecificDomainViewModel(interval, domain);
        return View("~/Views/HistorySpecificDomain/users.cshtml", model);
    }

    [Route("/history/specific/{interval}/domain/{domain}/timeofday/")]
    public IActionResult TimeOfDay(string interval, string domain)
    {
        HistorySpecificDomainViewModel model = new HistorySpecificDomainViewModel(interval, domain);
        return View("~/views/HistorySpecificDomain/time_of_day.cshtml", model);
    }
}
