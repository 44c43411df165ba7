/*
 * Serves the history pages. Index builds a HistoryViewModel, whose constructor reads report
 * storage, and passes it to its view. Privacy renders a view with no model. Error shows the
 * current request's trace id and turns response caching off.
 */
using System.Diagnostics;
using Microsoft.AspNetCore.Mvc;
using WebMonitor.Console.Models;

namespace WebMonitor.Console.Controllers;

public class HistoryController : Controller
{
    private readonly ILogger<HistoryController> _logger;

    public HistoryController(ILogger<HistoryController> logger)
    {
        _logger = logger;
    }

    public IActionResult Index()
    {
        var vm = new HistoryViewModel();
        return View(vm);
    }

    public IActionResult Privacy()
    {
        return View();
    }

    [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
    public IActionResult Error()
    {
        return View(new ErrorViewModel
            { RequestId = Activity.Current?.Id ?? HttpContext.TraceIdentifier });
    }
}
