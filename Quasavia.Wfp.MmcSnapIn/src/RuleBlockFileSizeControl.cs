/*
 * Edits the file size block rule through a checkbox and a spin box; any change to either sets
 * _dirty, and SaveFromUi copies both values back only when it is set.
 */
using Quasavia.Wfp.Data;
using System;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class RuleBlockFileSizeControl : UserControl, IRulesControl
    {
        #region Implementation

        private bool _dirty = false;
        public bool IsDirty
        {
            get { return _dirty; }
        }

        #endregion

        public RuleBlockFileSizeControl()
        {
            InitializeComponent();
        }

        #region IRulesControl

        public void LoadIntoUi(Data.Policy policy)
        {
            var rule = policy.rules.block_file_size;

            _chkEnable.Checked = rule.enable;
            // The spin box accepts 1 to 1048576 and throws outside that range, so a stored 0 or
            // negative size shows as 1 and is saved as 1 after any edit.
            _numMaxSize.Value = Math.Max(1, rule.max_size);

            // setting the values above marks the control dirty, a fresh load is unchanged
            _dirty = false;
        }

        public void SaveFromUi(Data.Policy policy)
        {
            var rule = policy.rules.block_file_size;

            if (_dirty)
            {
                rule.enable = _chkEnable.Checked;
                rule.max_size = (int)_numMaxSize.Value;
            }

            _dirty = false;
        }

        #endregion

        private void _control_Changed(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
