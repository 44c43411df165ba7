/*
 * Property page that shows the HTTPS decryption settings of one policy row in a
 * PolicyDecryptionControl. The Policy is the row's Tag, so Apply changes it in place, raises
 * OnChangesApplied so the owner can save, then refreshes the row's columns.
 */
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public class PolicyDecryptionPropertyPage : Microsoft.ManagementConsole.PropertyPage
    {
        #region class members 
        private PolicyDecryptionControl _control;
        private Policy _policy;
        private PoliciesFormListViewItem _item;
        #endregion 


        public PolicyDecryptionPropertyPage(PoliciesFormListViewItem policyItem)
        {
            _policy = policyItem.Tag as Policy;
            _item = policyItem;

            _control = new PolicyDecryptionControl(this);
            Title = "HTTPS Decryption";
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
            // An unchanged page writes nothing, yet Apply still succeeds.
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
            // Returns Apply's result, so a page that fails validation fails OK as well.
            return OnApply();
        }

        protected override bool QueryCancel()
        {
            // Cancel is always allowed. The policy is written only in OnApply, so nothing is left
            // to undo.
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
