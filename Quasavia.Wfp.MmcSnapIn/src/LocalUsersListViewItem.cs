using System.Windows.Forms;
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
	/// <summary>
	/// Represents ONE item in a group of list items
	/// </summary>
	public class LocalUsersListViewItem : ListViewItem
    {
        public LocalUsersListViewItem()
        {
            Text = "";

            // Three placeholder sub-items make indexes 1 to 3 exist before LoadIntoUi writes them.
            string content = string.Format("Item{0}", 0);
            SubItems.Add(content);
            SubItems.Add(content);
            SubItems.Add(content);
        }

        public void LoadIntoUi(UserLocal item)
        {
            // load properties from source layout into UI
            Text = item.name;

			// An enabled user shows an empty status.
			SubItems[1].Text = item.enable ? "" : "Disabled";
			SubItems[2].Text = item.password;
			SubItems[3].Text = item.comment;

        }
    }
}
