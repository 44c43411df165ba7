using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// Shown on new policy added.
    /// </summary>
    public partial class PolicyAddNewForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// This is the caller's own list, not a copy, so policies added here appear in the caller's
        /// list.
        /// </summary>
        private System.Collections.Generic.List<Policy> _policies;

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="policies"></param>
        public PolicyAddNewForm(System.Collections.Generic.List<Policy> policies)
        {
            InitializeComponent();
            _policies = policies;
        }

        /// <summary>
        /// Invoked on shown.
        /// </summary>
        private void PolicyAddNewForm_Load(object sender, EventArgs e)
        {
            // we need to show all current policies
            // in the combo box. Assume it is filled
            int index = 0;
            foreach (Policy existing in _policies)
            {
                // add the policy name
                int added = _comboPolicyList.Items.Add(existing.name);

                // state the currently selected index
                if (existing.IsDefault())
                    index = added;
            }

            // If no policy reports IsDefault, index stays 0 and the first entry is selected; if
            // several do, the last one wins.
            _comboPolicyList.SelectedIndex = index;
            
            // Create-new is the starting choice, so the combo selection matters only if the user
            // switches to copying.
            _radioCreateNew.Checked = true;
            _radioCopyExisting.Checked = false;
        }

        private void _btnOk_Click(object sender, EventArgs e)
        {
            // retrieve the entered name and comment
            string name = _policyName.Text.Trim();
            string comment = _policyComment.Text.Trim();

            // check the name is not empty
            string errMsg = "";
            // The name was trimmed above, so a name made only of spaces counts as empty.
            if (name.Length <= 0)
            {
                errMsg = "Please specify the new policy name.";
            }
            else
            {
                // check the provided name is unique
                Policy theOne = Policies.FindPolicy(_policies, name);
                // Any existing match rejects the name and keeps the dialog open for another try.
                if (!(theOne == null))
                    errMsg = "Policy name is not unique, please adjust the policy name.";
            }

            // if we have error, show the message
            if (errMsg.Length > 0)
            {
                // show error message
                MessageBox.Show(errMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // focus the entry
                _policyName.Focus();

                // do error
                return;
            }


            // Both branches take the priority from NextPriority before the new policy is added to
            // the list.
            if (this._radioCreateNew.Checked)
            {
                // create a default policy
                Policy created = PolicyFactory.CreateNewPolicy(name, Policies.NextPriority(_policies));

                // enable it
                created.enabled = true;
                created.description = comment;

                // add to the policies list
                _policies.Add(created);

                // set results
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                // get the selected policy name        
                string selectedPolicyName = (string)_comboPolicyList.SelectedItem;
                selectedPolicyName = selectedPolicyName.Trim();

                // if we have a selection
                if (selectedPolicyName.Length > 0)
                {
                    // find the source policy
                    Policy existing = Policies.FindPolicy(_policies, selectedPolicyName);

                    // if found, go on
                    if (!(existing == null))
                    {
                        // clone it
                        Policy cloned = existing.Clone();

                        // enable it, adjust the name and priority
                        cloned.enabled = true;
                        // Name and priority are overwritten so the copy does not share them with
                        // its source; everything else comes from whatever Clone copies.
                        cloned.name = name;
                        cloned.priority = Policies.NextPriority(_policies);

                        // add to the policies list
                        _policies.Add(cloned);
                    }
                }

                // set results
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }
    }
}
