/*
 * Edits a policy's skip_filter, use_global_exclusions and skip_limits flags on an MMC property
 * page. PolicyAdvancedPropertyPage builds the control and fills it from the policy in
 * OnInitialize. On Apply or OK it copies the check boxes back into the same policy object, raises
 * OnChangesApplied and refreshes the list item. The page's Dirty flag is the state the two classes
 * share: any check box change sets it, loading and saving clear it, and OnApply writes nothing
 * while it is false.
 */
using System;
using System.Windows.Forms;

using Quasavia.Wfp.Security;
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class PolicyAdvancedControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Back-reference to the owning page. The handlers and both load and save write its Dirty
        /// flag, which decides whether OnApply saves anything.
        /// </summary>
        private PolicyAdvancedPropertyPage _propertyPage;
        private bool _policyIsDefault = false;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="propertyPage"></param>
        public PolicyAdvancedControl(PolicyAdvancedPropertyPage propertyPage)
        {
            InitializeComponent();
            _propertyPage = propertyPage;
        }

        /// <summary>
        /// Loads the advanced policy control from policy settings.
        /// </summary>
        /// <param name="policy"></param>
        public void LoadIntoUi(Policy policy)
        {
            chkSkipFilter.Checked = policy.skip_filter;
            chkUseGlobalExclusions.Checked = policy.use_global_exclusions;
            _chkSkipGlobalClientLimits.Checked = policy.skip_limits;

            _policyIsDefault = policy.IsDefault();

            // Assigning Checked above raises the CheckedChanged handlers, which set Dirty.
            // Clearing it last leaves a freshly loaded page marked unmodified.
            _propertyPage.Dirty = false;
        }

        /// <summary>
        /// Saves form ui into policy settings
        /// </summary>
        /// <param name="policy"></param>
        public void SaveFromUi(Policy policy)
        {
            policy.skip_filter = chkSkipFilter.Checked; 
            policy.use_global_exclusions = chkUseGlobalExclusions.Checked;
            policy.skip_limits = _chkSkipGlobalClientLimits.Checked;

            // Cleared after saving so that a later Apply with no new edits skips the save.
            _propertyPage.Dirty = false;
        }

        /// <summary>
        /// Checks the entered advanced policy settings are valid
        /// </summary>
        /// <returns></returns>
        public bool CanApplyChanges()
        {
            // No rule is checked for these three flags, so OnApply always goes on to save when
            // Dirty is set.
            return true;
        }

        private void chkUseGlobalExclusions_CheckedChanged(object sender, EventArgs e)
        {
            // something changed
            _propertyPage.Dirty = true;
        }

        private void _chkSkipAuth_CheckedChanged(object sender, EventArgs e)
        {
            // something changed
            _propertyPage.Dirty = true;
        }

        private void _chkUseGlobalClientLimits_CheckedChanged(object sender, EventArgs e)
        {
            // something changed
            _propertyPage.Dirty = true;
        }

        private void _chkSkipGlobalClientLimits_CheckedChanged(object sender, EventArgs e)
        {
            // something changed
            _propertyPage.Dirty = true;
        }

        private void chkSkipFilter_CheckedChanged(object sender, EventArgs e)
        {
            // something changed
            _propertyPage.Dirty = true;
        }
    }

    public class PolicyAdvancedPropertyPage : Microsoft.ManagementConsole.PropertyPage
    {
        #region class members 
        private PolicyAdvancedControl _control;
        private Policy _policy;
        private PoliciesFormListViewItem _item;
        #endregion 

        public PolicyAdvancedPropertyPage(PoliciesFormListViewItem policyItem)
        {
            // The policy is the object held in the list item's Tag. SaveFromUi writes into that
            // object, and _item.LoadIntoUi redraws the item from it.
            _policy = policyItem.Tag as Policy;
            _item = policyItem;

            _control = new PolicyAdvancedControl(this);
            Title = "Advanced";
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

        public event PolicyPriorityChanged OnPolicyPriorityChanged;

        protected override bool OnApply()
        {
            // Unless a check box changed since the last load or save, nothing is saved, raised or
            // refreshed, and the page still reports success.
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
            // OK goes through the same save path as Apply, so closing with OK keeps pending edits.
            return OnApply();
        }

        protected override bool QueryCancel()
        {
            return true;
        }

        /// <summary>
        /// The policy is written only in OnApply, so cancelling leaves edits that were never
        /// applied out of it.
        /// </summary>
        protected override void OnCancel()
        {
        }

        protected override void OnDestroy()
        {
        }
    }
}
