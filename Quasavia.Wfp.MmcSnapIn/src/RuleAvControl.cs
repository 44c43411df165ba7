/*
 * Shows the av rule's enable flag in one checkbox and writes it back only after the user toggles
 * it, with _dirty tracking whether the box changed since the last load or save.
 */
using Quasavia.Wfp.Data;
using System;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class RuleAvControl : UserControl, IRulesControl
    {
        #region Implementation

        private bool _dirty = false;
        public bool IsDirty
        {
            get { return _dirty; }
        }

        #endregion

        public RuleAvControl()
        {
            InitializeComponent();
        }

        #region IRulesControl

        public void LoadIntoUi(Data.Policy policy)
        {
            var rule = policy.rules.av;
            _chkEnableAv.Checked = rule.enable;

            // setting Checked marks the control dirty, a fresh load is unchanged
            _dirty = false;
        }

        public void SaveFromUi(Data.Policy policy)
        {
            var rule = policy.rules.av;

            // An untouched checkbox leaves rule.enable as it was loaded.
            if (_dirty)
            {
                rule.enable = _chkEnableAv.Checked;
            }

            // Clearing here makes a repeated save without edits write nothing.
            _dirty = false;
        }

        #endregion
        private void _chkEnableAv_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
