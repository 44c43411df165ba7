/*
 * Lists recategorized domains read from a folder and lets the user add, edit and remove them in
 * the in-memory RecatDomains. That object is saved back to the folder only when OK is pressed
 * after a change. Every change goes to _domains first, and then LoadIntoUi rebuilds the whole list
 * from it, so the list view holds no state beyond each row's Tag. _dirty marks a confirmed change;
 * it drives the save on OK and is what IsDirty reports.
 */
using Quasavia.Wfp.Data;
using System;
using System.IO;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class DomainRecategorizerForm : Form
    {
        /// <summary>
        /// Recategorized domains of the folder named by recats.json. Changes are made in memory and
        /// written back to the folder by OK; Cancel drops them.
        /// </summary>
        private RecatDomains _domains;
        /// <summary>
        /// Set by an add, a changed edit or a confirmed removal, and never cleared afterwards.
        /// </summary>
        private bool _dirty;

        /////////////////////////////////////////////////////////////////////////
        // Constructor

        public DomainRecategorizerForm()
        {
            InitializeComponent();

            RecatsSettings settings = ConfigFileFactory<RecatsSettings>.Load(Path.Combine(Paths.EtcDir, "recats.json"));

            // Without a folder in the settings, the categorized folder that the updater reads is used.
            string folder = settings.recats_dir.Length > 0 ? settings.recats_dir : Path.Combine(Paths.VarDir, @"recats\categorized");
            // The folder is created if it is missing, so RecatDomains is always built over an
            // existing directory; an existing folder is left as it is.
            Directory.CreateDirectory(folder);
            _domains = new RecatDomains(folder);

            // The four columns follow the order of the sub items added in LoadIntoUi.
            _itemList.Columns.Add("Domain", 200);
            _itemList.Columns.Add("Categories", 300);
            _itemList.Columns.Add("Date", 100);
            _itemList.Columns.Add("Comment", 150);
        }

        /////////////////////////////////////////////////////////////////////////
        // Properties

        public bool IsDirty
        {
            get { return _dirty; }
        }

        /////////////////////////////////////////////////////////////////////////
        // Events

        private void DomainRecategorizerForm_Load(object sender, EventArgs e)
        {
            LoadIntoUi();
        }

        /////////////////////////////////////////////////////////////////////////
        // Private Methods

        private void LoadIntoUi()
        {
            _itemList.Items.Clear();

            foreach (RecatDomain item in _domains.Domains)
            {
                ListViewItem listItem = new ListViewItem(item.domain);
                // Category ids are turned into names and joined with a comma and a space, so two
                // categories show as 'A, B'.
                listItem.SubItems.Add(string.Join(", ", CategoriesUtils.CategoryIdsToHumanString(item.categories)));
                listItem.SubItems.Add(item.date);
                listItem.SubItems.Add(item.comment);

                // The row keeps the RecatDomain itself, so edit and remove reach the same object
                // held in _domains.Domains.
                listItem.Tag = item;
                _itemList.Items.Add(listItem);
            }
        }

        private void _btnAddNew_Click(object sender, EventArgs e)
        {
            RecatDomain newDomain = new RecatDomain();

            DomainRecategorizerItemForm dlgItemForm = new DomainRecategorizerItemForm(newDomain, _domains);
            if (DialogResult.OK != dlgItemForm.ShowDialog())
                return;

            // The new domain enters the collection only after the item dialog returns OK; on
            // Cancel it is dropped.
            _domains.Domains.Add(newDomain);
            LoadIntoUi();

            _dirty = true;
        }

        private void _btnEdit_Click(object sender, EventArgs e)
        {
            if (_itemList.SelectedItems.Count != 1)
                return;

            RecatDomain toEdit = _itemList.SelectedItems[0].Tag as RecatDomain;
            if (toEdit == null)
                return;

            DomainRecategorizerItemForm dlgItemForm = new DomainRecategorizerItemForm(toEdit, _domains);
            if (DialogResult.OK != dlgItemForm.ShowDialog())
                return;

            // An edit that returned OK without a change neither redraws the list nor marks the
            // form dirty.
            if (!dlgItemForm.IsDirty)
                return;

            LoadIntoUi();

            _dirty = true;
        }

        private void _btnRemove_Click(object sender, EventArgs e)
        {
            if (_itemList.SelectedItems.Count == 0)
                return;

            string itemDesc = "domain";
            if (_itemList.SelectedItems.Count > 1)
            {
                itemDesc = string.Format("{0} domains", _itemList.SelectedItems.Count);
            }

            string message = string.Format("Remove {0}? Warning: this is irreversible operation and cannot be undone.", itemDesc);
            if (DialogResult.Yes != MessageBox.Show(message, "Confirm Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                return;

            foreach (ListViewItem item in _itemList.SelectedItems)
            {
                // Removal is by domain name, and the list is rebuilt only after the loop, because
                // clearing its items first would empty SelectedItems while it is still being read.
                _domains.Remove(((RecatDomain)item.Tag).domain);
            }

            LoadIntoUi();

            _dirty = true;
        }

        private void _itemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit needs exactly one selected row; remove works on one or more.
            _btnEdit.Enabled = (_itemList.SelectedItems.Count == 1);
            _btnRemove.Enabled = _itemList.SelectedItems.Count > 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The domains are written back one file per top level domain, only when something changed.
            if (_dirty)
            {
                _domains.Save();
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
