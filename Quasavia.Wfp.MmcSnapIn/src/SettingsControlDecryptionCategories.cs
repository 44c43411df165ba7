/*
 * Shows each available site category as a checkbox item and keeps the checked set in the trusted
 * list of decrypt.json, the same file the mode and targets controls use. Loading builds one list
 * item per category, checking and colouring green those already in trusted. Saving reloads the
 * file, replaces only trusted with the checked categories, and writes it back, so the file's other
 * fields stay as they are on disk. Reset writes the default list to the file at once and redraws.
 */
using Quasavia.Wfp.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlDecryptionCategories : UserControl, ISettingsControl
    {
        private bool _dirty;

        public SettingsControlDecryptionCategories()
        {
            InitializeComponent();
        }

        private string _pathJson = Path.Combine(Paths.EtcDir, "decrypt.json");

        private void RefreshDecryptedCategories(Decryption decryption)
        {
            // ListView.Clear drops all items and columns, so repeated refreshes never stack
            // duplicate entries.
            _categoriesList.Clear();
            foreach (var c in CategoriesUtils.AvailableCategories)
            {
                var item = _categoriesList.Items.Add(CategoriesUtils.CategoryIdToHumanString(c));
                // Tag holds the raw category id, because the visible text is the human string;
                // SaveFromUi reads the id back from here.
                item.Tag = c;

                if (decryption.trusted.Contains(c))
                {
                    item.Checked = true;
                    item.ForeColor = Color.Green;
                }
                else
                {
                    item.Checked = false;
                }
            }
        }

        #region ISettingsControl Members

        public bool IsDirty
        {
            get { return _dirty; }
        }

        public void LoadIntoUi(SettingsConfig config)
        {
            var decryption = ConfigFileFactory<Decryption>.Load(_pathJson);
            RefreshDecryptedCategories(decryption);
        }

        public void SaveFromUi(SettingsConfig config)
        {
            // Reloading first keeps mode and targets as currently saved instead of overwriting
            // them with a stale copy.
            var decryption = ConfigFileFactory<Decryption>.Load(_pathJson);

            List<string> categories = new List<string>();
            foreach (ListViewItem item in _categoriesList.CheckedItems)
            {
                if (item.Checked)
                {
                    string category = item.Tag as string;
                    // Only ids still present in AvailableCategories are written.
                    if (CategoriesUtils.AvailableCategories.Contains(category))
                    {
                        categories.Add(category);
                    }
                }
            }

            decryption.trusted = categories;
            ConfigFileFactory<Decryption>.Save(_pathJson, decryption);
        }

        private void btnDefaults_Click(object sender, EventArgs e)
        {
            var decryption = ConfigFileFactory<Decryption>.Load(_pathJson);
            // The reset is saved immediately, without waiting for SaveFromUi.
            decryption.trusted = Decryption.DefaultNoDecryptedCategories;
            ConfigFileFactory<Decryption>.Save(_pathJson, decryption);
            RefreshDecryptedCategories(decryption);

        }

        #endregion
    }
}
