/*
 * Runs a four-page wizard that shows, edits and writes back the CertProps value given to the
 * constructor, for either an HTTPS decryption root certificate or a Secure Proxy certificate, as
 * chosen by the root CA flag. The Set Defaults and Detect buttons only read from the stored
 * properties to fill the fields. The commits of pages two and three check the input and cancel
 * navigation when a required field is empty. Only page four's commit, run on Finish, copies the
 * trimmed field values back into the properties, which callers then read through
 * CertificateProperties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Quasavia.Wfp.Security;

using AeroWizard;


namespace Quasavia.Wfp.MmcSnapIn.Settings
{
    /// <summary>
    /// Dialog displaying the certificate generation wizard that helps to generate 
    /// either HTTPS decryption certificate or Secure Proxy Certificate.
    /// </summary>
    public partial class CertificateGenerationWizard : Form
    {
        // should we set properties as for root CA?
        private bool _rootca;

        // the properties used to populate the fields
        private CertProps _props;

        /// <summary>
        /// Creates the instance of wizard
        /// </summary>
        /// <param name="props"></param>
        /// <param name="for_root_ca"></param>
        public CertificateGenerationWizard(CertProps props, bool for_root_ca)
        {
            InitializeComponent();
            
            // Later handlers read defaults from this stored value and, on Finish, write the edited
            // values into it.
            _props  = props;            
            _rootca = for_root_ca;
        }

        /// <summary>
        /// The properties as specified in the wizard
        /// </summary>
        public CertProps CertificateProperties
        {
            // After Finish this holds the edited values; if the wizard closes before page four
            // commits, it holds whatever was passed in.
            get
            {
                return _props;
            }
        }

        /// <summary>
        /// Runs when the Welcome page is shown and sets the purpose and warning text according to
        /// the root CA flag.
        /// </summary>
        private void wizardPage1_Initialize(object sender, WizardPageInitEventArgs e)
        {
            // populate labels specific to root CA.
            if (_rootca)
            {
                _lblWhatFor.Text = "This certificate generation wizard will help you generate the private key " +
                                   "and certificate required for HTTPS decryption and filtering.";

                // The warning is built in pieces, with paragraphs separated by "\r\n\r\n" because
                // the label shows line breaks literally.
                string warning = "";
                warning += "Proceed with this wizard only if you are absolutely sure you need to " +
                           "regenerate the Root Certification Authority and Private Key.\r\n\r\n";

                warning += "You will need to re-import new certificate into Trusted Root Certification " +
                           "Authority on ";

                warning += "all your browsers. You might also need to regenerate the Secure Proxy " +
                           "certificate if this is configured.";

                _lblWarningText.Text = warning;
                    
            }
            else
            {
                _lblWhatFor.Text = "This certificate generation wizard will help you generate the private key and certificate required for Secure Proxy to function correctly.";
                _lblWarningText.Text = "Proceed with this wizard only if you are absolutely sure you need to regenerate the Certificate and Private " +
                                   "Key for the Secure Proxy. The application will use current Trusted Root CA authority for " +
                                   "generation." +
                                   "\r\n\r\n" +
                                   "Typically you will need to regenerate once after installation of the product and every time " +
                                   "after you install a new Trusted Root Certification Authority for HTTPS Decryption. " +
                                   "Consult the Admin Guide for more information.";
            }
        }

        /// <summary>
        /// Overwrites anything already typed on page two. _numYears keeps the designer's default
        /// range of 0 to 100, so ValidityYears must fall in that range for the assignment to
        /// succeed.
        /// </summary>
        private void _btnSetDefaults_Click(object sender, EventArgs e)
        {
            _txtCountry.Text    = _props.Country;
            _txtState.Text      = _props.State;
            _txtCity.Text       = _props.City;
            _txtOrg.Text        = _props.Organization;
            _txtDepartment.Text = _props.Department;
            _numYears.Value     = _props.ValidityYears;
        }

        /// <summary>
        /// The checks run in field order and stop at the first empty field: one message is shown,
        /// the page change is cancelled and focus moves to that field. Trimming first means a field
        /// of only spaces counts as empty.
        /// </summary>
        private void wizardPage2_Commit(object sender, WizardPageConfirmEventArgs e)
        {
            string country = _txtCountry.Text.Trim();
            string state   = _txtState.Text.Trim();
            string city    = _txtCity.Text.Trim();
            string org     = _txtOrg.Text.Trim();
            string dept    = _txtDepartment.Text.Trim();

            if (string.IsNullOrEmpty(country))
            {
                MessageBox.Show("Country cannot be empty. For example, specify US.", "Error", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                e.Cancel = true;
                
                _txtCountry.Focus();
            }
            else if (string.IsNullOrEmpty(state))
            {
                MessageBox.Show("State cannot be empty. For example, specify California.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                e.Cancel = true;

                _txtState.Focus();
            }
            else if (string.IsNullOrEmpty(city))
            {
                MessageBox.Show("City cannot be empty. For example, specify San Francisco.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                e.Cancel = true;

                _txtCity.Focus();


            }
            else if (string.IsNullOrEmpty(org))
            {
                MessageBox.Show("Organization name cannot be empty. For example, specify Example Corp.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                e.Cancel = true;

                _txtOrg.Focus();
            }
            else if (string.IsNullOrEmpty(dept))
            {
                MessageBox.Show("Department name cannot be empty. For example, specify IT.", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                e.Cancel = true;

                _txtDepartment.Focus();
            }

            // make sure year count is at least 1
            if (_numYears.Value < 1)
            {
                // Zero is the only value below 1 the control's range allows, so 0 becomes 5. This
                // runs even when an earlier check has cancelled the page.
                _numYears.Value = 5;
            }
        }

        /// <summary>
        /// For root CA the alternative name boxes are hidden, but the Detect button stays visible.
        /// Detect can still fill the hidden boxes, and their text is then shown in the summary and
        /// stored on Finish.
        /// </summary>
        private void wizardPage3_Initialize(object sender, WizardPageInitEventArgs e)
        {
            if (_rootca)
            {
                _lblCommonName.Text = "Specify the Common Name to be included into HTTPS Decryption certificate. Usually it is set as Web Proxy or something similar.";
                _lblAltNames.Visible = false;
                _txtAltNames.Visible = false;
                _txtAltIps.Visible = false;
            }
            else
            {

                _lblCommonName.Text = "Specify the Common Name to be included into Secure Proxy certificate. It must be set to FQDN of this machine. For instance, proxy.example.lan.";
                _lblAltNames.Visible = true;
                _txtAltNames.Visible = true;
                _txtAltIps.Visible = true;
            }



        }

        /// <summary>
        /// Lists are joined with ", " because page four's commit splits on commas. For example
        /// ["a.lan", "b.lan"] becomes "a.lan, b.lan".
        /// </summary>
        private void _btnDetect_Click(object sender, EventArgs e)
        {
            _txtCommonName.Text  = _props.CommonName;
            _txtAltNames.Text    = string.Join(", ", _props.AlternativeDnsNames);
            _txtAltIps.Text      = string.Join(", ", _props.AlternativeIpAddresses);
        }

        /// <summary>
        /// An empty common name cancels the page and returns before the alternative name default
        /// below is applied.
        /// </summary>
        private void wizardPage3_Commit(object sender, WizardPageConfirmEventArgs e)
        {
            string cn = _txtCommonName.Text.Trim();

            if (string.IsNullOrEmpty(cn))
            {
                MessageBox.Show("Common name cannot be empty.", "Error", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                e.Cancel = true;
                
                _txtCommonName.Focus();
                
                return;
            }

            // if not for root CA and alt names is empty, assign to CN as well.
            if (!_rootca && string.IsNullOrEmpty(_txtAltNames.Text.Trim()))
            {
                // For a Secure Proxy certificate with no alternative names, the common name is
                // used as the only one. For example, cn "proxy.example.lan" with a blank box gives
                // a one-entry DNS list on Finish.
                _txtAltNames.Text = cn;
            }
        }

        /// <summary>
        /// Rebuilt each time the page is shown, so going back and editing is reflected. Fields are
        /// trimmed the same way the commit will store them, so the summary matches what is saved.
        /// </summary>
        private void wizardPage4_Initialize(object sender, WizardPageInitEventArgs e)
        {
            string props = "Certificate Properties:\r\n";
            if(_rootca)
            {
                props += "Purpose: HTTPS Decryption";
            }
            else
            {
                props += "Purpose: Secure Proxy";
            }

            props += "\r\n---------------------\r\n";
            
            props += "Country: "               + _txtCountry.Text.Trim() + "\r\n";
            props += "State: "                 + _txtState.Text.Trim()   + "\r\n";
            props += "City: "                  + _txtCity.Text.Trim()    + "\r\n";
            props += "Organization: "          + _txtOrg.Text.Trim()     + "\r\n";
            props += "Department: "            + _txtDepartment.Text.Trim() + "\r\n";
            // Value is a decimal; with the default of no decimal places it prints as a whole
            // number such as "5".
            props += "Validity in Years: "     + _numYears.Value.ToString();

            props += "\r\n---------------------\r\n";
            
            props += "Common Name: "            + _txtCommonName.Text.Trim() + "\r\n";
            props += "Alternative DNS Names: "  + _txtAltNames.Text.Trim()   + "\r\n";
            props += "Alternative IP Addresses: " + _txtAltIps.Text.Trim()   + "\r\n";

            _txtFinishText.Text = props;
        }

        /// <summary>
        /// Nothing is checked here; this relies on the earlier page commits having rejected empty
        /// fields.
        /// </summary>
        private void wizardPage4_Commit(object sender, WizardPageConfirmEventArgs e)
        {
            _props.Country           = _txtCountry.Text.Trim();
            _props.State             = _txtState.Text.Trim();
            _props.City              = _txtCity.Text.Trim();
            _props.Organization      = _txtOrg.Text.Trim();
            _props.Department        = _txtDepartment.Text.Trim();
            // The decimal is cast to uint, dropping any fraction.
            _props.ValidityYears     = (uint)_numYears.Value;
            _props.CommonName        = _txtCommonName.Text.Trim();

            // The comma list is split and each piece trimmed, with empty pieces skipped. For
            // example "a.lan, ,b.lan," gives ["a.lan", "b.lan"], and an empty box gives an empty
            // list, because splitting "" yields one empty string that is dropped.
            List<string> dns = new List<string>();

            // parse comma separated list of DNS names
            string[] arr = _txtAltNames.Text.Trim().Split(',');
            foreach (string item in arr)
            {
                string trimmed = item.Trim();

                // don't list empty string
                if (!string.IsNullOrEmpty(trimmed))
                {
                    dns.Add(trimmed);
                }
            }
            
            _props.AlternativeDnsNames = dns;

            List<string> ips = new List<string>();
            // IP addresses are parsed the same way; entries are stored as typed, with no address
            // format check.
            arr = _txtAltIps.Text.Trim().Split(',');
            foreach (string item in arr)
            {
                string trimmed = item.Trim();

                // don't list empty string
                if (!string.IsNullOrEmpty(trimmed))
                {
                    ips.Add(trimmed);
                }
            }

            _props.AlternativeIpAddresses = ips;
        }
    }
}
