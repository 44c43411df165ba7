using Quasavia.Wfp.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class RuleValueAppForm : Form
    {
        // these are set by Edit or Add buttons
        private bool _isEdit;

        // this specifies the type of rule
        private RuleValueControlType _ctype;

        // this contains value to edit
        private ValueComment _value;

        /// <summary>
        /// Dialog for picking one application to block. The chosen rule value is stored as
        /// "listid/appid", and the passed ValueComment is updated in place only when OK is pressed.
        /// </summary>
        public RuleValueAppForm(RuleValueControlType ctype, ValueComment value)
        {
            // value.value must not be null; an empty string means a new rule, anything else means
            // edit.
            InitializeComponent();

            // initialize literals
            _value = value;
            _ctype = ctype;

            // check if we are loading
            _isEdit = (value.value.Length > 0);
        }

        private void RuleValueAppForm_Load(object sender, EventArgs e)
        {
            if (_isEdit)
            {
                Text = "Edit Rule";
                // The application of an existing rule can't be changed, only its enable flag and
                // comment; OK never rewrites the value in edit mode.
                _lvApps.Enabled = false;
            }
            else
            {
                Text = "Add New Rule";
            }

            // fill in columns for app listview
            _lvApps.Columns.Add("ID", 80);
            // Columns are added on every Load, so this form instance is meant to be shown once.
            _lvApps.Columns.Add("Name", 140);
            _lvApps.Columns.Add("Description", 180);

            // Load data into UI
            LoadIntoUi();
        }

        private void LoadIntoUi()
        {
            // fill common widgets
            _txtComment.Text = _value.comment;
            _chkEnable.Checked = _value.enable;


            // Now load application lists and its items

            // read applist declarations from file
            List<Definition> appLists = ConfigFileFactory<List<Definition>>.Load(System.IO.Path.Combine(Paths.EtcDir, "apps.json"));
            // Each app list becomes a group whose Tag holds the list id; the id forms the first
            // half of the stored value and the spool path.
            foreach (var applist in appLists)
            {
                // add group
                ListViewGroup group = new ListViewGroup(applist.title, HorizontalAlignment.Left);
                group.Tag = applist.id;

                // add to groups
                _lvApps.Groups.Add(group);

                // now add apps to that group by loading the apps in apps directory for that applist.
                string file = System.IO.Path.Combine(Paths.VarDir, "spool", "apps", applist.id, "apps.json");
                // A list whose spool file doesn't exist still gets an empty group, so it stays
                // visible with no apps.
                if (System.IO.File.Exists(file))
                {
                    List<DetectedApp> apps = DetectedApp.LoadApps(new List<string> { file });
                    foreach (var app in apps)
                    {
                        // create list item
                        ListViewItem li = new ListViewItem();
                        li.Text = app.id;
                        li.Group = group;
                        // The app id is kept in Tag so that the lookup matches on both the app id
                        // and the group's list id.
                        li.Tag = app.id;

                        // add subitems
                        li.SubItems.Add(app.name);
                        li.SubItems.Add(app.description);

                        _lvApps.Items.Add(li);
                    }
                }
            }

            //
            // lasty, for edit case, select the original item in listview
            //
            if (_isEdit == true)
            {
                // parse out the applist and app from value
                string[] parts = _value.value.Split( new char[]{'/'});
                // Values that don't split into exactly two parts select nothing. For example,
                // "ads/foo" gives list "ads" and app "foo", while "a/b/c" is ignored.
                if (parts.Length == 2)
                {
                    string applist = parts[0];
                    string appid = parts[1];

                    // look it up
                    foreach (ListViewItem li in _lvApps.Items)
                    {
                        // The same app id can appear under several lists, so the group's list id
                        // must match as well.
                        if ((li.Tag as string == appid) && (li.Group.Tag as string == applist))
                        {
                            // found item, select it
                            li.Selected = true;
                            li.EnsureVisible();
                        }
                    }
                }
            }
        }

        private void _btnOk_Click(object sender, EventArgs e)
        {
            //
            // verify user has selected app for edit
            //
            if (_isEdit == false)
            {
                // Add mode needs exactly one selection; with no selection or several, the dialog
                // stays open.
                if (_lvApps.SelectedItems.Count != 1)
                {
                    MessageBox.Show("Please select one application to block", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // get data out
                string appid = _lvApps.SelectedItems[0].Tag as string;
                string listid = _lvApps.SelectedItems[0].Group.Tag as string;

                if ((appid == null) || (listid == null))
                {
                    throw new Exception("selected item does not have appId or listId");
                }

                // With list "ads" and app "foo", the stored value becomes "ads/foo".
                _value.value = listid + "/" + appid;
            }
            
            // Enable and comment are written in both modes; they reach the caller's object only on
            // OK.
            _value.enable = _chkEnable.Checked;
            _value.comment = _txtComment.Text;

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
    }
}
