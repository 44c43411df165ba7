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
                case DecryptMode.None:
                    {
                        this._radioDecryptNone.Checked = true;
                        break;
                    }
                case DecryptMode.Targeted:
                    {
                        this._radioDecryptTargeted.Checked = true;
                        break;
                    }
                case DecryptMode.All:
                    {
                        this._radioDecryptAll.Checked = true;
                        break;
                    }
                // A mode value outside the three known ones shows as None, and saving then writes
                // None back.
                default:
                    {
                        this._radioDecryptNone.Checked = true;
                        break;
                    }
            }
        }

        public void SaveFromUi(SettingsConfig config)
        {
            // The file is reloaded first so that the targets and trusted lists written by the
            // other pages are kept and only mode changes.
            var decryption = ConfigFileFactory<Decryption>.Load(_pathJson);
            if (this._radioDecryptNone.Checked)
            {
                decryption.mode = DecryptMode.None;
            }
            else if (this._radioDecryptTargeted.Checked)
            {
                decryption.mode = DecryptMode.Targeted;
            }
            else if (this._radioDecryptAll.Checked)
            {
                decryption.mode = DecryptMode.All;
            }
            else
            {
                decryption.mode = DecryptMode.None;
            }

            ConfigFileFactory<Decryption>.Save(_pathJson, decryption);
        }

        #endregion
    }
}
