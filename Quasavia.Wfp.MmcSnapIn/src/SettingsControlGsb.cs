/*
 * Edits the Safe Browsing service settings stored in gsbd.json under Paths.EtcDir and shows
 * whether the service is up. LoadIntoUi reads the file into the controls and then calls
 * UpdateServiceStatus. Every input control's change handler sets _dirty. SaveFromUi writes back
 * only when _dirty is set. UpdateServiceStatus runs a health check for the status label and then
 * fetches counters over HTTP into the _lvStats rows, which the constructor creates in a fixed
 * order.
 */
using System;
using System.Windows.Forms;
using Quasavia.Wfp.Data;
using System.IO;
using System.Collections.Generic;
using Quasavia.Wfp.MmcSnapIn.BusinessLogic;
using System.Net;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlGsb : UserControl, ISettingsControl
    {
        /// <summary>
        /// Set by every input control's change handler. While it is false, SaveFromUi leaves
        /// gsbd.json untouched.
        /// </summary>
        private bool _dirty;
        /// <summary>
        /// Status label colour taken at construction. A successful health check restores it after
        /// an earlier failure painted the label red.
        /// </summary>
        private System.Drawing.Color _defaultColor;

        public SettingsControlGsb()
        {
            InitializeComponent();

            //-------------------------------------------------------------------------------------
            // save default some colors
            _defaultColor = _lblStatus.ForeColor;

            //--------------------------------------------------------------------------------------------
            // add columns to the list view with items
            ColumnHeader nameHeader = _lvStats.Columns.Add("Name");
            ColumnHeader valueHeader = _lvStats.Columns.Add("Value");
            nameHeader.Width = 150;
            valueHeader.Width = 300;

            //--------------------------------------------------------------------------------------------
            // initial items
            List<string> items = new List<string>();
            // The row order is fixed because UpdateServiceStatus writes the values by index 0 to
            // 4. Reordering or inserting a row here must be matched there.
            items.Add("Last Error");
            items.Add("QueriesByDatabase");
            items.Add("QueriesByCache");
            items.Add("QueriesByAPI");
            items.Add("QueriesFail");

            foreach (string name in items)
            {
                ListViewItem item = _lvStats.Items.Add(name);
                // An empty value cell makes SubItems[1] exist. UpdateServiceStatus sets that cell
                // by index and would fail on a row holding only the name.
                item.SubItems.Add("");
            }
        }

        public void LoadIntoUi(SettingsConfig config)
        {
            var gsb = GsbFactory.Load(Path.Combine(Paths.EtcDir, "gsbd.json"));
            // Assigning these controls raises their change handlers, so a load that changes any
            // shown value also sets _dirty.
            _apiKey.Text = gsb.api_key;
            _txtDaemonAddr.Text = gsb.daemon_addr;
            // The port box accepts only 1 to 65535 and the cache box only 1 to 2252000. A stored
            // value outside that range makes the assignment throw, and the status check below is
            // then never reached.
            _txtDaemonPort.Value = gsb.daemon_port;
            _chkBlockMalware.Checked = gsb.check_malware;
            _chkBlockSocial.Checked = gsb.check_social;
            _chkBlockUnwanted.Checked = gsb.check_unwanted_soft;
            _cache.Value = gsb.cache_clean;

            // The check uses the address and port just read from the file, not anything typed
            // afterwards.
            UpdateServiceStatus(gsb);
        }

        public void SaveFromUi(SettingsConfig config)
        {
            if (!_dirty) return;

            string path = Path.Combine(Paths.EtcDir, "gsbd.json");
            // The current file is reloaded and only the fields shown on this page are overwritten,
            // so the other values in the loaded object stay as they were read.
            var gsb = GsbFactory.Load(path);
            // Key and address are trimmed, so spaces typed around them are not stored.
            gsb.api_key         = _apiKey.Text.Trim();
            gsb.daemon_addr     = _txtDaemonAddr.Text.Trim();
            // The casts lose nothing: the boxes show no decimals and their ranges fit in an int.
            gsb.daemon_port     = (int)_txtDaemonPort.Value;

            gsb.check_malware       = _chkBlockMalware.Checked;
            gsb.check_social        = _chkBlockSocial.Checked;
            gsb.check_unwanted_soft = _chkBlockUnwanted.Checked;

            gsb.cache_clean    = (int)_cache.Value;
            GsbFactory.Save(path, gsb);
        }

        private void UpdateServiceStatus(Gsb gsbCfg)
        {
            // There are two separate try blocks, so a failed health check does not stop the
            // counters from being fetched, and the reverse.
            try
            {
                HealthChecker checker = new HealthChecker();
                HealthCheck result = checker.CheckServiceWebGsbD();
                if (result.Success)
                {
                    _lblStatus.ForeColor = _defaultColor;
                    _lblStatus.Text = "Safe Browsing Service is running correctly";
                }
                else
                {
                    // On a failed check the label turns red and shows the checker's error text.
                    _lblStatus.ForeColor = System.Drawing.Color.Red;
                    _lblStatus.Text = result.Error.ToString();
                }
            }
            catch (Exception ex)
            {
                // An exception from the checker is shown the same way as a failed check.
                _lblStatus.Text = ex.Message;
                _lblStatus.ForeColor = System.Drawing.Color.Red;
            }

            //--------------------------------------------------------------------------------------------
            // safe browsing service status
            try
            {
                using (WebClient client = new WebClient())
                {
                    // The URL is built from the configured address and port plus the /status path.
                    string json = client.DownloadString($"http://{gsbCfg.daemon_addr}:{gsbCfg.daemon_port}/status");
                    GsbStatsResponse resp = GsbStatsResponse.FromString(json);
                    // These indexes match the row order created in the constructor.
                    _lvStats.Items[0].SubItems[1].Text = resp.Error;
                    _lvStats.Items[1].SubItems[1].Text = resp.Stats.QueriesByDatabase.ToString();
                    _lvStats.Items[2].SubItems[1].Text = resp.Stats.QueriesByCache.ToString();
                    _lvStats.Items[3].SubItems[1].Text = resp.Stats.QueriesByAPI.ToString();
                    _lvStats.Items[4].SubItems[1].Text = resp.Stats.QueriesFail.ToString();
                }
            }
            catch (Exception ex)
            {
                // On any failure only the Last Error row changes. The counter rows keep whatever
                // they showed before.
                _lvStats.Items[0].SubItems[1].Text = ex.Message;
            }
        }

        private void linkMS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://learn.microsoft.com/en-us/azure/active-directory/manage-apps/tenant-restrictions");
            }
            catch (Exception)
            {
            }
        }

        private void linkGsb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the page with the default handler. A failure to launch is ignored, so the
                // click does nothing instead of throwing.
                System.Diagnostics.Process.Start("https://developers.google.com/safe-browsing/v4/");
            }
            catch (Exception)
            {
            }
        }

        private void _apiKey_TextChanged(object sender, EventArgs e)
        {
            // This and every edit handler below do the same thing: mark the page as changed so
            // that SaveFromUi writes the file.
            _dirty = true;
        }

        private void linkKey_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://developers.google.com/safe-browsing/v4/get-started");
            }
            catch (Exception)
            {
            }
        }

        private void _txtDaemonAddr_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;

        }

        private void _txtDaemonPort_ValueChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkBlockMalware_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkBlockSocial_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkBlockUnwanted_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _cache_ValueChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
