#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
#line 1 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
using System.Threading.Tasks;

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
using System.Collections.Generic;

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/HistorySpecificUser/videos.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_HistorySpecificUser_videos : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<global::WebMonitor.Console.Models.HistorySpecificUserViewModel>
    {
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
#nullable restore
#line 5 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
  
    ViewData["Title"] = "History";

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n<h3 style=\"margin-bottom: 20px;\">\r\n");
#nullable restore
#line 10 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
     if (Model.IsSurfingNow)
    {

#line default
#line hidden
#nullable disable
            WriteLiteral("        <span>Surfing Now / User ");
#nullable restore
#line 12 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
                           Write(Model.User);

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\r\n");
#nullable restore
#line 13 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
    }
    else
    {

#line default
#line hidden
#nullable disable
            WriteLiteral("        <span>Traffic Report for ");
#nullable restore
#line 15 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
                            Write(Model.Interval);

#line default
#line hidden
#nullable disable
            WriteLiteral(" / User ");
#nullable restore
#line 15 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
                                                 Write(Model.User);

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\r\n");
#nullable restore
#line 16 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
    }

#line default
#line hidden
#nullable disable
            WriteLiteral("</h3>\r\n\r\n<section class=\"row-fluid\">\r\n\r\n    <!-- top tab for general info -->\r\n    <ul id=\"myTab\" class=\"nav nav-pills\">\r\n        <li><a");
            BeginWriteAttribute("href", " href=\"", 464, "\"", 513, 3);
            WriteAttributeValue("", 471, "/history/specific/", 471, 18, true);
#nullable restore
#line 22 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
WriteAttributeValue("", 489, Model.Interval, 489, 15, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 504, "/summary/", 504, 9, true);
            EndWriteAttribute();
            WriteLiteral(">Summary</a></li>\r\n        <li class=\"active\"><a");
            BeginWriteAttribute("href", " href=\"", 562, "\"", 609, 3);
            WriteAttributeValue("", 569, "/history/specific/", 569, 18, true);
#nullable restore
#line 23 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
WriteAttributeValue("", 587, Model.Interval, 587, 15, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 602, "/users/", 602, 7, true);
            EndWriteAttribute();
            WriteLiteral(">Users</a></li>\r\n        <li><a");
            BeginWriteAttribute("href", " href=\"", 641, "\"", 690, 3);
            WriteAttributeValue("", 648, "/history/specific/", 648, 18, true);
#nullable restore
#line 24 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
WriteAttributeValue("", 666, Model.Interval, 666, 15, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 681, "/domains/", 681, 9, true);
            EndWriteAttribute();
            WriteLiteral(">Domains</a></li>\r\n        <li><a");
            BeginWriteAttribute("href", " href=\"", 724, "\"", 774, 3);
            WriteAttributeValue("", 731, "/history/specific/", 731, 18, true);
#nullable restore
#line 25 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
WriteAttributeValue("", 749, Model.Interval, 749, 15, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 764, "/activity/", 764, 10, true);
            EndWriteAttribute();
            WriteLiteral(">Activity</a></li>\r\n    </ul>\r\n    <div class=\"box\">\r\n        <div id=\"myTabContent\" class=\"tab-content\" style=\"margin-bottom: 10px\">\r\n            <div class=\"tab-pane active in\">\r\n\r\n                <!-- internal tab for specific user info - how to inherit termplates like we did in django??? -->\r\n                <!-- internal tab for specific user info - how to inherit termplates like we did in django??? -->\r\n                <ul class=\"nav nav-tabs\" id=\"toolbar_tab\">\r\n                    <li><a");
            BeginWriteAttribute("href", " href=\"", 1274, "\"", 1340, 5);
            WriteAttributeValue("", 1281, "/history/specific/", 1281, 18, true);
#nullable restore
#line 32 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
WriteAttributeValue("", 1299, Model.Interval, 1299, 15, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 1314, "/user/", 1314, 6, true);
#nullable restore
#line 32 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
WriteAttributeValue("", 1320, Model.User, 1320, 11, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 1331, "/summary/", 1331, 9, true);
            EndWriteAttribute();
            WriteLiteral(">Summary</a></li>\r\n                    <li><a");
            BeginWriteAttribute("href", " href=\"", 1386, "\"", 1452, 5);
            WriteAttributeValue("", 1393, "/history/specific/", 1393, 18, true);
#nullable restore
#line 33 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
WriteAttributeValue("", 1411, Model.Interval, 1411, 15, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 1426, "/user/", 1426, 6, true);
#nullable restore
#line 33 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
WriteAttributeValue("", 1432, Model.User, 1432, 11, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 1443, "/domains/", 1443, 9, true);
            EndWriteAttribute();
            WriteLiteral(">Domains</a></li>\r\n                    <li><a");
            BeginWriteAttribute("href", " href=\"", 1498, "\"", 1568, 5);
            WriteAttributeValue("", 1505, "/history/specific/", 1505, 18, true);
