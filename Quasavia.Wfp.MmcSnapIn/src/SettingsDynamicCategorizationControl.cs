using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsDynamicCategorizationControl : UserControl, ISettingsControl
    {
        // path to json configuration
        private string _pathJson = Path.Combine(Paths.EtcDir, "dynamic.json");

        private bool _dirty;

        public SettingsDynamicCategorizationControl()
        {
            InitializeComponent();
        }

        public bool IsDirty => _dirty;

        public void LoadIntoUi(SettingsConfig config)
        {
            Dynamic dynamic = ConfigFileFactory<Dynamic>.Load(_pathJson);

            _chkDelimiters.Checked = dynamic.check_delimiters;
            // The control allows 0 to 100, so a stored value outside that range makes the Value
            // setter throw.
            _numProximity.Value = dynamic.token_proximity;

            // one checked item per classifier the proxy knows, the Tag keeps its name
            _classifiersList.Items.Clear();
            foreach (string classifier in Dynamic.AvailableClassifiers)
            {
                // Only the caption replaces underscores with spaces. The Tag keeps the exact name
                // that Save writes back.
                ListViewItem added = _classifiersList.Items.Add(classifier.Replace('_', ' '));
                added.Tag = classifier;
                // Names in the file that are not in AvailableClassifiers get no item. Save
                // rebuilds the list from checked items only, so those names are dropped on the
                // next save.
                added.Checked = dynamic.classifiers.Contains(classifier);
            }

            // Adding and checking items raises ItemChecked, which sets _dirty, so the reset must
            // come last.
            _dirty = false;
        }

        public void SaveFromUi(SettingsConfig config)
        {
            if (_dirty)
            {
                Dynamic dynamic = ConfigFileFactory<Dynamic>.Load(_pathJson);

                dynamic.check_delimiters = _chkDelimiters.Checked;
                dynamic.token_proximity = (int)_numProximity.Value;

                List<string> classifiers = new List<string>();
                foreach (ListViewItem item in _classifiersList.CheckedItems)
                {
                    classifiers.Add((string)item.Tag);
                }
                dynamic.classifiers = classifiers;

                ConfigFileFactory<Dynamic>.Save(_pathJson, dynamic);
            }

            _dirty = false;
        }

        private void _changed(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
