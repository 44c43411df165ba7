/*
 * Edits the API key stored as apikey in geoip.json, and offers two link labels that open web
 * pages. Typing in the box sets _dirty. SaveFromUi writes only when that flag is set: it reloads
 * the file, trims the text and saves. Both load and save clear the flag.
 */
using System;
using System.Windows.Forms;

using Quasavia.Wfp.Data;
using System.Diagnostics;
using System.IO;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlGeoIp : UserControl, ISettingsControl
    {
        private string _pathJson = Path.Combine(Paths.EtcDir, "geoip.json");

        public SettingsControlGeoIp()
        {
            InitializeComponent();
        }

        private bool _dirty = false;
        #region ISettingsControl Members

        public bool IsDirty
        {
            get { return _dirty; }
        }

        public void LoadIntoUi(SettingsConfig config)
        {
            var geoip = ConfigFileFactory<GeoIp>.Load(_pathJson);
            // Setting Text raises TextChanged, which sets _dirty; the next line clears it so a
            // plain load does not count as an edit.
            this._geoipApiKey.Text = geoip.apikey;
            _dirty = false;
        }

        public void SaveFromUi(SettingsConfig config)
        {
            if (_dirty)
            {
                var geoip = ConfigFileFactory<GeoIp>.Load(_pathJson);
                // Surrounding whitespace is dropped, so " abc " is saved as "abc".
                geoip.apikey = this._geoipApiKey.Text.Trim();
                ConfigFileFactory<GeoIp>.Save(_pathJson, geoip);
            }
            _dirty = false;
        }

        #endregion

        private void linkGeoIpAdminGuide_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Process.Start opens the address with the shell's default handler; any exception
                // is swallowed, so a failed launch leaves the control unaffected.
                System.Diagnostics.Process.Start("https://webproxy.example/docs/web_filter/rules/geoip/");
            }
            catch (Exception)
            {
            }
        }

        private void _lnkUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Same pattern as the guide link: a failure to open the page is ignored.
                System.Diagnostics.Process.Start("https://lite.ip2location.com/database/ip-country");
            }
            catch (Exception)
            {
            }

        }

        private void _geoipApiKey_TextChanged(object sender, EventArgs e)
        {
            this._dirty = true;
        }
    }
}
