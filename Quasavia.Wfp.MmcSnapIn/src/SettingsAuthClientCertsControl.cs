/*
 * Edits the client certificate section of auth.json: which subject field becomes the user name,
 * and the PEM file of trusted authorities. Importing parses the chosen file first and passes it to
 * ClientCaImporter.ImportPem unless it already is the file at the GetPemFileName location; the
 * path box is then pointed at that location. DisplayPem lists whatever sits there. SaveFromUi runs
 * only after a flagged change: it reloads the whole file, validates the PEM and writes back just
 * pem and username.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Quasavia.Wfp.Data;
using Quasavia.Wfp.Security;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsAuthClientCertsControl : UserControl, ISettingsControl
    {
        // only the client_ca section of auth.json is edited here
        private string _pathJson = Path.Combine(Paths.EtcDir, "auth.json");

        private bool _dirty;

        public SettingsAuthClientCertsControl()
        {
            InitializeComponent();
        }

        public bool IsDirty => _dirty;

        public void LoadIntoUi(SettingsConfig config)
        {
            Data.ClientCa ca = ConfigFileFactory<Authentication>.Load(_pathJson).client_ca;

            // Clamps the stored index into the list, so with two items 5 becomes 1 and -3 becomes
            // 0. Setting SelectedIndex fires the wired _changed handler, which is why _dirty is
            // reset below.
            _cmbUserName.SelectedIndex = Math.Max(0, Math.Min(ca.username, _cmbUserName.Items.Count - 1));
            _txtPem.Text = ca.pem;
            DisplayPem();

            _dirty = false;
        }

        public void SaveFromUi(SettingsConfig config)
        {
            if (_dirty)
            {
                Authentication auth = ConfigFileFactory<Authentication>.Load(_pathJson);

                // the file named must exist, the proxy reads the authorities from it
                var valid = Data.ClientCa.ValidatePem(_txtPem.Text);
                // Item1 tells whether the PEM is valid and Item2 carries the reason. Throwing here
                // leaves auth.json untouched and the page dirty, so a later apply tries again.
                if (!valid.Item1)
                    throw new Exception("Import the trusted authorities of client certificates first. " + valid.Item2);

                auth.client_ca.pem = _txtPem.Text;
                auth.client_ca.username = _cmbUserName.SelectedIndex;

                ConfigFileFactory<Authentication>.Save(_pathJson, auth);
            }

            _dirty = false;
        }

        /// <summary>
        /// Shows the certificates of the installed authorities file; a missing or broken file
        /// turns the status red instead of failing the page.
        /// </summary>
        private void DisplayPem()
        {
            // Cleared first, so a failed load leaves an empty list instead of the previous
            // certificates.
            _pemProperties.Items.Clear();
            try
            {
                var ca = new ClientCaLoader().LoadFromPem(Data.ClientCa.GetPemFileName());
                new PemListViewLoader(_pemProperties).ShowObjects(ca.Description);

                _lblError.ForeColor = Color.Green;
                _lblError.Text = "Trusted client certificate authorities are correct.";
            }
            catch (Exception err)
            {
                _lblError.ForeColor = Color.Red;
                _lblError.Text = "Fatal Error: " + err.Message;
            }
        }

        private void _btnBrowsePem_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK != openFileDialogBrowsePem.ShowDialog())
                return;

            var path = openFileDialogBrowsePem.FileName;
            try
            {
                // parse first, so a file without an authority is never imported
                new ClientCaLoader().LoadFromPem(path);

                // This is an exact string comparison. When the chosen file already is the
                // installed one, the import is skipped and only the path box is updated.
                if (path != Data.ClientCa.GetPemFileName())
                {
                    ClientCaImporter.ImportPem(path);
                }

                _txtPem.Text = Data.ClientCa.GetPemFileName();
                // Set by hand because the read-only path box has no change handler wired.
                _dirty = true;
            }
            catch (Exception err)
            {
                MessageBox.Show("The specified certificate cannot be imported. Error: " + err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            DisplayPem();
        }

        private void _btnOpenPem_Click(object sender, EventArgs e)
        {
            var path = Data.ClientCa.GetPemFileName();
            if (!File.Exists(path))
            {
                path = Path.GetDirectoryName(path);
            }

            // When the file is missing, its folder is selected in Explorer instead. The quotes
            // keep paths with spaces intact.
            System.Diagnostics.Process.Start("explorer.exe", "/select, \"" + path + "\"");
        }

        private void _changed(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
