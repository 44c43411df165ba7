/*
 * Shows one category of blocking rules from a Policy as a list and lets the user add, edit or
 * delete entries through a right-click menu. LoadIntoUi remembers the policy and fills the rows
 * from the category's list that ChooseItems returns, and each row keeps its ValueComment in Tag.
 * The menu handlers open a dialog that fills or changes a ValueComment in place, then change that
 * same policy list, redraw or remove rows, and set the dirty flag. LoadIntoUi must run before any
 * menu command, since every command reads _policy through ChooseItems.
 */
using Quasavia.Wfp.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class RuleValueControl : UserControl, IRulesControl
    {
        // this is what we are edit
        private RuleValueControlType _ctype;

        // store dirty state to simplify program logic
        private bool _dirty;

        // keep policy so we can easily update it on delete/add new operations
        private Policy _policy;

        /// <summary>
        /// The rule category is fixed for the life of the control; it picks the header text, the
        /// policy list that is shown and the dialog used for add and edit.
        /// </summary>
        public RuleValueControl(RuleValueControlType ctype)
        {
            InitializeComponent();

            // remember this one
            _ctype = ctype;

            // connect event handlers
            toolStripMenuAddNew.Click += new EventHandler(ToolStripMenuAddNew_Click);
            toolStripMenuDelete.Click += new EventHandler(ToolStripMenuDelete_Click);
            toolStripMenuEdit.Click += new EventHandler(ToolStripMenuEdit_Click);
        }


        /// <summary>
        /// True after any add, edit or delete made since the last LoadIntoUi or SaveFromUi call.
        /// </summary>
        public bool IsDirty
        {
            get { return (_dirty == true); }
        }

        
        /// <summary>
        /// Sets the header text for the category; each case returns at once, and a category without
        /// a case keeps the designer's placeholder text.
        /// </summary>
        private void RuleValueControl_Load(object sender, EventArgs e)
        {
            switch (_ctype)
            {
                case RuleValueControlType.BlockByFileName:
                    lblTopTitle.Text = "Block downloads of files with specific names. As names of files are read from the Content-Disposition header the blocking rules may not always match files without explicit names specified.";
                    return;

                case RuleValueControlType.BlockByFileContent:
                    lblTopTitle.Text = "Blocks downloads of files based on their actual contents. The names of files are not taken into account. Even if a dangerous executable file is being dowloaded as innocent image, such file will be blocked.";
                    return;

                case RuleValueControlType.BlockByContentType:
                    lblTopTitle.Text = "Block downloads of files with specific content types. For example, to block download of MPEG files, add audio/mpeg as blocked content type.";
                    return;

                case RuleValueControlType.BlockByCharset:
                    lblTopTitle.Text = "Block downloads of pages in specific charsets. A charset is usually indicated in the contents of a web page. Different charsets are used in different languages.";
                    return;

                case RuleValueControlType.BlockByDomainName:
                    lblTopTitle.Text = "Block specific domains. Use leading dot to block all subdomains. For instance, .example.com blocks access to example.com domain and all its subdomains. Wildcards are not supported.";
                    return;

                case RuleValueControlType.BlockByDomainRegex:
                    lblTopTitle.Text = "Block specific domains. Specify Python style regular expression as the value. This regex will be used for matching against the domain name.";
                    return;

                case RuleValueControlType.BlockByDomainIp:
                    lblTopTitle.Text = "Block specific domains by IP address, address range or subnet. For example, IP address 192.168.1.101, IP range 192.168.1.70-192.168.1.100 or IP subnet 10.0.0.0/24.";
                    return;

                case RuleValueControlType.BlockByUrlRegex:
                    lblTopTitle.Text = "Block specific request URLs. Specify Python style regular expression as the value. This regex will be used for matching against the URL.";
                    return;

                case RuleValueControlType.BlockByUserAgent:
                    lblTopTitle.Text = "Block specific web applications using regular expressions on 'User Agent' HTTP header. Use Perl style regular expression to match.";
                    return;

                case RuleValueControlType.BlockByGeoIp:
                    lblTopTitle.Text = "Block connections to specific IP addresses based on Geo-IP database. Note, blocking by Geo IP will only work if the API key was specified in proxy settings.";
                    return;

                case RuleValueControlType.BlockByApp:
                    lblTopTitle.Text = "Block connections from specific applications based on domain name or IP address being connected to, as well as various request parameters.";
                    return;

            }
        }

        /// <summary>
        /// Appends one row: the value in the first column, an empty status for an enabled entry or
        /// Disabled otherwise, then the comment. Tag holds the ValueComment object itself, so edit
        /// and delete can reach the same entry that sits in the policy list.
        /// </summary>
        private void LoadItem(ValueComment item)
        {
            ListViewItem li = new ListViewItem();
            li.Tag = item;
            li.Text = item.value;
            li.SubItems.Add((item.enable == true)? "" : "Disabled");
            li.SubItems.Add(item.comment);
            _itemList.Items.Add(li);
        }

        private void LoadItems(List<ValueComment> items)
        {
            _itemList.View = View.Details;
            // Clearing first lets add and edit rebuild the whole view from the policy list without
            // duplicating rows.
            _itemList.Items.Clear();

            foreach (var item in items)
            {
                LoadItem(item);
            }
        }

        /// <summary>
        /// Returns the policy's own list object for the category, not a new list, so adding to or
        /// removing from the result changes the policy directly. A category with no case throws,
        /// naming its integer value in the message.
        /// </summary>
        private List<ValueComment> ChooseItems(Policy policy, RuleValueControlType ctype)
        {
            switch (ctype)
            {
                case RuleValueControlType.BlockByFileName: return policy.rules.block_file_name;
                case RuleValueControlType.BlockByFileContent: return policy.rules.block_file_content;
                case RuleValueControlType.BlockByContentType: return policy.rules.block_content_type;
                case RuleValueControlType.BlockByCharset: return policy.rules.block_charset;
                case RuleValueControlType.BlockByDomainName: return policy.rules.block_domains;
                case RuleValueControlType.BlockByDomainRegex: return policy.rules.block_domains_regex;
                case RuleValueControlType.BlockByDomainIp: return policy.rules.block_domains_ip;
                case RuleValueControlType.BlockByUrlRegex: return policy.rules.block_urls;
                case RuleValueControlType.BlockByUserAgent: return policy.rules.block_useragents;
                case RuleValueControlType.BlockByGeoIp: return policy.rules.block_geoip;
                case RuleValueControlType.BlockByApp: return policy.rules.block_apps;


                default: throw new Exception(string.Format("Unknown RuleValueControlType of {0}", (int) ctype));
            }
        }

        /// <summary>
        /// Remembers the policy for the later menu commands, shows the category's entries and
        /// starts clean.
        /// </summary>
        public void LoadIntoUi(Policy policy)
        {
            // Remember policy so we can update it into UI
            _policy = policy;

            List<ValueComment> items = ChooseItems(policy, _ctype);
            LoadItems(items);  

            // not modified now
            _dirty = false;
        }

        /// <summary>
        /// The menu handlers have already changed the lists of the policy given to LoadIntoUi, so
        /// this returns early when nothing changed and otherwise only clears the flag.
        /// </summary>
        public void SaveFromUi(Policy policy)
        {
            if (_dirty == false)
            {
                return;
            }

            // not modified now
            _dirty = false;
        }

        private void ToolStripMenuDelete_Click(object sender, EventArgs e)
        {
            // Does nothing without a selection; the menu also disables Delete in that case.
            if (_itemList.SelectedItems.Count == 0)
            {
                return;
            }

            // The count goes into the prompt, for example Delete 3 item(s)? when three rows are
            // selected.
            string text = string.Format("Delete {0} item(s)? This is irreversible operation and cannot be undone.", _itemList.SelectedItems.Count);
            DialogResult res = MessageBox.Show(text, "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Any answer but Yes leaves the policy and the view unchanged.
            if (res != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            List<ValueComment> items = ChooseItems(_policy, _ctype);

            // remove from listview
            foreach (ListViewItem li in _itemList.SelectedItems)
            {
                // find value
                ValueComment vc = li.Tag as ValueComment;

                // Each row's tagged entry is removed from the policy list and the row from the
                // view, keeping both in step.
                items.Remove(vc);
                _itemList.Items.Remove(li);
            }

            // dirty now
            _dirty = true;
        }

        private void ToolStripMenuAddNew_Click(object sender, EventArgs e)
        {
            // The new entry starts enabled; the dialogs choose add or edit mode from whether its
            // value is empty, and on OK they write the user's input into vc.
            ValueComment vc = new ValueComment();
            vc.enable = true;

            // File content rules use RuleFileContentsForm, application rules use RuleValueAppForm
            // and every other category uses RuleValueForm; any result but OK returns before the
            // policy or the view is touched.
            if (RuleValueControlType.BlockByFileContent == _ctype)
            {
                // since this one is multiple-edit, its different from other ones
                RuleFileContentsForm fcf = new RuleFileContentsForm(_ctype, vc);
                if (System.Windows.Forms.DialogResult.OK != fcf.ShowDialog())
                {
                    return;
                }
            }
            else if (RuleValueControlType.BlockByApp == _ctype)
            {
                RuleValueAppForm dlg = new RuleValueAppForm(_ctype, vc);
                if (System.Windows.Forms.DialogResult.OK != dlg.ShowDialog())
                {
                    return;
                }
            }
            else
            {
                RuleValueForm dlg = new RuleValueForm(_ctype, vc);
                if (System.Windows.Forms.DialogResult.OK != dlg.ShowDialog())
                {
                    return;
                }
            }

            // get all items from the list of this policy
            List<ValueComment> items = ChooseItems(_policy, _ctype);

            // remove the item with the same value if it exists
            foreach (var item in items)
            {
                // Values stay unique within a category: an existing entry with the same value is
                // dropped, so adding example.com a second time replaces the older entry together
                // with its comment and status. The break is needed because changing a List<T>
                // during foreach makes the loop's next step throw.
                if (item.value == vc.value)
                {
                    items.Remove(item);
                    break;
                }
            }

            // The new entry goes to the end of the policy list and the whole view is rebuilt from
            // that list.
            items.Add(vc);

            // reload listview from _policy.
            LoadItems(items);

            // and mark as dirty 
            _dirty = true;
        }

        /// <summary>
        /// Works only on exactly one selected row, matching the menu state. The dialog changes the
        /// tagged ValueComment in place, and that object is the one held in the policy list, so no
        /// copy back is needed.
        /// </summary>
        private void ToolStripMenuEdit_Click(object sender, EventArgs e)
        {
            if (1 != _itemList.SelectedItems.Count)
            {
                return;
            }

            ValueComment vc = _itemList.SelectedItems[0].Tag as ValueComment;
            // A row whose tag is not a ValueComment is ignored.
            if (vc == null)
            {
                return;
            }

            if (RuleValueControlType.BlockByFileContent == _ctype)
            {
                // since this one is multiple-edit, its different from other ones
                RuleFileContentsForm fcf = new RuleFileContentsForm(_ctype, vc);
                if (System.Windows.Forms.DialogResult.OK != fcf.ShowDialog())
                {
                    return;
                }
            }
            else if (RuleValueControlType.BlockByApp == _ctype)
            {
                RuleValueAppForm dlg = new RuleValueAppForm(_ctype, vc);
                if (System.Windows.Forms.DialogResult.OK != dlg.ShowDialog())
                {
                    return;
                }
            }
            else
            {
                RuleValueForm dlg = new RuleValueForm(_ctype, vc);
                if (System.Windows.Forms.DialogResult.OK != dlg.ShowDialog())
                {
                    return;
                }
            }
          
            // reload whole list from the items of the policy
            List<ValueComment> items = ChooseItems(_policy, _ctype);
            // Rebuilding from the policy list redraws the edited row with its new value, status
            // and comment.
            LoadItems(items);

            // and mark as dirty 
            _dirty = true;
        }

        /// <summary>
        /// Add is always on; Edit needs exactly one selected row and Delete at least one. For
        /// example, two selected rows enable Add and Delete but not Edit.
        /// </summary>
        private void listViewMenu_Opening(object sender, CancelEventArgs e)
        {
            // Enable menu based on items present.
            if (_itemList.SelectedItems.Count == 0)
            {
                toolStripMenuDelete.Enabled = false;
                toolStripMenuAddNew.Enabled = true;
                toolStripMenuEdit.Enabled = false;
                return;
            }

            if (1 == _itemList.SelectedItems.Count)
            {
                toolStripMenuDelete.Enabled = true;
                toolStripMenuAddNew.Enabled = true;
                toolStripMenuEdit.Enabled = true;
                return;
            }
            else
            {
                toolStripMenuDelete.Enabled = true;
                toolStripMenuAddNew.Enabled = true;
                toolStripMenuEdit.Enabled = false;
                return;
            }
        }
    }
}
