/*
 * Edits the TLS options for origin connections in network.json: cipher lists, minimum protocol,
 * verification mode and legacy renegotiation. It also shows read-only fields with the trusted and
 * intermediate certificate values. The origin object supplies both the choice lists and the string
 * forms of the current values, and converts the chosen strings back on save. Change handlers set a
 * dirty flag that gates the write.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Xml.Serialization;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlOriginTls : UserControl, ISettingsControl
    {
        private bool _dirty = false;

        private string _pathJson = Path.Combine(Paths.EtcDir, "network.json");

        public SettingsControlOriginTls()
        {
            InitializeComponent();
        }

        public bool IsDirty
        {
            get { return _dirty; }
        }

        public void LoadIntoUi(SettingsConfig config)
        {
            // load existing json object (if any)
            var old = ConfigFileFactory<Network>.Load(_pathJson).origin;

            _txtCipherList.Text = old.cipher_list;
            _txtCipherSuits.Text = old.cipher_suits;
            _chkAllowLegacy.Checked = old.allow_legacy;

            // show components of ROOT CA PEM file we have
            _txtCcadbPem.Text = old.GetCcadb();
            _txtCcadbIntermediates.Text = old.GetCcadbIntermediate();

            // Items are cleared before filling so repeated loads do not duplicate entries; the
            // current value is then selected by assigning its text to the drop-down list.
            _cmbMinProto.Items.Clear();
            foreach (string proto in old.get_min_proto_list())
                _cmbMinProto.Items.Add(proto);
            _cmbMinProto.Text = old.get_minproto_str();

            _cmbVerifyMode.Items.Clear();
            foreach (string mode in old.get_verify_mode_list())
                _cmbVerifyMode.Items.Add(mode);
            _cmbVerifyMode.Text = old.get_verify_mode_str();

            // Filling the text boxes, checkbox and combo boxes fires their change handlers, so the
            // flag is reset here to start clean.
            _dirty = false;
        }

        public void SaveFromUi(SettingsConfig config)
        {
            if (_dirty)
            {
                // The file is reloaded at save time and only the origin fields below are replaced,
                // so other sections and the read-only certificate values keep what is stored.
                var json = ConfigFileFactory<Network>.Load(_pathJson);
                var origin = json.origin;
                // Trimming means a box holding only spaces or newlines is saved as an empty
                // string.
                origin.cipher_list = _txtCipherList.Text.Trim();
                origin.cipher_suits = _txtCipherSuits.Text.Trim();
                origin.allow_legacy = _chkAllowLegacy.Checked;

                origin.set_min_proto_str(_cmbMinProto.Text);
                origin.set_verify_mode_str(_cmbVerifyMode.Text);
               
                ConfigFileFactory<Network>.Save(_pathJson, json);
            }

            // Cleared after saving so a later SaveFromUi without edits writes nothing.
            _dirty = false;
        }

        private void _cmbMinProto_SelectedIndexChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _txtCipherList_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _txtCipherSuits_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkUseCertMgr_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkAllowLegacy_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkUseWinStore_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _cmbVerifyMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
