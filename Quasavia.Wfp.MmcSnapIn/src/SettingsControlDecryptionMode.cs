/*
 * Maps the mode value in decrypt.json to one of three radio buttons and back. Loading checks the
 * button that matches the stored mode. Saving reloads the file, sets mode from whichever button is
 * checked, and writes the file back, so the trusted and targets fields stay as they are on disk.
 */
using Quasavia.Wfp.Data;
using System.IO;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsControlDecryptionMode : UserControl, ISettingsControl
    {
        private bool _dirty;

        public SettingsControlDecryptionMode()
        {
            InitializeComponent();
        }

        private string _pathJson = Path.Combine(Paths.EtcDir, "decrypt.json");

        #region ISettingsControl Members

        public bool IsDirty
        {
            get { return _dirty; }
        }

        public void LoadIntoUi(SettingsConfig config)
        {
            var decryption = ConfigFileFactory<Decryption>.Load(_pathJson);
            switch (decryption.mode)
            {
                case Decryption.ModeNone:
                    {
                        this._radioDecryptNone.Checked = true;
                        break;
                    }
                case Decryption.ModeTargeted:
                    {
                        this._radioDecryptTargeted.Checked = true;
                        break;
                    }
                case Decryption.ModeAll:
                    {
                        this._radioDecryptAll.Checked = true;
                        break;
                    }
                // Any other stored value shows as None, so saving without touching the buttons
                // rewrites it as ModeNone.
                default:
                    {
                        this._radioDecryptNone.Checked = true;
                        break;
                    }
            }
        }

        public void SaveFromUi(SettingsConfig config)
        {
            // A fresh load keeps trusted and targets as saved by the other controls.
            var decryption = ConfigFileFactory<Decryption>.Load(_pathJson);
            if (this._radioDecryptNone.Checked)
            {
                decryption.mode = Decryption.ModeNone;
            }
            else if (this._radioDecryptTargeted.Checked)
            {
                decryption.mode = Decryption.ModeTargeted;
            }
            else if (this._radioDecryptAll.Checked)
            {
                decryption.mode = Decryption.ModeAll;
            }
            else
            {
                // With no button checked, mode falls back to ModeNone, matching the load default.
                decryption.mode = Decryption.ModeNone;
            }

            ConfigFileFactory<Decryption>.Save(_pathJson, decryption);
        }

        #endregion
    }
}
