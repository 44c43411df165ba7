/*
 * Shows and edits the server section of a Cluster for its owning property page. LoadIntoUi and
 * SaveFromUi copy the enabled flag, listen address and port between the section and the controls,
 * then clear the page's Dirty flag. The check box decides whether address and port can be edited,
 * and CanApplyChanges accepts the address only when it is empty or parses as an IP address.
 */
using System;
using System.Net;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// Server part of cluster.json: whether this proxy serves its configuration to cluster
    /// clients, and the address and port it listens on.
    /// </summary>
    public partial class ClusterServerControl : UserControl
    {
        private ClusterServerPropertyPage _propertyPage;

        public ClusterServerControl(ClusterServerPropertyPage propertyPage) : base()
        {
            InitializeComponent();

            _propertyPage = propertyPage;
        }

        public void LoadIntoUi(Cluster cluster)
        {
            _chkEnabled.Checked = cluster.server.enabled;
            _txtListenAddress.Text = cluster.server.listen_address;
            // A port outside 1 to 65535 in the file makes this assignment throw, as NumericUpDown
            // rejects values beyond its range.
            _numListenPort.Value = cluster.server.listen_port;

            EnableControls();

            // Cleared after the assignments, whose change handlers set Dirty, so a freshly loaded
            // page reports no changes.
            _propertyPage.Dirty = false;
        }

        public void SaveFromUi(Cluster cluster)
        {
            cluster.server.enabled = _chkEnabled.Checked;
            // Stored trimmed, the same form that CanApplyChanges validated.
            cluster.server.listen_address = _txtListenAddress.Text.Trim();
            cluster.server.listen_port = (int)_numListenPort.Value;

            _propertyPage.Dirty = false;
        }

        public bool CanApplyChanges()
        {
            // an empty address listens on all addresses
            string address = _txtListenAddress.Text.Trim();
            IPAddress ip;
            if (address.Length > 0 && !IPAddress.TryParse(address, out ip))
            {
                MessageBox.Show("Listen address must be an IP address, e.g. 0.0.0.0, or empty to listen on all addresses.", "Cluster Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void EnableControls()
        {
            _txtListenAddress.Enabled = _chkEnabled.Checked;
            _numListenPort.Enabled = _chkEnabled.Checked;
        }

        private void _chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
            _propertyPage.Dirty = true;
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            // Address and port edits do not change which controls are enabled, so only Dirty is
            // set here.
            _propertyPage.Dirty = true;
        }
    }
}
