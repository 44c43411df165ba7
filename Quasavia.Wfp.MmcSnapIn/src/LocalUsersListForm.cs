/*
 * Dialog that lists the users held in an AuthenticationLocalUsers and lets the user add, edit or
 * remove them, or reset a password, through child dialogs. Each action changes the shared users
 * collection or its UserLocal objects directly. It then rebuilds the whole ListView from that
 * collection and sets a dirty flag that the caller reads through IsDirty. Every row's Tag holds
 * its UserLocal, which is how the selection handlers find the object to change.
 */
using Quasavia.Wfp.Data;
using System;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class LocalUsersListForm : Form
    {
        private AuthenticationLocalUsers _users;
        private bool _dirty;

        /////////////////////////////////////////////////////////////////////////
        // Constructor

        public LocalUsersListForm(AuthenticationLocalUsers users)
        {
            InitializeComponent();

            _users = users;

            // The four columns match the four cells that LocalUsersListViewItem fills: name,
            // disabled status, stored password and comment.
            _itemList.Columns.Add("Name", 100);
            _itemList.Columns.Add("Status", 100);
            _itemList.Columns.Add("Password", 100);
            _itemList.Columns.Add("Comment", 100);
        }

        /////////////////////////////////////////////////////////////////////////
        // Properties

        public bool IsDirty
        {
            get { return _dirty; }
        }

        /////////////////////////////////////////////////////////////////////////
        // Events

        private void LocalUsersListForm_Load(object sender, EventArgs e)
        {
            LoadIntoUi();
        }

        /////////////////////////////////////////////////////////////////////////
        // Private Methods

        private void LoadIntoUi()
        {
            // The rows are rebuilt from scratch on every change, so they always follow the
            // collection's order.
            _itemList.Items.Clear();

            foreach (UserLocal item in _users.users)
            {
                LocalUsersListViewItem listItem = new LocalUsersListViewItem();
                listItem.LoadIntoUi(item);

                listItem.Tag = item;
                _itemList.Items.Add(listItem);
            }
        }

        private void _btnAddNew_Click(object sender, EventArgs e)
        {
            UserLocal newUser = new UserLocal();

            bool editing = false;
            LocalUsersItemForm dlgItemForm = new LocalUsersItemForm(newUser, editing);
            if (DialogResult.OK != dlgItemForm.ShowDialog())
                return;

            // A new user whose dialog was closed with OK but without any edits is discarded
            // without being added.
            if (!dlgItemForm.IsDirty)
                return;

            dlgItemForm.SaveFromUi(newUser);

            // When FindUser finds an existing user with that name, the new object is not added,
            // but the list is still reloaded and the form is still marked dirty.
            if (_users.FindUser(newUser.name) == null)
            {
                _users.users.Add(newUser);
            }

            LoadIntoUi();

            _dirty = true;
        }

        private void _btnEdit_Click(object sender, EventArgs e)
        {
            if (_itemList.SelectedItems.Count != 1)
                return;

            UserLocal toEdit = _itemList.SelectedItems[0].Tag as UserLocal;
            if (toEdit == null)
                return;

            bool editing = true;
            LocalUsersItemForm dlgItemForm = new LocalUsersItemForm(toEdit, editing);
            if (DialogResult.OK != dlgItemForm.ShowDialog())
                return;

            if (!dlgItemForm.IsDirty)
                return;

            // The dialog has already written enable and comment into toEdit, which is the same
            // object held in the collection, so reloading the rows is enough to show the change.
            dlgItemForm.SaveFromUi(toEdit);
            LoadIntoUi();

            _dirty = true;
        }

        private void _btnRemove_Click(object sender, EventArgs e)
        {
            if (_itemList.SelectedItems.Count == 0)
                return;

            string itemDesc = "local user";
            if (_itemList.SelectedItems.Count > 1)
            {
                itemDesc = string.Format("{0} local users", _itemList.SelectedItems.Count);
            }

            string message = string.Format("Remove {0}? Warning: this is irreversible operation and cannot be undone.", itemDesc);
            // Nothing is removed unless the user answers Yes.
            if (DialogResult.Yes != MessageBox.Show(message, "Confirm Deletion", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning))
                return;

            foreach (LocalUsersListViewItem item in _itemList.SelectedItems)
            {
                UserLocal toRemove = item.Tag as UserLocal;
                if (toRemove != null)
                {
                    // The lookup is by name, but the removal is by the row's own object reference.
                    if (_users.FindUser(toRemove.name) != null)
                    {
                        _users.users.Remove(toRemove);
                    }
                }
            }

            LoadIntoUi();

            _dirty = true;
        }

        private void _itemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit and reset need exactly one selected row, while remove accepts one or more; all
            // three buttons start disabled in the designer.
            _btnEdit.Enabled = (_itemList.SelectedItems.Count == 1);
            _btnResetPassword.Enabled = (_itemList.SelectedItems.Count == 1);
            _btnRemove.Enabled = _itemList.SelectedItems.Count > 0;
        }

        private void _btnResetPassword_Click(object sender, EventArgs e)
        {
            if (_itemList.SelectedItems.Count != 1)
                return;

            UserLocal item = _itemList.SelectedItems[0].Tag as UserLocal;
            if (item == null)
                return;

            // On OK the reset dialog writes the encoded password into item itself; this form only
            // refreshes the rows and marks itself dirty.
            LocalUsersResetPasswordForm dlgForm = new LocalUsersResetPasswordForm(item);
            if (DialogResult.OK != dlgForm.ShowDialog())
                return;

            LoadIntoUi();
            _dirty = true;
        }

    }
}
