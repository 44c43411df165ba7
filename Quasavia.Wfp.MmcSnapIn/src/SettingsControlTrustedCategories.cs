/*
 * Settings page where the user ticks trusted categories stored in adult.json; it also lists the
 * file's scannable content types. LoadIntoUi builds one checkable row per available category, with
 * the category id in Tag, and colours ticked rows green. ItemChecked marks the page dirty and
 * recolours the row. SaveFromUi reloads adult.json and rebuilds the trusted list from the ticked
 * rows' Tags, keeping only ids that are still available, then writes the file back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Quasavia.Wfp.Data;
using Quasavia.Wfp.Security;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlTrustedCategories : UserControl, ISettingsControl
    {
        bool _dirty;
        string _pathJson = Path.Combine(Paths.EtcDir, "adult.json");
        /// <summary>
        /// Text colour of a freshly added row, captured during loading and used to restore rows
        /// when they are unticked.
        /// </summary>
        Color _defaultColor;

        public SettingsControlTrustedCategories()
        {
            InitializeComponent();
        }

        public bool IsDirty
        {
            get { return _dirty; }
        }

        public void LoadIntoUi(SettingsConfig config)
        {
            Adult adult = ConfigFileFactory<Adult>.Load(_pathJson);
            LoadCategories(adult.trusted);
            LoadScannable(adult.scannable);
            // Ticking rows in LoadCategories raises ItemChecked, which sets the flag; resetting it
            // here keeps a plain load from counting as a change.
            _dirty = false;

        }

        public void SaveFromUi(SettingsConfig config)
        {
            if (_dirty)
            {
                Adult adult = ConfigFileFactory<Adult>.Load(_pathJson);

                List<string> categories = new List<string>();

                foreach (ListViewItem item in _categoriesList.CheckedItems)
                {
                    if (item.Checked)
                    {
                        string category = (string)item.Tag;
                        // Ids no longer in the available set are dropped, so the saved list is
                        // always a subset of it, in row order.
                        if (CategoriesUtils.AvailableCategories.Contains(category))
                        {
                            categories.Add(category);
                        }
                    }
                }

                adult.trusted = categories;
                ConfigFileFactory<Adult>.Save(_pathJson, adult);
            }

            _dirty = false;
        }

        void LoadCategories(List<string> trusted)
        {
            _categoriesList.Clear();

            foreach (string category in CategoriesUtils.AvailableCategories)
            {
                ListViewItem added = _categoriesList.Items.Add(CategoriesUtils.CategoryIdToHumanString(category));
                added.Tag = category; // used later to save the trusted categories
                // Read before any recolouring on each pass, so it holds the default colour rather
                // than green.
                _defaultColor = added.ForeColor;

                if (trusted.Contains(category))
                {
                    added.Checked = true;
                    added.ForeColor = Color.Green;

                }
                else
                {
                    added.Checked = false;
                    
                }
 
            }
        }

        void LoadScannable(List<string> scannable)
        {
            _lvScannable.Clear();

            foreach (string content_type in scannable)
            {
                ListViewItem added = _lvScannable.Items.Add(content_type);
                // Tag is set, but nothing on this page saves these rows; the list is display only.
                added.Tag = content_type; 
            }
        }

        private void _categoriesList_ItemChecked_1(object sender, ItemCheckedEventArgs e)
        {
            _dirty = true;
            // Unticking restores the saved default colour, so green marks exactly the ticked rows.
            e.Item.ForeColor = e.Item.Checked ? Color.Green : _defaultColor;
        }

       
    }
}
