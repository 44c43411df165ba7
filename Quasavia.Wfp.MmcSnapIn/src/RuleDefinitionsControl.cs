/*
 * Shows one of three definition lists of a policy as a checked list and writes the checked ids
 * back. The _definitionType given to the constructor picks both the JSON file under Paths.EtcDir
 * that supplies the definitions and the policy list that holds the blocked ids, so the two helpers
 * must handle the same three cases. LoadIntoUi reads the file and the policy list. SaveFromUi
 * writes the list only after a user change, and both methods clear the dirty flag.
 */
using Quasavia.Wfp.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class RuleDefinitionsControl : UserControl,IRulesControl
	{
        private bool _dirty = false;
        /// <summary>
        /// Fixed at construction. Any value other than the three handled cases makes both
        /// GetDefinitionsJson and SelectRule throw.
        /// </summary>
        private RuleDefinitionsControlType _definitionType;
        private Color _defaultColor;
        
        #region Implementation

        public bool IsDirty
        {
            get { return _dirty; }
        }
        #endregion

        #region Helpers 
        private string GetDefinitionsJson()
        {
            switch (_definitionType)
            {
                case RuleDefinitionsControlType.BlockAds:
                    return Path.Combine(Paths.EtcDir, "adblock.json");

                case RuleDefinitionsControlType.ProtectPrivacy:
                    return Path.Combine(Paths.EtcDir, "privacy.json");

                case RuleDefinitionsControlType.BlockCustom:
                    return Path.Combine(Paths.EtcDir, "custom.json");
            }

            throw new Exception("unknown _definitionType");
        }


        private void ShowBlockedDefinitions(List<string> blockedDefinitions)
        {
            _categoriesList.Clear();

            // The file is read again on every load, so edits to it show up the next time a policy
            // is loaded.
            var definitions = ConfigFileFactory<List<Definition>>.Load(GetDefinitionsJson());

            // Policy ids that have no matching definition in the file get no item, so they are
            // dropped on the next dirty save.
            foreach (Definition definition in definitions)
            {
                // The designer sorts this list by title ascending, so the display order follows
                // titles rather than the file.
                var item = _categoriesList.Items.Add(definition.title);
                item.Tag = definition.id;

                // This is taken from each fresh item before any red is applied, giving the colour
                // the ItemChecked handler restores.
                _defaultColor = item.ForeColor;

                // select if was blocked
                if (blockedDefinitions.Contains(definition.id))
                {
                    item.Checked = true;
                    item.ForeColor = Color.Red;
                }
                else
                {
                    item.Checked = false;
                }
            }

        }

        private List<string> SelectRule(Data.Policy policy)
        {
            switch (_definitionType)
            {
                case RuleDefinitionsControlType.BlockAds:
                    return policy.rules.block_ads;

                case RuleDefinitionsControlType.ProtectPrivacy:
                    return policy.rules.protect_privacy;

                case RuleDefinitionsControlType.BlockCustom:
                    return policy.rules.block_categories_custom;
            }

            throw new Exception("unknown _definitionType");
        }
        #endregion

        #region Lifetime

        public RuleDefinitionsControl(RuleDefinitionsControlType definitionType)
        {
            _definitionType = definitionType;
            InitializeComponent();
        }

        #endregion

        #region IRulesControl
        public void LoadIntoUi(Data.Policy policy)
        {
            var rule = SelectRule(policy);
            ShowBlockedDefinitions(rule);

            // The flag is reset after the items are set up, so the load itself does not count as
            // an edit.
            _dirty = false;
        }

        public void SaveFromUi(Data.Policy policy)
        {
            var rule = SelectRule(policy);

            if (_dirty)
            {
                var newList = new List<string>();
                foreach(ListViewItem item in _categoriesList.CheckedItems)
                {
                    if (item.Checked)
                    {
                        // The tag holds the definition id set in ShowBlockedDefinitions. For
                        // example, with two items checked, the policy list becomes exactly their
                        // two ids.
                        string definitionId = item.Tag as string;
                        newList.Add(definitionId);
                    }
                }

                // The list is cleared and refilled in place, so the list object inside the policy
                // stays the same and any other reference to it sees the new contents.
                rule.Clear();
                rule.AddRange(newList);
            }

            _dirty = false;   
        }
        #endregion  

        private void _categoriesList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            _dirty = true;
            // Red marks a blocked definition, and unchecking restores the colour saved while the
            // list was filled.
            e.Item.ForeColor = e.Item.Checked ? Color.Red : _defaultColor;
        }
    }
}
