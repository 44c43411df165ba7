/*
 * Console scope node that shows a locally hosted HTML page through StatisticsHtmlView and offers
 * the Refresh and Properties verbs. A refresh raises OnRefreshStatistics for whichever views are
 * currently subscribed.
 */
using Quasavia.Wfp.Data;
using Microsoft.ManagementConsole;
using System;

namespace Quasavia.Wfp.MmcSnapIn
{
    public class StatisticsNode : ScopeNode
    {

        public StatisticsNode()
        {
            this.DisplayName = "Statistics";
            this.EnabledStandardVerbs = StandardVerbs.Refresh | StandardVerbs.Properties;

            HtmlViewDescription viewDescription = new HtmlViewDescription();
            viewDescription.DisplayName = "HtmlView";
            viewDescription.ViewType = typeof(StatisticsHtmlView);
            viewDescription.Url = new Uri("http://127.0.0.1:8000/");

            this.ViewDescriptions.Add(viewDescription);
            // Index 0 is the only view added, so it opens by default.
            this.ViewDescriptions.DefaultIndex = 0;
        }

        protected override void OnAddPropertyPages(PropertyPageCollection propertyPageCollection)
        {
            
        }

        public event RefreshStatistics OnRefreshStatistics;

        protected override void OnRefresh(AsyncStatus status)
        {
            // With no view subscribed, the null-conditional call does nothing.
            OnRefreshStatistics?.Invoke();
        }

        protected override void OnAction(Microsoft.ManagementConsole.Action action, AsyncStatus status)
        {
            
        }
    }
}
