/*
 * A ListView row for one definition. The constructor pre-creates four placeholder subitems, so
 * that LoadIntoUi can fill the format, size, timestamp and path columns beside the title, using a
 * DefinitionUtils built for the row's definition type.
 */
using System;
using System.Windows.Forms;

using Quasavia.Wfp.Data;
using Quasavia.Wfp.Security;

namespace Quasavia.Wfp.MmcSnapIn
{
    public class DefinitionListViewItem : ListViewItem
    {
        DefinitionType _type;

        public DefinitionListViewItem(DefinitionType type)
        {
            _type = type;
            Text = "";

            string item = String.Format("Item{0}", 0);
            SubItems.Add(item); // format
            SubItems.Add(item); // size
            SubItems.Add(item); // timestamp
            SubItems.Add(item); // path
        }

        public void LoadIntoUi(Definition item)
        {
            DefinitionUtils utils = new DefinitionUtils(_type);

            Text = item.title;
            // Index 0 is the item's own Text, so indices 1 to 4 are the four subitems added in the
            // constructor.
            SubItems[1].Text = item.format;
            SubItems[2].Text = StringUtils.BytesToString(utils.GetSizeOnDisk(item));
            SubItems[3].Text = utils.LastUpdated(item);
            SubItems[4].Text = utils.GetSpoolFolderSafe(item);
        }
    }

}
