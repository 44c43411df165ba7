/*
 * Fills a four-column list from the check results handed to the constructor and keeps each result
 * object in its row's Tag. On load the rows are rebuilt and the first failing row is selected.
 * Each selection change reads the Tag back to fill the action and description boxes. Load depends
 * on the list stored by the constructor, so the constructor must run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quasavia.Wfp.MmcSnapIn.BusinessLogic;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// Lists the results of the health checks; the selected check's error, action and
    /// description show below the list.
    /// </summary>
    public partial class HealthCheckForm : Form
    {
        private List<HealthCheck> _checks;

        public HealthCheckForm(List<HealthCheck> checks)
        {
            InitializeComponent();

            _checks = checks;

            // Column order must match the order of the SubItems added in the load handler: name,
            // result, error message, duration.
            _itemList.Columns.Add("Check", 300);
            _itemList.Columns.Add("Result", 70);
            _itemList.Columns.Add("Error", 300);
            _itemList.Columns.Add("Duration", 90);
        }

        private void HealthCheckForm_Load(object sender, EventArgs e)
        {
            _itemList.Items.Clear();

            foreach (HealthCheck check in _checks)
            {
                ListViewItem item = new ListViewItem(check.Name);
                item.SubItems.Add(check.Success ? "Passed" : "Failed");
                // A check without an error gets an empty cell, so every row still has four
                // columns.
                item.SubItems.Add(check.Error != null ? check.Error.Message : "");
                item.SubItems.Add(check.Duration);
                item.Tag = check;

                _itemList.Items.Add(item);
            }

            // the first failed check is selected, so its details show at once
            foreach (ListViewItem item in _itemList.Items)
            {
                // The cast cannot fail because every row's Tag was set above; if all checks
                // passed, no row is selected.
                if (!(item.Tag as HealthCheck).Success)
                {
                    item.Selected = true;
                    break;
                }
            }
        }

        private void _itemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first, so that deselecting every row leaves no stale text behind.
            _txtAction.Text = "";
            _txtDescription.Text = "";

            if (_itemList.SelectedItems.Count == 0)
                return;

            HealthCheck check = _itemList.SelectedItems[0].Tag as HealthCheck;
            _txtAction.Text = check.Action;
            _txtDescription.Text = check.Description;
        }
    }
}
