/*
 * Shows the exclusions of one ExclusionType from a shared Exclusions object and changes that
 * object in place. New items come from one of three add dialogs chosen by the type, edits go
 * through ExclusionEditForm, imports go through ExclusionImportForm, and removals go through
 * RemoveExclusion. After each change, LoadIntoUi rebuilds every row from SelectExclusions(_type)
 * and _dirty is set. The Close button returns OK whether or not anything changed, so IsDirty is
 * the only way the caller learns that the exclusions changed.
 */
using Quasavia.Wfp.Data;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class ExclusionsForm : Form
    {
        /// <summary>
        /// Exclusions of one type are added, edited, imported and removed in this object directly.
        /// IsDirty tells the caller that it changed.
        /// </summary>
        private Exclusions _exclusions;
        /// <summary>
        /// Fixed for the life of the form; it filters the rows, picks the add dialog and names the
        /// window.
        /// </summary>
        private ExclusionType _type;
        private bool _dirty;

        /////////////////////////////////////////////////////////////////////////
        // Constructor

        public ExclusionsForm(Exclusions exclusions, ExclusionType type)
        {
            InitializeComponent();

            _exclusions = exclusions;
            _type = type;

            _itemList.Columns.Add("Value", 300);
            _itemList.Columns.Add("Status", 80);
            _itemList.Columns.Add("Exclusion", 120);
            _itemList.Columns.Add("Comment", 240);

            // A throwaway Exclusion that carries only the type is used to get the type's display
            // text for the title.
            Text = "Global Exclusions by " + new Exclusion() { etype = type }.etype_str();
        }

        /////////////////////////////////////////////////////////////////////////
        // Properties

        public bool IsDirty
        {
            get { return _dirty; }
        }

        /////////////////////////////////////////////////////////////////////////
        // Events

        private void ExclusionsForm_Load(object sender, EventArgs e)
        {
            LoadIntoUi();
        }

        /////////////////////////////////////////////////////////////////////////
        // Private Methods

        private void LoadIntoUi()
        {
            _itemList.Items.Clear();

            foreach (Exclusion item in _exclusions.SelectExclusions(_type))
            {
                // Categories are stored by id and shown by their readable name.
                string value = (_type == ExclusionType.ByCategory) ? CategoriesUtils.CategoryIdToHumanString(item.value) : item.value;

                ListViewItem listItem = new ListViewItem(value);
                // An enabled exclusion leaves the Status cell blank; only a disabled one shows
                // text.
                listItem.SubItems.Add(item.enable ? "" : "Disabled");
                listItem.SubItems.Add(item.exclude.ToString());
                listItem.SubItems.Add(item.comment);

                // Tag holds the exclusion itself, so edit and remove act on the same instance.
                listItem.Tag = item;
                _itemList.Items.Add(listItem);
            }
        }

        private void _btnAddNew_Click(object sender, EventArgs e)
        {
            Exclusion newItem = new Exclusion();
            newItem.etype = _type;

            // This list of the current type is handed to the add dialog, and newItem is appended
            // to it after OK.
            List<Exclusion> existing = _exclusions.SelectExclusions(_type);

            // Each add dialog writes into newItem only when its SaveFromUi is called after OK.
            if (_type == ExclusionType.ByCategory)
            {
                ExclusionCategoryAddForm dlg = new ExclusionCategoryAddForm(newItem, existing);
                if (DialogResult.OK != dlg.ShowDialog())
                    return;

                // Without this call the fields entered in the dialog would not reach newItem, and
                // newItem would be added with only its type set.
                dlg.SaveFromUi();
            }
            else if (_type == ExclusionType.ByDetectedApp)
            {
                ExclusionAppAddForm dlg = new ExclusionAppAddForm(newItem, existing);
                if (DialogResult.OK != dlg.ShowDialog())
                    return;

                dlg.SaveFromUi();
            }
            else
            {
                // Any type other than by category or by detected app uses the generic add dialog.
                ExclusionAddForm dlg = new ExclusionAddForm(newItem, existing);
                if (DialogResult.OK != dlg.ShowDialog())
                    return;

                dlg.SaveFromUi();
            }

            existing.Add(newItem);
            LoadIntoUi();

            _dirty = true;
        }

        private void _btnEdit_Click(object sender, EventArgs e)
        {
            if (_itemList.SelectedItems.Count != 1)
                return;

            Exclusion toEdit = _itemList.SelectedItems[0].Tag as Exclusion;
            if (toEdit == null)
                return;

            ExclusionEditForm dlg = new ExclusionEditForm(toEdit);
            if (DialogResult.OK != dlg.ShowDialog())
                return;

            // An unchanged edit writes nothing back to toEdit and leaves the form clean.
            if (!dlg.IsDirty)
                return;

            // The changes are copied into the instance taken from the row's Tag.
            dlg.SaveFromUi(toEdit);
            LoadIntoUi();

            _dirty = true;
        }

        private void _btnRemove_Click(object sender, EventArgs e)
        {
            if (_itemList.SelectedItems.Count == 0)
                return;

            string itemDesc = "exclusion";
            if (_itemList.SelectedItems.Count > 1)
            {
                itemDesc = string.Format("{0} exclusions", _itemList.SelectedItems.Count);
            }

            string message = string.Format("Remove {0}? Warning: this is irreversible operation and cannot be undone.", itemDesc);
            if (DialogResult.Yes != MessageBox.Show(message, "Confirm Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                return;

            foreach (ListViewItem item in _itemList.SelectedItems)
            {
                // Each selected row's Tag is the exclusion to drop, and the rows are rebuilt only
                // after every selected exclusion has been removed.
                _exclusions.RemoveExclusion(item.Tag as Exclusion);
            }

            LoadIntoUi();

            _dirty = true;
        }

        private void _btnImport_Click(object sender, EventArgs e)
        {
            ExclusionImportForm dlg = new ExclusionImportForm(_type);
            if (DialogResult.OK != dlg.ShowDialog())
                return;

            // The imported values are appended to the list of this type inside _exclusions.
            dlg.ImportExclusions(_exclusions);
            LoadIntoUi();

            _dirty = true;
        }

        private void _itemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit takes exactly one row, while remove accepts a multiple selection.
            _btnEdit.Enabled = (_itemList.SelectedItems.Count == 1);
            _btnRemove.Enabled = _itemList.SelectedItems.Count > 0;
        }
    }
}
