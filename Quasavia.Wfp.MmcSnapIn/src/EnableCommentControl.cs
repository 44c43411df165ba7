/*
 * A property-page control holding an enable flag and a comment. It keeps the owning MMC
 * PropertyPage's Dirty flag in step with edits: user changes set the flag, while LoadIntoUi and
 * SaveFromUi clear it.
 */
using System;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class EnableCommentControl : UserControl
    {
        private Microsoft.ManagementConsole.PropertyPage _propertyPage;

        public EnableCommentControl(Microsoft.ManagementConsole.PropertyPage propertyPage)
        {
            InitializeComponent();
            _propertyPage = propertyPage;
        }
        
        public void LoadIntoUi(bool enable, string comment)
        {
            txtComment.Text = comment;
            chkEnable.Checked = enable;
            // Dirty is cleared last because assigning the text and check state above raises the
            // change handlers, which would otherwise leave a freshly loaded page marked dirty.
            _propertyPage.Dirty = false;
        }
        
        public Tuple<bool, string> SaveFromUi()
        {
            string comment = txtComment.Text;
            bool enable = chkEnable.Checked;
            _propertyPage.Dirty = false;
            return Tuple.Create<bool, string>(enable, comment);
        }
        
        public bool CanApplyChanges()
        {
            return true;
        }

        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }

        private void txtComment_TextChanged(object sender, EventArgs e)
        {
            _propertyPage.Dirty = true;
        }
    }
}
