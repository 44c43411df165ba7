#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    using System;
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
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/HistoryPeriodic/users_table_partial.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_HistoryPeriodic_users_table_partial : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("<!-- \r\n    vue style table : see https://www.blog.example/2018/02/08/building-table-sorting-and-pagination-in-vuejs\r\n-->\r\n<div id=\"app1\">    \r\n    <table class=\"table table-hover table-condensed table-striped\" style=\"margin-top: 20px;\">\r\n    <tr>\r\n        <th ");
            WriteLiteral("@click=\"sort(\'value\')\">User ID</th>\r\n        <th ");
            WriteLiteral("@click=\"sort(\'response_size\')\"><a name=\"response_size\" style=\"cursor: pointer;\">Download</a></th>\r\n        <th ");
            WriteLiteral("@click=\"sort(\'response_size_percent\')\">Download (%)</th>\r\n        <th ");
            WriteLiteral("@click=\"sort(\'request_size\')\"><a name=\"request_size\" style=\"cursor: pointer;\">Upload</a></th>\r\n        <th ");
            WriteLiteral("@click=\"sort(\'request_size_percent\')\">Upload (%)</th>\r\n        <th ");
            WriteLiteral("@click=\"sort(\'request_url\')\"><a name=\"request_url\" style=\"cursor: pointer;\">Requests</a></th>\r\n        <th ");
            WriteLiteral("@click=\"sort(\'request_url_percent\')\">Requests (%)</th>\r\n        <th ");
            WriteLiteral("@click=\"sort(\'verdict_forward\')\"><a name=\"verdict_forward\" style=\"cursor: pointer;\">Forwarded</a></th>\r\n        <th ");
            WriteLiteral("@click=\"sort(\'verdict_block\')\"><a name=\"verdict_block\" style=\"cursor: pointer;\">Blocked</a></th>        \r\n        <th ");
            WriteLiteral("@click=\"sort(\'offensive\')\"><a name=\"offensive\" style=\"cursor: pointer;\">Offensive</a></th>\r\n    </tr>\r\n    <tr v-for=\"item in sortedItems\" v-bind:class=\"{ \'alert-info\': item.showAlert }\">\r\n        \r\n        <td style=\"border-top: none;\">\r\n            <span v-if=\"item.detailed\"><a :href=\"item.value_href\">{{item.value}}</a></span>\r\n            <span v-else>{{item.value}}</span>\r\n        </td>\r\n        <td style=\"border-top: none;\">{{item.response_size|prettyBytes}}</td>\r\n        <td style=\"border-top: none;\">{{item.response_size_percent}}</td>\r\n        <td style=\"border-top: none;\">{{item.request_size|prettyBytes}}</td>\r\n        <td style=\"border-top: none;\">{{item.request_size_percent}}</td>\r\n        <td style=\"border-top: none;\">{{item.request_url}}</td>\r\n        <td style=\"border-top: none;\">{{item.request_url_percent}}</td>\r\n        <td style=\"border-top: none;\">{{item.verdict_forward}}</td>\r\n        <td style=\"border-top: none;\">{{item.verdict_block}}</td>        \r\n        <td style=\"border-top: none;\">{{i");
            WriteLiteral("tem.offensive}}</td>\r\n    </tr>\r\n    <tr>\r\n        <th>Total of {{sortedItems.length}} users</th>\r\n        <th>{{totals.response_size_total|prettyBytes}}</th>\r\n        <th>&nbsp;</th>\r\n        <th>{{totals.request_size_total|prettyBytes}}</th>\r\n        <th>&nbsp;</th>\r\n        <th>{{totals.request_url_total}}</th>\r\n        <th>&nbsp;</th>\r\n        <th>{{totals.verdict_forward_total}}</th>\r\n        <th>{{totals.verdict_block_total}}</th>\r\n        <th>{{totals.offensive_total}}</th>\r\n    </tr>\r\n    </table>\r\n</div>\r\n<script type=\"text/javascript\">\r\n\r\n    var app = new Vue({\r\n        el: \'#app1\',\r\n        data: {\r\n            items          : [],\r\n            totals         : {},\r\n            currentSort    :\'bandwidth_percent\',\r\n            currentSortDir :\'desc\'\r\n        },\r\n        created:function() {\r\n            this.loadItems();\r\n            this.loadTotals();\r\n        },\r\n        methods: {\r\n            async loadItems() {                \r\n                let data   = await fetch(\"/history/periodic/");
#nullable restore
#line (60,93)-(60,109) "/Users/norsatec/Documents/github_projects/webfilter/WebMonitor/src/WebMonitor.Web/Views/HistoryPeriodic/users_table_partial.cshtml"
Write(Model.Interval);

#line default
#line hidden
#nullable disable
            WriteLiteral(@"/users/list/"");
                this.items = await data.json();
            },
            async loadTotals() {                
                let data    = await fetch(""/history/periodic/");
#nullable restore
#line (64,67)-(64,83) "/Users/norsatec/Documents/github_projects/webfilter/WebMonitor/src/WebMonitor.Web/Views/HistoryPeriodic/users_table_partial.cshtml"
Write(Model.Interval);

#line default
#line hidden
#nullable disable
            WriteLiteral(@"/users/totals/"");
                this.totals = await data.json();
            },
            sort : function(s) {
                if(s === this.currentSort) {
                    this.currentSortDir = this.currentSortDir === 'asc'?'desc':'asc';
                }
                this.currentSort = s;
            }
        },
        computed: {
            sortedItems: function() {
                return this.items.sort((a,b) => {
                    let modifier = 1;
                    if(this.currentSortDir === 'desc') 
                        modifier = -1;
                    if(a[this.currentSort] < b[this.currentSort]) 
                        return -1 * modifier;
                    if(a[this.currentSort] > b[this.currentSort]) 
                        return 1 * modifier;
                    return 0;
                });
            }
        }
    })    
</script>
");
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591
