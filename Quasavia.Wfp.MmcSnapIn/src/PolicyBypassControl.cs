/*
 * Edits a policy's bypass settings: whether bypass is allowed, whether a token must be typed, and
 * for which filter modules bypassing is allowed. PolicyBypassPropertyPage creates the control and
 * loads the policy's bypass node in OnInitialize. OnApply saves the node back, raises
 * OnChangesApplied and refreshes the list item. Module check boxes are stored inverted, so
 * policy.bypass.filters holds the modules left unchecked. The page's Dirty flag gates saving;
 * every change handler sets it, and load and save clear it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Quasavia.Wfp.Data;
using Quasavia.Wfp.Security;


namespace Quasavia.Wfp.MmcSnapIn
{

    public partial class PolicyBypassControl : System.Windows.Forms.UserControl
    {
        private PolicyBypassPropertyPage _propertyPage;

        public PolicyBypassControl(PolicyBypassPropertyPage propertyPage)
        {
            InitializeComponent();
            _propertyPage = propertyPage;
        }

        /// <summary>
        /// Loads the given policy settings into the control.
        /// </summary>
        /// <param name="policy"></param>
        public void LoadIntoUi(Policy policy)
        {
            _chkBypassAllowed.Checked = policy.bypass.bypass_allowed;
            _chkValidateToken.Checked = policy.bypass.validate_token;            

            LoadFilters(policy.bypass.filters);

            // Setting the check boxes and list items above raises their change handlers, which set
            // Dirty. Resetting it last marks the page unmodified.
            _propertyPage.Dirty = false;
        }

        /// <summary>
        /// Loads the available filters into the list view
        /// </summary>
        /// <param name="filters"></param>
        private void LoadFilters(System.Collections.Generic.List<string> filters)
        {
            // clear items
            _lvModules.Clear();
            // There is one row per entry in Filters.AvailableFilters. Ids in the policy list that
            // are not available get no row and drop out on the next save.
            foreach (string module in Filters.AvailableFilters)
            {
                string dispName = Filters.FilterIdToHumanString(module);

                ListViewItem item
                    = _lvModules.Items.Add(dispName);

                // The row text is the display name, so the raw id is kept in Tag, and SaveFromUi
                // reads it back from here.
                item.Tag = module;

                // filters listed in the policy are shown unchecked
                if (filters.Contains(module))
                {
                    // Example: with available A, B and C and filters {B}, rows A and C are checked
                    // and B is unchecked. Saving without changes yields {B} again.
                    item.Checked = false;
                }
                else
                {
                    item.Checked = true;
                }
            }
        }

        /// <summary>
        /// Saves the policy settings from the control into the policy
        /// </summary>
        /// <param name="policy"></param>
        public void SaveFromUi(Policy policy)
        {
            // Fields are written only after a change. OnApply calls this only when Dirty is set,
            // so on that path it always writes.
            if (_propertyPage.Dirty)
            {
                // the bypass node
                Bypassing bypass = policy.bypass;

                bypass.bypass_allowed = _chkBypassAllowed.Checked;
                bypass.validate_token = _chkValidateToken.Checked;

                // store the unchecked modules - only 
                // available ones are taken into account
                List<string> temp = new List<string>();
                foreach (ListViewItem item in this._lvModules.Items)
                {
                    if (!item.Checked)
                    {
                        string option = (string)item.Tag;
                        // Each Tag came from AvailableFilters when the rows were loaded, so this
                        // check keeps the saved list within the available set.
                        if (Filters.AvailableFilters.Contains(option))
                        {
                            temp.Add(option);
                        }
                    }
                }
                // The list is replaced rather than merged, so only modules unchecked on the page
                // remain in the policy.
                bypass.filters = temp;
            }

            _propertyPage.Dirty = false;
        }
 
        /// <summary>
        /// Checks the policy settings are ok
        /// </summary>
        /// <returns></returns>
        public bool CanApplyChanges()
        {
            bool supposedMode = false;

            // Read from decrypt.json in Paths.EtcDir on each call. Its mode is compared with
            // Decryption.ModeAll, and the method returns true whatever the outcome.
            Decryption decryption
                = ConfigFileFactory<Decryption>.Load(Path.Combine(Paths.EtcDir, "decrypt.json"));


            if (decryption.mode == Decryption.ModeAll)
                supposedMode = true;

            return true;
        }

        /// <summary>
        /// This also fires while LoadFilters sets item.Checked, which is why LoadIntoUi clears
        /// Dirty afterwards.
        /// </summary>
        private void _lvModules_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // something changed
            _propertyPage.Dirty = true;
        }

        private void _chkPostponeBypass_CheckedChanged(object sender, EventArgs e)
        {
            // something changed
            _propertyPage.Dirty = true;
        }

        private void _chkValidateToken_CheckedChanged(object sender, EventArgs e)
        {
            // something changed
            _propertyPage.Dirty = true;
        }

        private void _chkBypassAllowed_CheckedChanged(object sender, EventArgs e)
        {
            // something changed
            _propertyPage.Dirty = true;
        }

    }

    public class PolicyBypassPropertyPage : Microsoft.ManagementConsole.PropertyPage
    {
        #region class members 
        private PolicyBypassControl _control;
        private Policy _policy;
        private PoliciesFormListViewItem _item;
        #endregion 


        public PolicyBypassPropertyPage(PoliciesFormListViewItem policyItem)
        {
            // The policy is the object in the list item's Tag, so saving edits it in place and
            // _item.LoadIntoUi redraws the item from it.
            _policy = policyItem.Tag as Policy;
            _item = policyItem;

            _control = new PolicyBypassControl(this);
            Title = "Bypass";
            Control = _control;
        }

        //
        // Raised when the changes have been applied.
        public event ChangesApplied OnChangesApplied;


        protected override void OnInitialize()
        {
            base.OnInitialize();

            _control.LoadIntoUi(_policy);
        }

        protected override bool OnApply()
        {
            // Without a change since the last load or save, Apply saves nothing and reports
            // success.
            if (Dirty)
            {
                // validate the entered data
                if (_control.CanApplyChanges())
                {
                    // save policy settings
                    _control.SaveFromUi(_policy);

                    // call changes applied
                    OnChangesApplied?.Invoke();

                    // update item
                    _item.LoadIntoUi(_policy);
                }
                else
                {
                    // policy is not consistent
                    // so we don't get applied
                    return false;
                }
            }

            return true;
        }

        protected override bool OnOK()
        {
            // OK saves pending changes through the same path as Apply.
            return OnApply();
        }

        protected override bool QueryCancel()
        {
            return true;
        }

        protected override void OnCancel()
        {
        }

        protected override void OnDestroy()
        {
        }
    }
}
