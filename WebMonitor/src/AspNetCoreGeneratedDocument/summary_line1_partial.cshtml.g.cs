#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #nullable restore
    #line 1 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"
    using System;

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 2 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 3 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 4 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"
    using System.Threading.Tasks;

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 5 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"
    using Microsoft.AspNetCore.Mvc;

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 6 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"
    using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 7 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 8 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 9 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 10 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 11 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 12 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 13 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 14 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"

#line default
#line hidden
    #nullable disable
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/HistorySpecificUser/summary_line1_partial.cshtml")]
    internal sealed class Views_HistorySpecificUser_summary_line1_partial : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
WriteLiteral("<section class=\"row-fluid\">\r\n    <div class=\"span6\">\r\n        <h3 class=\"box-header\"><i class=\"icon-glo" +
"be\"></i> Requests Distribution</h3>\r\n        <style>\r\n            .demo-containe" +
"r1 {\r\n                box-sizing: border-box;\r\n                width: 450px;\r" +
"\n                height: 250px;\r\n                padding: 20px 15px 15px 15px;\r" +
"\n                margin: 0px auto 30px auto;\r\n                border: 1px solid " +
"#ddd;\r\n                background: #fff;\r\n                background: linear-g" +
"radient(#f6f6f6 0, #fff 50px);\r\n                background: -o-linear-gradient(#f" +
"6f6f6 0, #fff 50px);\r\n                background: -ms-linear-gradient(#f6f6f6 0, #" +
"fff 50px);\r\n                background: -moz-linear-gradient(#f6f6f6 0, #fff 50px)" +
";\r\n                background: -webkit-linear-gradient(#f6f6f6 0, #fff 50px);\r\n" +
"                box-shadow: 0 3px 10px rgba(0,0,0,0.15);\r\n                -o-box" +
"-shadow: 0 3px 10px rgba(0,0,0,0.1);\r\n                -ms-box-shadow: 0 3px 10px " +
"rgba(0,0,0,0.1);\r\n                -moz-box");

