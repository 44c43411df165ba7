/*
 * Edits the allowed ChatGPT workspace list kept in tenants.json, the same file the Azure tenant
 * control edits. The text box's TextChanged handler sets a dirty flag, and SaveFromUi writes the
 * file only while that flag is set.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlTenantsChatGPT : UserControl, ISettingsControl
    {
        private string _pathJson = Path.Combine(Paths.EtcDir, "tenants.json");

        private bool _dirty;

        public SettingsControlTenantsChatGPT()
        {
            InitializeComponent();
        }

        #region ISettingsControl

        public bool IsDirty => _dirty;

        public void LoadIntoUi(SettingsConfig config)
        {
            Tenants cfg = ConfigFileFactory<Tenants>.Load(_pathJson);

            txtChatGptWorkspaces.Text = cfg.chatgpt_allowed_workspaces;
            // Setting Text above raises TextChanged, so the flag is cleared afterwards to keep a
            // load from looking like an edit.
            _dirty = false;
        }

        public void SaveFromUi(SettingsConfig config)
        {
            if (_dirty)
            {
                // get the current
                Tenants cfg = ConfigFileFactory<Tenants>.Load(_pathJson);
                // Only this field is replaced on a freshly loaded object, so the context, tenant
                // and policy values saved by the Azure control are written back unchanged.
                cfg.chatgpt_allowed_workspaces = txtChatGptWorkspaces.Text.Trim();
                ConfigFileFactory<Tenants>.Save(_pathJson, cfg);
            }

            _dirty = false;
        }

        private void linkChatGPT_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://help.openai.com/en/articles/20001323-corporate-network-controls-in-chatgpt-enterprise");
            }
            catch (Exception)
            {
                // ignore
            }
        }

        #endregion ISettingsControl

        #region Dirty Flag Helpers

        private void txtChatGptWorkspaces_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        #endregion Dirty Flag Helpers

    }
}
