using System.Collections.Generic;
using System.Windows.Forms;

using Quasavia.Wfp.Data;
using Quasavia.Wfp.Stats;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// View of the Monitoring node: the requests of the newest access log that fall within the
    /// collector's realtime window (its last BufferSize bytes and SecondsCount seconds).
    /// </summary>
    public partial class MonitorFormControl : UserControl
    {
        public MonitorFormControl()
        {
            InitializeComponent();

            _listEntries.Columns.AddRange(Columns.Headers.ToArray());
        }

        public void LoadIntoUi(History history)
        {
            Tailer tailer = new Tailer(history.Collector.Realtime.BufferSize, history.Collector.Realtime.SecondsCount);
            List<WfpEntry> entries = tailer.Collect();

            _listEntries.BeginUpdate();
            _listEntries.Items.Clear();
            foreach (WfpEntry entry in entries)
            {
                EntryListViewItem item = new EntryListViewItem();
                item.LoadIntoUi(entry);
                _listEntries.Items.Add(item);
            }
            _listEntries.EndUpdate();
        }
    }
}
