/*
 * Edits the tenant-restriction part of a policy. LoadIntoUi copies policy.rules.tenants into the
 * check boxes and the YouTube list, and SaveFromUi writes them back. Before it accepts any of the
 * Google Apps, Microsoft tenant or ChatGPT restriction switches, SaveFromUi reads tenants.json and
 * requires the matching allow list in it to be non-empty. If that list is empty, it throws an
 * exception whose message is meant for the user. The _dirty flag, set by check box handlers and
 * cleared by both methods, decides whether those switches are checked and written at all.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Diagnostics;
using System.IO;

using Quasavia.Wfp.Data;

namespace Quasavia.Wfp.MmcSnapIn
{
    public partial class RuleTenantsControl : UserControl, IRulesControl
    {        
        //
        // where our configuration is
        // 
        string _pathJson = Path.Combine(Paths.EtcDir, "tenants.json");

        //
        // ctor
        //
        public RuleTenantsControl()
        {
            InitializeComponent();
        }

        //
        // dirty state
        //
        bool _dirty = false;        
        /// <summary>
        /// Set by toggling the Google, Microsoft tenant, consumer-app or either ChatGPT box. The
        /// safe search box and the YouTube list have no handler, so changing them never sets it.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _dirty;
            }
        }

        //
        // load data into ui
        //
        public void LoadIntoUi(Data.Policy policy)
        {
            RuleTenants config = policy.rules.tenants;

            chkEnableGoogleApps.Checked = config.enable_google_apps;
            chkEnableMsTenantRestrictions.Checked = config.enable_ms_tentant_restrictions;
            chkBlockMsConsumerApps.Checked = config.block_ms_consumer_applications;
            chkEnableSafeSearch.Checked = config.enable_safe_search;
            chkChatGPTBlockAnonymous.Checked = config.chatgpt_block_anonymous;
            chkEnableChatGPTRestrictions.Checked = config.chatgpt_enable_restrictions;
            
            // Replaces the designer's items, so the selected index is read as one of these three
            // levels, from 0 (none) to 2 (strict).
            _lstRestrictionType.Items.Clear();
            _lstRestrictionType.Items.AddRange(new string[] { "No restrictions", "Moderate restrictions", "Strict restrictions" });
            // restrict_youtube is used directly as the index, so a stored value outside -1 to 2
            // makes the ComboBox throw ArgumentOutOfRangeException.
            _lstRestrictionType.SelectedIndex = config.restrict_youtube;
            // Assigning Checked above raises the CheckedChanged handlers, which set _dirty.
            // Clearing it here keeps a freshly loaded page from counting as edited.
            _dirty = false;
        }

        //
        // save data from ui into internal structures
        //
        public void SaveFromUi(Data.Policy policy)
        {
            RuleTenants config       = policy.rules.tenants;
            // These three values are written on every save, whether or not _dirty is set, and
            // before any check below can throw.
            config.enable_safe_search= chkEnableSafeSearch.Checked;
            config.restrict_youtube  = _lstRestrictionType.SelectedIndex;
            config.chatgpt_block_anonymous = chkChatGPTBlockAnonymous.Checked;

            //
            // check if they need to be enabled,
            //
            bool googleNeeded = false;
            bool msNeeded = false;
            bool openAiNeeded = false;

            // The file is read on every save, so the checks use its contents at save time, not at
            // load time.
            Tenants tenants = ConfigFileFactory<Tenants>.Load(_pathJson);

            if (tenants.google_apps_allowed_domains.Length > 0)
            {
                googleNeeded = true;
            }

            if (tenants.ms_restrict_context.Length > 0)
            {
                msNeeded = true;
            }

            if (tenants.chatgpt_allowed_workspaces.Length > 0)
            {
                openAiNeeded = true;
            }

            // When nothing was toggled, the four switches keep their loaded values. Example: if
            // Google Apps is checked and google_apps_allowed_domains is empty, the method throws
            // before enable_google_apps or any later switch is written, and _dirty stays true, so
            // the next save checks again.
            if (_dirty)
            {
                if (chkEnableGoogleApps.Checked && !googleNeeded)
                {
                    throw new Exception("Cannot enable Google Apps restrictions because list of allowed domains for Google Apps in Proxy Settings / Apps and Restrictions is not configured.");
                }
                config.enable_google_apps = chkEnableGoogleApps.Checked;


                if (chkEnableMsTenantRestrictions.Checked && !msNeeded)
                {
                    throw new Exception("Cannot enable Microsoft Azure Tenant restrictions because list of allowed domains for Microsoft Azure Tenants in Proxy Settings / Apps and Restrictions is not configured.");
                }
                config.enable_ms_tentant_restrictions = chkEnableMsTenantRestrictions.Checked;
                config.block_ms_consumer_applications = chkBlockMsConsumerApps.Checked;

                if (chkEnableChatGPTRestrictions.Checked && !openAiNeeded)
                {
                    throw new Exception("Cannot enable ChatGPT workspace restrictions because list of allowed workspaces for ChatGPT in Proxy Settings / Apps and Restrictions is not configured.");
                }
                config.chatgpt_enable_restrictions = chkEnableChatGPTRestrictions.Checked;
            }
            
            _dirty = false;
        }

        //
        // on check state changed - mark that our internal state
        // has changed
        //
        private void chkEnableGoogleApps_CheckedChanged(object sender, EventArgs e)
        {
            // Any toggle, even one undone by a second click, marks the page as edited.
            _dirty = true;
        }

        private void chkEnableMsTenantRestrictions_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void chkBlockMsConsumerApps_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void _lnkYouTubeHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // A failure to start the process is swallowed, so clicking the link never shows an
                // error.
                Process.Start("https://support.google.com/a/answer/6214622");
            }
            catch (Exception)
            {
                //ignore it
            }
        }

        private void chkEnableChatGPTRestrictions_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void chkChatGPTBlockAnonymous_CheckedChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }
    }
}
