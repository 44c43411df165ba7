/*
 * Lists the domain names in targets of decrypt.json and lets them be added, edited and removed.
 * Each button handler reloads the file, changes the targets list, saves it at once, and redraws
 * the list from the saved object through LoadIntoUiInternal. Changes therefore reach the file when
 * a button is used, not through SaveFromUi. Each list item carries its target string in Tag, which
 * remove and edit use to find the entry. Add and edit skip a value that is already present.
 */
using Quasavia.Wfp.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlDecryptionTargets : UserControl, ISettingsControl
    {
        private string _pathJson = Path.Combine(Paths.EtcDir, "decrypt.json");

        public SettingsControlDecryptionTargets()
        {
            InitializeComponent();

            // All targets go into this single group; LoadListIntoUi assigns it to each item.
            _groupByName = new ListViewGroup("Domain Name", HorizontalAlignment.Left);
            _itemList.Groups.Add(_groupByName);
            // Details view shows only columns that exist, so this one 400-pixel column displays
            // each item's Text and none of its subitems.
            _itemList.Columns.Add("Value", 400);
        }

        #region ISettingsControl Members

        private bool _dirty;

        public bool IsDirty
        {
            get { return _dirty; }
        }

        public void LoadIntoUi(SettingsConfig config)
        {
            var decryption = ConfigFileFactory<Decryption>.Load(_pathJson);
            LoadIntoUiInternal(decryption);
            // A load leaves the control not dirty.
            _dirty = false;
        }
        public void LoadIntoUiInternal(Decryption decrypt)
        {
            // Items.Clear keeps the column and group, unlike ListView.Clear.
            _itemList.Items.Clear();
            LoadListIntoUi(_groupByName, decrypt.targets);
        }
        public void SaveFromUi(SettingsConfig config)
        {
        }

        #endregion

        private void LoadListIntoUi(ListViewGroup group, List<string> items)
        {
            foreach (var target in items)
            {
                DecryptTargetsFormListViewItem item = new DecryptTargetsFormListViewItem();
                item.LoadIntoUi(target);
                // The raw string in Tag is the key that remove and edit use to locate the entry in
                // targets.
                item.Tag = target;
                item.Group = group;
                _itemList.Items.Add(item);
            }
        }

        private ListViewGroup _groupByName;

        private void _itemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit needs exactly one selected item; Remove needs at least one.
            _btnEdit.Enabled = (_itemList.SelectedItems.Count == 1);
            _btnRemove.Enabled = (_itemList.SelectedItems.Count > 0);
        }

        private void _btnRemove_Click(object sender, EventArgs e)
        {
            if (_itemList.SelectedItems.Count == 0)
            {
                return;
            }

            string title = "decryption target";
            // For example, three selected items give "3 decryption targets"; a single item keeps
            // the singular title.
            if (_itemList.SelectedItems.Count > 1)
            {
                title = string.Format("{0} decryption targets", _itemList.SelectedItems.Count);
            }

            string text = string.Format("Remove {0}? Warning: this is irreversible operation and cannot be undone.", title);
            if (DialogResult.Yes != MessageBox.Show(text, "Confirm Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                return;
            }

            var decryption = ConfigFileFactory<Decryption>.Load(_pathJson);
            foreach (ListViewItem item in _itemList.SelectedItems)
            {
                var target = item.Tag as string;
                if (target != null)
                {
                    // List.Remove drops the first equal entry and ignores a value that is not
                    // present.
                    decryption.targets.Remove(target);
                }
            }

            ConfigFileFactory<Decryption>.Save(_pathJson, decryption);
            LoadIntoUiInternal(decryption);
        }

        private void _btnAddNew_Click(object sender, EventArgs e)
        {
            // An empty string starts the form with no value.
            DecryptTargetForm form = new DecryptTargetForm("");
            if (DialogResult.OK != form.ShowDialog())
            {
                return;
            }

            var decryption = ConfigFileFactory<Decryption>.Load(_pathJson);
            // A duplicate is not added, but the file is still saved and the list redrawn.
            if (!decryption.targets.Contains(form.Value))
            {
                decryption.targets.Add(form.Value);
            }

            ConfigFileFactory<Decryption>.Save(_pathJson, decryption);
            LoadIntoUiInternal(decryption);
        }

        private void _btnEdit_Click(object sender, EventArgs e)
        {
            // only one can be edit at once
            if (_itemList.SelectedItems.Count != 1)
            {
                return;
            }

            // ensure item is ok
            string item = _itemList.SelectedItems[0].Tag as string;
            if (item == null)
            {
                return;
            }

            // show the form
            DecryptTargetForm form = new DecryptTargetForm(item);
            if (DialogResult.OK != form.ShowDialog())
            {
                return;
            }

            // An unchanged value returns without touching the file.
            if (!form.IsDirty)
            {
                return;
            }

            var decryption = ConfigFileFactory<Decryption>.Load(_pathJson);

            // must replace as value is unique
            if (item != form.Value)
            {
                decryption.targets.Remove(item);

                if (!decryption.targets.Contains(form.Value))
                {
                    decryption.targets.Add(form.Value);
                }
            }

            ConfigFileFactory<Decryption>.Save(_pathJson, decryption);
            LoadIntoUiInternal(decryption);
        }
    }

    #region Custom List View Items

    /// <summary>
    /// Creates three placeholder subitems so that LoadIntoUi can address SubItems[1] to SubItems[3]
    /// by index. Index 0 is the item's own Text; without these Add calls, those indexes would be
    /// out of range.
    /// </summary>
    public class DecryptTargetsFormListViewItem : ListViewItem
    {
        public DecryptTargetsFormListViewItem()
        {
            // this one corresponds to the domain name itself
            Text = "";

            // here we add all other columns as Item0..ItemN as sub-item does not display subitems until
            // they are created destroying sorting
            string fake = string.Format("Item{0}", 0);
            SubItems.Add(fake);
            SubItems.Add(fake);
            SubItems.Add(fake);
        }

        public void LoadIntoUi(string item)
        {
            Text = item;
            SubItems[1].Text = "TODO";
            SubItems[2].Text = "TODO";
            SubItems[3].Text = "TODO";
        }
    }

    #endregion
}