WriteLiteral(@"-shadow: 0 3px 10px rgba(0,0,0,0.1);
                -webkit-box-shadow: 0 3px 10px rgba(0,0,0,0.1);
            }

            .demo-placeholder1 {
                width: 100%;
                height: 100%;
                font-size: 14px;
                line-height: 1.2em;
            }
        </style>
        <script>

            $(document).ready(function () {

                function labelFormatter(label, series) {
                    return ""<div style='font-size:8pt; text-align:center; padding:2px; color:white;'>"" + label + ""<br/>"" + Math.round(series.percent) + ""%</div>"";
                }

                var data = [
                    { label: ""Forwarded"",  data: ");
#nullable restore
#line 66 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"
                                                Write(Model.Summary["verdict_forward"]);

#line default
#line hidden
#nullable disable
WriteLiteral(", color: \"#66a3ff\" },\r\n                    { label: \"Blocked\",  data: ");
#nullable restore
#line 67 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"
                                               Write(Model.Summary["verdict_block"]);

#line default
#line hidden
#nullable disable
WriteLiteral(@", color: ""#ff4d4d"" } // ,
                    //{ label: ""Adapted"",  data: {{totals.ws_verdict_adapt}} },
                    //{ label: ""Skipped"",  data: {{totals.ws_verdict_skip}}, color: ""#39ac39"" },
                ]

                $.plot('#placeholder1', data, {
                    series: {
                        pie: {
                            show: true,
                            radius: 1,
                            innerRadius: 0,
                            label: {
                               show: true,
                               radius: 2/3,
                               formatter: labelFormatter,
                               threshold: 0.1
                            }                                
                        }
                    },
                    legend: {
                        show: true
                    }
                });
            })
        </script>
        <div class=""demo-container1"">
            <div id=""placeho");
WriteLiteral("lder1\" class=\"demo-placeholder1\"></div>\r\n        </div>\r\n    </div>\r\n " +
"   <div class=\"span3\">\r\n        <h3 class=\"box-header\"><i class=\"icon-globe\"" +
"></i> Requests Summary</h3>\r\n        <div class=\"box no-border no-padding widget" +
"-statistics\">\r\n            <div class=\"rounded-borders\">\r\n                " +
"<div class=\"counter small\"><span>");
#nullable restore
#line 89 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"
                                                         Write(Model.Summary["request_url"]);

#line default
#line hidden
#nullable disable
WriteLiteral("</span></div>\r\n                <div class=\"counter-label\" style=\"margin-le" +
"ft: 90px;\">Total</div>\r\n            </div>\r\n            <div class=\"rounded-b" +
"orders\">\r\n                <div class=\"counter small\"><span>");
#nullable restore
#line 95 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"
                                                         Write(Model.Summary["verdict_forward"]);

#line default
#line hidden
#nullable disable
WriteLiteral("</span></div>\r\n                <div class=\"counter-label\" style=\"margin-l" +
"eft: 90px;\">Forwarded</div>\r\n            </div>\r\n            <div class=\"round" +
"ed-borders\">\r\n                <div class=\"counter small\"><span>");
#nullable restore
#line 100 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"
                                                         Write(Model.Summary["verdict_block"]);

#line default
#line hidden
#nullable disable
WriteLiteral("</span></div>\r\n                <div class=\"counter-label\" style=\"margin-le" +
"ft: 90px;\">Blocked</div>\r\n            </div>\r\n            <div class=\"rounded" +
"-borders\">\r\n                <div class=\"counter small\"><span>");
#nullable restore
#line 105 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"
                                                         Write(Model.Summary["verdict_bypass"]);

#line default
#line hidden
#nullable disable
WriteLiteral("</span></div>\r\n                <div class=\"counter-label\" style=\"margin-le" +
"ft: 90px;\">Excluded</div>\r\n            </div>   \r\n            <div class=\"roun" +
"ded-borders\">\r\n                <div class=\"counter small\"><span>");
#nullable restore
#line 110 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"
                                                         Write(Model.Summary["offensive"]);

#line default
#line hidden
#nullable disable
WriteLiteral("</span></div>\r\n                <div class=\"counter-label\" style=\"margin-le" +
"ft: 60px;\">Offensive URLs</div>\r\n            </div>                          \r" +
"\n        </div>\r\n    </div>\r\n    <div class=\"span3\">\r\n        <h3 class=\"box-h" +
"eader\"><i class=\"icon-user\"></i> Users Summary</h3>\r\n        <div class=\"box n" +
"o-border no-padding widget-statistics\">\r\n            <div class=\"rounded-border" +
"s\">\r\n                <div class=\"counter small\"><span>");
#nullable restore
#line 121 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"
                                                         Write(Model.BytesAsString(Model.Summary["response_size"].ToString()));

#line default
#line hidden
#nullable disable
WriteLiteral("</span></div>\r\n                <div class=\"counter-label\" style=\"margin-l" +
"eft: 120px;\">Downloaded</div>\r\n            </div>\r\n            <div class=\"ro" +
"unded-borders\">\r\n                <div class=\"counter small\"><span>");
#nullable restore
#line 126 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"
                                                         Write(Model.BytesAsString(Model.Summary["request_size"].ToString()));

#line default
#line hidden
#nullable disable
WriteLiteral("</span></div>\r\n                <div class=\"counter-label\" style=\"margin-l" +
"eft: 120px;\">Uploaded</div>\r\n            </div>\r\n            <div class=\"roun" +
"ded-borders\">\r\n                <div class=\"counter small\"><span>");
#nullable restore
#line 131 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"
                                                         Write(Model.Summary["domain"]);

#line default
#line hidden
#nullable disable
WriteLiteral("</span></div>\r\n                <div class=\"counter-label\" style=\"margin-le" +
"ft: 60px;\">Domains</div>\r\n            </div>\r\n            <div class=\"rounded" +
"-borders\">\r\n                <div class=\"counter small\"><span>");
#nullable restore
#line 136 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"
                                                         Write(Model.Summary["user_id"]);

#line default
#line hidden
#nullable disable
WriteLiteral("</span></div>\r\n                <div class=\"counter-label\" style=\"margin-le" +
"ft: 60px;\">Unique Users</div>\r\n            </div>\r\n            <div class=\"roun" +
"ded-borders\">\r\n                <div class=\"counter small\"><span>");
#nullable restore
#line 141 "/Views/HistorySpecificUser/summary_line1_partial.cshtml"
                                                         Write(Model.Summary["policy"]);

#line default
#line hidden
#nullable disable
WriteLiteral("</span></div>\r\n                <div class=\"counter-label\" style=\"margin-le" +
"ft: 60px;\">Policies Count</div>\r\n            </div>   \r\n            \r\n     " +
"   </div>\r\n    </div>\r\n</section>");
        }
        #pragma warning restore 1998
        #nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        #nullable disable
        #nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        #nullable disable
        #nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        #nullable disable
        #nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        #nullable disable
        #nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
