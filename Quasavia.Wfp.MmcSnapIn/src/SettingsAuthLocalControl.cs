using Quasavia.Wfp.Data;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsAuthLocalControl : UserControl, ISettingsControl
    {
        bool _dirty = false;
        /// <summary>
        /// The cache page and the authentication page share this file, so each page reads it before
        /// writing and changes only its own fields.
        /// </summary>
        string _pathJson = System.IO.Path.Combine(Paths.EtcDir, "auth.json");
        
        public SettingsAuthLocalControl()
        {
            InitializeComponent();
        }

        public bool IsDirty
        {
            get
            {
                return _dirty;
            }
        }

        public void LoadIntoUi(SettingsConfig config)
        {
            // load config from json
            Authentication authentication = ConfigFileFactory<Authentication>.Load(_pathJson);

            chkCacheEnable.Checked = authentication.local_users_list.cache_enable;
            // Throws if the stored value is outside the spinner's range of 1 to 28800 seconds.
            numCacheTtl.Value      = authentication.local_users_list.cache_ttl;

            // mark as not dirty
            _dirty = false;
        }

        /// <summary>
        /// Writes on every call, whatever IsDirty says, after reloading the file so that the mode
        /// field kept by the other page is preserved.
        /// </summary>
        public void SaveFromUi(SettingsConfig config)
        {
            // load existing settings or create new ones
            Authentication authentication = ConfigFileFactory<Authentication>.Load(_pathJson);

            // apply settings from the UI where applicable
            authentication.local_users_list.cache_enable = chkCacheEnable.Checked;
            // The spinner has no decimal places, so the cast keeps the whole value.
            authentication.local_users_list.cache_ttl    = (long) numCacheTtl.Value;

            // save in json
            ConfigFileFactory<Authentication>.Save(_pathJson, authentication);

            // mark as not dirty
            _dirty = false;
        }
    }
}
