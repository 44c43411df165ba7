using System;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class PolicyDecryptionControl : System.Windows.Forms.UserControl
    {
        private PolicyDecryptionPropertyPage _propertyPage;
        private Policy _policy;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="propertyPage"></param>
        public PolicyDecryptionControl(PolicyDecryptionPropertyPage propertyPage)
        {
            InitializeComponent();
            _propertyPage = propertyPage;
        }

        /// <summary>
        /// Loads the settings from policy.
        /// </summary>
        /// <param name="policy"></param>
        public void LoadIntoUi(Policy policy)
        {
            _policy = policy;

            // peform UI load
            this._chkSkipDecrypt.Checked = policy.skip_decrypt;

            // Setting Checked above raises CheckedChanged when the value changes, which marks the
            // page dirty; this reset must come after it so loading does not count as an edit.
            _propertyPage.Dirty = false;
        }

        /// <summary>
        /// Saves form ui into policy settings
        /// </summary>
        /// <param name="policy"></param>
        public void SaveFromUi(Policy policy)
        {
            policy.skip_decrypt = _chkSkipDecrypt.Checked;

            // The page stays clean until the checkbox changes again.
            _propertyPage.Dirty = false;
        }

        /// <summary>
        /// Checks policy settings are ok for decryption.
        /// </summary>
        /// <returns></returns>
        public bool CanApplyChanges()
        {
            // A single checkbox has no invalid state, so changes can always be applied.
            return true;
        }

        private void _chkSkipDecrypt_CheckedChanged(object sender, EventArgs e)
        {
            // something changed
            _propertyPage.Dirty = true;
        }

    }
}
