using System;
using System.IO;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsScanningControl : UserControl, ISettingsControl
    {
        // path to json configuration
        private string _pathJson = Path.Combine(Paths.EtcDir, "scanning.json");

        private bool _dirty;

        public SettingsScanningControl()
        {
            InitializeComponent();
        }

        public bool IsDirty => _dirty;

        public void LoadIntoUi(SettingsConfig config)
        {
            // The config argument is not used; both values come from scanning.json.
            Scanning scanning = ConfigFileFactory<Scanning>.Load(_pathJson);

            _chkReplaceHeuristics.Checked = scanning.apply_replace_heuristics;
            _chkReplaceWithImage.Checked = scanning.replace_with_image;

            // Setting Checked above raises CheckedChanged, which marks the page dirty, so the flag
            // is cleared after the values are filled in.
            _dirty = false;
        }

        public void SaveFromUi(SettingsConfig config)
        {
            if (_dirty)
            {
                // The file is reloaded before the two fields are overwritten, so the rest of the
                // Scanning object is saved as it was loaded.
                Scanning scanning = ConfigFileFactory<Scanning>.Load(_pathJson);

                scanning.apply_replace_heuristics = _chkReplaceHeuristics.Checked;
                scanning.replace_with_image = _chkReplaceWithImage.Checked;

                ConfigFileFactory<Scanning>.Save(_pathJson, scanning);
            }

            _dirty = false;
        }

        private void _changed(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
