/*
 * Edits three tenant-restriction values kept in tenants.json (directory context, allowed tenant
 * list and policy ID) through three text boxes. LoadIntoUi copies the file into the boxes, and
 * each box's TextChanged handler marks the control dirty. SaveFromUi acts only when the control is
 * dirty: it reloads the file, checks the values, sets those three fields and saves. The two link
 * labels open help pages in the default browser.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlTenantsAzure : UserControl, ISettingsControl
    {
        /// <summary>
        /// This is the same file the ChatGPT workspace control reads and writes.
        /// </summary>
        private string _pathJson = Path.Combine(Paths.EtcDir, "tenants.json");

        private bool _dirty;

        public SettingsControlTenantsAzure()
        {
            InitializeComponent();
        }

        #region ISettingsControl

        public bool IsDirty => _dirty;

        public void LoadIntoUi(SettingsConfig config)
        {
            Tenants cfg = ConfigFileFactory<Tenants>.Load(_pathJson);

            txtMsTenants.Text = cfg.ms_restrict_tenants;
            txtMsContext.Text = cfg.ms_restrict_context;
            txtMsPolicyID.Text = cfg.ms_restrict_policy;
            // Assigning Text above fires the TextChanged handlers, which set the flag, so it is
            // cleared last to keep a fresh load from counting as an edit.
            _dirty = false;
        }

        public void SaveFromUi(SettingsConfig config)
        {
            // When nothing changed, the file is neither read nor written.
            if (_dirty)
            {
                // get the current
                Tenants cfg = ConfigFileFactory<Tenants>.Load(_pathJson);

                // Values are trimmed here, so they are stored without surrounding whitespace.
                string context = txtMsContext.Text.Trim();
                string tenants = txtMsTenants.Text.Trim();
                string policyId = txtMsPolicyID.Text.Trim();

                // A context on its own is rejected. For example, context "x" with empty tenants
                // and policy throws before Save, and the reset below is skipped, so the control
                // stays dirty. With an empty context, any combination is accepted.
                if (context.Length > 0 && (policyId.Length <= 0 && tenants.Length <= 0) )
                    throw new Exception("If Directory ID (Context) is specified, you also need to specify Tenant Restrictions or Policy ID.");

                // Only these three fields change on the freshly loaded object, so the other fields
                // it holds are saved as they were read.
                cfg.ms_restrict_context = context;
                cfg.ms_restrict_tenants  = tenants;
                cfg.ms_restrict_policy  = policyId;
                ConfigFileFactory<Tenants>.Save(_pathJson, cfg);
            }

            _dirty = false;
        }

        private void linkMS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Any failure to start the browser is swallowed, so the click then has no visible
            // effect.
            try
            {
                System.Diagnostics.Process.Start("https://learn.microsoft.com/en-us/azure/active-directory/manage-apps/tenant-restrictions");
            }
            catch (Exception)
            {
                // ignore
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://learn.microsoft.com/en-us/azure/active-directory/external-identities/tenant-restrictions-v2#step-4-set-up-tenant-restrictions-v2-on-your-corporate-proxy");
            }
            catch (Exception)
            {
                // ignore
            }
        }

        #endregion ISettingsControl

        #region Dirty Flag Helpers

        private void txtMsContext_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void txtMsTenants_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void txtMsPolicyID_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        #endregion Dirty Flag Helpers

    }
}
