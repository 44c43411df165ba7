/*
 * Serves history pages and their JSON data for one user over a reporting interval. Each action
 * builds a HistoryPeriodicUserViewModel from the interval and user in the route, then either
 * renders a Razor view or serializes the model's query results. The "show" query value picks which
 * requests view is rendered and is also passed as the filter to the model's request queries.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Encodings.Web;
using System.Web;
using WebMonitor.Console.Models;

namespace WebMonitor.Console.Controllers
{
  public class HistoryPeriodicUserController : Controller
  {
    private readonly ILogger<HistoryPeriodicUserController> _logger;

    public HistoryPeriodicUserController(ILogger<HistoryPeriodicUserController> logger)
    {
      _logger = logger;
    }

    [Route("/history/periodic/{interval}/user/{user}/summary/")]
    public IActionResult Summary(string interval, string user)
    {
      var model = new HistoryPeriodicUserViewModel(interval, user); ;
      return View("~/Views/HistoryPeriodicUser/Summary.cshtml", model);
    }

    [Route("/history/periodic/{interval}/user/{user}/requests/")]
    public IActionResult Requests(string interval, string user)
    {
      var model = new HistoryPeriodicUserViewModel(interval, user); ;

      var show = this.HttpContext.Request.Query["show"];
      // A missing or empty "show" value falls back to "all".
      if (string.IsNullOrEmpty(show))
        show = "all";

      string view = "";
      switch (show)
      {
        case "blocked": view = "~/Views/HistoryPeriodicUser/requests_blocked.cshtml"; break;
        case "offensive": view = "~/Views/HistoryPeriodicUser/requests_offensive.cshtml"; break;
        // An unknown value such as "foo" renders the all-requests view and is rewritten to "all",
        // so ViewData names the view that was actually chosen.
        default: view = "~/Views/HistoryPeriodicUser/requests_all.cshtml"; show = "all"; break;
      }

      ViewData["show"] = show;
      return View(view, model);
    }

    [Route("/history/periodic/{interval}/user/{user}/requests/list/")]
    public IActionResult RequestsJson(string interval, string user)
    {
      var model = new HistoryPeriodicUserViewModel(interval, user); ;

      var items = new List<Dictionary<string, object>>();
      // The raw "show" value is passed to the model as received, without the fallback to "all"
      // that Requests applies.
      foreach (var i in model.GetRequests(this.HttpContext.Request.Query["show"]))
      {
        // The numeric fields arrive as strings and are parsed, so non-numeric text makes Parse
        // throw and fails the whole response. showAlert is true if either percentage exceeds 10:
        // for example, response 12 and requests 3 gives true, while 10 and 10 gives false.
        var item = new Dictionary<string, object>
        {
          { "value",                  i.domain },
          { "value_href",             String.Format("/history/periodic/{0}/domain/{1}/summary/", interval, i.domain) },
          { "request_size",           Int64.Parse(i.request_size) },
          { "request_size_percent",   Int32.Parse(i.request_size_percent) },
          { "response_size",          Int64.Parse(i.response_size) },
          { "response_size_percent",  Int32.Parse(i.response_size_percent) },
          { "request_url",            Int64.Parse(i.requests) },
          { "requests_percent",       Int32.Parse(i.requests_percent) },
          { "verdict_forward",        Int64.Parse(i.verdict_forward) },
          { "verdict_block",          Int64.Parse(i.verdict_block) },
          { "offensive",              Int64.Parse(i.offensive) },

          { "showAlert",      (Int32.Parse(i.response_size_percent) > 10 
                              || Int32.Parse(i.requests_percent) > 10)},

          { "detailed",       (model.DomainHasDetailedInfo(i.domain)) ? true : false },
          { "detailed_href",  String.Format("/history/periodic/{0}/domain/{1}/summary/", interval, i.domain) },
        };
        items.Add(item);
      }
      var json = System.Text.Json.JsonSerializer.Serialize(items);
      return Content(json);
    }

    [Route("/history/periodic/{interval}/user/{user}/requests/totals/")]
    public IActionResult DomainsTotal(string interval, string user)
    {
      var model = new HistoryPeriodicUserViewModel(interval, user); ;
      // Unlike RequestsJson, the totals are serialized by MVC's Json result rather than by a
      // direct JsonSerializer call.
      return Json(model.GetRequestsTotal(this.HttpContext.Request.Query["show"]));
    }
  }
}
