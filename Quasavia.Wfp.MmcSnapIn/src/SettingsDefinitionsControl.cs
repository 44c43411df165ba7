/*
 * Settings page listing the definitions of one DefinitionType; each type maps to its own JSON file
 * in the etc directory. Every action re-reads that file. Add New and Edit open a DefinitionForm
 * over the loaded list and, on OK, save the whole list and redraw it. Remove deletes the selected
 * ids after confirmation, then saves and redraws. Double-click opens a definition's spool folder.
 * Because the button handlers write to disk at once, SaveFromUi has nothing to save and only
 * clears the flag. Each row carries its definition id in Tag, which links it back to its entry in
 * the file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Security.Cryptography;

using Quasavia.Wfp.Data;
using Quasavia.Wfp.Security;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsDefinitionsControl : UserControl, ISettingsControl
    {
        bool _dirty;

        /// <summary>
        /// Fixed at construction; it selects both the JSON file and how DefinitionListViewItem
        /// computes size, update time and path.
        /// </summary>
        DefinitionType _definitionType;

        public SettingsDefinitionsControl(DefinitionType definitionType)
        {
            _definitionType = definitionType;

            InitializeComponent();

            // Five columns match the item text plus the four subitems each DefinitionListViewItem
            // creates, in the same order.
            _itemList.Columns.Add("Name", 120);
            _itemList.Columns.Add("Format", 60);
            _itemList.Columns.Add("Size", 100);
            _itemList.Columns.Add("Updated", 150);
            _itemList.Columns.Add("Path", 300);
        }

        public bool IsDirty
        {
            get { return _dirty; }
        }

        string GetDefinitionsJson()
        {
            switch( _definitionType )
            {
                case DefinitionType.BlockAds:
                    return Path.Combine(Paths.EtcDir, "adblock.json");

                case DefinitionType.ProtectPrivacy:
                    return Path.Combine(Paths.EtcDir, "privacy.json");

                case DefinitionType.BlockCustom:
                    return Path.Combine(Paths.EtcDir, "custom.json");

                case DefinitionType.CustomApps:
                    return Path.Combine(Paths.EtcDir, "apps.json");

                // Any other enum value throws here, so every load and save on this control fails
                // for it.
                default:
                    throw new Exception("unknown _definitionType");
            }
        }

        List<Definition> LoadDefinitions()
        {
            return ConfigFileFactory<List<Definition>>.Load(GetDefinitionsJson());
        }

        public void LoadIntoUi(SettingsConfig config)
        {
           
            List<Definition> defs = LoadDefinitions();
            ShowDefinitions(defs);

            _dirty = false;

        }

        public void SaveFromUi(SettingsConfig config)
        {
            _dirty = false;
        }

        void ShowDefinitions(List<Definition> items)
        {
            _itemList.Items.Clear();

            foreach (Definition definition in items)
            {
                DefinitionListViewItem added = new DefinitionListViewItem(_definitionType);
                added.LoadIntoUi(definition);
                // The id in Tag is how the other handlers find the matching entry again after
                // reloading the file.
                added.Tag = definition.id;

                _itemList.Items.Add(added);
            }
        }

        private void _itemList_DoubleClick(object sender, EventArgs e)
        {
            if (_itemList.SelectedItems.Count != 1)
            {
                return;
            }

            // If Tag is not a string, the as cast gives null and the handler does nothing.
            string id = _itemList.SelectedItems[0].Tag as string;

            if (id != null)
            {
                List<Definition> defs = LoadDefinitions();

                Definition found = defs.Find(x => x.id == id);

                if (found != null)
                {
                    try
                    {
                        // Starting a process on a folder path opens it in the shell; any failure,
                        // such as a missing folder, is ignored.
                        Process.Start(new DefinitionUtils(_definitionType).GetSpoolFolder(found));
                    }
                    catch (Exception)
                    {
                        ; // do not care
                    }

                }

            }
           
        }

        private void _itemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit requires exactly one selected row; Remove accepts one or more.
            _btnEdit.Enabled = (_itemList.SelectedItems.Count == 1);
            _btnRemove.Enabled = (_itemList.SelectedItems.Count > 0);
        }

        private void _btnRemove_Click(object sender, EventArgs e)
        {
            if (_itemList.SelectedItems.Count == 0)
            {
                return;
            }

            // With three rows selected, the prompt reads "Remove 3 third party definitions?".
            string label = "third party definition";
            if (_itemList.SelectedItems.Count > 1)
            {
                label = String.Format("{0} third party definitions", _itemList.SelectedItems.Count);
            }

            string question = string.Format("Remove {0}? Warning: this is irreversible operation and cannot be undone.", label);

            if (DialogResult.Yes != MessageBox.Show(question, "Confirm Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                return;
            }

            // Removal works on a fresh copy of the file, so rows are matched to entries by id
            // rather than by position.
            List<Definition> defs = LoadDefinitions();

            foreach (ListViewItem item in _itemList.SelectedItems)
            {
                string id = item.Tag as string;
                if (id != null)
                {
                    foreach (Definition definition in defs)
                    {
                        if (definition.id == id)
                        {
                            defs.Remove(definition);
                            // Breaking after the first match avoids modifying the list while it is
                            // being enumerated. It also removes at most one entry per selected
                            // row, so if ids repeat, only the first match goes.
                            break;
                        }

                    }

                }  
            }

            ConfigFileFactory<List<Definition>>.Save(GetDefinitionsJson(), defs);
            ShowDefinitions(defs);
        }

        private void _btnAddNew_Click(object sender, EventArgs e)
        {
            List<Definition> defs = LoadDefinitions();

            Definition definition = new Definition();
            DefinitionForm form = new DefinitionForm(defs, definition, _definitionType);

            // On cancel the method returns before the new definition is added, so the file is left
            // unchanged.
            if (DialogResult.OK != form.ShowDialog())
            {
                return;
            }

            defs.Add(definition);

            ConfigFileFactory<List<Definition>>.Save(GetDefinitionsJson(), defs);
            ShowDefinitions(defs);
        }

        private void _btnEdit_Click(object sender, EventArgs e)
        {
            if (_itemList.SelectedItems.Count != 1)
            {
                return;
            }

            string id = _itemList.SelectedItems[0].Tag as string;

            if (id == null)
            {
                return;
            }

            List<Definition> defs = LoadDefinitions();

            Definition editing = defs.Find(x => x.id == id);
            
            if (editing == null)
            {
                return;
            }

            // Find returns the list's own element, so whatever the form changes on editing is
            // already in defs when the list is saved below.
            DefinitionForm form = new DefinitionForm(defs, editing, _definitionType);

            if (DialogResult.OK != form.ShowDialog())
            {
                return;
            }

            ConfigFileFactory<List<Definition>>.Save(GetDefinitionsJson(), defs);
            ShowDefinitions(defs);
            
        }
    }
}
