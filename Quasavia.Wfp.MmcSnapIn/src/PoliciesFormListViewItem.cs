using System.Windows.Forms;
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// One row of the policy list; Tag holds the Policy that the policy pages edit.
    /// </summary>
    public class PoliciesFormListViewItem : ListViewItem
    {
        public PoliciesFormListViewItem()
        {
            Text = "";

            // placeholders so that sub items 1 to 6 exist before LoadIntoUi writes them
            string content = string.Format("Item{0}", 0);
            for (int i = 0; i < 6; ++i)
            {
                SubItems.Add(content);
            }
        }

        public void LoadIntoUi(Policy policy)
        {
            Tag = policy;
            Text = policy.name;

            SubItems[1].Text = policy.priority_str();
            SubItems[2].Text = policy.enabled ? "" : "Disabled";
            SubItems[3].Text = policy.authmode_str();
            SubItems[4].Text = policy.decryptmode_str();
            SubItems[5].Text = policy.filtermode_str();
            SubItems[6].Text = policy.description;
        }
    }
}
