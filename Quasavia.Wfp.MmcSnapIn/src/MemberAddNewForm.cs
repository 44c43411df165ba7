/*
 * Drives a two-page wizard that adds one member to a policy. The first page picks the kind of
 * member with radio buttons, and on entering the second page
 * stepWizardControl1_SelectedPageChanged fits the controls and help text to that kind.
 * wizardPage2_Commit checks the trimmed value before the wizard can move on, using Verifier for
 * the three IP kinds and a non-empty test for the other two. For an Active Directory group the
 * value box is read-only and is filled by _btnBrowse_Click from the directory object picker, which
 * also fills the DN and SID labels. AddMemberToPolicy then reads the same controls to build a
 * Member or an LdapMember and append it to the policy.
 */
using AeroWizard;
using System;
using System.Security.Principal;
using System.Windows.Forms;
using Quasavia.Wfp.Data;
using Quasavia.Wfp.Stats;
using System.DirectoryServices;
using Tulpep.ActiveDirectoryObjectPicker;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class MemberAddNewForm : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MemberAddNewForm"/> class.
        /// </summary>
        public MemberAddNewForm()
        {
            // Builds both wizard pages and wires the page-change, commit and browse handlers; no
            // radio button is set as checked here.
            InitializeComponent();
        }

        /// <summary>
        /// Handles the SelectedPageChanged event of the stepWizardControl1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void stepWizardControl1_SelectedPageChanged(object sender, EventArgs e)
        {
            // Runs on every page change, including going back to the first page and forward again,
            // so page two is reset to the current choice each time it is shown.
            if (stepWizardControl1.SelectedPage == wizardPage2)
            {
                // The four typed kinds hide the group-only controls; the else branch also covers
                // no button being checked, which leaves browsing enabled.
                if (_radioIpAddress.Checked || _radioIpRange.Checked || _radioIpSubnet.Checked || _radioUser.Checked)
                {
                    _btnBrowse.Enabled = false;
                    _chkRecursive.Visible = false;
                    _labelDn.Visible = false;
                    _labelSid.Visible = false;
                }
                else
                {
                    _btnBrowse.Enabled = true;
                    _chkRecursive.Visible = true;
                    _labelDn.Visible = true;
                    _labelSid.Visible = true;
                }

                // Reset first so that a value box made read-only by an earlier group choice
                // becomes editable again when the user goes back and picks a typed kind; the group
                // branch below sets it back to read-only.
                _txtValue.ReadOnly = false;
                if (_radioUser.Checked)
                {
                    _lblHelp.Text = "Specify name of user or IP address label to be included into this policy. You can also provide the comment for your own use below.";
                }
                else if (_radioIpAddress.Checked)
                {
                    _lblHelp.Text = "Specify IP address of the member of this policy. For example, 192.168.1.101. You can also provide the comment below.";
                }
                else if (_radioIpRange.Checked)
                {
                    _lblHelp.Text = "Specify IP address range of the members of this policy. For example, 192.168.1.70-192.168.1.100. You can also provide the comment below.";
                }
                else if (_radioIpSubnet.Checked)
                {
                    _lblHelp.Text = "Specify IP subnet of the members of this policy. For example, 10.0.0.0/24. You can also provide the comment for your own use below.";
                }
                else if (_radioAdGroup.Checked)
                {
                    _lblHelp.Text = "Browse for the name of Active Directory Security Group. You can also provide the comment for your own use below.";
                    // Clears any name, DN and SID from an earlier pick or typed value. The name can
                    // only come from the picker, which keeps name, DN and SID from the same directory
                    // object.
                    _txtValue.Text = "";
                    _labelDn.Text = "";
                    _labelSid.Text = "";
                    _txtValue.ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Adds the member to policy.
        /// </summary>
        public void AddMemberToPolicy(Policy policy)
        {
            // Trimmed the same way as in wizardPage2_Commit, so the stored value is the one that
            // was validated; the comment is trimmed but never checked and may be empty.
            string value = _txtValue.Text.Trim();
            string comment = _txtComment.Text.Trim();

            // Anything other than these four buttons, including none checked, goes to the group
            // branch and builds an LdapMember.
            if (_radioIpAddress.Checked ||
                _radioIpRange.Checked ||
                _radioIpSubnet.Checked ||
                _radioUser.Checked)
            {
                Member member = new Member();
                member.enable = true;
                member.value = value;
                member.comment = comment;

                if (_radioIpAddress.Checked)
                {
                    member.mtype = MemberType.ByUserIp;
                }
                else if (_radioIpRange.Checked)
                {
                    member.mtype = MemberType.ByUserRange;
                }
                else if (_radioIpSubnet.Checked)
                {
                    member.mtype = MemberType.ByUserSubnet;
                }
                else if (_radioUser.Checked)
                {
                    member.mtype = MemberType.ByUserName;
                }
                else
                {
                    return;
                }

                // Typed members go into whichever collection SelectMembers returns for their type,
                // while groups below are appended to policy.members.user_group directly.
                policy.SelectMembers(member.mtype).Add(member);
            }
            else
            {
                // DN and SID come from the labels that _btnBrowse_Click filled; choosing the group
                // kind clears them on the page change, so they are empty unless a pick has filled
                // them.
                string dn = _labelDn.Text;
                string sid = _labelSid.Text;

                string rid = "";
                // The RID is the text after the last dash of the SID string, for example
                // S-1-5-21-10-20-30-1105 gives 1105; with no dash, such as an empty SID, it stays
                // empty.
                int pos = sid.LastIndexOf("-");
                if (pos != -1)
                {
                    rid = sid.Substring(pos + 1);
                }

                LdapMember ldm = new LdapMember();
                ldm.enable = true;
                ldm.name = value;
                ldm.dn = dn;
                ldm.sid = sid;
                ldm.rid = rid;
                // The checkbox is shown only for the group kind, so its state matters only for
                // LdapMember entries.
                ldm.recursive = _chkRecursive.Checked;
                ldm.mtype = MemberType.ByUserGroup;

                policy.members.user_group.Add(ldm);
            }
        }


        /// <summary>
        /// Takes the only dn.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        private string TakeOnlyDn(string path)
        {
            if (path.StartsWith("LDAP://"))
            {
                path = path.Replace("LDAP://", "");
                int pos = path.IndexOf("/");
                if (pos != -1)
                {
                    // Only DN are taken from the string.
                    path = path.Substring(pos + 1);
                }
            }

            return path;
        }

        /// <summary>
        /// Converts the binary security identifier into its string form.
        /// </summary>
        /// <param name="sid_bytes">The binary security identifier.</param>
        /// <returns></returns>
        private string ParseSid(Byte[] sid_bytes)
        {
            // Reads the binary SID from offset zero and returns its S-1-... string form; malformed
            // bytes make the constructor throw, which _btnBrowse_Click catches.
            SecurityIdentifier sid = new SecurityIdentifier(sid_bytes, 0);
            return sid.ToString();
        }

        /// <summary>
        /// Handles the Click event of the _btnBrowse control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // The picker allows only groups, searches all locations starting from the joined
                // domain, and lets the user pick several objects.
                DirectoryObjectPickerDialog picker = new DirectoryObjectPickerDialog
                {
                    AllowedObjectTypes = ObjectTypes.Groups,
                    DefaultObjectTypes = ObjectTypes.Groups,
                    AllowedLocations = Locations.All,
                    DefaultLocations = Locations.JoinedDomain,
                    MultiSelect = true,
                    ShowAdvancedView = true
                };

                // The using block disposes the picker at its end whether or not the user
                // confirmed.
                using (picker)
                {
                    // to query objectSid attribute
                    picker.AttributesToFetch.Add("objectSid");

                    // show the dialog
                    if (picker.ShowDialog() == DialogResult.OK)
                    {
                        // Every selected object with a non-empty name and path overwrites the same
                        // three fields, so when several are picked the last qualifying one is
                        // kept.
                        foreach (DirectoryObject result in picker.SelectedObjects)
                        {
                            if ((result.Name.Length > 0) && (result.Path.Length > 0))
                            {
                                _txtValue.Text = result.Name;
                                _labelDn.Text = TakeOnlyDn(result.Path);
                                // objectSid is the only attribute requested above, so its value is
                                // at index zero of FetchedAttributes.
                                _labelSid.Text = ParseSid((byte[])result.FetchedAttributes[0]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from creating, showing or reading the picker is reported here with
                // its full text, and the user stays on the page.
                MessageBox.Show(
                    string.Format("Error occurred. Is this server domain joined?\r\nAdditional Info: {0}", ex.ToString()),
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles the Commit event of the wizardPage2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="AeroWizard.WizardPageConfirmEventArgs"/> instance containing the event data.</param>
        private void wizardPage2_Commit(object sender, WizardPageConfirmEventArgs e)
        {
            // Setting e.Cancel on a failed check stops the wizard from moving past this page so
            // the value can be corrected; with no kind checked, none of the branches runs and the
            // page commits without a check.
            string value = _txtValue.Text.Trim();

            // First check if one of the LDAP fields were selected and simply verify that
            if (_radioAdGroup.Checked)
            {
                // For a group the value box is read-only, so an empty value means no object was
                // picked with the browse button.
                if (value.Length == 0)
                {
                    MessageBox.Show("Please specify the Active Directory Group.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
            }
            else if (_radioUser.Checked)
            {
                if (value.Length == 0)
                {
                    MessageBox.Show("Please specify the user name or IP address label.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
            }
            else if (_radioIpAddress.Checked)
            {
                // Verify user input
                bool valid = false;
                string reason = "Please specify the valid IP address.";
                // Verifier returns a pass flag and a reason; on failure its reason replaces the
                // default message shown to the user.
                Tuple<bool, string> result = Verifier.VerifyIpAddress(value);
                if (!result.Item1)
                {
                    reason = result.Item2;
                }
                else
                {
                    valid = true;
                }

                if (!valid)
                {
                    MessageBox.Show(reason, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
            }
            else if (_radioIpRange.Checked)
            {
                // Verify user input
                bool valid = false;
                string reason = "Please specify the valid IP address range.";
                // Range input is checked by Verifier.VerifyIpRange in the same way as a single
                // address, with its reason shown on failure.
                Tuple<bool, string> result = Verifier.VerifyIpRange(value);
                if (!result.Item1)
                {
                    reason = result.Item2;
                }
                else
                {
                    valid = true;
                }

                if (!valid)
                {
                    MessageBox.Show(reason, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
            }
            else if (_radioIpSubnet.Checked)
            {
                // Verify user input
                bool valid = false;
                string reason = "Please specify the valid IP address subnet.";
                // Subnet input is checked by Verifier.VerifyIpSubnet in the same way, and a
                // failure again cancels the page move.
                Tuple<bool, string> result = Verifier.VerifyIpSubnet(value);
                if (!result.Item1)
                {
                    reason = result.Item2;
                }
                else
                {
                    valid = true;
                }

                if (!valid)
                {
                    MessageBox.Show(reason, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
            }
        }
    }
}