#nullable restore
#line 34 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
WriteAttributeValue("", 1523, Model.Interval, 1523, 15, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 1538, "/user/", 1538, 6, true);
#nullable restore
#line 34 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
WriteAttributeValue("", 1544, Model.User, 1544, 11, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 1555, "/time_of_day/", 1555, 13, true);
            EndWriteAttribute();
            WriteLiteral(">Time Of Day</a></li>\r\n                    <li class=\"active\"><a");
            BeginWriteAttribute("href", " href=\"", 1633, "\"", 1698, 5);
            WriteAttributeValue("", 1640, "/history/specific/", 1640, 18, true);
#nullable restore
#line 35 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
WriteAttributeValue("", 1658, Model.Interval, 1658, 15, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 1673, "/user/", 1673, 6, true);
#nullable restore
#line 35 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
WriteAttributeValue("", 1679, Model.User, 1679, 11, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 1690, "/videos/", 1690, 8, true);
            EndWriteAttribute();
            WriteLiteral(">Videos</a></li>\r\n                    <li><a");
            BeginWriteAttribute("href", " href=\"", 1743, "\"", 1807, 5);
            WriteAttributeValue("", 1750, "/history/specific/", 1750, 18, true);
#nullable restore
#line 36 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
WriteAttributeValue("", 1768, Model.Interval, 1768, 15, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 1783, "/user/", 1783, 6, true);
#nullable restore
#line 36 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
WriteAttributeValue("", 1789, Model.User, 1789, 11, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 1800, "/files/", 1800, 7, true);
            EndWriteAttribute();
            WriteLiteral(">Files</a></li>\r\n                </ul>  \r\n                <div id=\"toolbar_tab_content\" class=\"tab-content\" style=\"margin-bottom: 10px\">\r\n                    <div class=\"tab-pane fade active in\" id=\"summary\">\r\n                        \r\n\r\n                        <p>List of watched YouTube videos. To show the title and description of the video a YouTube API key must be configured in <em>monitor.settings</em> module.</p>\r\n\r\n                        <table class=\"table table-hover table-condensed table-striped\" style=\"margin-top: 20px;\">\r\n                            <tr>\r\n                                <th>Timestamp</th>\r\n                                <th>Session</th>\r\n                                <th>Video ID</th>\r\n                                <th>Title</th>\r\n                                <th>Category</th>\r\n                                <th>Description</th>            \r\n                            </tr>\r\n\r\n");
#nullable restore
#line 50 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
                              var rec_count = Model.Videos.Count();

#line default
#line hidden
#nullable disable
#nullable restore
#line 51 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
                             if (rec_count == 0)
                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                <tr><td colspan=\"6\"><em>No records.</em></td></tr>\r\n");
#nullable restore
#line 53 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
                            }
                            else
                            {
                                foreach (var v in Model.Videos)
                                {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                    <tr>\r\n                                        <td style=\"border-top: none;\">");
#nullable restore
#line 57 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
                                                                  Write(v.localtime);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                        <td style=\"border-top: none;\">");
#nullable restore
#line 58 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
                                                                  Write(v.session);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                        <td style=\"border-top: none;\">\r\n                                            <a");
            BeginWriteAttribute("href", " href=\"", 3445, "\"", 3497, 2);
            WriteAttributeValue("", 3452, "https://www.youtube.com/watch?v=", 3452, 32, true);
#nullable restore
#line 60 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
WriteAttributeValue("", 3484, v.video_id, 3484, 13, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(" style=\"text-decoration: none;\" target=\"new\"><i class=\"icon-globe\"></i></a>&nbsp;\r\n                                            <a");
            BeginWriteAttribute("href", " href=\"", 3627, "\"", 3679, 2);
            WriteAttributeValue("", 3634, "https://www.youtube.com/watch?v=", 3634, 32, true);
#nullable restore
#line 61 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
WriteAttributeValue("", 3666, v.video_id, 3666, 13, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(" style=\"text-decoration: none;\" target=\"new\">");
#nullable restore
#line 61 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
                                                                                                                      Write(v.video_id);

#line default
#line hidden
#nullable disable
            WriteLiteral("</a>\r\n                                        </td>\r\n                                        <td style=\"border-top: none;\">");
#nullable restore
#line 63 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
                                                                  Write(Model.Truncate(v.video_title, 50));

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>                \r\n                                        <td style=\"border-top: none;\">");
#nullable restore
#line 64 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
                                                                  Write(Model.Truncate(v.video_category, 50));

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                        <td style=\"border-top: none;\">");
#nullable restore
#line 65 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
                                                                  Write(Model.Truncate(v.video_desc, 100));

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                    </tr>\r\n");
#nullable restore
#line 67 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecificUser\videos.cshtml"
                                }
                            }

#line default
#line hidden
#nullable disable
            WriteLiteral("                            </table>  \r\n\r\n\r\n                    </div>\r\n                </div>                \r\n\r\n            </div>\r\n        </div>\r\n    </div>\r\n</section>");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<WebMonitor.Console.Models.HistorySpecificUserViewModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
