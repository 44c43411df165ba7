using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Quasavia.Wfp.Data;
using Quasavia.Wfp.Security;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlSecureProxy : UserControl, ISettingsControl
    {
        /// <summary>
        /// Settings live in network.json; each load and save reads the whole file, so other
        /// sections such as plain_proxy survive a save untouched.
        /// </summary>
        private string _pathJson = Path.Combine(Paths.EtcDir, "network.json");

        private bool _dirty;
        private ToolTip _errToolTip;

        public SettingsControlSecureProxy()
        {
            InitializeComponent();

            // create the tooltip just once to provide visual feedback to user
            _errToolTip = new ToolTip();
            _errToolTip.IsBalloon = true;
            _errToolTip.ShowAlways = true;
        }

        #region ISettingsControl

        public bool IsDirty => _dirty;

        public void LoadIntoUi(SettingsConfig config)
        {
            Network net  = ConfigFileFactory<Network>.Load(_pathJson);
            Data.SecureProxy s = net.secure_proxy;

            _secureAddress.Text = s.address;
            // The port is stored as a string, so a value that does not parse as a number throws
            // here, and one outside 1 to 65535 is rejected by the spin box.
            _securePort.Value   = decimal.Parse(s.port);
            _secureEnable.Checked = s.enable;

            // Setting the controls above fires their change handlers and marks the page dirty, so
            // the flag is cleared only after all of them are set.
            DisplayPem();
            _dirty = false;
        }

        public void SaveFromUi(SettingsConfig config)
        {
            // A clean page never rewrites the file; the flag is cleared afterwards either way.
            if (_dirty)
            {
                // get the current
                Network net = ConfigFileFactory<Network>.Load(_pathJson);
                Data.SecureProxy s = net.secure_proxy;
                
                // update from ui
                var address = _secureAddress.Text;
                // Only a blank address is rejected; any other text, valid address or not, is
                // stored as typed.
                if (address.Trim().Length == 0)
                    throw new Exception("IP address to listen on cannot be blank. Use 0.0.0.0 as special value meaning all configured network addresses on this machine.");

                s.address = address;
                s.port    = _securePort.Value.ToString();
                s.enable  = _secureEnable.Checked;

                // validate
                if (!net.plain_proxy.enable && !s.enable)
                    throw new Exception("Both plain and secure proxy modes are disabled. This will not work. The proxy must have at least one mode enabled.");

                // The PEM is checked only when the secure proxy is enabled; a missing or broken
                // certificate does not block saving a disabled proxy.
                if (s.enable)
                    SecureProxyValidator.ValidatePem(SecureProxyPemFile.Name);

                // and save
                ConfigFileFactory<Network>.Save(_pathJson, net);
            }

            _dirty = false;
        }

        #endregion ISettingsControl

        #region Secure Proxy Certificate

        /// <summary>
        /// Any failure while loading the certificate is turned into a red status and an error
        /// tooltip, so a bad or missing PEM never stops the page from loading.
        /// </summary>
        private void DisplayPem()
        {
            try
            {
                Security.SecureProxy certInfo = new SecureProxyLoader().LoadFromPem(SecureProxyPemFile.Name);
                new PemListViewLoader(_pemProperties).ShowObjects(certInfo.Description);

                // everything is okay
                _lblError.ForeColor = Color.Green;
                _lblError.Text = "Secure Proxy certificate and private key are correct.";

                // setup a tooltip as well to provide the details as well
                _errToolTip.ToolTipIcon = ToolTipIcon.Info;
                _errToolTip.ToolTipTitle = "No errors";
                _errToolTip.SetToolTip(_lblError, "Secure Proxy PEM file seems to be OK. It contains both the Private Key and Certificate." + "\r\n" +
                                                  "Be sure to manually check that the CommonName in the certificate matches" + "\r\n" +
                                                  "the domain name and/or IP address of this machine." + "\r\n");
            }
            catch (Exception err)
            {
                // something's wrong with the Secure Proxy certificate or private key themselves
                _lblError.ForeColor = Color.Red;
                _lblError.Text = "Fatal Error.";

                // setup a tooltip as well to provide the details as well
                _errToolTip.ToolTipIcon = ToolTipIcon.Error;
                _errToolTip.ToolTipTitle = "Fatal Error";
                // The full exception text, stack trace included, goes into the tooltip for
                // diagnosis, while the label itself stays short.
                _errToolTip.SetToolTip(_lblError, err.ToString());
            }
        }

        private void _btnBrowsePem_Click(object sender, EventArgs e)
        {
            // force open dialog and process only the OK result
            if (DialogResult.OK != openFileDialogBrowsePem.ShowDialog())
                return;

            // grab the path to file and try to validate
            var path = openFileDialogBrowsePem.FileName;
            try 
            {
                var validator = new SecureProxyLoader();
                // The chosen file is parsed first; if it is not a usable certificate and key, the
                // exception skips the import and the installed file is left alone.
                validator.LoadFromPem(path);

                // is the file just imported not equal to internal?
                if (path != SecureProxyPemFile.Name)
                {
                    SecureProxyImporter.ImportPem(path);

                    // remember that we are dirty and the user needs to save config now
                    _dirty = true;
                }

                // display the imported certificate
                DisplayPem();
            }
            catch (Exception err)
            {
                var msg = "The specified certificate cannot be imported. Error: " + err.Message;
                MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// The wizard only opens once the root CA loads, because the new certificate is signed with
        /// it.
        /// </summary>
        private void GenerateSecureProxyCertificate_Click(object sender, EventArgs e)
        {
            // try to load the existing CA file - stop if not possible
            try
            {
                // ensure that Root CA is valid
                var loader = new RootCaLoader();
                var root   = loader.LoadFromPem(RootCaPemFile.Name);

                // create new default props for this machine, then pass these to the wizard
                var props   = CertProps.DefaultThisMachine;
                var wizard  = new Settings.CertificateGenerationWizard(props, false);

                // try to run the wizard and update props from it
                var wizResult = wizard.ShowDialog();
                if (DialogResult.OK != wizResult)
                    return;

                // generate new certificate
                var generated = SecureProxyGenerator.CreateNew(root, props);

                // save to a temp file and validate, then import
                var path = SecureProxyPemFile.Name + ".new";
                var backup = SecureProxyPemFile.Name + ".bak";

                // write temp file
                var writer = new SecureProxyWriter();
                // The new PEM goes to a side file with the .new suffix, so a failed write or
                // import leaves the current certificate in place.
                writer.WriteToPem(generated, path);

                // import validates and puts the file in place if validation is successful
                SecureProxyImporter.ImportPem(path);

                // display message for user if we got to this point
                MessageBox.Show(string.Format("New Secure Proxy Certificate and Private Key are generated successfully. Previous version is saved as backup at {0}. Do copy it somewhere just in case.", backup), "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // delete temp file
                File.Delete(path);

                // remember that we are dirty and the user needs to save config now
                _dirty = true;
            }
            catch (Exception err)
            {
                var msg = "Generation failed. Error: " + err.Message + "\r\nYour current certificate is left intact.";
                MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // display the imported certificate
            DisplayPem();
        }

        #endregion Secure Proxy Certificate

        private void _btnOpenPem_Click(object sender, EventArgs e)
        {
            var path = SecureProxyPemFile.Name;
            if (! File.Exists(path))
            {
                // Explorer cannot select a file that does not exist, so its folder is opened
                // instead.
                path = Path.GetDirectoryName(path);
            }

            var param = "/select, \"" + path + "\"";
            System.Diagnostics.Process.Start("explorer.exe", param);
        }

        private void _secureEnable_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _secureAddress_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _securePort_ValueChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
