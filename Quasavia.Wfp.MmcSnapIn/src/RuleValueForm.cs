/*
 * Modal dialog that edits one ValueComment in place for each category except application rules,
 * which go to RuleValueAppForm. The constructor keeps the entry and decides between add and edit
 * by whether its value is empty; Load sets the title and the category's help text and copies the
 * entry into the fields. OK checks the typed value with ValueComment.IsValid for the mapped
 * category and only then writes value, comment and enable back and closes with DialogResult OK,
 * which callers test before using the entry. Cancel closes without touching the entry.
 */
using Quasavia.Wfp.Data;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class RuleValueForm : Form
    {
        // literals this form operates upon
        private RuleValueControlType _ctype;
        /// <summary>
        /// The caller's object; changes made on OK reach the caller through this same reference.
        /// </summary>
        private ValueComment _value;

        // these are set by Edit or Add buttons
        private bool _isEdit;

        /// <summary>
        /// value.value must not be null, since its Length decides the mode: an empty string means a
        /// new entry, anything else an edit.
        /// </summary>
        public RuleValueForm(RuleValueControlType ctype, ValueComment value)
        {
            InitializeComponent();

            // initialize literals
            _value = value;
            _ctype = ctype;

            // check if we are loading
            _isEdit = (value.value.Length > 0);
        }

        private void RuleValueForm_Load(object sender, EventArgs e)
        {
            if (_isEdit)
            {
                Text = "Edit Rule";
            }
            else
            {
                Text = "Add New Rule";
            }

            // The help text differs per category; BlockByApp has no case, so for it the designer's
            // help text would stay.
            switch (_ctype)
            {
                case RuleValueControlType.BlockByFileName:
                    _lblStatus.Text = "Block downloaded files by using a regular expression for the name of file. The file name is taken from the Content-Disposition HTTP response header. The blocking rule may miss files without explicit names specified.";
                    break;

                case RuleValueControlType.BlockByFileContent:
                    _lblStatus.Text = "Blocks downloads of files based on their actual contents. The names of files are not taken into account. Even if a dangerous executable file is being dowloaded as innocent image, such file will be blocked.";
                    break;

                case RuleValueControlType.BlockByContentType:
                    _lblStatus.Text = "Block downloads of files with specific content types. For example, to block download of MPEG files, add audio/mpeg as blocked content type.";
                    break;

                case RuleValueControlType.BlockByCharset:
                    _lblStatus.Text = "Block downloads of pages with specific charsets. A charset is usually indicated in the contents of a web page. Different charsets are used in different languages.";
                    break;

                case RuleValueControlType.BlockByDomainName:
                    _lblStatus.Text = "Block specific domains. Use leading dot to block all subdomains. For instance, .example.com blocks access to example.com domain and all its subdomains. Wildcards are not supported.";
                    break;

                case RuleValueControlType.BlockByDomainRegex:
                    _lblStatus.Text = "Block specific domains. Specify Python style regular expression as the value. This regex will be used for matching against the domain name.";
                    break;

                case RuleValueControlType.BlockByDomainIp:
                    _lblStatus.Text = "Block specific domains by IP address, address range or subnet. For example, IP address 192.168.1.101, IP range 192.168.1.70-192.168.1.100 or IP subnet 10.0.0.0/24.";
                    break;

                case RuleValueControlType.BlockByUrlRegex:
                    _lblStatus.Text = "Block specific request URLs. Specify Perl style regular expression as the value. This regex will be used for matching against the URL.";
                    break;

                case RuleValueControlType.BlockByUserAgent:
                    _lblStatus.Text = "Block specific web applications using regular expressions on 'User Agent' HTTP header. Use Python style regular expression to match.";
                    break;

                case RuleValueControlType.BlockByGeoIp:
                    _lblStatus.Text = "Block connections to IP addresses in specific countries based on GEOIP database. Specify here the two digit country code, for example, NL.";
                    break;
            }

            // fill in all edits
            _txtValue.Text = _value.value;
            _txtComment.Text = _value.comment;
            _chkEnable.Checked = _value.enable;
        }

        /// <summary>
        /// Maps the form's category to the one used by validation, for example BlockByUrlRegex to
        /// ByRequestUrl and BlockByFileContent to ByFileType. It switches on the _ctype field, and
        /// BlockByApp or any other unmapped value throws.
        /// </summary>
        private ValueCommentType FromRuleType(RuleValueControlType ctype)
        {
            switch (_ctype)
            {
                case RuleValueControlType.BlockByFileName: return ValueCommentType.ByFileName;
                case RuleValueControlType.BlockByFileContent: return ValueCommentType.ByFileType;
                case RuleValueControlType.BlockByContentType: return ValueCommentType.ByContentType;
                case RuleValueControlType.BlockByCharset: return ValueCommentType.ByCharset;
                case RuleValueControlType.BlockByDomainName: return ValueCommentType.ByDomainName;
                case RuleValueControlType.BlockByDomainRegex: return ValueCommentType.ByDomainRegex;
                case RuleValueControlType.BlockByDomainIp: return ValueCommentType.ByDomainIp;
                case RuleValueControlType.BlockByUrlRegex: return ValueCommentType.ByRequestUrl;
                case RuleValueControlType.BlockByUserAgent: return ValueCommentType.ByUserAgent;
                case RuleValueControlType.BlockByGeoIp: return ValueCommentType.ByGeoIp;

                default: throw new Exception();
            }
        }

        /// <summary>
        /// All three fields are read up front so the check and the write use the same text.
        /// </summary>
        private void _btnOk_Click(object sender, EventArgs e)
        {
            string val = _txtValue.Text;
            string comment = _txtComment.Text;
            bool enable = _chkEnable.Checked;

            // now verify end user had entered stuff
            Tuple<bool, string> result = ValueComment.IsValid(FromRuleType(_ctype), val);
            // Item1 is the pass flag and Item2 the reason shown to the user; on failure the dialog
            // stays open with focus on the value box and _value is not changed.
            if (!result.Item1)
            {
                MessageBox.Show("Error verifying the value: " + result.Item2 + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _txtValue.Focus();
                return;
            }

            // Written only after validation passes, so a rejected or cancelled dialog leaves the
            // caller's entry as it was.
            _value.enable = enable;
            _value.value = val;
            _value.comment = comment;

            // Setting DialogResult to OK is what makes ShowDialog return OK to RuleValueControl,
            // which then rebuilds its list and marks itself dirty.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
    }
}
