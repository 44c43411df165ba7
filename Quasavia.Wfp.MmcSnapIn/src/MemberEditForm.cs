using System;
using System.Windows.Forms;
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class MemberEditForm : Form
    {
        /// <summary>
        /// The member we are editing
        /// </summary>
        private MemberBase _member;

        /// <summary>
        /// Is the member form modified?
        /// </summary>
        private bool _dirty = false;

        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public MemberEditForm(MemberBase member)
        {
            InitializeComponent();
            // The controls are filled in Load, not here, so they are populated just before the
            // form is shown.
            _member = member;
        }

        /// <summary>
        /// Loads on-demand informative data into Ui
        /// </summary>
        private void MemberEditForm_Load(object sender, EventArgs e)
        {
            LoadIntoUi(_member);
        }

        /// <summary>
        /// Gets a value indicating whether this instance is modified.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is modified; otherwise, <c>false</c>.
        /// </value>
        public bool IsDirty
        {
            // True after any change since the last load or save, even if the change was reverted.
            get { return _dirty; }
        }

        /// <summary>
        /// Loads using new gui
        /// </summary>
        /// <param name="member">The member.</param>
        public void LoadIntoUi(MemberBase member)
        {
            // Setting these controls fires their change handlers, which set _dirty. The reset at
            // the end of this method must stay last to undo that.
            _chkEnable.Checked = member.enable;
            _txtComment.Text = member.comment;
            // The value box is read-only and SaveFromUi never writes it back, so the value cannot
            // be changed here.
            _txtValue.Text = member.value_str();

            // Recursive search applies only to user groups. A group member that is not an
            // LdapMember leaves the checkbox in its designer state.
            if (member.mtype != MemberType.ByUserGroup)
            {
                _chkRecursive.Enabled = false;
            }
            else
            {
                LdapMember ldap_member = member as LdapMember;
                if (ldap_member != null)
                {
                    _chkRecursive.Enabled = true;
                    _chkRecursive.Checked = ldap_member.recursive;
                }
            }

            // not modified yet
            _dirty = false;
        }

        /// <summary>
        /// Fills member from ui
        /// </summary>
        public void SaveFromUi(MemberBase member)
        {
            // common fields for both types
            member.enable = _chkEnable.Checked;
            // Saved untrimmed, unlike the add wizard.
            member.comment = _txtComment.Text;

            // The checkbox is written back only for LdapMember groups. Other members ignore it.
            if (member.mtype == MemberType.ByUserGroup)
            {
                LdapMember ldap_member = member as LdapMember;
                if (ldap_member != null)
                {
                    ldap_member.recursive = _chkRecursive.Checked;
                }
            }

            // not modified anymore
            _dirty = false;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the _chkEnable control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        /// <summary>
        /// Handles the TextChanged event of the txtComment control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtComment_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the _chkRecursive control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _chkRecursive_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
