/*
 * An HTML view that listens to its StatisticsNode's refresh event from initialization until
 * shutdown.
 */
using Microsoft.ManagementConsole;

namespace Quasavia.Wfp.MmcSnapIn
{
    partial class StatisticsHtmlView : HtmlView
    {
        protected override void OnInitialize(AsyncStatus status)
        {
            base.OnInitialize(status);
            (this.ScopeNode as StatisticsNode).OnRefreshStatistics += new RefreshStatistics(StatisticsHtmlView_OnRefreshStatistics);
        }

        /// <summary>
        /// Unsubscribing with a newly created delegate works because delegates compare equal by
        /// target and method.
        /// </summary>
        protected override void OnShutdown(SyncStatus status)
        {
            (this.ScopeNode as StatisticsNode).OnRefreshStatistics -= new RefreshStatistics(StatisticsHtmlView_OnRefreshStatistics);
            base.OnShutdown(status);
        }

        protected override void OnShow()
        {
            
        }
    }
}
