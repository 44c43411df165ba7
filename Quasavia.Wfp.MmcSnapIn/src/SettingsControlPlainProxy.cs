using System;
using System.IO;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlPlainProxy : UserControl, ISettingsControl
    {
        /// <summary>
        /// Settings live in network.json; each load and save reads the whole file, so other
        /// sections such as secure_proxy survive a save untouched.
        /// </summary>
        private string _pathJson = Path.Combine(Paths.EtcDir, "network.json");

        private bool _dirty;

        public SettingsControlPlainProxy()
        {
            InitializeComponent();
        }

        #region ISettingsControl

        public bool IsDirty => _dirty;

        public void LoadIntoUi(SettingsConfig config)
        {
            PlainProxy p = ConfigFileFactory<Network>.Load(_pathJson).plain_proxy;

            _plainAddress.Text = p.address;
            // decimal.Parse uses the current culture and throws FormatException on a non-numeric
            // port. A number outside the control's 1 to 65535 range makes the Value setter throw
            // ArgumentOutOfRangeException.
            _plainPort.Value = decimal.Parse(p.port);
            _plainEnable.Checked = p.enable;

            // Setting the three controls above can raise their change handlers, which set _dirty.
            // Resetting it here makes a fresh load count as unchanged.
            _dirty = false;
        }

        public void SaveFromUi(SettingsConfig config)
        {
            if (_dirty)
            {
                Network net = ConfigFileFactory<Network>.Load(_pathJson);
                PlainProxy p = net.plain_proxy;

                var address = _plainAddress.Text;
                // Whitespace alone counts as blank, but a non-blank address is stored as typed,
                // untrimmed.
                if (address.Trim().Length == 0)
                    throw new Exception("IP address to listen on cannot be blank. Use 0.0.0.0 as special value meaning all configured network addresses on this machine.");

                p.address = address;
                p.port = _plainPort.Value.ToString();
                p.enable = _plainEnable.Checked;

                // secure_proxy comes from the file just read, so this sees the last saved Secure
                // Proxy setting, not unsaved edits on that page.
                if (!p.enable && !net.secure_proxy.enable)
                    throw new Exception("Both plain and secure proxy modes are disabled. This will not work. The proxy must have at least one mode enabled.");

                ConfigFileFactory<Network>.Save(_pathJson, net);
            }

            // Reached only when no exception was thrown. A failed save leaves _dirty set, so the
            // next save tries again.
            _dirty = false;
        }

        #endregion ISettingsControl

        private void _plainEnable_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _plainAddress_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _plainPort_ValueChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
