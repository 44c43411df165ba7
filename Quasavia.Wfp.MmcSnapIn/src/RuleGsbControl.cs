/*
 * Binds the policy's safe_browsing.enable flag to a single checkbox, writing it back only after
 * the user changes the box.
 */
using Quasavia.Wfp.Data;
using System;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class RuleGsbControl : UserControl, IRulesControl
    {
        #region Implementation

        private bool _dirty = false;
        public bool IsDirty
        {
            get { return _dirty; }
        }

        #endregion

        public RuleGsbControl()
        {
            InitializeComponent();
        }

        #region IRulesControl

        public void LoadIntoUi(Data.Policy policy)
        {
            var rule = policy.rules.safe_browsing;
            _chkEnableGsb.Checked = rule.enable;

            // Setting the checkbox above raises CheckedChanged, which marks the control dirty, so
            // the flag is reset afterwards.
            _dirty = false;
        }

        public void SaveFromUi(Data.Policy policy)
        {
            var rule = policy.rules.safe_browsing;

            // Without a change since the last load or save, the policy keeps its stored value.
            if (_dirty)
            {
                // collect boolean
                rule.enable = _chkEnableGsb.Checked;
            }

            _dirty = false;
        }

        #endregion        
        private void _chkEnableGsb_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
