/*
 * Renders five per-user pages within one history interval. Each action builds
 * HistorySpecificUserViewModel from the interval and user route values and returns a fixed view
 * path. These actions read no query string and open no file, and each route is absolute, so no
 * controller-level prefix applies.
 */
using Microsoft.AspNetCore.Mvc;
using WebMonitor.Console.Models;
using Microsoft.Extensions.Logging;

namespace WebMonitor.Console.Controllers;

public class HistorySpecificUserController : Controller
{
    private readonly ILogger<HistoryController> _logger;

    public HistorySpecificUserController(ILogger<HistoryController> logger)
    {
        _logger = logger;
    }

    [Route("/history/specific/{interval}/user/{user}/summary/")]
    public IActionResult Summary(string interval, string user)
    {
        HistorySpecificUserViewModel model = new HistorySpecificUserViewModel(interval, user);
        return View("~/Views/HistorySpecificUser/summary.cshtml", model);
    }

    [Route("/history/specific/{interval}/user/{user}/domains/")]
    public IActionResult Domains(string interval, string user)
    {
        HistorySpecificUserViewModel model = new HistorySpecificUserViewModel(interval, user);
        return View("~/views/HistorySpecificUser/domains.cshtml", model);
    }

    /// <summary>
    /// This segment is spelled time_of_day with underscores, while the per-domain page uses
    /// timeofday.
    /// </summary>
    [Route("/history/specific/{interval}/user/{user}/time_of_day/")]
    public IActionResult TimeOfDay(string interval, string user)
    {
        HistorySpecificUserViewModel model = new HistorySpecificUserViewModel(interval, user);
        return View("~/views/HistorySpecificUser/time_of_day.cshtml", model);
    }

    /// <summary>
    /// Files and Videos follow the same pattern and differ only in the view they render.
    /// </summary>
    [Route("/history/specific/{interval}/user/{user}/files/")]
    public IActionResult Files(string interval, string user)
    {
        HistorySpecificUserViewModel model = new HistorySpecificUserViewModel(interval, user);
        return View("~/views/HistorySpecificUser/files.cshtml", model);
    }

    [Route("/history/specific/{interval}/user/{user}/videos/")]
    public IActionResult Videos(string interval, string user)
    {
        HistorySpecificUserViewModel model = new HistorySpecificUserViewModel(interval, user);
        return View("~/views/HistorySpecificUser/videos.cshtml", model);
    }
}
