/*
 * Edits one IP label in a dialog. Load copies the label's four fields into the controls, and any
 * later edit sets the dirty flag. OK checks the label text, its uniqueness and the IP address, and
 * only then writes the fields back. Cancel or a failed check leaves the label object as it was.
 */
using Quasavia.Wfp.Data;
using System;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class IpLabelsItemForm : Form
    {
        /// <summary>
        /// The label object is changed in place, and only when OK passes the checks. The whole
        /// collection is used for the duplicate check.
        /// </summary>
        private UserLabel _item;
        /// <summary>
        /// Holds the collection only for the duplicate search in the OK handler; this form never
        /// adds to it.
        /// </summary>
        private AuthenticationUserLabelling _labelling;
        /// <summary>
        /// Set by _control_Changed, which the designer wires to all four inputs; the list form
        /// reads it through IsDirty.
        /// </summary>
        private bool _dirty;

        /////////////////////////////////////////////////////////////////////////
        // Constructor

        public IpLabelsItemForm(UserLabel item, AuthenticationUserLabelling labelling)
        {
            InitializeComponent();

            _item = item;
            _labelling = labelling;
        }

        /////////////////////////////////////////////////////////////////////////
        // Properties

        public bool IsDirty
        {
            get { return _dirty; }
        }

        /////////////////////////////////////////////////////////////////////////
        // Events

        private void IpLabelsItemForm_Load(object sender, EventArgs e)
        {
            _chkEnable.Checked = _item.enable;
            _txtLabel.Text = _item.label;
            _txtIpAddr.Text = _item.ipaddr;
            _txtComment.Text = _item.comment;

            // Cleared after the controls are filled, because filling them raises the change handlers.
            _dirty = false;
        }

        private void _control_Changed(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            var label = _txtLabel.Text.Trim();
            if (label.Length == 0)
            {
                MessageBox.Show("Label cannot be empty", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _txtLabel.Focus();
                return;
            }

            var duplicate = _labelling.FindLabel(label);
            // Finding the label being edited does not count as a duplicate, so saving a label
            // under its own name passes. For example, editing "web" and keeping the name "web"
            // returns this same object.
            if (duplicate != null && duplicate != _item)
            {
                MessageBox.Show("Label with the same name already exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _txtLabel.Focus();
                return;
            }

            var ipaddr = _txtIpAddr.Text.Trim();
            // Item1 tells whether the address passed, and Item2 is the message shown when it did
            // not.
            var verification = Verifier.VerifyIpAddress(ipaddr);
            if (!verification.Item1)
            {
                MessageBox.Show(verification.Item2, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _txtIpAddr.Focus();
                return;
            }

            // Fields are written only after all three checks pass; the comment is stored
            // untrimmed, unlike the label and the address.
            _item.enable = _chkEnable.Checked;
            _item.label = label;
            _item.ipaddr = ipaddr;
            _item.comment = _txtComment.Text;

            // The list form tests this result after ShowDialog to decide whether to add or
            // refresh.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
