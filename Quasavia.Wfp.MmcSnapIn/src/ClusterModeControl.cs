/*
 * Maps the shared settings section of a Cluster to a drop-down and a check box for its owning
 * property page. The drop-down position converts to and from ClusterSyncMode through
 * GetCurrentSyncMode and SetCurrentSyncMode; load and save clear the page's Dirty flag, and any
 * control change sets it.
 */
using System;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// Settings part of cluster.json, shared by client and server: how they talk and whether they
    /// log verbosely.
    /// </summary>
    public partial class ClusterModeControl : UserControl
    {
        private ClusterModePropertyPage _propertyPage;

        public ClusterModeControl(ClusterModePropertyPage propertyPage) : base()
        {
            InitializeComponent();

            _propertyPage = propertyPage;

            // the item index is the ClusterSyncMode value
            _cmbSyncMode.Items.Add("HTTP, no encryption");
            _cmbSyncMode.Items.Add("HTTPS, no certificate verification");
            _cmbSyncMode.Items.Add("HTTPS, client verifies server certificate");
            _cmbSyncMode.Items.Add("HTTPS, mutual certificate verification");
        }

        public void LoadIntoUi(Cluster cluster)
        {
            // Only four items exist, so a mode value above 3 or below -1 makes this assignment
            // throw.
            _cmbSyncMode.SelectedIndex = (int)cluster.settings.GetCurrentSyncMode();
            _chkVerboseLog.Checked = cluster.settings.verbose_log;

            // Cleared after the assignments, which fire Value_Changed and would otherwise leave a
            // freshly loaded page dirty.
            _propertyPage.Dirty = false;
        }

        public void SaveFromUi(Cluster cluster)
        {
            cluster.settings.SetCurrentSyncMode((ClusterSyncMode)_cmbSyncMode.SelectedIndex);
            cluster.settings.verbose_log = _chkVerboseLog.Checked;

            _propertyPage.Dirty = false;
        }

        public bool CanApplyChanges()
        {
            // Any combination of these two controls is accepted, so applying this page never stops
            // here.
            return true;
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }
    }
}
