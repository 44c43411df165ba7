/*
 * Edits the active_directory section of auth.json in the etc directory through the designer-built
 * fields. LoadIntoUi reads the file into the controls and clears the dirty flag. Every text, value
 * and radio change handler sets the flag again, and SaveFromUi writes back only when it is set.
 * The Detect button fills in the domain, controllers, ports and search root from the machine's own
 * domain, and those assignments mark the control dirty just like a manual edit. Neither load nor
 * save uses its SettingsConfig argument.
 */
using Quasavia.Wfp.Data;
using Quasavia.Wfp.MmcSnapIn.BusinessLogic;
using Microsoft.ManagementConsole;
using System;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsAuthNegotiateControl : UserControl, ISettingsControl
    {
        private String _pathJson = Path.Combine(Paths.EtcDir, "auth.json");
        /// <summary>
        /// Set by every change handler and cleared only at the end of LoadIntoUi and SaveFromUi;
        /// IsDirty exposes it.
        /// </summary>
        private bool _dirty;


        public SettingsAuthNegotiateControl()
        {
            InitializeComponent();
        }

        public bool IsDirty
        {
            get { return _dirty; }
        }

        public void LoadIntoUi(SettingsConfig config)
        {
            // The file is read fresh on each load; nothing from it is kept in the control between
            // load and save.
            AuthenticationActiveDirectory settings = ConfigFileFactory<Authentication>.Load(_pathJson).active_directory;

            // bind_type 0 selects the negotiate option and any other value selects the
            // specific-user option, matching the 0 or 1 that SaveFromUi writes back.
            if (settings.bind_type == 0)
            {
                radioBindNegotiate.Select();
            }
            else
            {
                radioBindSpecific.Select();
            }

            txtDomainName.Text = settings.realm;
            txtBaseDn.Text = settings.base_dn;
            txtDc1.Text = settings.dc1addr;
            txtDc2.Text = settings.dc2addr;
            // The port controls allow 1 to 65535 and the cache time allows 1 to 28800; assigning a
            // value outside these limits throws ArgumentOutOfRangeException.
            numDc1Port.Value = settings.dc1port;
            numDc2Port.Value = settings.dc2port;
            numCacheTtl.Value = settings.search_cache_time;
            txtUserName.Text = settings.bind_user;
            txtPassword.Text = settings.bind_pass;
            // The assignments above fire the TextChanged and ValueChanged handlers, which set the
            // flag. It must be cleared last, or a freshly loaded page would report itself dirty.
            _dirty = false;
        }

        public void SaveFromUi(SettingsConfig config)
        {
            if (_dirty)
            {
                // The whole Authentication object is reloaded and only its active_directory fields
                // are overwritten, so the rest of what was read is saved back unchanged.
                Authentication authSettings = ConfigFileFactory<Authentication>.Load(_pathJson);
                AuthenticationActiveDirectory adSettings = authSettings.active_directory;

                if (radioBindNegotiate.Checked)
                {
                    adSettings.bind_type = 0;
                }
                else
                {
                    adSettings.bind_type = 1;
                }

                adSettings.realm = txtDomainName.Text;
                adSettings.dc1addr = txtDc1.Text;
                adSettings.dc2addr = txtDc2.Text;
                // These decimal-to-int casts cannot overflow because the controls cap the values
                // at 65535 and 28800.
                adSettings.dc1port = (int)numDc1Port.Value;
                adSettings.dc2port = (int)numDc2Port.Value;
                adSettings.search_cache_time = (int) numCacheTtl.Value;
                adSettings.base_dn = txtBaseDn.Text;
                adSettings.bind_user = txtUserName.Text;
                adSettings.bind_pass = txtPassword.Text;

                ConfigFileFactory<Authentication>.Save(_pathJson, authSettings);
            }
            // Cleared whether or not anything was written.
            _dirty = false;
        }

        private void txtDomainName_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void txtBaseDn_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void txtDc1_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void txtDc2_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void numDc1Port_ValueChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void numDc2Port_ValueChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void txtUserName_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void numCacheTtl_ValueChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void radioBindNegotiate_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void radioBindSpecific_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void btnDetect_Click(object sender, EventArgs e)
        {
            try
            {
                System.DirectoryServices.ActiveDirectory.Domain computerDomain = System.DirectoryServices.ActiveDirectory.Domain.GetComputerDomain();
                txtDomainName.Text = computerDomain.Name;

                // Only the first two controllers returned fill the DC fields, each with port 389,
                // the standard LDAP port. Later ones are counted and skipped, and if none are
                // found the DC fields keep their old values.
                int i = 0;
                foreach (DomainController dc in computerDomain.FindAllDomainControllers())
                {
                    switch (i)
                    {
                        case 0:
                            txtDc1.Text = dc.Name;
                            numDc1Port.Value = 389;
                            break;
                        case 1:
                            txtDc2.Text = dc.Name;
                            numDc2Port.Value = 389;
                            break;
                    }

                    i++;
                }

                DirectoryEntry rootDSE = new DirectoryEntry("LDAP://RootDSE");
                // The RootDSE entry of the default domain supplies defaultNamingContext, which
                // becomes the search root.
                txtBaseDn.Text = (String)(rootDSE.Properties["defaultNamingContext"].Value);

            }
            catch (Exception ex)
            {
                // Any failure during discovery lands here. Fields assigned before the failing step
                // keep their new values and the dirty flag they set.
                MessageBox.Show(
                    "Error: " + ex.Message + "\r\n", 
                    "Error", 
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void btnValidate_Click(object sender, EventArgs e)
        {
            // Shown modally with this control as owner; nothing is read back from the dialog.
            LdapTestForm dlg = new LdapTestForm();
            dlg.ShowDialog(this);
        }
    }
}
