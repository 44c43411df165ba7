/*
 * Dialog that edits a ValueComment naming one file-content type, together with its comment and
 * enable flag. The list offers entries read from contents.json under Paths.VarDir. In add mode the
 * user picks one entry; in edit mode the list is disabled and the stored id is only highlighted.
 * The passed object is changed in place and only by the OK handler, so cancelling leaves it as it
 * was.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class RuleFileContentsForm : Form
	{
        private bool                  _isEdit;
        private RuleValueControlType  _ctype;
        private ValueComment          _value;
		public RuleFileContentsForm(RuleValueControlType ctype, ValueComment value)
		{
			InitializeComponent();
            // the value being edited may be initialized with either
            // default or non-default values. default value is "", so if
            // it is empty consider this as a brand new one.
            _value = value;
            _ctype = ctype;
            _isEdit = value.value.Length > 0;
		}

        private void RuleFileContentsForm_Load(object sender, EventArgs e)
        {
            if (_isEdit)
            {
                Text = "Edit Rule";
                // In edit mode the id cannot change; only the comment and the enable flag can.
                _lvFiles.Enabled = false;
            }
            else
            {
                Text = "Add New Rule";
            }

            // Columns are added before LoadIntoUi fills the items, so each name sub-item lands in
            // the second column.
            _lvFiles.Columns.Add("ID", 100);
            _lvFiles.Columns.Add("Name", 200);

            // load into ui
            LoadIntoUi();
        }

        private void LoadIntoUi()
        {
            _txtComment.Text = _value.comment;
            _chkEnable.Checked = _value.enable;

            var files = ConfigFileFactory<List<FileContent>>.Load(Path.Combine(Paths.VarDir,"spool","files","contents.json"));

            // sort the file contents by id
            var sorted = files.OrderBy(o => o.id).ToList();

            foreach (var file in sorted)
            {
                var item = _lvFiles.Items.Add(file.id);
                // The tag carries the whole FileContent so the OK handler can read its id.
                item.Tag = file;
                item.SubItems.Add(file.name);
            }

            // select if edit
            if (_isEdit)
            {
                // This is a prefix search on item text. It returns the first matching item in the
                // id-sorted list, or null when none matches, in which case nothing is highlighted.
                ListViewItem selected = _lvFiles.FindItemWithText(_value.value);
                if (selected != null)
                {
                    selected.Selected = true;
                    selected.EnsureVisible();
                }
            }
        }

        private void _btnOk_Click(object sender, EventArgs e)
        {
            if (!_isEdit)
            {
                // Exactly one selection is required. Zero or several selections show the error and
                // keep the dialog open with the value unchanged.
                if (_lvFiles.SelectedItems.Count != 1)
                {
                    MessageBox.Show("Please select one file type to block", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                FileContent content = _lvFiles.SelectedItems[0].Tag as FileContent;
                // Only a new rule takes its id from the list; in edit mode the existing id is
                // kept.
                _value.value = content.id;
            }

            _value.enable = _chkEnable.Checked;
            _value.comment = _txtComment.Text;

            // Setting DialogResult tells a modal caller that the edit was accepted.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

    }
}
