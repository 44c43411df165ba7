/*
 * Presents a policy's built-in category block rule as a checked list plus three flag checkboxes,
 * and writes the edits back. LoadIntoUi fills the controls from policy.rules.block_categories and
 * clears the dirty flag. The change handlers set the flag again as the user edits. SaveFromUi
 * copies the controls into the same rule only when the flag is set, then clears it. Checked items
 * are drawn red and return to the colour kept in _defaultColor when unchecked.
 */
using Quasavia.Wfp.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class RuleCategoriesBuiltInControl : UserControl, IRulesControl
    {
        #region Implementation
        /// <summary>
        /// Set by every change handler and cleared by both LoadIntoUi and SaveFromUi, so SaveFromUi
        /// leaves the policy untouched when nothing was edited since the last load or save.
        /// </summary>
        private bool _dirty = false;
        private Color _defaultColor;
        public bool IsDirty
        {
            get { return _dirty; }
        }

        #endregion

           
        private void RefreshBlockedCategories(RuleCategoriesBuiltIn rule)
        {
            // Clear removes the previous items, so loading another policy does not append
            // duplicates.
            _categoriesList.Clear();
            
            // Each available category gets one item, in that order. A blocked id in the rule that
            // is not among them gets no item and is dropped on the next dirty save.
            foreach(var category in CategoriesUtils.AvailableCategories)
            {
                var item = _categoriesList.Items.Add(CategoriesUtils.CategoryIdToHumanString(category));
                // The text shows the readable name, while the tag keeps the raw category id that
                // SaveFromUi reads back.
                item.Tag = category;

                // This is read from each fresh item before red can be applied, so it holds the
                // plain item colour that the ItemChecked handler restores on uncheck.
                _defaultColor = item.ForeColor;

                // select if was blocked
                if (rule.blocked_categories.Contains(category))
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

        public RuleCategoriesBuiltInControl()
        {
            InitializeComponent();
        }

        #region IRulesControl

        public void LoadIntoUi(Data.Policy policy)
        {
            var rule = policy.rules.block_categories;
            chkBlockCtiru.Checked = rule.block_ctiru;
            chkBlockIwf.Checked = rule.block_iwf;
            chkBlockNoncategorizedDomains.Checked = rule.block_noncategorized_domains;
            // Setting the three checkboxes above raises their CheckedChanged handlers, which mark
            // the control dirty, so the flag must be reset after this.
            RefreshBlockedCategories(rule);      
            _dirty = false;
        }

        public void SaveFromUi(Data.Policy policy)
        {
            var rule = policy.rules.block_categories;

            if (_dirty)
            {
                // collect boolean
                rule.block_ctiru = chkBlockCtiru.Checked;
                rule.block_iwf = chkBlockIwf.Checked;
                rule.block_noncategorized_domains = chkBlockNoncategorizedDomains.Checked;

                // The list is rebuilt in list order and keeps only ids still in
                // AvailableCategories. For example, with categories A, B and C and with B and C
                // checked, blocked becomes [B, C].
                var blocked = new List<string>();
                foreach (ListViewItem item in _categoriesList.CheckedItems)
                {
                    if (item.Checked)
                    {
                        string id = (string)item.Tag;
                        if (CategoriesUtils.AvailableCategories.Contains(id))
                        { 
                            blocked.Add(id);
                        }
                    }
                }

                // This replaces the list object on the rule rather than refilling the old one.
                rule.blocked_categories = blocked;
            }

            _dirty = false;
        }

        
        #endregion

        private void chkBlockIwf_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void chkBlockCtiru_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void chkBlockNoncategorizedDomains_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _categoriesList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            _dirty = true;
            // Red marks a blocked category, and unchecking restores the colour saved while the
            // list was filled.
            e.Item.ForeColor = e.Item.Checked ? Color.Red : _defaultColor;  
        }
    }
}
