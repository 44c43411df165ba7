/*
 * Runs the modal settings dialog. On load it builds a fixed tree of setting pages, and each
 * selection swaps the one control shown in the right-hand panel. Page controls are created on
 * first visit, cached in fields and reused. Every visit calls LoadIntoUi with the shared _config,
 * so a page shows edits saved on other pages. Before the selection moves, the visible page writes
 * itself back into _config through ISettingsControl; if that throws, the error is shown and the
 * move is cancelled. OK closes only after the same save succeeds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Nodes are kept so the selection handlers can tell pages apart by reference. Two nodes
        /// share the text "Trusted Categories", so display text cannot identify a page.
        /// </summary>
        private TreeNode _generalNode;
        private TreeNode _plainProxyNode;
        private TreeNode _secureProxyNode;
        private TreeNode _decryptionCertNode;
        private TreeNode _decryptionModeNode;
        private TreeNode _decryptionCategoriesNode;
        private TreeNode _decryptionTargetsNode;
        private TreeNode _originNode;
        private TreeNode _originTlsNode;
        private TreeNode _originOptionsNode;
        private TreeNode _clientNode;
        private TreeNode _authNode;
        private TreeNode _authNegotiateNode;
        private TreeNode _authLocalNode;
        private TreeNode _authClientCertsNode;
        private TreeNode _adblockNode;
        private TreeNode _privacyNode;
        private TreeNode _appsNode;
        private TreeNode _geoipNode;
        private TreeNode _gsbNode;
        private TreeNode _avModeNode;
        private TreeNode _categoriesNode;
        private TreeNode _trustedNode;
        private TreeNode _dynamicNode;
        private TreeNode _recatsNode;
        private TreeNode _scanningNode;
        private TreeNode _tenantsNode;
        private TreeNode _tenantsGoogleNode;
        private TreeNode _tenantsAzureNode;
        private TreeNode _tenantsYouTubeNode;
        private TreeNode _tenantsChatGPT;
        private TreeNode _bypassNode;
        private TreeNode _bypassConfigNode;
        private TreeNode _bypassTokensNode;
        private TreeNode _customNode;
        private TreeNode _licenseNode;


        /// <summary>
        /// One page control per page node, left null until its node is first selected and then
        /// reused for the life of the form. The four SettingsDefinitionsControl fields are separate
        /// instances that differ only by the DefinitionType given when they are built.
        /// </summary>
        private SettingsControlGeneral _generalControl;
        private SettingsControlPlainProxy _plainProxyControl;
        private SettingsControlSecureProxy _secureProxyControl;
        private SettingsControlDecryption _decryptionControl;
        private SettingsControlDecryptionMode _decryptionModeControl;
        private SettingsControlDecryptionCategories _decryptionCategoriesControl;
        private SettingsControlDecryptionTargets _decryptionTargetsControl;
        private SettingsControlOriginTls _originTlsControl;
        private SettingsControlOriginOptions _originOptionsControl;
        private SettingsControlClient _clientControl;
        private SettingsDefinitionsControl _adblockControl;
        private SettingsDefinitionsControl _privacyControl;
        private SettingsControlGeoIp _geoipControl;
        private SettingsScanningControl _scanningControl;
        private SettingsControlTrustedCategories _trustedControl;
        private SettingsDynamicCategorizationControl _dynamicControl;
        private SettingsAiCategorizationControl _recatsControl;
        private SettingsAuthControl _authControl;
        private SettingsAuthLocalControl _authLocalControl;
        private SettingsAuthNegotiateControl _authNegotiateControl;
        private SettingsAuthClientCertsControl _authClientCertsControl;        
        private SettingsControlTenantsGoogle _tenantsGoogleControl;
        private SettingsControlTenantsAzure _tenantsAzureControl;
        private SettingsControlTenantsYouTube _tenantsYouTubeControl;
        private SettingsControlTenantsChatGPT _tenantsChatGPTControl;
        private SettingsControlGsb _gsbControl;
        private SettingsControlAvMode _avModeControl;
        private SettingsControlBypassConfig _bypassConfigControl;
        private SettingsControlBypassTokens _bypassTokensControl;
        private SettingsDefinitionsControl _customCategoriesControl;
        private SettingsDefinitionsControl _appsControl;
        private SettingsControlLicense _licenseControl;

        /// <summary>
        /// Settings object that every page reads in LoadIntoUi and writes in SaveFromUi. It is the
        /// only state the pages share, so edits saved on one page appear when another page loads.
        /// </summary>
        private SettingsConfig _config;

        /// <summary>
        /// Read once in the constructor and appended to the window title at the end of Load.
        /// </summary>
        private string _version;

        public SettingsForm()
        {
            InitializeComponent();
            _version = Quasavia.Wfp.Data.Version.GetVersion();
        }

        /// <summary>
        /// Builds the tree in display order. The Origin, Tenant, Bypass and Site Categorization
        /// parents only group their children and redirect to a child when selected. HTTPS
        /// Decryption and Proxy Authentication have pages of their own.
        /// </summary>
        private void SettingsForm_Load(object sender, EventArgs e)
        {
            _generalNode = _treeView.Nodes.Add("General Settings");

            _plainProxyNode = _treeView.Nodes.Add("Standard Proxy");
            _secureProxyNode = _treeView.Nodes.Add("Secure Proxy");
            
            _originNode = _treeView.Nodes.Add("Origin Connections");
            _originTlsNode = _originNode.Nodes.Add("TLS Settings");
            _originOptionsNode = _originNode.Nodes.Add("Origin Options");

            _clientNode = _treeView.Nodes.Add("Client Connections");

            _decryptionModeNode = _treeView.Nodes.Add("HTTPS Decryption");
            _decryptionCertNode = _decryptionModeNode.Nodes.Add("Root Certificate");
            _decryptionCategoriesNode = _decryptionModeNode.Nodes.Add("Trusted Categories");
            _decryptionTargetsNode = _decryptionModeNode.Nodes.Add("Always Decrypted");

            _authNode = _treeView.Nodes.Add("Proxy Authentication");
            _authNegotiateNode = _authNode.Nodes.Add("Negotiate");  
            _authLocalNode = _authNode.Nodes.Add("Local Users");
            _authClientCertsNode = _authNode.Nodes.Add("Client Certificates");

            _tenantsNode = _treeView.Nodes.Add("Tenant Restrictions");
            _tenantsGoogleNode = _tenantsNode.Nodes.Add("Google Apps");
            _tenantsAzureNode = _tenantsNode.Nodes.Add("Azure AD/Entra");
            _tenantsYouTubeNode = _tenantsNode.Nodes.Add("YouTube");
            _tenantsChatGPT = _tenantsNode.Nodes.Add("ChatGPT");

            _bypassNode = _treeView.Nodes.Add("Blocked Page Bypass");
            _bypassConfigNode = _bypassNode.Nodes.Add("Bypass Settings");
            _bypassTokensNode = _bypassNode.Nodes.Add("Bypass Tokens");

            _geoipNode = _treeView.Nodes.Add("GEO-IP Filtering");
            _gsbNode = _treeView.Nodes.Add("Safe Browsing");            
            _avModeNode = _treeView.Nodes.Add("ClamAV AntiVirus");

            _categoriesNode = _treeView.Nodes.Add("Site Categorization");
            _trustedNode = _categoriesNode.Nodes.Add("Trusted Categories"); 
            _dynamicNode = _categoriesNode.Nodes.Add("Dynamic Categorization");
            _recatsNode = _categoriesNode.Nodes.Add("AI Categorization");
            _customNode = _categoriesNode.Nodes.Add("Custom Categories");

            _adblockNode = _treeView.Nodes.Add("AdBlock Definitions");
            _privacyNode = _treeView.Nodes.Add("Privacy Definitions");   
            _appsNode = _treeView.Nodes.Add("App Control");

            _scanningNode = _treeView.Nodes.Add("Filter Options");            

            _licenseNode = _treeView.Nodes.Add("License Key");

            // Assigning the selection raises BeforeSelect, which finds the panel empty and saves
            // nothing. It then raises AfterSelect, which shows the General page.
            _treeView.SelectedNode = _generalNode;

            // Every group is expanded, then the two groups below are folded back, so only they
            // start closed.
            _treeView.ExpandAll();

            // these are always collapsed upon load
            _bypassNode.Collapse(); 
            _originNode.Collapse();

            // finally fix the frame title
            this.Text = this.Text + ". Version: " + _version;
        }

        /// <summary>
        /// Wraps page switching so an exception from building or loading a page is shown in a
        /// message box instead of leaving the event handler. Because the panel is cleared first, a
        /// failed load leaves it empty, and the next BeforeSelect then skips saving.
        /// </summary>
        private void _treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                _treeView_AfterSelectUnsafe(sender, e);
            }
            catch (Exception ex)
            {
                // After the message the tree stays on the newly selected node, even though its
                // page is not shown.
                MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Empties the panel, then finds the selected node by reference comparison and shows its
        /// page. Each branch adds exactly one control and returns, so the panel holds at most one
        /// control, which SaveCurrentControl relies on when it reads Controls[0]. A node that
        /// matches no branch leaves the panel empty.
        /// </summary>
        private void _treeView_AfterSelectUnsafe(object sender, TreeViewEventArgs e)
        {
            // Clear removes the previous page from the panel without disposing it, so the cached
            // instance can be shown again on a later visit.
            _panel.Controls.Clear();

            if (_generalNode == e.Node)
            {
                // Lazy creation: the first visit builds the control and later visits reuse it.
                // LoadIntoUi runs on every visit, so the page reflects the current _config and not
                // what it showed last time.
                if (_generalControl == null)
                {
                    _generalControl = new SettingsControlGeneral();
                }

                _generalControl.LoadIntoUi(_config);
                _panel.Controls.Add(_generalControl); 
                return;
            }

            if (_plainProxyNode == e.Node)
            {
                if (_plainProxyControl == null)
                {
                    _plainProxyControl = new SettingsControlPlainProxy();
                }

                _plainProxyControl.LoadIntoUi(_config);
                _panel.Controls.Add(_plainProxyControl);
                return;
            }

            if (_secureProxyNode == e.Node)
            {
                if (_secureProxyControl == null)
                {
                    _secureProxyControl = new SettingsControlSecureProxy();
                }

                _secureProxyControl.LoadIntoUi(_config);
                _panel.Controls.Add(_secureProxyControl); 
                return;
            }

            // HTTPS Decryption is a parent node that still has a page of its own, unlike the group
            // nodes that redirect.
            if (_decryptionModeNode == e.Node)
            {
                if (_decryptionModeControl == null)
                {
                    _decryptionModeControl = new SettingsControlDecryptionMode();
                }

                _decryptionModeControl.LoadIntoUi(_config);
                _panel.Controls.Add(_decryptionModeControl);
                return;
            }

            if (_decryptionCertNode == e.Node)
            {
                if (_decryptionControl == null)
                {
                    _decryptionControl = new SettingsControlDecryption();
                }

                _decryptionControl.LoadIntoUi(_config);
                _panel.Controls.Add(_decryptionControl);
                return;
            }

            if (_decryptionCategoriesNode == e.Node)
            {
                if (_decryptionCategoriesControl == null)
                {
                    _decryptionCategoriesControl = new SettingsControlDecryptionCategories();
                }

                _decryptionCategoriesControl.LoadIntoUi(_config);
                _panel.Controls.Add(_decryptionCategoriesControl);
                return;
            }

            if (_decryptionTargetsNode == e.Node)
            {
                if (_decryptionTargetsControl == null)
                {
                    _decryptionTargetsControl = new SettingsControlDecryptionTargets();
                }

                _decryptionTargetsControl.LoadIntoUi(_config);
                _panel.Controls.Add(_decryptionTargetsControl);
                return;
            }            

            // Group node with no page: selecting it moves the selection to its first child. That
            // nested selection raises BeforeSelect with the panel already cleared above, so
            // nothing is saved a second time. The previous page was already saved when the group
            // node itself was selected. AfterSelect then shows the child's page.
            if (_originNode == e.Node)
            {
                _treeView.SelectedNode = _originTlsNode; 
                return;
            }

            if (_originTlsNode == e.Node)
            {
                if (_originTlsControl == null)
                {
                    _originTlsControl = new SettingsControlOriginTls();
                }

                _originTlsControl.LoadIntoUi(_config);
                _panel.Controls.Add(_originTlsControl);
                return;
            }

            if (_originOptionsNode == e.Node)
            {
                if (_originOptionsControl == null)
                {
                    _originOptionsControl = new SettingsControlOriginOptions();
                }

                _originOptionsControl.LoadIntoUi(_config);
                _panel.Controls.Add(_originOptionsControl);
                return;
            }

            if (_clientNode == e.Node)
            {
                if (_clientControl == null)
                {
                    _clientControl = new SettingsControlClient();
                }

                _clientControl.LoadIntoUi(_config);
                _panel.Controls.Add(_clientControl);
                return;
            }

            if (_scanningNode == e.Node)
            {
                if (_scanningControl == null)
                {
                    _scanningControl = new SettingsScanningControl();
                }

                _scanningControl.LoadIntoUi(_config);
                _panel.Controls.Add(_scanningControl);
                return;
            }            

            // AdBlock, Privacy, App Control and Custom Categories all use
            // SettingsDefinitionsControl. Each node keeps its own instance, so the four lists
            // never share UI state.
            if (_adblockNode == e.Node)
            {
                if (_adblockControl == null)
                {
                    _adblockControl = new SettingsDefinitionsControl(DefinitionType.BlockAds);
                }

                _adblockControl.LoadIntoUi(_config);
                _panel.Controls.Add(_adblockControl);
                return;
            }

            if (_privacyNode == e.Node)
            {
                if (_privacyControl == null)
                {
                    _privacyControl = new SettingsDefinitionsControl(DefinitionType.ProtectPrivacy);
                }

                _privacyControl.LoadIntoUi(_config);
                _panel.Controls.Add(_privacyControl);
                return;
            }
            
            if (_appsNode == e.Node)
            {
                if (_appsControl == null)
                {
                    _appsControl = new SettingsDefinitionsControl(DefinitionType.CustomApps);
                }

                _appsControl.LoadIntoUi(_config);
                _panel.Controls.Add(_appsControl);
                return;
            }

            if (_geoipNode == e.Node)
            {
                if (_geoipControl == null)
                {
                    _geoipControl = new SettingsControlGeoIp();
                }

                _geoipControl.LoadIntoUi(_config);
                _panel.Controls.Add(_geoipControl);
                return;
            }

            if (_gsbNode == e.Node)
            {
                if (_gsbControl == null)
                {
                    _gsbControl = new SettingsControlGsb();
                }

                _gsbControl.LoadIntoUi(_config);
                _panel.Controls.Add(_gsbControl);
                return;
            }            

            if (_avModeNode == e.Node)
            {
                if (_avModeControl == null)
                {
                    _avModeControl = new SettingsControlAvMode();
                }

                _avModeControl.LoadIntoUi(_config);
                _panel.Controls.Add(_avModeControl);
                return;
            }            

            // Same redirect as Origin Connections. The target is the Trusted Categories child of
            // this group, a different node from the decryption one with the same text.
            if (_categoriesNode == e.Node)
            {
                _treeView.SelectedNode = _trustedNode;
                return;
            }

            if (_trustedNode == e.Node)
            {
                if (_trustedControl == null)
                {
                    _trustedControl = new SettingsControlTrustedCategories();
                }

                _trustedControl.LoadIntoUi(_config);
                _panel.Controls.Add(_trustedControl);
                return;
            }

            if (_dynamicNode == e.Node)
            {
                if (_dynamicControl == null)
                {
                    _dynamicControl = new SettingsDynamicCategorizationControl();
                }

                _dynamicControl.LoadIntoUi(_config);
                _panel.Controls.Add(_dynamicControl);
                return;
            }

            if (_recatsNode == e.Node)
            {
                if (_recatsControl == null)
                {
                    _recatsControl = new SettingsAiCategorizationControl();
                }

                _recatsControl.LoadIntoUi(_config);
                _panel.Controls.Add(_recatsControl);
                return;
            }

            // Proxy Authentication, like HTTPS Decryption, is a parent node with a page of its
            // own.
            if (_authNode == e.Node)
            {
                if (_authControl == null)
                {
                    _authControl = new SettingsAuthControl();
                }

                _authControl.LoadIntoUi(_config);
                _panel.Controls.Add(_authControl);
                return;
            }

            if (_authLocalNode == e.Node)
            {
                if (_authLocalControl == null)
                {
                    _authLocalControl = new SettingsAuthLocalControl();
                }

                _authLocalControl.LoadIntoUi(_config);
                _panel.Controls.Add(_authLocalControl);
                return;
            }

            if (_authNegotiateNode == e.Node)
            {
                if (_authNegotiateControl == null)
                {
                    _authNegotiateControl = new SettingsAuthNegotiateControl();
                }

                _authNegotiateControl.LoadIntoUi(_config);
                _panel.Controls.Add(_authNegotiateControl);
                return;
            }

            if (_authClientCertsNode == e.Node)
            {
                if (_authClientCertsControl == null)
                {
                    _authClientCertsControl = new SettingsAuthClientCertsControl();
                }

                _authClientCertsControl.LoadIntoUi(_config);
                _panel.Controls.Add(_authClientCertsControl);
                return;
            }

            if (_customNode == e.Node)
            {
                if (_customCategoriesControl == null)
                {
                    _customCategoriesControl = new SettingsDefinitionsControl(DefinitionType.BlockCustom);
                }

                _customCategoriesControl.LoadIntoUi(_config);
                _panel.Controls.Add(_customCategoriesControl);
                return;
            }

            if (_licenseNode == e.Node)
            {
                if (_licenseControl == null)
                {
                    _licenseControl = new SettingsControlLicense();
                }

                _licenseControl.LoadIntoUi(_config);
                _panel.Controls.Add(_licenseControl);
                return;
            }

            // Tenant Restrictions redirects to Google Apps, its first child.
            if (_tenantsNode == e.Node)
            {
                _treeView.SelectedNode = _tenantsGoogleNode;
                return;
            }

            if (_tenantsGoogleNode == e.Node)
            {
                if (_tenantsGoogleControl == null)
                {
                    _tenantsGoogleControl = new SettingsControlTenantsGoogle();
                }

                _tenantsGoogleControl.LoadIntoUi(_config);
                _panel.Controls.Add(_tenantsGoogleControl);
                return;
            }

            if (_tenantsAzureNode == e.Node)
            {
                if (_tenantsAzureControl == null)
                {
                    _tenantsAzureControl = new SettingsControlTenantsAzure();
                }

                _tenantsAzureControl.LoadIntoUi(_config);
                _panel.Controls.Add(_tenantsAzureControl);
                return;
            }

            if (_tenantsYouTubeNode == e.Node)
            {
                if (_tenantsYouTubeControl == null)
                {
                    _tenantsYouTubeControl = new SettingsControlTenantsYouTube();
                }

                _tenantsYouTubeControl.LoadIntoUi(_config);
                _panel.Controls.Add(_tenantsYouTubeControl);
                return;
            }
            
            if (_tenantsChatGPT == e.Node)            
            {
                if (_tenantsChatGPTControl == null)
                {
                    _tenantsChatGPTControl = new SettingsControlTenantsChatGPT();
                }

                _tenantsChatGPTControl.LoadIntoUi(_config);
                _panel.Controls.Add(_tenantsChatGPTControl);
                return;
            }

            // Blocked Page Bypass redirects to Bypass Settings, its first child.
            if (_bypassNode == e.Node)
            {
                _treeView.SelectedNode = _bypassConfigNode;
                return;
            }

            if (_bypassConfigNode == e.Node)
            {
                if (_bypassConfigControl == null)
                {
                    _bypassConfigControl = new SettingsControlBypassConfig();
                }

                _bypassConfigControl.LoadIntoUi(_config);
                _panel.Controls.Add(_bypassConfigControl);
                return;
            }

            if (_bypassTokensNode == e.Node)
            {
                if (_bypassTokensControl == null)
                {
                    _bypassTokensControl = new SettingsControlBypassTokens();
                }

                _bypassTokensControl.LoadIntoUi(_config);
                _panel.Controls.Add(_bypassTokensControl);
                return;
            }
        }

        /// <summary>
        /// Only the visible page needs saving here, because pages visited earlier were saved when
        /// the selection left them. A failed save keeps the dialog open, with the page and the
        /// error message on screen.
        /// </summary>
        private void _btnOk_Click(object sender, EventArgs e)
        {
            if (SaveCurrentControl())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Runs before every selection change, whether it comes from the user or from code. An
        /// empty panel means there is nothing to save: at startup, during a group redirect, or
        /// after a page failed to load.
        /// </summary>
        private void _treeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (_panel.Controls.Count == 0)
            {
                return;
            }

            // Cancelling keeps the user on the page whose save threw, so the input can be
            // corrected. The tree selection and the panel are left unchanged.
            if (!SaveCurrentControl())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns true when the visible page was saved or needs no saving, and false after showing
        /// the error. The caller then decides whether to close the dialog or block navigation.
        /// </summary>
        private bool SaveCurrentControl()
        {
            try
            {

                Control control = _panel.Controls[0];
                // A panel control that does not implement ISettingsControl is skipped and counts
                // as saved.
                if (control is ISettingsControl)
                {
                    (control as ISettingsControl).SaveFromUi(_config);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
    }
}
