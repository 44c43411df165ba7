/*
 * Shows the proxy authentication mode stored in auth.json as one of five radio buttons and writes
 * the chosen mode back. LoadIntoUi checks the radio matching the stored mode, and each radio's
 * CheckedChanged handler marks the page dirty so SaveFromUi knows to write. The
 * client-certificates handler first checks network.json and the client CA PEM file, and shows a
 * warning instead of marking dirty when either is missing.
 */
using Quasavia.Wfp.Data;
using Quasavia.Wfp.Security;
using System;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsAuthControl : UserControl, ISettingsControl
    {
        /// <summary>
        /// Set by the CheckedChanged handlers; cleared by LoadIntoUi and SaveFromUi.
        /// </summary>
        bool _dirty = false;
        string _pathJson = System.IO.Path.Combine(Paths.EtcDir, "auth.json");

        public SettingsAuthControl()
        {
            InitializeComponent();
        }

        public bool IsDirty
        {
            get
            {
                return _dirty;
            }
        }

        public void LoadIntoUi(SettingsConfig config)
        {
            // load config from json
            Authentication authentication = ConfigFileFactory<Authentication>.Load(_pathJson);

            // Any mode not listed, such as an empty or unknown value, selects the none radio.
            switch (authentication.mode)
            {
                case Authentication.AuthBasic:
                    // Setting Checked raises CheckedChanged, which sets _dirty, so the flag is
                    // cleared again after the switch.
                    _radioLocalUsers.Checked = true;
                    break;
                case Authentication.AuthLabels:
                    _radioLabelling.Checked = true;
                    break;
                case Authentication.AuthNegotiate:
                    _radioNegotiate.Checked = true;
                    break;
                case Authentication.AuthCertificates:
                    _radioCertificates.Checked = true;
                    break;
                default:
                    _radioAuthNone.Checked = true;
                    break;
            }

            // mark as not dirty
            _dirty = false;
        }

        public void SaveFromUi(SettingsConfig config)
        {
            // When nothing changed, no file is written. The file is loaded again rather than built
            // fresh so that its other fields are written back as loaded and only mode is replaced.
            if (_dirty)
            {
                // load existing settings or create new ones
                Authentication authentication = ConfigFileFactory<Authentication>.Load(_pathJson);

                // apply settings from the UI
                if (_radioLocalUsers.Checked)
                    authentication.mode = Authentication.AuthBasic;
                else if (_radioLabelling.Checked)
                    authentication.mode = Authentication.AuthLabels;
                else if (_radioNegotiate.Checked)
                    authentication.mode = Authentication.AuthNegotiate;
                else if (_radioCertificates.Checked)
                    authentication.mode = Authentication.AuthCertificates;
                else
                    authentication.mode = Authentication.AuthNone;

                // save in json
                ConfigFileFactory<Authentication>.Save(_pathJson, authentication);
            }

            // mark as not dirty
            _dirty = false;
        }

        private void _radioAuthNone_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _radioLabelling_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _radioCertificates_CheckedChanged(object sender, EventArgs e)
        {
            // A radio losing its check also raises this event, so only the newly checked button
            // runs the checks. LoadIntoUi checking this radio runs them too, so warnings can
            // appear while loading.
            if (!_radioCertificates.Checked)
                return;

            // client certificates require the secure proxy
            Network network = ConfigFileFactory<Network>.Load(System.IO.Path.Combine(Paths.EtcDir, "network.json"));
            if (!network.secure_proxy.enable)
            {
                // Returning here leaves _dirty unchanged by this handler.
                MessageBox.Show(
                    "Authentication by client certificates works only when proxy is set to Secure Proxy mode. Please be sure to enable the secure proxy too in the Proxy Settings.",
                    "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation
                );
                return;
            }

            // and a list of trusted authenticating authorities
            bool loaded = false;
            // Any exception from locating or parsing the PEM file counts as no list loaded. The
            // loaded certificates are discarded, because the load only serves as a check.
            try
            {
                string pemFile = Quasavia.Wfp.Data.ClientCa.GetPemFileName();
                new ClientCaLoader().LoadFromPem(pemFile);
                loaded = true;
            }
            catch
            {
            }

            if (!loaded)
            {
                MessageBox.Show(
                    "Authentication by client certificates is not possible without configured list of trusted authenticating authorities in Proxy Settings.",
                    "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation
                );
                return;
            }

            // Reached only when the secure proxy is enabled and the PEM file loaded without error.
            _dirty = true;
        }

        private void _radioLocalUsers_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _radioNegotiate_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
