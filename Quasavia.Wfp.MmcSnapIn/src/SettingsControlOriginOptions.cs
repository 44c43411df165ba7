/*
 * Edits the origin-connection section of network.json: the parallel connection count and the
 * keep-alive flag. Change handlers mark the control dirty. SaveFromUi writes only when something
 * changed, reloading the file so other sections are kept.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Xml.Serialization;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlOriginOptions : UserControl, ISettingsControl
    {
        private bool _dirty = false;

        private string _pathJson = Path.Combine(Paths.EtcDir, "network.json");

        public SettingsControlOriginOptions()
        {
            InitializeComponent();
        }

        public bool IsDirty
        {
            get { return _dirty; }
        }

        public void LoadIntoUi(SettingsConfig config)
        {
            var old = ConfigFileFactory<Network>.Load(_pathJson).origin;

            // Value is assigned before Maximum is lowered from the designer's 128 to 8. A stored
            // 10 is accepted and then clamped to 8 when Maximum drops, while a value below 1 or
            // above 128 throws.
            _parallelN.Value = old.parallel_n;
            _parallelN.Maximum = 8;
            _chkKeepAlive.Checked = old.keep_alive;
            // Setting the controls above fires their change handlers, so the flag is cleared
            // afterwards.
            _dirty = false;
        }

        public void SaveFromUi(SettingsConfig config)
        {
            if (_dirty)
            {
                var json = ConfigFileFactory<Network>.Load(_pathJson);
                var origin = json.origin;

                // we want to tell browser whether to keep-alive connections
                origin.keep_alive = _chkKeepAlive.Checked;

                // but make sure we have a valid number of parallel connections
                int n = (int)_parallelN.Value;
                // An out-of-range count leaves the stored value untouched rather than failing the
                // save.
                if (1 <= n && n <= 8)
                    origin.parallel_n = n;

                ConfigFileFactory<Network>.Save(_pathJson, json);
            }

            _dirty = false;
        }

        private void _parallelN_ValueChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkKeepAlive_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
