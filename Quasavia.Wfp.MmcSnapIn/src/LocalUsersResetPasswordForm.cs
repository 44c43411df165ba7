/*
 * Dialog that replaces one user's stored password. On OK it checks that the trimmed text is 6 to
 * 32 characters long, stores EncodePassword of the user's name and that text into the item, and
 * closes with DialogResult.OK.
 */
using Quasavia.Wfp.Data;
using System;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class LocalUsersResetPasswordForm : Form
    {
        private UserLocal _item;

        /////////////////////////////////////////////////////////////////////////
        // Constructor

        public LocalUsersResetPasswordForm(UserLocal item)
        {
            InitializeComponent();

            _item = item;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            var password = _txtPassword.Text.Trim();
            // A rejected entry keeps the dialog open and puts the focus back on the password box.
            if (password.Length < 6 || password.Length > 32)
            {
                MessageBox.Show("User password cannot be empty. Length of password must be from 6 to 32 characters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _txtPassword.Focus();
                return;
            }

            _item.password = UserLocal.EncodePassword(_item.name, password);

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
