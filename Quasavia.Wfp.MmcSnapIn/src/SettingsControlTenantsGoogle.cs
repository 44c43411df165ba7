/*
 * Settings page that edits the allowed Google Apps domains stored in tenants.json. LoadIntoUi
 * copies the stored value into the text box, and typing marks the page dirty through TextChanged.
 * SaveFromUi writes only when dirty: it reloads the file, replaces that one field with the trimmed
 * text and saves it back, so the file's other fields keep their current on-disk values.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Security.Cryptography;

using Quasavia.Wfp.Data;
using Quasavia.Wfp.Security;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlTenantsGoogle : UserControl, ISettingsControl
    {
        bool _dirty;
        string _pathJson = Path.Combine(Paths.EtcDir, "tenants.json");

        public SettingsControlTenantsGoogle()
        {
            InitializeComponent();
        }

        public bool IsDirty
        {
            get { return _dirty; }
        }

        public void LoadIntoUi(SettingsConfig config)
        {
            Tenants tenants = ConfigFileFactory<Tenants>.Load(_pathJson);

            txtGoogleDomains.Text = tenants.google_apps_allowed_domains;
            // Assigning Text above raises TextChanged, which sets the flag; clearing it here keeps
            // a fresh load from counting as an edit.
            _dirty = false;
        }

        public void SaveFromUi(SettingsConfig config)
        {
            if (_dirty)
            {
                // Reloading just before saving means only this field is overwritten, not the whole
                // file as it stood at load time.
                Tenants tenants = ConfigFileFactory<Tenants>.Load(_pathJson);

                tenants.google_apps_allowed_domains = txtGoogleDomains.Text.Trim();

                ConfigFileFactory<Tenants>.Save(_pathJson, tenants);
            }

            _dirty = false;
        }

        private void linkGoogle_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // launch the browser
                Process.Start("https://support.google.com/a/answer/1668854?hl=en");
            }
            catch (Exception)
            {
                // A failure to open the browser is ignored, so the click simply has no effect.
                ; // do not care
            }
        }

        private void txtGoogleDomains_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
