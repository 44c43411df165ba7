/*
 * Serves the pages and JSON data for one domain's traffic history over a periodic interval. Each
 * action builds a fresh HistoryPeriodicDomainViewModel from the route's interval and domain. Two
 * actions render Razor views with that model. The other two pass the "show" query value to the
 * model and return the user rows or their totals as JSON.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Text.Json;
using WebMonitor.Console.Models;

namespace WebMonitor.Console.Controllers
{
    public class HistoryPeriodicDomainController : Controller
    {
        private readonly ILogger<HistoryPeriodicDomainController> _logger;
        public HistoryPeriodicDomainController(ILogger<HistoryPeriodicDomainController> logger)
        {
            _logger = logger;
        }

        [Route("/history/periodic/{interval}/domain/{domain}/summary/")]
        public IActionResult Summary(string interval, string domain)
        {
            var viewModel = new HistoryPeriodicDomainViewModel(interval, domain);

            // The view is named by its full path, so renaming the action or the controller does
            // not change which template renders.
            return View("~/Views/HistoryPeriodicDomain/Summary.cshtml", viewModel);
        }

        [Route("/history/periodic/{interval}/domain/{domain}/users/")]
        public IActionResult Requests(string interval, string domain)
        {
            var viewModel = new HistoryPeriodicDomainViewModel(interval, domain);

            return View("~/Views/HistoryPeriodicDomain/users.cshtml", viewModel);
        }

        [Route("/history/periodic/{interval}/domain/{domain}/users/list/")]
        public IActionResult RequestsJson(string interval, string domain)
        {
            var viewModel = new HistoryPeriodicDomainViewModel(interval, domain);
            var usersList = new List<Dictionary<string, dynamic>>();

            // The show query value is passed through unchecked, and the model decides what it
            // filters.
            foreach (var user in viewModel.GetUsers(HttpContext.Request.Query["show"]))
            {
                // Each Parse call throws if its string field is not a number that fits, which
                // fails the whole response. showAlert is true only when a percentage is strictly
                // above 10; for example, 12 gives true and exactly 10 gives false.
                var row = new Dictionary<string, dynamic>
                {
                    { "value", user.user_id },
                    { "value_href", string.Format("/history/periodic/{0}/user/{1}/summary/", interval, user.user_id) },
                    { "request_size", long.Parse(user.request_size) },
                    { "request_size_percent", int.Parse(user.request_size_percent) },
                    { "response_size", long.Parse(user.response_size) },
                    { "response_size_percent", int.Parse(user.response_size_percent) },
                    { "request_url", long.Parse(user.request_url) },
                    { "requests_percent", int.Parse(user.requests_percent) },
                    { "verdict_forward", long.Parse(user.verdict_forward) },
                    { "verdict_block", long.Parse(user.verdict_block) },
                    { "offensive", long.Parse(user.offensive) },
                    { "showAlert", int.Parse(user.response_size_percent) > 10 || int.Parse(user.requests_percent) > 10 ? true : false },
                    { "detailed", viewModel.UserHasDetailedInfo(user.user_id) ? true : false },
                    { "detailed_href", string.Format("/history/periodic/{0}/user/{1}/summary/", interval, user.user_id) },
                };
                usersList.Add(row);
            }

            // System.Text.Json leaves dictionary keys as written, so the client receives
            // snake_case names such as request_size.
            string json = JsonSerializer.Serialize(usersList);

            return Content(json);
        }

        [Route("/history/periodic/{interval}/domain/{domain}/users/totals/")]
        public IActionResult DomainsTotal(string interval, string domain)
        {
            var viewModel = new HistoryPeriodicDomainViewModel(interval, domain);

            // Unlike RequestsJson, this goes through Json(), which uses the app's configured
            // serializer options.
            return Json(viewModel.GetUsersTotal(HttpContext.Request.Query["show"]));
        }
    }
}
