/*
 * Settings page for the YouTube API key kept in the Options of the reporter configuration at
 * traffic/reporter.json. It follows the same load, mark-dirty, save cycle as the other settings
 * pages: LoadIntoUi fills the key box and TextChanged marks the page dirty. SaveFromUi then
 * reloads the reporter through HistoryFactory, overwrites only YtApiKey and saves the reporter
 * back.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using Quasavia.Wfp.Data;
using Quasavia.Wfp.Security;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlTenantsYouTube : UserControl, ISettingsControl
    {
        bool _dirty;
        string _pathJson = Path.Combine(Paths.EtcDir, "traffic", "reporter.json");

        public SettingsControlTenantsYouTube()
        {
            InitializeComponent();
        }

        public bool IsDirty
        {
            get { return _dirty; }
        }

        public void LoadIntoUi(SettingsConfig config)
        {
            Reporter reporter = HistoryFactory.LoadReporter(_pathJson);
            _ytapiKey.Text = reporter.Options.YtApiKey;
            // Setting the key text above fires TextChanged, so the flag must be reset after it,
            // not before.
            _dirty = false;
        }

        public void SaveFromUi(SettingsConfig config)
        {
            if (_dirty)
            {
                Reporter reporter = HistoryFactory.LoadReporter(_pathJson);
                // Trim strips whitespace around a pasted key; a blank box is saved as an empty
                // string.
                reporter.Options.YtApiKey = _ytapiKey.Text.Trim();
                HistoryFactory.SaveReporter(_pathJson, reporter);
            }

            // Cleared even when nothing was written, so IsDirty is false after every SaveFromUi
            // call.
            _dirty = false;
        }

        private void _ytapiKey_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void linkMS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // launch the browser
                Process.Start("https://learn.microsoft.com/en-us/azure/active-directory/manage-apps/tenant-restrictions");
            }
            catch (Exception)
            {
                ; // do not care
            }
        }

        private void linkYt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // launch the browser
                Process.Start("https://developers.google.com/youtube/v3/getting-started");
            }
            catch (Exception)
            {
                // Errors starting the browser are swallowed; the link just does nothing.
                ; // do not care
            }
        }
    }
}
