/*
 * Shows one definition's fields in a fixed dialog and, on OK, runs the checks in order and copies
 * the trimmed values back into that same Definition object. The first failing check shows its
 * message, focuses the control at fault and keeps the dialog open, so nothing is written until
 * every check passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// Adds or edits one third party definition. The definition passed in is filled in place on
    /// OK only; the list is read to keep ids unique and is never changed here.
    /// </summary>
    public partial class DefinitionForm : Form
    {
        private List<Definition> _definitions;
        private Definition _definition;

        public DefinitionForm(List<Definition> definitions, Definition definition, DefinitionType type)
        {
            InitializeComponent();

            _definitions = definitions;
            _definition = definition;

            // the id names the spool folder, so an existing definition keeps its id
            _txtId.ReadOnly = definitions.Contains(definition);
            // The label only shows where downloads for this definition type go; nothing here reads
            // or writes that folder.
            _lblSpool.Text = "Downloaded into: " + new DefinitionUtils(type).GetSpoolRoot();

            _txtTitle.Text = definition.title;
            _txtId.Text = definition.id;
            // A format that is not one of the two list items leaves nothing selected, and OK then
            // asks for one.
            _cmbFormat.SelectedItem = definition.format;
            _txtSiteUrl.Text = definition.site_url;
            _txtSourceUrl.Text = definition.source_url;
            _txtComment.Text = definition.comment;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Values are trimmed before checking, so ' my_list ' is stored as 'my_list' and a
            // title of only spaces counts as empty.
            string title = _txtTitle.Text.Trim();
            string id = _txtId.Text.Trim();
            string source = _txtSourceUrl.Text.Trim();

            string error = null;
            Control focus = null;
            if (title.Length == 0)
            {
                error = "Title cannot be empty.";
                focus = _txtTitle;
            }
            else if (id.Length == 0 || !id.All(c => (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '_'))
            {
                // Only a to z, 0 to 9 and _ pass: 'my_list2' is accepted, while 'My-List' fails on
                // both the capital and the hyphen.
                error = "Identifier cannot be empty and may contain only lower case letters a to z, digits and the underscore.";
                focus = _txtId;
            }
            else if (_definitions.Any(x => x != _definition && x.id == id))
            {
                // The definition being edited is skipped in this search, so keeping its own id is
                // not a duplicate.
                error = string.Format("A definition with identifier {0} already exists.", id);
                focus = _txtId;
            }
            else if (_cmbFormat.SelectedItem == null)
            {
                error = "Select the format of the definition.";
                focus = _cmbFormat;
            }
            else if (!Uri.IsWellFormedUriString(source, UriKind.Absolute))
            {
                // The site URL is only trimmed, never checked; only the source must parse as
                // absolute, so 'list.txt' alone is refused.
                error = "Source URL must be an absolute URL the definition is downloaded from, for example https://example.com/list.txt.";
                focus = _txtSourceUrl;
            }

            if (error != null)
            {
                MessageBox.Show(error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Every branch that sets error also sets focus, so focus is not null here.
                focus.Focus();
                return;
            }

            _definition.title = title;
            _definition.id = id;
            _definition.format = (string)_cmbFormat.SelectedItem;
            _definition.site_url = _txtSiteUrl.Text.Trim();
            _definition.source_url = source;
            _definition.comment = _txtComment.Text.Trim();

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
