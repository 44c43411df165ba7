/*
 * Edits a policy's adult-language rule (policy.rules.block_adult) inside the rules form.
 * LoadIntoUi copies the rule into the inputs and resets the dirty flag. Every input's change event
 * sets the flag through _control_Changed. SaveFromUi writes the inputs back only when the flag is
 * set, then clears it, so LoadIntoUi must come before SaveFromUi for the same policy.
 */
using Quasavia.Wfp.Data;
using System;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class RuleAdultControl : UserControl, IRulesControl
    {
        #region Implementation

        /// <summary>
        /// True once an input has changed since the last load or save.
        /// </summary>
        private bool _dirty = false;
        public bool IsDirty
        {
            get { return _dirty; }
        }

        #endregion

        public RuleAdultControl()
        {
            InitializeComponent();
        }

        #region IRulesControl

        public void LoadIntoUi(Data.Policy policy)
        {
            var rule = policy.rules.block_adult;

            _chkEnableHeuristics.Checked = rule.enable_heuristics;
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a stored weight outside 0
            // to 100000.
            _numHeuristicsWeight.Value = rule.heuristics_maximum_weight;
            _chkEnableFulltext.Checked = rule.fulltext_detection_enable;
            _numFulltextWeight.Value = rule.fulltext_detection_maximum_weight;
            // the size is kept in bytes and shown in kilobytes
            _numFulltextSize.Value = Math.Max(1, rule.fulltext_detection_maximum_size / 1024);
            _chkTrustAllowedCategories.Checked = rule.trust_allowed_categories;
            _chkEnableImageFiltering.Checked = rule.enable_image_filtering;

            // setting the values above marks the control dirty, a fresh load is unchanged
            _dirty = false;
        }

        public void SaveFromUi(Data.Policy policy)
        {
            var rule = policy.rules.block_adult;

            if (_dirty)
            {
                rule.enable_heuristics = _chkEnableHeuristics.Checked;
                rule.heuristics_maximum_weight = (long)_numHeuristicsWeight.Value;
                rule.fulltext_detection_enable = _chkEnableFulltext.Checked;
                rule.fulltext_detection_maximum_weight = (long)_numFulltextWeight.Value;
                // Kilobytes become bytes. 512 is saved as 524288, and a stored 1500 bytes loads as
                // 1 (1500 / 1024 = 1), so saving it back writes 1024.
                rule.fulltext_detection_maximum_size = (long)_numFulltextSize.Value * 1024;
                rule.trust_allowed_categories = _chkTrustAllowedCategories.Checked;
                rule.enable_image_filtering = _chkEnableImageFiltering.Checked;
            }

            // Cleared even when nothing was written, so a second call does nothing until the user
            // edits again.
            _dirty = false;
        }

        #endregion

        /// <summary>
        /// Wired to every checkbox and numeric box in InitializeComponent, including the changes
        /// LoadIntoUi makes itself.
        /// </summary>
        private void _control_Changed(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
