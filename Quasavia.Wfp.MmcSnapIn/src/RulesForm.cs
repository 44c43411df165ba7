/*
 * Edits one Data.Policy through a tree of rule pages. Each tree node maps to one editor control,
 * which is created on first selection, cached in a field, loaded from _policy and shown alone in
 * the panel. Leaving a page calls SaveFromUi on the shown control through IRulesControl. If that
 * throws, the message is shown and the tree selection is cancelled, so the user stays on the page.
 * OK saves the shown page the same way and only then sets DialogResult.OK and IsDirty. Cancel sets
 * DialogResult.Cancel through the button property and runs no save.
 */
using System;
using System.Windows.Forms;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public class RulesForm : Form
    {              
        //
        // tree nodes
        //
        TreeNode _adultNode        = null;
        /// <summary>
        /// These nodes are assigned in RulesForm_Load and compared by reference in
        /// _treeView_AfterSelect to pick a page, so they stay null until the form loads.
        /// </summary>
        TreeNode _siteCategoriesNode  = null;
        TreeNode _dynamicCategoriesNode  = null;
        TreeNode _customCategoriesNode  = null;
        TreeNode _filesByNameNode = null;
        TreeNode _filesByContentNode = null;
        TreeNode _filesBySizeNode = null;
        TreeNode _contentTypesNode = null;
        TreeNode _contentCharsetsNode = null;
        TreeNode _blockAds = null;
        TreeNode _protectPrivacy = null;
        TreeNode _gsbNode = null;
        TreeNode _avNode = null;
        TreeNode _blockDomainsNode = null;
        TreeNode _blockDomainsRegexNode = null;
        TreeNode _blockDomainsIpNode = null;
        TreeNode _blockUrlsNode = null;
        TreeNode _blockUserAgentsNode = null;
        TreeNode _youTubeGeneralNode = null;
        TreeNode _tenantsNode = null;
        TreeNode _geoipNode = null;
        TreeNode _appsNode = null;
        TreeNode _httpNode = null;
        TreeNode _advancedNode = null;
        TreeNode _htmlNode = null;

        //
        // controls
        //
        RuleCategoriesBuiltInControl _siteCategoriesControl = null;
        /// <summary>
        /// Pages are created on first selection and reused afterwards. LoadIntoUi refreshes a page
        /// from _policy every time it is shown, so its fields always start from the saved values.
        /// </summary>
        RuleDefinitionsControl _customCategoriesControl = null;
        RuleDefinitionsControl _protectPrivacyControl = null;
        RuleDefinitionsControl _blockAdsControl = null;
        RuleAdultControl _adultControl = null;
        RuleDynamicControl _dynamicCategoriesControl = null;
        RuleValueControl _filesByNameControl = null;
        RuleValueControl _filesByContentControl = null;
        RuleValueControl _contentTypesControl = null;
        RuleValueControl _contentCharsetsControl = null;
        RuleValueControl _blockDomainsControl = null;
        RuleValueControl _blockDomainsRegexControl = null;
        RuleValueControl _blockDomainsIpControl = null;
        RuleValueControl _blockUrlsControl = null;
        RuleValueControl _blockUserAgentsControl = null;
        RuleBlockFileSizeControl _filesBySizeControl = null;        
        /// <summary>
        /// The tenant page rejects a save by throwing, which SaveCurrentControl turns into a
        /// message box and a cancelled navigation.
        /// </summary>
        RuleTenantsControl _tenantsControl = null;
        RuleValueControl _geoipControl = null;
        RuleGsbControl _gsbControl = null;
        RuleAvControl _avControl = null;
        RuleValueControl _appsControl = null;
        RuleHttpControl _httpControl = null;
        RuleHtmlControl _htmlControl = null;
        RuleAdvancedControl _advancedControl = null;

        //
        // where we keep our configs
        //
        Data.Policy _policy = null;        

        //
        // designer controls
        //
        private System.ComponentModel.IContainer components = null;
        private TreeView _treeView;
        private Panel _panel;
        private Button _btnCancel;
        private Button _btnOk;

        //
        // loading
        //
        public RulesForm(Data.Policy policy)
        {
            InitializeComponent();
            // Every page loads from and saves into this one _policy, so a page left earlier has
            // already written its edits here before OK or Cancel.
            _policy = policy;
        }        
        
        //
        // dirty states 
        //
        bool _dirty = false;
        /// <summary>
        /// True only after OK has saved the shown page and closed. It does not read the pages' own
        /// IsDirty, so it reports that OK was pressed, not that values changed.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _dirty;
            }
        }

        //
        // when form is loaded
        //
        private void RulesForm_Load(object sender, EventArgs e)
        {
            // Every node is added at the top level, and the order of these calls is the order
            // shown in the tree.
            _adultNode = _treeView.Nodes.Add("Adult Language");
            _siteCategoriesNode = _treeView.Nodes.Add("Site Categories");
            _dynamicCategoriesNode = _treeView.Nodes.Add("Dynamic Categorization");
            _customCategoriesNode = _treeView.Nodes.Add("Custom Categories");

            _filesByNameNode = _treeView.Nodes.Add("Block File Names");
            _filesByContentNode = _treeView.Nodes.Add("Block File Content");
            _filesBySizeNode = _treeView.Nodes.Add("Block File Size");
            _contentTypesNode = _treeView.Nodes.Add("Block Content Types");
            _contentCharsetsNode = _treeView.Nodes.Add("Block Charsets");

            _blockAds = _treeView.Nodes.Add("Block Ads");
            _protectPrivacy = _treeView.Nodes.Add("Protect Privacy");

            _blockDomainsNode = _treeView.Nodes.Add("Block Domains by Name");
            _blockDomainsRegexNode = _treeView.Nodes.Add("Block Domains by Regex");
            _blockDomainsIpNode = _treeView.Nodes.Add("Block Domains by IP");
            _blockUrlsNode = _treeView.Nodes.Add("Block URLs");

            _blockUserAgentsNode = _treeView.Nodes.Add("Block User Agents");
            _tenantsNode = _treeView.Nodes.Add("Tenant Restrictions");
            _geoipNode = _treeView.Nodes.Add("GEO-IP Filtering");
            _gsbNode = _treeView.Nodes.Add("Safe Browsing");
            _avNode = _treeView.Nodes.Add("ClamAV AntiVirus");
            _appsNode = _treeView.Nodes.Add("App Control");
            _httpNode = _treeView.Nodes.Add("HTTP Protocol");
            _advancedNode = _treeView.Nodes.Add("Advanced Rules");
            _htmlNode = _treeView.Nodes.Add("Parsing Options");                        

            // Selecting the first node raises BeforeSelect, which skips the save because the panel
            // is still empty. It then raises AfterSelect, which builds and shows the
            // adult-language page.
            _treeView.SelectedNode = _adultNode;
        }

        //
        // when tree node is about to be selected
        //
        private void _treeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // The panel is empty only before the first page is shown. When a save fails, e.Cancel
            // keeps the current node selected and AfterSelect is not raised, so the page keeps the
            // user's input for correction.
            if (_panel.Controls.Count != 0 && !SaveCurrentControl())
            {
                e.Cancel = true;
            }                       
        }

        //
        // when we save current control
        //
        private bool SaveCurrentControl()
        {
            try
            {
                // AfterSelect clears the panel before adding, so it holds at most one control and
                // index 0 is the page on screen.
                Control c = _panel.Controls[0];
                // A control without IRulesControl is passed over and counts as saved.
                if (c is IRulesControl)
                {
                    (c as IRulesControl).SaveFromUi(_policy);
                }
            }
            catch (Exception x)
            {
                // Any exception, such as the tenant page's empty-allow-list checks, is reported by
                // its message alone and turned into false, which cancels navigation or keeps the
                // form open.
                MessageBox.Show(this, x.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        
        //
        // when tree node is selected
        //
        private void _treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {                        
            // Clearing removes the previous page from the panel without disposing it, so its
            // cached field can show it again later.
            _panel.Controls.Clear();

            // Nodes are matched by reference in an else-if chain. A node that matches no branch
            // leaves the panel empty, and the next BeforeSelect then skips saving.
            if (_adultNode == e.Node)
            {
                if (_adultControl == null)
                {
                    _adultControl = new RuleAdultControl();
                }

                // Loading before adding means the page shows _policy's current values. For
                // example, revisiting Tenant Restrictions after a rejected and abandoned edit
                // still shows the stored flags.
                _adultControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_adultControl);
            }

            else
            if (_siteCategoriesNode == e.Node)
            {
                if (_siteCategoriesControl == null)
                {
                    _siteCategoriesControl = new RuleCategoriesBuiltInControl();
                }

                _siteCategoriesControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_siteCategoriesControl);
            }            

            else
            if (_customCategoriesNode == e.Node)
            {
                if (_customCategoriesControl == null)
                {
                    // RuleDefinitionsControl serves three pages: custom categories, ads and
                    // privacy. Each has its own instance and type value, so their cached states
                    // stay apart.
                    _customCategoriesControl = new RuleDefinitionsControl(RuleDefinitionsControlType.BlockCustom);
                }

                _customCategoriesControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_customCategoriesControl);
            }
            
            else
            if (_dynamicCategoriesNode == e.Node)
            {
                if (_dynamicCategoriesControl == null)
                {
                    _dynamicCategoriesControl = new RuleDynamicControl();
                }

                _dynamicCategoriesControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_dynamicCategoriesControl);
            }
            
            else
            if (_filesByNameNode == e.Node)
            {
                if (_filesByNameControl == null)
                {
                    // RuleValueControl backs many list pages. The RuleValueControlType given here
                    // fixes which policy list each instance loads and saves, and a cached instance
                    // keeps its type.
                    _filesByNameControl = new RuleValueControl(RuleValueControlType.BlockByFileName);
                }

                _filesByNameControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_filesByNameControl);
            }

            else
            if (_filesByContentNode == e.Node)
            {
                if (_filesByContentControl == null)
                {
                    _filesByContentControl = new RuleValueControl(RuleValueControlType.BlockByFileContent);
                }

                _filesByContentControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_filesByContentControl);
            }

            else
            if (_contentTypesNode == e.Node)
            {
                if (_contentTypesControl == null)
                {
                    _contentTypesControl = new RuleValueControl(RuleValueControlType.BlockByContentType);
                }

                _contentTypesControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_contentTypesControl);
            }            

            else
            if (_contentCharsetsNode == e.Node)
            {
                if (_contentCharsetsControl == null)
                {
                    _contentCharsetsControl = new RuleValueControl(RuleValueControlType.BlockByCharset);
                }

                _contentCharsetsControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_contentCharsetsControl);               
            }            

            else
            if (_blockDomainsNode == e.Node)
            {
                if (_blockDomainsControl == null)
                {
                    _blockDomainsControl = new RuleValueControl(RuleValueControlType.BlockByDomainName);
                }

                _blockDomainsControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_blockDomainsControl);                
            }            

            else
            if (_blockDomainsRegexNode == e.Node)
            {
                if (_blockDomainsRegexControl == null)
                {
                    _blockDomainsRegexControl = new RuleValueControl(RuleValueControlType.BlockByDomainRegex);
                }

                _blockDomainsRegexControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_blockDomainsRegexControl);               
            }            

            else
            if (_blockDomainsIpNode == e.Node)
            {
                if (_blockDomainsIpControl == null)
                {
                    _blockDomainsIpControl = new RuleValueControl(RuleValueControlType.BlockByDomainIp);
                }

                _blockDomainsIpControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_blockDomainsIpControl);                
            }            

            else
            if (_blockUrlsNode == e.Node)
            {
                if (_blockUrlsControl == null)
                {
                    _blockUrlsControl = new RuleValueControl(RuleValueControlType.BlockByUrlRegex);
                }

                _blockUrlsControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_blockUrlsControl);               
            }            

            else
            if (_blockUserAgentsNode == e.Node)
            {
                if (_blockUserAgentsControl == null)
                {
                    _blockUserAgentsControl = new RuleValueControl(RuleValueControlType.BlockByUserAgent);
                }

                _blockUserAgentsControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_blockUserAgentsControl);                                
            }            

            else
            if(_blockAds == e.Node)
            {
                if (_blockAdsControl == null)
                {
                    _blockAdsControl = new RuleDefinitionsControl(RuleDefinitionsControlType.BlockAds);
                }

                _blockAdsControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_blockAdsControl);                                
            }                        

            else
            if (_protectPrivacy == e.Node)
            {
                if (_protectPrivacyControl == null)
                {
                    _protectPrivacyControl = new RuleDefinitionsControl(RuleDefinitionsControlType.ProtectPrivacy);
                }

                _protectPrivacyControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_protectPrivacyControl);                                
            }            

            else
            if(_filesBySizeNode == e.Node)
            {
                if (_filesBySizeControl == null)
                {
                    _filesBySizeControl = new RuleBlockFileSizeControl();
                }

                _filesBySizeControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_filesBySizeControl);                                
            }            

            else
            if (_tenantsNode == e.Node)
            {
                if (_tenantsControl == null)
                {
                    // Before a later selection leaves this page, its SaveFromUi reads tenants.json
                    // to check the allow lists.
                    _tenantsControl = new RuleTenantsControl();
                }

                _tenantsControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_tenantsControl);              
            }            

            else
            if( _geoipNode == e.Node)
            {
                if (_geoipControl == null)
                {
                    // The GEO-IP page is another RuleValueControl instance, kept apart from the
                    // domain and URL lists by its own type value.
                    _geoipControl = new RuleValueControl(RuleValueControlType.BlockByGeoIp);
                }

                _geoipControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_geoipControl);                
            }

            else
            if (_gsbNode == e.Node)
            {
                if (_gsbControl == null)
                {
                    _gsbControl = new RuleGsbControl();
                }

                _gsbControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_gsbControl);               
            }

            else
            if (_avNode == e.Node)
            {
                if (_avControl == null)
                {
                    _avControl = new RuleAvControl();
                }

                _avControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_avControl);               
            }            

            else
            if (_appsNode == e.Node)
            {
                if (_appsControl == null)
                {
                    _appsControl = new RuleValueControl(RuleValueControlType.BlockByApp);
                }

                _appsControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_appsControl);               
            }            

            else
            if (_httpNode == e.Node)
            {
                if (_httpControl == null)
                {
                    _httpControl = new RuleHttpControl();
                }

                _httpControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_httpControl);                
            }


            else
            if (_htmlNode == e.Node)
            {
                if (_htmlControl == null)
                {
                    _htmlControl = new RuleHtmlControl();
                }

                // The HTML parsing page follows the same pattern of lazy creation, a fresh load,
                // then a single add to the panel.
                _htmlControl.LoadIntoUi(_policy);

                _panel.Controls.Add(_htmlControl);
            }

            else
            if (_advancedNode == e.Node)
            {
                if (_advancedControl == null)
                {
                    _advancedControl = new RuleAdvancedControl();
                }

                // The advanced rules node is added before the parsing options node, but the order
                // of these branches has no effect because each compares a distinct node.
                _advancedControl.LoadIntoUi(_policy);
                _panel.Controls.Add(_advancedControl);
            }
        }
      
        //
        // on closing
        //
        private void _btnOk_Click(object sender, EventArgs e)
        {   
            // The shown page is saved first. If the save fails, the message has already been shown
            // and the form stays open with _dirty unchanged.
            if (SaveCurrentControl())
            {
                // Set only after a successful save, so a caller that checks IsDirty sees true only
                // when OK went through.
                _dirty = true;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        //
        // clean up any resources being used
        //
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose releases the form and the controls currently in its Controls
            // collection, including the page shown in _panel at that moment.
            base.Dispose(disposing);
        }

        //
        // designer layout
        //
        private void InitializeComponent()
        {
            this._treeView = new System.Windows.Forms.TreeView();
            this._panel = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _treeView
            // 
            this._treeView.FullRowSelect = true;
            this._treeView.HideSelection = false;
            this._treeView.Location = new System.Drawing.Point(12, 12);
            this._treeView.Name = "_treeView";
            this._treeView.Size = new System.Drawing.Size(214, 504);
            this._treeView.TabIndex = 8;
            this._treeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this._treeView_BeforeSelect);
            this._treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._treeView_AfterSelect);
            // 
            // _panel
            // 
            this._panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._panel.Location = new System.Drawing.Point(232, 12);
            this._panel.Name = "_panel";
            this._panel.Size = new System.Drawing.Size(540, 504);
            this._panel.TabIndex = 7;
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(697, 526);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(75, 23);
            this._btnCancel.TabIndex = 6;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnOk
            // 
            this._btnOk.Location = new System.Drawing.Point(616, 526);
            this._btnOk.Name = "_btnOk";
            this._btnOk.Size = new System.Drawing.Size(75, 23);
            this._btnOk.TabIndex = 5;
            this._btnOk.Text = "OK";
            this._btnOk.UseVisualStyleBackColor = true;
            this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
            // 
            // RulesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this._treeView);
            this.Controls.Add(this._panel);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "RulesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Filtering Rules";
            this.Load += new System.EventHandler(this.RulesForm_Load);
            this.ResumeLayout(false);
        }
    }
}
