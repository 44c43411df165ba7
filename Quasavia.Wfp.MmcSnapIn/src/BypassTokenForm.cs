/*
 * Edits one BypassToken in place: the constructor copies its name, value and comment into three
 * text boxes, and the OK handler trims them, requires a non-empty name and value, and only then
 * writes them back and records whether anything changed.
 */
using System;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// Adds or edits one blocked page bypass token. The token passed in is filled in place on OK
    /// only; IsDirty tells whether OK changed any of its fields.
    /// </summary>
    public partial class BypassTokenForm : Form
    {
        private BypassToken _token;
        private bool _dirty;

        public BypassTokenForm(BypassToken token)
        {
            InitializeComponent();

            _token = token;

            _txtName.Text = token.name;
            _txtValue.Text = token.value;
            _txtComment.Text = token.comment;
        }

        public bool IsDirty
        {
            get { return _dirty; }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = _txtName.Text.Trim();
            string value = _txtValue.Text.Trim();
            string comment = _txtComment.Text.Trim();

            // Returning without setting DialogResult keeps the dialog open so the user can correct
            // the field, and the token is left untouched.
            if (name.Length == 0)
            {
                MessageBox.Show("Token name cannot be empty.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _txtName.Focus();
                return;
            }

            if (value.Length == 0)
            {
                MessageBox.Show("Token value cannot be empty. Users type this value on the blocked page to bypass it.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _txtValue.Focus();
                return;
            }

            // Compared before the writes below, since afterwards the token would always equal the
            // inputs; an edit that trimming removes is no change, e.g. stored "abc" against typed
            // "abc " gives false.
            _dirty = name != _token.name || value != _token.value || comment != _token.comment;

            _token.name = name;
            _token.value = value;
            _token.comment = comment;

            // Setting DialogResult here is what reports OK, since btnOk has no DialogResult of its
            // own; Cancel closes through button2 and leaves the token as it was.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
