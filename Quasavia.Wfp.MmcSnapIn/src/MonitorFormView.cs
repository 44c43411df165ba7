/*
 * Form view for the Monitoring node. It fills its MonitorFormControl from the "traffic" history
 * file on start and again each time the node raises OnRefreshEntries. It also offers one
 * action-pane item that opens the traffic monitor.
 */
using Quasavia.Wfp.Data;
using Quasavia.Wfp.Stats;
using Microsoft.ManagementConsole;
using System;
using System.Diagnostics;
using System.IO;

namespace Quasavia.Wfp.MmcSnapIn
{
    internal class MonitorFormView : FormView
    {
        private MonitorFormControl _control;

        public MonitorFormView() : base()
        {           
        }

        protected override void OnInitialize(AsyncStatus status)
        {
            base.OnInitialize(status);

            // The control is created by the console from the node's FormViewDescription. It must
            // be cast here before LoadIntoUi uses it.
            _control = (MonitorFormControl)Control;
           
            LoadIntoUi();

            (ScopeNode as MonitorNode).OnRefreshEntries += MonitorFormView_OnRefreshEntries;

            // actions that will be attached to the context menu
            ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action(
                /* label */ "Open Traffic Monitor",
                /* description */ "Shows the traffic monitor in the browser",
                /* image index */ IconIndexes.Monitoring,
                /* action tag */ ActionTags.TrafficMonitor));
        }

        private void MonitorFormView_OnRefreshEntries()
        {
            LoadIntoUi();
        }

        /// <summary>
        /// Detaching the handler stops the node from calling into a view that has shut down.
        /// </summary>
        protected override void OnShutdown(SyncStatus status)
        {
            (ScopeNode as MonitorNode).OnRefreshEntries -= MonitorFormView_OnRefreshEntries;
            base.OnShutdown(status);
        }

        /// <summary>
        /// Each refresh reads the file anew, so edits saved by the property pages appear after a
        /// refresh.
        /// </summary>
        protected void LoadIntoUi()
        {
            var path = Path.Combine(Paths.EtcDir, "traffic");
            History history = HistoryFactory.Load(path);
            _control.LoadIntoUi(history);
        }

        class ActionTags
        {
            public const String TrafficMonitor = "TrafficMonitor";
        }

        protected override void OnAction( Microsoft.ManagementConsole.Action action, AsyncStatus status)
        {
            // The tag must match the value given when the action was added in OnInitialize. Other
            // tags do nothing.
            if ( (string)action.Tag == ActionTags.TrafficMonitor)
            {
                // Process.Start hands the local monitor address to the system's default handler
                // for that address.
                System.Diagnostics.Process.Start("http://127.0.0.1:5000/");
            }
        }
    }
}
