/*
 * Manages the IP labels in the labelling collection. The rows are rebuilt from the collection
 * after every change. Add and edit open the item dialog on a label object, and the dialog writes
 * into that object only on OK. Remove deletes the selected rows' objects from the collection after
 * the user confirms. Each completed change sets the flag the caller reads through IsDirty.
 */
using Quasavia.Wfp.Data;
using System;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class IpLabelsListForm : Form
    {
        /// <summary>
        /// Labels are added, edited and removed in this collection directly. IsDirty tells the
        /// caller that it changed.
        /// </summary>
        private AuthenticationUserLabelling _labelling;
        /// <summary>
        /// Set after an add, a changed edit or a confirmed removal, and never cleared.
        /// </summary>
        private bool _dirty;

        /////////////////////////////////////////////////////////////////////////
        // Constructor

        public IpLabelsListForm(AuthenticationUserLabelling labelling)
        {
            InitializeComponent();

            _labelling = labelling;

            // Column order matches the order of the SubItems added in LoadIntoUi.
            _itemList.Columns.Add("Label", 150);
            _itemList.Columns.Add("Status", 100);
            _itemList.Columns.Add("IP Address", 150);
            _itemList.Columns.Add("Comment", 300);
        }

        /////////////////////////////////////////////////////////////////////////
        // Properties

        public bool IsDirty
        {
            get { return _dirty; }
        }

        /////////////////////////////////////////////////////////////////////////
        // Events

        private void IpLabelsListForm_Load(object sender, EventArgs e)
        {
            LoadIntoUi();
        }

        /////////////////////////////////////////////////////////////////////////
        // Private Methods

        private void LoadIntoUi()
        {
            // This runs after every change as well as on load, so the old rows must go first or
            // they would appear twice.
            _itemList.Items.Clear();

            foreach (UserLabel item in _labelling.labels)
            {
                ListViewItem listItem = new ListViewItem(item.label);
                // Enabled labels show an empty status cell; only disabled ones are marked.
                listItem.SubItems.Add(item.enable ? "" : "Disabled");
                listItem.SubItems.Add(item.ipaddr);
                listItem.SubItems.Add(item.comment);

                // Tag holds the label object itself, so edit and remove act on the same instance.
                listItem.Tag = item;
                _itemList.Items.Add(listItem);
            }
        }

        private void _btnAddNew_Click(object sender, EventArgs e)
        {
            UserLabel newLabel = new UserLabel();
            // The new label starts enabled, so the dialog's checkbox opens checked.
            newLabel.enable = true;

            // The label is not yet in the collection while the dialog runs its duplicate check,
            // and it is added only after OK.
            IpLabelsItemForm dlgItemForm = new IpLabelsItemForm(newLabel, _labelling);
            if (DialogResult.OK != dlgItemForm.ShowDialog())
                return;

            _labelling.labels.Add(newLabel);
            LoadIntoUi();

            _dirty = true;
        }

        private void _btnEdit_Click(object sender, EventArgs e)
        {
            if (_itemList.SelectedItems.Count != 1)
                return;

            UserLabel toEdit = _itemList.SelectedItems[0].Tag as UserLabel;
            if (toEdit == null)
                return;

            IpLabelsItemForm dlgItemForm = new IpLabelsItemForm(toEdit, _labelling);
            if (DialogResult.OK != dlgItemForm.ShowDialog())
                return;

            // The dialog has already written the fields into toEdit. If OK was pressed without any
            // control change, the list is left as it is and the form stays clean.
            if (!dlgItemForm.IsDirty)
                return;

            LoadIntoUi();

            _dirty = true;
        }

        private void _btnRemove_Click(object sender, EventArgs e)
        {
            if (_itemList.SelectedItems.Count == 0)
                return;

            string itemDesc = "IP label";
            if (_itemList.SelectedItems.Count > 1)
            {
                // For example, three selected rows give "3 IP labels", and one row keeps the
                // singular text.
                itemDesc = string.Format("{0} IP labels", _itemList.SelectedItems.Count);
            }

            string message = string.Format("Remove {0}? Warning: this is irreversible operation and cannot be undone.", itemDesc);
            if (DialogResult.Yes != MessageBox.Show(message, "Confirm Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                return;

            foreach (ListViewItem item in _itemList.SelectedItems)
            {
                // Each row's own label object is passed to Remove. The rows are rebuilt only after
                // the loop, because rebuilding clears the SelectedItems being enumerated.
                _labelling.labels.Remove(item.Tag as UserLabel);
            }

            LoadIntoUi();

            _dirty = true;
        }

        private void _itemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit needs exactly one row because it opens one dialog; Remove works on any number
            // of rows.
            _btnEdit.Enabled = (_itemList.SelectedItems.Count == 1);
            _btnRemove.Enabled = _itemList.SelectedItems.Count > 0;
        }
    }
}
