/*
 * Edits the antivirus settings in av/avd.json under the etc directory: scan mode, maximum object
 * size, debug logging and fail-safe blocking. LoadIntoUi fills the controls from the file and
 * clears the dirty flag that every change handler sets. SaveFromUi acts only when the flag is set:
 * it writes the JSON, then regenerates clamd.conf and freshclam.conf from the same settings
 * object.
 */
using Quasavia.Wfp.Data;
using System;
using System.IO;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlAvMode : UserControl, ISettingsControl
    {
        private String _pathJson = Path.Combine(Paths.EtcDir, "av", "avd.json");
        private bool _dirty;

        public SettingsControlAvMode()
        {
            InitializeComponent();
        }

        public bool IsDirty
        {
            get { return _dirty; }
        }

        public void LoadIntoUi(SettingsConfig config)
        {
            Av settings = AvFactory.Load(_pathJson);

            // A mode other than the three known constants aborts the load with an exception,
            // leaving the later controls unfilled.
            switch (settings.mode)
            {
                case Av.ModeNone:
                    _radioModeNone.Checked = true;
                    break;

                case Av.ModeTargeted:
                    _radioModeTargeted.Checked = true;
                    break;

                case Av.ModeComplete:
                    _radioModeComplete.Checked = true;
                    break;

                default:
                    throw new Exception("Unknown av mode");
            }

            // maxsize is stored in bytes and shown in whole megabytes by integer division, e.g.
            // 10485760 / 1048576 = 10.
            _numMaxSize.Value = settings.maxsize / (1024 * 1024);
            if (0 == _numMaxSize.Value)
            {
                _numMaxSize.Value = 1;
            }

            _chkEnableLog.Checked = settings.debug;
            _chkFailSafe.Checked = settings.fail_safe;
            // Cleared last because the assignments above fire the change handlers that set it.
            _dirty = false;
        }

        public void SaveFromUi(SettingsConfig config)
        {
            if (!_dirty)
            {
                return;
            }

            // The file is reloaded so that only the fields edited here change.
            Av settings = AvFactory.Load(_pathJson);
            if (_radioModeNone.Checked)
            {
                settings.mode = Av.ModeNone;
            }
            else if (_radioModeTargeted.Checked)
            {
                settings.mode = Av.ModeTargeted;
            }
            else if (_radioModeComplete.Checked)
            {
                settings.mode = Av.ModeComplete;
            }
            else
            {
                // If no option is checked, the mode falls back to none.
                settings.mode = Av.ModeNone;
            }

            settings.maxsize = (int) _numMaxSize.Value;
            if (settings.maxsize == 0)
            {
                settings.maxsize = 1;
            }

            // Converted back to bytes, e.g. 10 MB becomes 10485760.
            settings.maxsize *= 1024 * 1024;
            settings.debug = _chkEnableLog.Checked;
            settings.fail_safe = _chkFailSafe.Checked;

            AvFactory.Save(_pathJson, settings);
            // Both service configuration files are regenerated from the object just saved, so they
            // stay in step with the JSON after every save.
            AvFactory.GenerateClamdConf(Path.Combine(Paths.EtcDir, "av", "clamd.conf"), settings);
            AvFactory.GenerateFreshclamConf(Path.Combine(Paths.EtcDir, "av", "freshclam.conf"), settings);
        }

        private void _radioModeNone_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _radioModeTargeted_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _radioModeComplete_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _numMaxSize_ValueChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }


        private void _chkEnableLog_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _chkFailSafe_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
