using Quasavia.Wfp.Data;
using System;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class RuleAdvancedControl : UserControl, IRulesControl
    {
        #region Implementation

        private bool _dirty = false;
        public bool IsDirty
        {
            get { return _dirty; }
        }

        #endregion

        public RuleAdvancedControl()
        {
            InitializeComponent();
        }

        #region IRulesControl

        public void LoadIntoUi(Data.Policy policy)
        {
            var rule = policy.rules.block_advanced;
            _txtRules.Text = rule.GetValue();

            // setting Text marks the control dirty, a fresh load is unchanged
            _dirty = false;
        }

        public void SaveFromUi(Data.Policy policy)
        {
            var rule = policy.rules.block_advanced;

            if (_dirty)
            {
                string text = _txtRules.Text;

                // empty text clears the rules, anything else is checked by advanced.exe first;
                // the thrown message is shown by the rules form, which keeps the user here
                if (text.Trim().Length > 0)
                {
                    Tuple<bool, string> result = rule.VerifyRules(text);
                    if (!result.Item1)
                    {
                        throw new Exception("The advanced rules contain errors and cannot be saved. " + result.Item2);
                    }
                }

                rule.SetValue(text);
            }

            _dirty = false;
        }

        #endregion

        private void _txtRules_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
