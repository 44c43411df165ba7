/*
 * Lets the user view, generate and import the root CA used for HTTPS decryption, and edit the
 * site-certificate cache settings kept in decrypt.json. LoadIntoUi fills the cache controls and
 * calls DisplayPem. DisplayPem parses the installed root CA PEM into the property list and sets a
 * green or red status label with a matching tooltip. The Generate and Import buttons both install
 * a PEM through RootCaImporter and reload it from the installed location. They then write the DER
 * copy from that reload and refresh the display.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;
using System.Drawing;

using Quasavia.Wfp.Data;
using Quasavia.Wfp.Security;
using Quasavia.Wfp.MmcSnapIn.Settings;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlDecryption : UserControl, ISettingsControl
    {
        /// <summary>
        /// SaveFromUi does not consult this flag; it writes the cache settings on every call.
        /// </summary>
        private bool _dirty = false;

        private string _pathJson = Path.Combine(Paths.EtcDir, "decrypt.json");

        public SettingsControlDecryption()
        {
            InitializeComponent();

            // The tooltip is created here rather than in InitializeComponent, so it must exist
            // before LoadIntoUi calls DisplayPem, which sets its icon, title and text. ShowAlways
            // keeps it appearing even when the hosting form is not active.
            _errToolTip = new ToolTip();
            _errToolTip.IsBalloon = true;
            _errToolTip.ShowAlways = true;
        }

        public bool IsDirty
        {
            get { return _dirty; }
        }

        public void LoadIntoUi(SettingsConfig config)
        {
            var old = ConfigFileFactory<Decryption>.Load(_pathJson);
            _enableCertCache.Checked = old.ca.cache_enable;
            // NumericUpDown throws if the stored TTL lies outside its designer range of 0 to
            // 65535, so a config value such as 70000 makes the load fail.
            _cacheTtl.Value = old.ca.cache_ttl;

            DisplayPem();
        }

        public void SaveFromUi(SettingsConfig config)
        {
            // The whole file is reloaded so every other setting in it is written back unchanged;
            // only the two cache fields are replaced. The decimal-to-int cast cannot overflow
            // because the control caps at 65535.
            var json = ConfigFileFactory<Decryption>.Load(_pathJson);
            json.ca.cache_ttl = (int)_cacheTtl.Value;
            json.ca.cache_enable = _enableCertCache.Checked;

            ConfigFileFactory<Decryption>.Save(_pathJson, json);
        }

        private void DisplayPem()
        {
            try
            {
                // Any exception from reading, parsing or listing the PEM lands in the catch, which
                // shows "Fatal Error." and puts the full exception text in the tooltip.
                RootCaLoader loader = new RootCaLoader();
                RootCa ca = loader.LoadFromPem(RootCaPemFile.Name);

                PemListViewLoader viewLoader = new PemListViewLoader(_caProperties);
                viewLoader.ShowObjects(ca.Description );

                _lblError.ForeColor = Color.Green;
                _lblError.Text = "Root CA key and certificate are correct.";

                _errToolTip.ToolTipIcon = ToolTipIcon.Info;
                _errToolTip.ToolTipTitle = "No errors";
                _errToolTip.SetToolTip(_lblError, "RootCA PEM file seems to be OK. It contains both the Private Key and Certificate.\r\nHTTPS Decryption shall work normally.");
            }
            catch (Exception ex)
            {
                _lblError.ForeColor = Color.Red;
                _lblError.Text = "Fatal Error.";

                _errToolTip.ToolTipIcon = ToolTipIcon.Error;
                _errToolTip.ToolTipTitle = "Fatal Error";
                _errToolTip.SetToolTip(_lblError, ex.ToString());
            }
        }

        private void _btnGenerateRootCa_Click(object sender, EventArgs e)
        {
            try
            {
                CertProps props = CertProps.Default;
                props.CommonName = "Web Proxy";
                props.AlternativeDnsNames.Clear();
                props.AlternativeIpAddresses.Clear();

                // now show dialog to let user specify properties he wants
                CertificateGenerationWizard dlg = new CertificateGenerationWizard(props, true);
                // If the wizard returns anything but OK, the method returns before anything is
                // generated or written, and the display is not reloaded.
                DialogResult result = dlg.ShowDialog();
                if (DialogResult.OK != result)
                    return;

                // perform generation with these props, write to pem and der files
                RootCa ca = RootCaGenerator.CreateNew(props);

                // The new PEM goes to a ".new" sibling of the installed file and is handed to the
                // importer from there; backFile only names the path reported in the success
                // message.
                string newFile = RootCaPemFile.Name + ".new";
                string backFile = RootCaPemFile.Name + ".bak";

                // first write to PEM
                RootCaWriter writer = new RootCaWriter();
                writer.WriteToPem(ca, newFile);

                // then try to import
                RootCaImporter.ImportPem(newFile);

                // and then convert PEM to DER
                RootCaLoader loader = new RootCaLoader();
                // The DER file is written from the PEM reloaded at the installed path, not from
                // the in-memory ca, so it matches whatever the import actually placed there.
                RootCa pemAfterMoving = loader.LoadFromPem(RootCaPemFile.Name);
                writer.WriteToDer(pemAfterMoving, RootCaDerFile.Name);

                MessageBox.Show(
                    string.Format("New Root Certification Authority and Private Key are generated successfully. Previous version is saved as backup at {0}. Do copy it somewhere just in case.", backFile), 
                    "Success", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Asterisk);

                // remove the new as we are good
                File.Delete(newFile);
            }
            catch (Exception ex)
            {
                // Any failure in generation, writing, import or DER conversion ends here. The
                // ".new" file is deleted only on the success path, so it stays on disk after a
                // failure.
                MessageBox.Show(
                    "Generation failed. Error: " + ex.Message + "\r\nYour current certificate is left intact.",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            
            // reload UI
            DisplayPem();
        }

        private void _btnBrowsePem_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK != openFileDialogBrowsePem.ShowDialog())
                return;

            string filename = openFileDialogBrowsePem.FileName;

            try
            {
                // load and check
                RootCaLoader loader = new RootCaLoader();
                // Parsing the chosen file first means an unreadable or invalid PEM throws before
                // the importer runs, so nothing is installed. When the chosen file already is the
                // installed PEM, the import and DER rewrite are skipped and only the display is
                // refreshed.
                RootCa ca = loader.LoadFromPem(filename);

                // valid and can load.
                if (filename != RootCaPemFile.Name)
                {
                    // copy or replace existing
                    RootCaImporter.ImportPem(filename);

                    // and reload from system
                    RootCa fromwfp = loader.LoadFromPem(RootCaPemFile.Name);

                    // and write to DER as well
                    RootCaWriter writer = new RootCaWriter();
                    // As with generation, the DER copy is built from the PEM reloaded at the
                    // installed path.
                    writer.WriteToDer(fromwfp, RootCaDerFile.Name);
                }

                // and reload UI
                DisplayPem();
            }
            catch (Exception ex)
            {
                MessageBox.Show("The specified certificate cannot be imported. Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void _btnOpenPem_Click(object sender, EventArgs e)
        {
            // If the PEM does not exist yet, Explorer is pointed at its directory instead. The
            // path is wrapped in quotes so that spaces in it survive the /select argument.
            string filename = RootCaPemFile.Name;
            if (!File.Exists(filename))
            {
                filename = Path.GetDirectoryName(filename);
            }

            string argument = "/select, \"" + filename + "\"";
            Process.Start("explorer.exe", argument);
        }
    }
}
