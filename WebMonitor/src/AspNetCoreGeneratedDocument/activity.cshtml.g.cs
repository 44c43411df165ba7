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
#line 1 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecific\activity.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecific\activity.cshtml"
using System.Threading.Tasks;

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecific\activity.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecific\activity.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/HistorySpecific/activity.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_HistorySpecific_activity : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<global::WebMonitor.Console.Models.HistorySpecificViewModel>
    {
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("name", "activity_table_partial", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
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
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
#nullable restore
#line 5 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecific\activity.cshtml"
  
    ViewData["Title"] = "History";

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n<h3 style=\"margin-bottom: 20px;\">\r\n");
#nullable restore
#line 10 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecific\activity.cshtml"
     if (Model.IsSurfingNow)
    {

#line default
#line hidden
#nullable disable
            WriteLiteral("        <span>Surfing Now</span>\r\n");
#nullable restore
#line 12 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecific\activity.cshtml"
    }
    else
    {

#line default
#line hidden
#nullable disable
            WriteLiteral("        <span>Traffic Report for ");
#nullable restore
#line 14 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecific\activity.cshtml"
                            Write(Model.Interval);

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\r\n");
#nullable restore
#line 15 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecific\activity.cshtml"
    }

#line default
#line hidden
#nullable disable
            WriteLiteral("</h3>\r\n\r\n<section class=\"row-fluid\">\r\n    <ul id=\"myTab\" class=\"nav nav-pills\">\r\n        <li><a");
            BeginWriteAttribute("href", " href=\"", 382, "\"", 431, 3);
            WriteAttributeValue("", 389, "/history/specific/", 389, 18, true);
#nullable restore
#line 21 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecific\activity.cshtml"
WriteAttributeValue("", 407, Model.Interval, 407, 15, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 422, "/summary/", 422, 9, true);
            EndWriteAttribute();
            WriteLiteral(">Summary</a></li>\r\n        <li><a");
            BeginWriteAttribute("href", " href=\"", 465, "\"", 512, 3);
            WriteAttributeValue("", 472, "/history/specific/", 472, 18, true);
#nullable restore
#line 22 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecific\activity.cshtml"
WriteAttributeValue("", 490, Model.Interval, 490, 15, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 505, "/users/", 505, 7, true);
            EndWriteAttribute();
            WriteLiteral(">Users</a></li>\r\n        <li><a");
            BeginWriteAttribute("href", " href=\"", 544, "\"", 593, 3);
            WriteAttributeValue("", 551, "/history/specific/", 551, 18, true);
#nullable restore
#line 23 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecific\activity.cshtml"
WriteAttributeValue("", 569, Model.Interval, 569, 15, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 584, "/domains/", 584, 9, true);
            EndWriteAttribute();
            WriteLiteral(">Domains</a></li>\r\n        <li class=\"active\"><a");
            BeginWriteAttribute("href", " href=\"", 642, "\"", 692, 3);
            WriteAttributeValue("", 649, "/history/specific/", 649, 18, true);
#nullable restore
#line 24 "C:\Users\Administrator\Documents\Monitor-Console7\WebMonitor.Console\Views\HistorySpecific\activity.cshtml"
WriteAttributeValue("", 667, Model.Interval, 667, 15, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 682, "/activity/", 682, 10, true);
            EndWriteAttribute();
            WriteLiteral(">Activity</a></li>\r\n    </ul>\r\n    <div class=\"box\">\r\n        <div id=\"myTabContent\" class=\"tab-content\" style=\"margin-bottom: 10px\">\r\n            <div class=\"tab-pane active in\">\r\n                ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("partial", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.SelfClosing, "436bd1ff7801138549a6e8f4896ca3f3bf3d920dd4d4740294657c940664d72b7645", async() => {
                    return;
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
            WriteLiteral("\r\n            </div>\r\n        </div>\r\n    </div>\r\n</section>\r\n");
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<WebMonitor.Console.Models.HistorySpecificViewModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
