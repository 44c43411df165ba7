#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Collections.Generic;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
#line (1,2)-(3,51) "/Users/norsatec/Documents/github_projects/webfilter/WebMonitor/src/WebMonitor.Web/Views/_ViewImports.cshtml"
using WebMonitor.Console;

#line default
#line hidden
#nullable disable
#nullable restore
#line (4,2)-(4,24) "/Users/norsatec/Documents/github_projects/webfilter/WebMonitor/src/WebMonitor.Web/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line (5,2)-(5,38) "/Users/norsatec/Documents/github_projects/webfilter/WebMonitor/src/WebMonitor.Web/Views/_ViewImports.cshtml"
using WebMonitor.Console.Models;

#line default
#line hidden
#nullable disable
#nullable restore
#line (6,2)-(6,38) "/Users/norsatec/Documents/github_projects/webfilter/WebMonitor/src/WebMonitor.Web/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line (7,2)-(7,44) "/Users/norsatec/Documents/github_projects/webfilter/WebMonitor/src/WebMonitor.Web/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line (8,2)-(8,40) "/Users/norsatec/Documents/github_projects/webfilter/WebMonitor/src/WebMonitor.Web/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/HistoryPeriodic/users.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_HistoryPeriodic_users : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<WebMonitor.Console.Models.HistoryPeriodicViewModel>
    {
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.PartialTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper;
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            ViewData["Title"] = "History";
            WriteLiteral("\r\n<h3 style=\"margin-bottom: 20px;\">\r\n    <span>");
#nullable restore
#line (4,10)-(4,37) "/Users/norsatec/Documents/github_projects/webfilter/WebMonitor/src/WebMonitor.Web/Views/HistoryPeriodic/users.cshtml"
 if(Model.IsMonthlyReport)
{

#line default
#line hidden
#nullable disable
            WriteLiteral("Monthly");
#nullable restore
#line (5,5)-(5,16) "/Users/norsatec/Documents/github_projects/webfilter/WebMonitor/src/WebMonitor.Web/Views/HistoryPeriodic/users.cshtml"
}

#line default
#line hidden
#nullable disable
#nullable restore
#line (5,19)-(6,1) "/Users/norsatec/Documents/github_projects/webfilter/WebMonitor/src/WebMonitor.Web/Views/HistoryPeriodic/users.cshtml"
else
{

#line default
#line hidden
#nullable disable
            WriteLiteral("Annual");
#nullable restore
#line (7,5)-(8,16) "/Users/norsatec/Documents/github_projects/webfilter/WebMonitor/src/WebMonitor.Web/Views/HistoryPeriodic/users.cshtml"
} 

#line default
#line hidden
#nullable disable
            WriteLiteral(" Traffic Report for ");
#nullable restore
#line (8,28)-(8,44) "/Users/norsatec/Documents/github_projects/webfilter/WebMonitor/src/WebMonitor.Web/Views/HistoryPeriodic/users.cshtml"
                          Write(Model.Interval);

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\r\n</h3>\r\n\r\n<section class=\"row-fluid\">\r\n    <ul id=\"myTab\" class=\"nav nav-pills\">\r\n        <li><a");
            BeginWriteAttribute("href", " href=\"", 370, "\"", 419, 3);
            WriteAttributeValue("", 377, "/history/periodic/", 377, 18, true);
#nullable restore
#line (12,28)-(12,44) "/Users/norsatec/Documents/github_projects/webfilter/WebMonitor/src/WebMonitor.Web/Views/HistoryPeriodic/users.cshtml"
WriteAttributeValue("", 395, Model.Interval, 395, 15, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 410, "/summary/", 410, 9, true);
            EndWriteAttribute();
            WriteLiteral(">Summary</a></li>\r\n        <li class=\"active\"><a");
            BeginWriteAttribute("href", " href=\"", 468, "\"", 515, 3);
            WriteAttributeValue("", 475, "/history/periodic/", 475, 18, true);
#nullable restore
#line (13,36)-(13,52) "/Users/norsatec/Documents/github_projects/webfilter/WebMonitor/src/WebMonitor.Web/Views/HistoryPeriodic/users.cshtml"
WriteAttributeValue("", 493, Model.Interval, 493, 15, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 508, "/users/", 508, 7, true);
            EndWriteAttribute();
            WriteLiteral(">Users</a></li>\r\n        <li><a");
            BeginWriteAttribute("href", " href=\"", 547, "\"", 596, 3);
            WriteAttributeValue("", 554, "/history/periodic/", 554, 18, true);
#nullable restore
#line (14,27)-(14,43) "/Users/norsatec/Documents/github_projects/webfilter/WebMonitor/src/WebMonitor.Web/Views/HistoryPeriodic/users.cshtml"
WriteAttributeValue("", 572, Model.Interval, 572, 15, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 587, "/domains/", 587, 9, true);
            EndWriteAttribute();
            WriteLiteral(">Domains</a></li>\r\n    </ul>\r\n    <div class=\"box\">\r\n        <div id=\"myTabContent\" class=\"tab-content\" style=\"margin-bottom: 10px\">\r\n            <div class=\"tab-pane active in\">\r\n                <p>List of all active proxy users. Ordered by total number of requests. Click on each entry to see the detailed information about a given user. Users with highest number of requests or most used bandwidth are highlighted.</p>\r\n                ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("partial", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.SelfClosing, "5ecb4de65b45d761aa019687eb96258b545cc6d67d2135d6d7d477497cf385037214", async() => {
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.PartialTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper.Name = (string)__tagHelperAttribute_0.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\r\n                <!-- \r\n                not applicable for periodic data\r\n                <hr>\r\n                <section class=\"row-fluid\">\r\n                    <ul id=\"files_tab\" class=\"nav nav-tabs\">\r\n                        <li class=\"active\"><a href=\"#downloaded\" data-toggle=\"tab\">Top Downloads</a></li>\r\n                        <li class=\"\"><a href=\"#uploaded\" data-toggle=\"tab\">Top Uploads</a></li>\r\n                    </ul>\r\n                    <div id=\"files_tab_content\" class=\"tab-content\" style=\"margin-bottom: 10px\">\r\n                        <div class=\"tab-pane fade active in\" id=\"downloaded\">\r\n                            < partial name=\"users_downloads_partial\"/>\r\n                        </div>\r\n                        <div class=\"tab-pane fade\" id=\"uploaded\">\r\n                            < partial name=\"users_uploads_partial\"/>\r\n                        </div>\r\n                    </div>\r\n                </section>  \r\n                -->\r\n            </div>\r\n        </div>\r\n    </div>\r\n</section>");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<WebMonitor.Console.Models.HistoryPeriodicViewModel> Html { get; private set; } = default!;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        public Views_HistoryPeriodic_users()
        {
        }
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("name", (object)"users_table_partial", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
    }
}
#pragma warning restore 1591
