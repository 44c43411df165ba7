using System.Collections.Generic;
using System.Windows.Forms;

using Quasavia.Wfp.Security;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// Fills a two-column (name, value) list view with the objects of a PEM file: one group per
    /// key or certificate, one row per property.
    /// </summary>
    public class PemListViewLoader
    {
        private ListView _view;

        public PemListViewLoader(ListView view)
        {
            _view = view;
        }

        public void ShowObjects(List<KeyCertInfo> objects)
        {
            _view.Items.Clear();
            _view.Groups.Clear();

            foreach (KeyCertInfo info in objects)
            {
                ListViewGroup group = new ListViewGroup(info.TypeStr, HorizontalAlignment.Left);
                _view.Groups.Add(group);

                foreach (NameValueInfo nv in info.NameValues)
                {
                    ListViewItem item = new ListViewItem(nv.Name, group);
                    item.SubItems.Add(nv.Value ?? "");
                    _view.Items.Add(item);
                }
            }
        }
    }
}
