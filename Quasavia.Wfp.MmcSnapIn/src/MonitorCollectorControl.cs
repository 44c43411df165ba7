/*
 * A WinForms control that edits the ignore settings of a History's collector. LoadIntoUi copies
 * the collector's ignore lists, error flags, realtime flag and module set into text boxes, check
 * boxes and a checked list box, and SaveFromUi parses the controls back into the same collector.
 * Lists appear as comma-separated text and are read back through TextToList. The change handlers
 * set the owning property page's Dirty flag, and both LoadIntoUi and SaveFromUi reset it to false
 * once they finish.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceProcess;

using Microsoft.ManagementConsole;
using AeroWizard;

using Quasavia.Wfp.MmcSnapIn;
using Quasavia.Wfp.Data;
using Quasavia.Wfp.Stats;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// User control used as an embedded collector ignore settings UI in the MMC.
    /// </summary>
    public partial class MonitorCollectorControl : System.Windows.Forms.UserControl
    {
        // reference to property page
        MonitorCollectorPropertyPage _propertyPage;

        // modules our collector knows
        List<String> moduleNames = new List<string>
        {
            "clean",
            "adblock",
            "privacy",
            "adult_heuristics",
            "adult_iwf",
            "adult_safesearch",
            "adult_youtube",
            "adult_phrases",
            "adult_image",
            "categories",
            "custom",
            "http_sanitation",
            "content_content_type",
            "content_charset",
            "content_transfer_encoding",
            "content_file_name",
            "content_file_type",
            "content_file_size",
            "apps",
            "sslbump",
            "categories_dynamic",
            "ctiru",
            "youtube_guard",
        };
        
        /// <summary>
        /// Constructs the control instance.
        /// </summary>
        public MonitorCollectorControl(MonitorCollectorPropertyPage propertyPage)
        {
            // The designer code sets no text or check state, so no change handler can run and
            // dereference _propertyPage before it is assigned on the next line.
            InitializeComponent();
            _propertyPage = propertyPage;
        }

        /// <summary>
        /// Loads from the object into our UI.
        /// </summary>
        public void LoadIntoUi(History history)
        {
            Data.Collector collector = history.Collector;

            // status codes
            {
                List<String> strings = new List<string>();

                // Status codes are stored as integers, so each one is turned into its decimal text
                // before joining.
                foreach (int code in collector.Ignore.HttpResponseStatusCodes)
                    strings.Add(code.ToString());

                // For example, codes 404 and 500 display as "404, 500", which TextToList later
                // splits back into "404" and "500".
                _txtHttpStatuses.Text = String.Join(", ", strings);
            }

            // schemes
            _txtHttpSchemes.Text = String.Join(", ", collector.Ignore.HttpSchemes);

            // users
            _txtUserNames.Text = String.Join(", ", collector.Ignore.Users);

            // ips
            _txtUserIPs.Text = String.Join(", ", collector.Ignore.Ips);

            // policies
            _txtPolicies.Text = String.Join(", ", collector.Ignore.Policies);

            // strings
            _txtStrings.Text = String.Join(", ", collector.Ignore.Strings);

            // errors handling
            _chkAbortedTransactions.Checked = collector.Ignore.Errors.AbortedTransactions;
            _chkInvalidRequests.Checked = collector.Ignore.Errors.InvalidRequests;


            // rt page
            _chkApplyIgnoreRealtime.Checked = collector.Realtime.ApplyIgnore;

            // modules
            _lbModules.Items.Clear();
            // The list box is rebuilt from the fixed moduleNames list rather than from the
            // collector. A name in Ignore.Modules that is not in moduleNames is never shown, and
            // SaveFromUi will not write it back. Clearing the items first stops repeated loads
            // from adding duplicates.
            foreach (String name in moduleNames)
            {
                int index = _lbModules.Items.Add(name);
                // Setting text, check states and items in this method raises the change handlers,
                // which set Dirty. The reset to false after the loop undoes that, so a fresh load
                // does not count as an edit.
                if (collector.Ignore.Modules.Contains(name))
                    _lbModules.SetItemChecked(index, true);
            }

            // clean flag
            _propertyPage.Dirty = false;
        }


        /// <summary>
        /// Splits on commas only, trims each piece and drops empty pieces, so " a, ,b ," gives
        /// ["a", "b"]. Duplicates are kept and order is preserved.
        /// </summary>
        List<String> TextToList(string text)
        {
            var ans = new List<string>();
            foreach (String item in text.Split(new char[] {','}))
            {
                String trimmed = item.Trim();
                if (trimmed.Length > 0)
                    ans.Add(trimmed);
            }

            return ans;
        }
        

        /// <summary>
        /// Writes the UI to the underlying object.
        /// </summary>
        public void SaveFromUi(History history)
        {
            Quasavia.Wfp.Data.Collector collector = history.Collector;

            // status codes
            {
                // This list is cleared and refilled in place. The other string lists are replaced
                // with new List instances from TextToList.
                collector.Ignore.HttpResponseStatusCodes.Clear();

                foreach (String text in TextToList(_txtHttpStatuses.Text))
                {
                    int number = 0;
                    // Entries that do not parse as Int32, or that parse to 0, are dropped without
                    // notice. For example, "abc, 404, 0" saves only 404.
                    if (Int32.TryParse(text, out number) && number != 0)
                        collector.Ignore.HttpResponseStatusCodes.Add(number);
                }
            }

            // schemes
            collector.Ignore.HttpSchemes = TextToList(_txtHttpSchemes.Text);
            
            // users
            collector.Ignore.Users = TextToList(_txtUserNames.Text);

            // ips
            collector.Ignore.Ips = TextToList(_txtUserIPs.Text);

            // policies
            collector.Ignore.Policies = TextToList(_txtPolicies.Text);

            // strings
            collector.Ignore.Strings = TextToList(_txtStrings.Text);

            // errors handling
            collector.Ignore.Errors.AbortedTransactions = _chkAbortedTransactions.Checked;
            collector.Ignore.Errors.InvalidRequests = _chkInvalidRequests.Checked;

            // rt page
            collector.Realtime.ApplyIgnore = _chkApplyIgnoreRealtime.Checked;

            // modules
            collector.Ignore.Modules.Clear();
            // CheckedIndices gives the checked positions in list order. Items were added as
            // strings in LoadIntoUi, which makes the cast valid, and each name is checked against
            // moduleNames again before it is stored.
            foreach (int index in _lbModules.CheckedIndices)
            {
                String name = (String) _lbModules.Items[index];
                if (moduleNames.Contains(name))
                    collector.Ignore.Modules.Add(name);
            }

            // clear dirty flag
            _propertyPage.Dirty = false;
        }

        /// <summary>
        /// Checks if the settings are valid and the collector can be restarted.
        /// </summary>
        public bool CanApplyChanges()
        {
            // Returns true unconditionally, so no entered value ever blocks applying changes.
            return true;
        }

        /// <summary>
        /// Each change handler below only sets Dirty. It does not validate the input or copy it
        /// into the collector.
        /// </summary>
        private void _txtUserNames_TextChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }

        private void _txtUserIPs_TextChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }

        private void _chkApplyIgnoreRealtime_CheckedChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }

        private void _txtPolicies_TextChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }

        private void _txtStrings_TextChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }

        private void _chkModuleAdBlock_CheckedChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }

        private void _chkModulePrivacy_CheckedChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }

        private void _txtHttpStatuses_TextChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }

        private void _txtHttpSchemes_TextChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }

        private void _chkAbortedTransactions_CheckedChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }

        private void _chkInvalidRequests_CheckedChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }

        /// <summary>
        /// ItemCheck fires before the item's check state actually changes, but the handler only
        /// sets Dirty, so that timing does not matter here.
        /// </summary>
        private void _lbModules_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            _propertyPage.Dirty = true;
        }
    }
}
