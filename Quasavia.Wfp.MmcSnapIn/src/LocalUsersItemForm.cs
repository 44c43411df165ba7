/*
 * Dialog that edits one UserLocal in place. Load copies the item into the controls, the change
 * handlers raise a dirty flag, and OK validates the input and writes the values straight into that
 * same object before closing with DialogResult.OK. For an existing user only the enabled flag and
 * comment are written; a new user also needs a valid name and password. Callers read IsDirty after
 * ShowDialog.
 */
using Quasavia.Wfp.Data;
using System;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class LocalUsersItemForm : Form
    {
        private UserLocal _item;
        private bool _editing;
        /// <summary>
        /// Raised by any control's change event; cleared at the end of LoadIntoUi and by
        /// SaveFromUi.
        /// </summary>
        private bool _dirty;

        /////////////////////////////////////////////////////////////////////////
        // Constructor

        public LocalUsersItemForm(UserLocal item, bool editing)
        {
            InitializeComponent();

            _item = item;
            _editing = editing;
        }

        /////////////////////////////////////////////////////////////////////////
        // Properties

        public bool IsDirty
        {
            get { return _dirty; }
        }

        /////////////////////////////////////////////////////////////////////////
        // Events

        private void LocalUsersItemForm_Load(object sender, EventArgs e)
        {
            LoadIntoUi(_item);
        }

        private void LoadIntoUi(UserLocal item)
        {
            // Only an existing user's name and password are shown, and they are read-only; a new
            // user starts with both boxes empty and editable.
            if (_editing)
            {
                _txtName.ReadOnly = true;
                _txtName.Text = item.name;

                _txtPassword.ReadOnly = true;
                _txtPassword.Text = item.password;
            }
            else
            {
                _txtName.ReadOnly = false;
                _txtPassword.ReadOnly = false;
            }

            _chkEnable.Checked = item.enable;
            _txtComment.Text = item.comment;
            // Setting the controls above fires the change handlers, so clearing the flag last
            // keeps the initial load from counting as an edit.
            _dirty = false;
        }
        private void _txtName_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _txtPassword_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }
        private void _txtComment_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        /////////////////////////////////////////////////////////////////////////
        // Public Methods

        public void SaveFromUi(UserLocal item)
        {
            _dirty = false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // update these
            _item.enable = _chkEnable.Checked;
            _item.comment = _txtComment.Text;

            // only update name and password when creating new user
            if (!_editing)
            {
                var name = _txtName.Text.Trim();
                if (name.Length == 0)
                {
                    MessageBox.Show("User name cannot be empty", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _txtName.Focus();
                    return;
                }

                var password = _txtPassword.Text.Trim();
                // The length is checked after trimming, so "  abc12  " counts as 5 characters and
                // fails, as does an empty box.
                if (password.Length < 6 || password.Length > 32)
                {
                    MessageBox.Show("User password cannot be empty. Length of password must be from 6 to 32 characters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _txtPassword.Focus();
                    return;
                }

                _item.name = name;
                // The stored password is whatever EncodePassword returns for the trimmed name and
                // password, not the typed text.
                _item.password = UserLocal.EncodePassword(name, password);
            }

            // Reached only after validation passes; the early returns keep the dialog open for
            // correction.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
