/*
 * Shows the policies read from policies.json in a PoliciesFormControl and turns the selected row
 * into MMC selection data with its actions. _policies is the shared state: each row's Tag is one
 * of its Policy objects, and the dialogs and property pages change those objects in place, so Save
 * persists an edit by writing the whole list back. OnSelectionActionUnsafe sends each action by
 * its Tag, either a plain string or a tuple for member actions. OnInitialize must run first, as it
 * sets _control and the first _policies. The main node's refresh event rereads the file and drops
 * the selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// Form view of the main node: the filtering policies of policies.json. The selected policy's
    /// actions edit its rules, members and properties or remove it; each change is saved to
    /// policies.json at once.
    /// </summary>
    internal class PoliciesFormView : FormView
    {
        /// <summary>
        /// Set in OnInitialize from Control and null before it.
        /// </summary>
        private PoliciesFormControl _control;
        /// <summary>
        /// The policies as last read from the file. LoadIntoUi replaces the whole list, and the
        /// rows built from it point into it, so Save writes out what the edits changed.
        /// </summary>
        private List<Policy> _policies;

        /// <summary>
        /// Tags of the plain actions, matched by the switch in OnSelectionActionUnsafe. Member
        /// actions carry a Tuple of MemberEdit or MemberRemove and the member instead.
        /// </summary>
        class ActionTags
        {
            public const string Rules = "Rules";
            public const string MemberAddNew = "MemberAddNew";
            public const string Properties = "Properties";
            public const string Remove = "Remove";
            public const string MemberEdit = "MemberEdit";
            public const string MemberRemove = "MemberRemove";
        }

        protected override void OnInitialize(AsyncStatus status)
        {
            base.OnInitialize(status);

            // The cast throws InvalidCastException if the view was given another control type.
            _control = (PoliciesFormControl)Control;
            _control.ListView.SelectedIndexChanged += ListView_SelectedIndexChanged;

            LoadIntoUi();

            // new policies, settings and cluster changes reread the list
            (ScopeNode as MainNode).OnRefreshPolicyList += LoadIntoUi;
        }

        /// <summary>
        /// Unhooks the refresh handler so the main node no longer calls into a closed view.
        /// </summary>
        protected override void OnShutdown(SyncStatus status)
        {
            (ScopeNode as MainNode).OnRefreshPolicyList -= LoadIntoUi;
            base.OnShutdown(status);
        }

        private void LoadIntoUi()
        {
            // Each reload builds new rows over a new list, so the old selection object would point
            // at a discarded row, hence the Clear below.
            _policies = ConfigFileFactory<List<Policy>>.Load(StoragePaths.PoliciesJson);
            _control.LoadIntoUi(_policies);
            SelectionData.Clear();
        }

        private void Save()
        {
            // The whole list is written each time; there is no save of a single policy.
            ConfigFileFactory<List<Policy>>.Save(StoragePaths.PoliciesJson, _policies);
        }

        /// <summary>
        /// The selected policy becomes the selection, with its actions; each member gets its own
        /// group of actions in the Members group.
        /// </summary>
        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            PoliciesFormListViewItem item = _control.SelectedItem;
            // With no row selected the actions pane is emptied.
            if (item == null)
            {
                SelectionData.Clear();
                return;
            }

            Policy policy = item.Tag as Policy;

            SelectionData.DisplayName = policy.name;
            // Makes the row the SelectionObject that OnSelectionActionUnsafe and
            // OnAddPropertyPages read back.
            SelectionData.Update(item, false, null, null);
            // This method runs again after member changes, so the old actions are removed first to
            // avoid duplicates.
            SelectionData.ActionsPaneItems.Clear();

            SelectionData.ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action("Rules...", "Edits the filtering rules of this policy.", IconIndexes.PolicyRules, ActionTags.Rules));
            SelectionData.ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action("Add Member...", "Adds a user, group or IP address to this policy.", IconIndexes.PolicyMembers, ActionTags.MemberAddNew));

            ActionGroup members = new ActionGroup("Members", "Edits or removes a member of this policy.", IconIndexes.PolicyMembers);
            // The five member lists are merged in the order names, IPs, ranges, subnets, groups.
            // For example, two user names and one group give three subgroups, the group last.
            List<MemberBase> all = new List<MemberBase>();
            all.AddRange(policy.members.user_name);
            all.AddRange(policy.members.user_ip);
            all.AddRange(policy.members.user_range);
            all.AddRange(policy.members.user_subnet);
            all.AddRange(policy.members.user_group);
            foreach (MemberBase member in all)
            {
                ActionGroup one = new ActionGroup(member.mtype_str() + ": " + member.value_str(), "Edits or removes this member.", IconIndexes.PolicyMembers);
                // The tag holds the member instance itself, so edit and remove act on that exact
                // object in policy.members.
                one.Items.Add(new Microsoft.ManagementConsole.Action("Edit Member...", "Edits this member.", IconIndexes.PolicyMembers, Tuple.Create(ActionTags.MemberEdit, member)));
                one.Items.Add(new Microsoft.ManagementConsole.Action("Remove Member", "Removes this member from the policy.", IconIndexes.PolicyMembers, Tuple.Create(ActionTags.MemberRemove, member)));
                members.Items.Add(one);
            }
            // The Members group appears only when the policy has at least one member.
            if (all.Count > 0)
                SelectionData.ActionsPaneItems.Add(members);

            SelectionData.ActionsPaneItems.Add(new ActionSeparator());
            SelectionData.ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action("Properties...", "Shows the advanced, bypass and HTTPS decryption settings of this policy.", IconIndexes.PolicySettings, ActionTags.Properties));
            SelectionData.ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action("Remove Policy", "Removes this policy.", IconIndexes.PolicySettings, ActionTags.Remove));
        }

        protected override void OnSelectionAction(Microsoft.ManagementConsole.Action action, AsyncStatus status)
        {
            // as in MainNode, an error becomes a message box instead of reaching MMC
            try
            {
                OnSelectionActionUnsafe(action);
            }
            catch (Exception e)
            {
                MessageBox.Show("Unexpected exception: " + e.Message, "Unexpected Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnSelectionActionUnsafe(Microsoft.ManagementConsole.Action action)
        {
            PoliciesFormListViewItem item = SelectionData.SelectionObject as PoliciesFormListViewItem;
            Policy policy = item.Tag as Policy;

            // Member actions are checked first because their Tag is a tuple, and the (string) cast
            // in the switch would throw on it.
            Tuple<string, MemberBase> memberTag = action.Tag as Tuple<string, MemberBase>;
            if (memberTag != null && memberTag.Item1 == ActionTags.MemberEdit)
            {
                MemberEditForm form = new MemberEditForm(memberTag.Item2);
                // SaveFromUi writes into the member object held in policy.members, so saving
                // _policies persists it. Nothing is saved on Cancel or when nothing changed.
                if (DialogResult.OK == form.ShowDialog() && form.IsDirty)
                {
                    form.SaveFromUi(memberTag.Item2);
                    Save();
                }
                return;
            }
            if (memberTag != null && memberTag.Item1 == ActionTags.MemberRemove)
            {
                policy.members.RemoveMember(memberTag.Item2);
                Save();
                // Rebuilds the actions so the removed member's group disappears.
                ListView_SelectedIndexChanged(this, EventArgs.Empty);
                return;
            }

            // A tag matching no case does nothing.
            switch ((string)action.Tag)
            {
                case ActionTags.Rules:
                    {
                        // the rule pages write into the policy they edit, so they get a copy that
                        // replaces the policy only when the form is confirmed
                        Policy copy = policy.Clone();
                        RulesForm form = new RulesForm(copy);
                        form.ShowDialog();

                        if (form.IsDirty)
                        {
                            // The copy takes the original's place in _policies, and
                            // item.LoadIntoUi points the row's Tag at it, so later actions and
                            // pages use the copy.
                            _policies[_policies.IndexOf(policy)] = copy;
                            item.LoadIntoUi(copy);
                            Save();
                        }
                    }
                    break;

                case ActionTags.MemberAddNew:
                    {
                        MemberAddNewForm form = new MemberAddNewForm();
                        // Nothing is added or saved unless the dialog returns OK.
                        if (DialogResult.OK == form.ShowDialog())
                        {
                            form.AddMemberToPolicy(policy);
                            Save();

                            // show the new member in the Members group
                            ListView_SelectedIndexChanged(this, EventArgs.Empty);
                        }
                    }
                    break;

                case ActionTags.Properties:
                    // The pages shown come from OnAddPropertyPages.
                    SelectionData.ShowPropertySheet(policy.name + " Properties");
                    break;

                case ActionTags.Remove:
                    {
                        string message = string.Format("Remove the policy '{0}'?", policy.name);
                        if (DialogResult.Yes == MessageBox.Show(message, "Confirm Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                        {
                            _policies.Remove(policy);
                            Save();
                            // The rows are rebuilt from the shortened list, and the selection is
                            // cleared because its row no longer exists.
                            _control.LoadIntoUi(_policies);
                            SelectionData.Clear();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The pages of the selected policy; each applied change is saved to policies.json.
        /// </summary>
        protected override void OnAddPropertyPages(PropertyPageCollection propertyPageCollection)
        {
            // Every page gets the same row, edits its Policy in place and refreshes the row
            // itself; the view only saves.
            PoliciesFormListViewItem item = SelectionData.SelectionObject as PoliciesFormListViewItem;

            PolicyAdvancedPropertyPage advanced = new PolicyAdvancedPropertyPage(item);
            advanced.OnChangesApplied += Save;
            // A new priority changes the order, so the rows are rebuilt from _policies and sorted
            // again.
            advanced.OnPolicyPriorityChanged += () => _control.LoadIntoUi(_policies);
            propertyPageCollection.Add(advanced);

            PolicyBypassPropertyPage bypass = new PolicyBypassPropertyPage(item);
            bypass.OnChangesApplied += Save;
            propertyPageCollection.Add(bypass);

            PolicyDecryptionPropertyPage decryption = new PolicyDecryptionPropertyPage(item);
            decryption.OnChangesApplied += Save;
            propertyPageCollection.Add(decryption);
        }
    }
}
