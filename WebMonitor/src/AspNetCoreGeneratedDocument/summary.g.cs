#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Threading.Tasks;
    using WebMonitor.Console;
    using WebMonitor.Console.Models;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Razor.Internal;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.Hosting;

    [RazorCompiledItemMetadata("Identifier", "/Views/HistorySpecificDomain/summary.cshtml")]
    [System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
    internal sealed class Views_HistorySpecificDomain_summary : RazorPage<HistorySpecificDomainViewModel>
    {
        public override async Task ExecuteAsync()
        {
            ViewData["Title"] = "History";
            Layout = "_LayoutNonFluid";

            WriteLiteral("\r\n<h3 style=\"margin-bottom: 20px;\">\r\n");
            if (Model.IsSurfingNow)
            {
                WriteLiteral("        <span>Surfing Now / Domain ");
                Write(Model.Domain);
                WriteLiteral("</span>\r\n");
            }
            else
            {
                WriteLiteral("        <span>Traffic Report for ");
                Write(Model.Interval);
                WriteLiteral(" / Domain ");
                Write(Model.Domain);
                WriteLiteral("</span>\r\n");
            }
            WriteLiteral("</h3>\r\n\r\n<section class=\"row-fluid\">\r\n\r\n    <!-- top tab for general info -->\r\n    <ul id=\"myTab\" class=\"nav nav-pills\">\r\n        <li><a");
            BeginWriteAttribute("href", " href=\"", 507, "\"", 556, 3);
            WriteAttributeValue("", 514, "/history/specific/", 514, 18, true);
            WriteAttributeValue("", 532, Model.Interval, 532, 15, false);
            WriteAttributeValue("", 547, "/summary/", 547, 9, true);
            EndWriteAttribute();
            WriteLiteral(">Summary</a></li>\r\n        <li><a");
            BeginWriteAttribute("href", " href=\"", 590, "\"", 637, 3);
            WriteAttributeValue("", 597, "/history/specific/", 597, 18, true);
            WriteAttributeValue("", 615, Model.Interval, 615, 15, false);
            WriteAttributeValue("", 630, "/users/", 630, 7, true);
            EndWriteAttribute();
            WriteLiteral(">Users</a></li>\r\n        <li class=\"active\"><a");
            BeginWriteAttribute("href", " href=\"", 684, "\"", 733, 3);
            WriteAttributeValue("", 691, "/history/specific/", 691, 18, true);
            WriteAttributeValue("", 709, Model.Interval, 709, 15, false);
            WriteAttributeValue("", 724, "/domains/", 724, 9, true);
            EndWriteAttribute();
            WriteLiteral(">Domains</a></li>\r\n        <li><a");
            BeginWriteAttribute("href", " href=\"", 767, "\"", 817, 3);
            WriteAttributeValue("", 774, "/history/specific/", 774, 18, true);
            WriteAttributeValue("", 792, Model.Interval, 792, 15, false);
            WriteAttributeValue("", 807, "/activity/", 807, 10, true);
            EndWriteAttribute();
            WriteLiteral(">Activity</a></li>\r\n    </ul>\r\n    <div class=\"box\">\r\n        <div id=\"myTabContent\" class=\"tab-content\" style=\"margin-bottom: 10px\">\r\n            <div class=\"tab-pane active in\">\r\n\r\n                <!-- internal tab for specific user info - how to inherit termplates like we did in dj" +
    "ango??? -->\r\n                <ul class=\"nav nav-tabs\" id=\"toolbar_tab\">\r\n                    <li class=\"active\"><a");
            BeginWriteAttribute("href", " href=\"", 1217, "\"", 1287, 5);
            WriteAttributeValue("", 1224, "/history/specific/", 1224, 18, true);
            WriteAttributeValue("", 1242, Model.Interval, 1242, 15, false);
            WriteAttributeValue("", 1257, "/domain/", 1257, 8, true);
            WriteAttributeValue("", 1265, Model.Domain, 1265, 13, false);
            WriteAttributeValue("", 1278, "/summary/", 1278, 9, true);
            EndWriteAttribute();
            WriteLiteral(">Summary</a></li>\r\n                    <li><a");
            BeginWriteAttribute("href", " href=\"", 1333, "\"", 1401, 5);
            WriteAttributeValue("", 1340, "/history/specific/", 1340, 18, true);
            WriteAttributeValue("", 1358, Model.Interval, 1358, 15, false);
            WriteAttributeValue("", 1373, "/domain/", 1373, 8, true);
            WriteAttributeValue("", 1381, Model.Domain, 1381, 13, false);
            WriteAttributeValue("", 1394, "/users/", 1394, 7, true);
            EndWriteAttribute();
            WriteLiteral(">Users</a></li>\r\n                    <li><a");
            BeginWriteAttribute("href", " href=\"", 1445, "\"", 1517, 5);
            WriteAttributeValue("", 1452, "/history/specific/", 1452, 18, true);
            WriteAttributeValue("", 1470, Model.Interval, 1470, 15, false);
            WriteAttributeValue("", 1485, "/domain/", 1485, 8, true);
            WriteAttributeValue("", 1493, Model.Domain, 1493, 13, false);
            WriteAttributeValue("", 1506, "/timeofday/", 1506, 11, true);
            EndWriteAttribute();
            WriteLiteral(">Time of Day</a></li>\r\n                </ul>  \r\n                <div id=\"toolbar_tab_content\" class=\"tab-content\" style=\"margin-bottom: 10px\">\r\n                    <div class=\"tab-pane fade active in\" id=\"summary\">\r\n                        <section class=\"row" +
    "-fluid\">\r\n                            ");
            Write(await Html.PartialAsync("summary_line1_partial"));
            WriteLiteral("\r\n                        </section>\r\n                        <section class=\"row" +
    "-fluid\">\r\n                            ");
            Write(await Html.PartialAsync("summary_line2_partial"));
            WriteLiteral("\r\n                        </section>\r\n                        <section class=\"row" +
    "-fluid\">\r\n                            ");
            Write(await Html.PartialAsync("summary_line3_partial"));
            WriteLiteral("\r\n                        </section>\r\n                    </div>\r\n                </div>                \r\n\r\n            </div>\r\n        </div>\r\n    </div>\r\n</section>");
        }

        [RazorInject]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }

        [RazorInject]
        public IUrlHelper Url { get; private set; }

        [RazorInject]
        public IViewComponentHelper Component { get; private set; }

        [RazorInject]
        public IJsonHelper Json { get; private set; }

        [RazorInject]
        public IHtmlHelper<HistorySpecificDomainViewModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
