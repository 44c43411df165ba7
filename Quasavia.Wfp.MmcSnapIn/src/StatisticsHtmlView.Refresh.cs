namespace Quasavia.Wfp.MmcSnapIn
{
    partial class StatisticsHtmlView
    {
        /// <summary>
        /// The node's Refresh verb reloads the statistics page.
        /// </summary>
        private void StatisticsHtmlView_OnRefreshStatistics()
        {
            Navigate(Url);
        }
    }
}
