/*
 * Shows and edits the client section of a Cluster for its owning property page. LoadIntoUi copies
 * the section into the controls and SaveFromUi copies them back, trimming the address and casting
 * the spin box values to int; both then clear the page's Dirty flag. Each control change
 * recomputes which controls are enabled and sets Dirty, and the page calls CanApplyChanges before
 * SaveFromUi.
 */
using System;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// Client part of cluster.json: whether this proxy takes its configuration from a cluster
    /// server, where that server is, and how often it syncs configuration and logs.
    /// </summary>
    public partial class ClusterClientControl : UserControl
    {
        private ClusterClientPropertyPage _propertyPage;

        public ClusterClientControl(ClusterClientPropertyPage propertyPage) : base()
        {
            InitializeComponent();

            _propertyPage = propertyPage;
        }

        public void LoadIntoUi(Cluster cluster)
        {
            _chkEnabled.Checked = cluster.client.enabled;
            _txtServerAddress.Text = cluster.client.server_address;
            // NumericUpDown throws when given a value outside its range, 1 to 65535 here and 1 to
            // 86400 for both intervals, so a file value such as 0 stops the load.
            _numServerPort.Value = cluster.client.server_port;
            _numSyncInterval.Value = cluster.client.sync_interval;
            _chkSyncLogs.Checked = cluster.client.sync_logs;
            _numLogSyncInterval.Value = cluster.client.log_sync_interval;

            EnableControls();

            // The assignments above fire the change handlers, which set Dirty; clearing it
            // afterwards means a freshly loaded page reports no changes.
            _propertyPage.Dirty = false;
        }

        public void SaveFromUi(Cluster cluster)
        {
            cluster.client.enabled = _chkEnabled.Checked;
            cluster.client.server_address = _txtServerAddress.Text.Trim();
            cluster.client.server_port = (int)_numServerPort.Value;
            cluster.client.sync_interval = (int)_numSyncInterval.Value;
            cluster.client.sync_logs = _chkSyncLogs.Checked;
            cluster.client.log_sync_interval = (int)_numLogSyncInterval.Value;

            _propertyPage.Dirty = false;
        }

        public bool CanApplyChanges()
        {
            // a client needs to know its server
            if (_chkEnabled.Checked && _txtServerAddress.Text.Trim().Length == 0)
            {
                // Only an enabled client is checked, so a blank address is accepted and saved
                // while the client is off; whitespace alone counts as blank because of the trim.
                MessageBox.Show("Please specify the address of the cluster server.", "Cluster Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void EnableControls()
        {
            _txtServerAddress.Enabled = _chkEnabled.Checked;
            _numServerPort.Enabled = _chkEnabled.Checked;
            _numSyncInterval.Enabled = _chkEnabled.Checked;
            _chkSyncLogs.Enabled = _chkEnabled.Checked;
            // The log interval depends on both boxes: e.g. client on but log sync off leaves only
            // this control disabled.
            _numLogSyncInterval.Enabled = _chkEnabled.Checked && _chkSyncLogs.Checked;
        }

        private void _chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
            _propertyPage.Dirty = true;
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            // The sync-logs box is wired to this handler, so recomputing here is what enables or
            // disables the log interval when that box toggles.
            EnableControls();
            _propertyPage.Dirty = true;
        }
    }
}
