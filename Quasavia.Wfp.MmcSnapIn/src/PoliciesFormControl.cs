using System.Collections.Generic;
using System.Windows.Forms;
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// The control of the policies form view: the list of policies, highest priority first.
    /// </summary>
    public partial class PoliciesFormControl : UserControl
    {
        public PoliciesFormControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list itself, so that the view can follow its selection and activation.
        /// </summary>
        public ListView ListView
        {
            get { return _listView; }
        }

        /// <summary>
        /// The selected policy row, or null when none is selected.
        /// </summary>
        public PoliciesFormListViewItem SelectedItem
        {
            get
            {
                if (_listView.SelectedItems.Count == 0)
                    return null;

                return _listView.SelectedItems[0] as PoliciesFormListViewItem;
            }
        }

        public void LoadIntoUi(List<Policy> policies)
        {
            // the rows are made first, as showing the priority fixes the default policy's one
            var items = new List<PoliciesFormListViewItem>();
            foreach (Policy policy in policies)
            {
                var item = new PoliciesFormListViewItem();
                item.LoadIntoUi(policy);
                items.Add(item);
            }

            var ordering = new PolicyOrderingClass();
            items.Sort((x, y) => ordering.Compare((Policy)x.Tag, (Policy)y.Tag));

            _listView.BeginUpdate();
            _listView.Items.Clear();
            _listView.Items.AddRange(items.ToArray());
            _listView.EndUpdate();
        }
    }
}
