using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlGeneral : UserControl, ISettingsControl
    {
        /// <summary>
        /// The worker threads and the debugging dumps of network.json; the proxy, origin and
        /// client sections are edited by their own pages and survive a save untouched.
        /// </summary>
        private string _pathJson = Path.Combine(Paths.EtcDir, "network.json");

        private bool _dirty;

        public SettingsControlGeneral()
        {
            InitializeComponent();

            // LoadIntoUi selects the list item by value, so flags_str() must return one of these
            // four strings for the stored setting to show.
            _cmbDump.Items.AddRange(new object[] { Debugging.cDumpNone, Debugging.cDumpInclude, Debugging.cDumpExclude, Debugging.cDumpAll });
        }

        #region ISettingsControl

        public bool IsDirty => _dirty;

        public void LoadIntoUi(SettingsConfig config)
        {
            Network net = ConfigFileFactory<Network>.Load(_pathJson);

            // The designer limits this control to 1..1024, so a threads value outside that range
            // makes this assignment throw.
            _numThreads.Value = net.threads;
            _cmbDump.SelectedItem = net.debugging.flags_str();
            _txtIncludes.Text = string.Join("\r\n", net.debugging.includes);
            _txtExcludes.Text = string.Join("\r\n", net.debugging.excludes);

            // Setting the controls above fires _changed, so the flag is reset to keep a plain load
            // from counting as an edit.
            _dirty = false;
        }

        public void SaveFromUi(SettingsConfig config)
        {
            if (_dirty)
            {
                Network net = ConfigFileFactory<Network>.Load(_pathJson);

                net.threads = (int)_numThreads.Value;
                // SelectedItem is null when nothing is selected, and the as-cast then passes null
                // to set_flags.
                net.debugging.set_flags(_cmbDump.SelectedItem as string);
                net.debugging.includes = ToList(_txtIncludes.Text);
                net.debugging.excludes = ToList(_txtExcludes.Text);

                ConfigFileFactory<Network>.Save(_pathJson, net);
            }

            _dirty = false;
        }

        #endregion ISettingsControl

        // one domain a line, blank lines dropped
        private static List<string> ToList(string text)
        {
            // For example "a.com\r\n\r\n  b.com \r\n   " gives ["a.com", "b.com"]. Whitespace-only
            // lines are removed after Trim, and duplicates are kept.
            return text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
        }

        private void _changed(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
