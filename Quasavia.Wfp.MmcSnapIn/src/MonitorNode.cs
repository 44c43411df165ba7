/*
 * Scope node "Monitoring" that shows MonitorFormView, offers Refresh and Properties, and builds
 * three property pages over the shared traffic history file. A console Refresh raises
 * OnRefreshEntries, which the open form view handles to reload its data.
 */
using Microsoft.ManagementConsole;

namespace Quasavia.Wfp.MmcSnapIn
{
    public class MonitorNode : ScopeNode
    {
        public MonitorNode()
        {
            DisplayName = "Monitoring"; 
            SelectedImageIndex = IconIndexes.Monitoring;
            ImageIndex = IconIndexes.Monitoring;

            // Only these two verbs appear, so Refresh reaches OnRefresh and Properties reaches
            // OnAddPropertyPages.
            EnabledStandardVerbs = StandardVerbs.Refresh | StandardVerbs.Properties;

            // The view type and control type pair lets MonitorFormView cast its Control to
            // MonitorFormControl.
            FormViewDescription description = new FormViewDescription();
            description.DisplayName = "MonitorFormView";
            description.ViewType = typeof(MonitorFormView);
            description.ControlType = typeof(MonitorFormControl);
            
          
            ViewDescriptions.Add(description);
            ViewDescriptions.DefaultIndex = 0;
        }

        /// <summary>
        /// The pages are added in this order: General, Limitations, then Ignore Records. Each one
        /// loads and saves the same file separately.
        /// </summary>
        protected override void OnAddPropertyPages(PropertyPageCollection propertyPageCollection)
        {
            propertyPageCollection.Add(new MonitorGeneralPropertyPage() { });
            propertyPageCollection.Add(new MonitorLimitsPropertyPage());
            propertyPageCollection.Add(new MonitorCollectorPropertyPage());
        }


        #region refresh

        public event RefreshEntries OnRefreshEntries;

        protected override void OnRefresh(AsyncStatus status)
        {
            // The null-conditional call means a refresh with no open view does nothing.
            OnRefreshEntries?.Invoke();
        }
        
        #endregion
        
        #region actions

        protected override void OnAction( Microsoft.ManagementConsole.Action action, AsyncStatus status)
        {
            if ((string)action.Tag == "New")
            {
            }
        }
        #endregion
    }
}
