/*
 * Edits the dynamic categorization rule: flags, a minimum probability and the set of blocked
 * classifiers, shown as a checked list built from Dynamic.AvailableClassifiers. Every control
 * reports changes to _control_Changed, and SaveFromUi rewrites the whole rule, classifier list
 * included, only when something changed since LoadIntoUi.
 */
using Quasavia.Wfp.Data;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class RuleDynamicControl : UserControl, IRulesControl
    {
        #region Implementation

        private bool _dirty = false;
        public bool IsDirty
        {
            get { return _dirty; }
        }

        #endregion

        public RuleDynamicControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the list from scratch, so reloading never duplicates items; each item shows the
        /// readable name, is sorted by it, and keeps the classifier id in Tag for saving.
        /// </summary>
        private void RefreshClassifiers(RuleDynamicCategorization rule)
        {
            _classifiersList.Clear();

            foreach (var classifier in Dynamic.AvailableClassifiers)
            {
                var item = _classifiersList.Items.Add(CategoriesUtils.CategoryIdToHumanString(classifier));
                item.Tag = classifier;
                item.Checked = rule.classifiers.Contains(classifier);
            }
        }

        #region IRulesControl

        public void LoadIntoUi(Data.Policy policy)
        {
            var rule = policy.rules.dynamic_categorization;

            _chkEnabled.Checked = rule.enabled;
            _chkAnalyzeRequest.Checked = rule.analyze_request;
            _chkAnalyzeResponse.Checked = rule.analyze_response;
            // The spin box keeps the default range of 0 to 100.
            _numProbability.Value = rule.probability;
            RefreshClassifiers(rule);

            // setting the values above marks the control dirty, a fresh load is unchanged
            _dirty = false;
        }

        public void SaveFromUi(Data.Policy policy)
        {
            var rule = policy.rules.dynamic_categorization;

            if (_dirty)
            {
                rule.enabled = _chkEnabled.Checked;
                rule.analyze_request = _chkAnalyzeRequest.Checked;
                rule.analyze_response = _chkAnalyzeResponse.Checked;
                rule.probability = (int)_numProbability.Value;

                var classifiers = new List<string>();
                foreach (ListViewItem item in _classifiersList.CheckedItems)
                {
                    classifiers.Add((string)item.Tag);
                }
                // Only listed classifiers can be checked, so a rule classifier missing from
                // Dynamic.AvailableClassifiers is dropped by any edited save.
                rule.classifiers = classifiers;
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
