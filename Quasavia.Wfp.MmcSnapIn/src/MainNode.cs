/*
 * Root scope node of the management console snap-in. The constructor builds its action pane,
 * attaches the policies form view and adds a monitor child node, and OnAction routes each clicked
 * action by its string Tag to a dialog. Most handlers load a JSON config file through
 * ConfigFileFactory, show a modal form over the loaded object, then save only when the form
 * reports changes or returns OK. Policy-related actions raise OnRefreshPolicyList so subscribers
 * reread their data. Cluster Manager stores its tag in _currentActionTag before opening a property
 * sheet, because OnAddPropertyPages reads that field to pick pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using Quasavia.Wfp.Data;
using Quasavia.Wfp.MmcSnapIn.BusinessLogic;
using Microsoft.ManagementConsole;

namespace Quasavia.Wfp.MmcSnapIn
{
    class MainNode : ScopeNode
    {
        /// <summary>
        /// Tag strings attached to pane actions and matched in OnActionUnsafe; they are const so
        /// they can be switch case labels, and values must stay distinct because duplicate case
        /// labels do not compile.
        /// </summary>
        private class ActionTags
        {
            public const string ProxySettings = "ProxySettings";
            public const string UpgradeManager = "UpgradeManager";
            public const string ClusterManager = "ClusterManager";

            public const string GlobalExclusionsByDomainName = "GlobalExclusionsByDomainName";

            public const string GlobalExclusionsByDomainIp = "GlobalExclusionsByDomainIp";

            public const string GlobalExclusionsByDomainRange = "GlobalExclusionsByDomainRange";

            public const string GlobalExclusionsByDomainSubnet = "GlobalExclusionsByDomainSubnet";

            public const string GlobalExclusionsByRequestUrl = "GlobalExclusionsByRequestUrl";

            public const string GlobalExclusionsByContentType = "GlobalExclusionsByContentType";

            public const string GlobalExclusionsByDetectedApp = "GlobalExclusionsByDetectedApp";

            public const string GlobalExclusionsByCategory = "GlobalExclusionsByCategory";

            public const string LocalUsers = "LocalUsers";
            public const string IpLabels = "IpLabels";

            public const string SaveAndReload = "SaveAndReload";
            public const string SaveAndRestart = "SaveAndRestart";

            public const string PoliciesAddNew = "PoliciesAddNew";
            public const string DomainRecategorization = "DomainRecategorization";

            public const string HowToEnableHttpsDecryption = "HowToEnableHttpsDecryption";

            public const string HealthCheck = "HealthCheck";

        }

        // required by one of the OnAction event
        // to display the correct property sheet
        private string _currentActionTag = "";

        public MainNode()
        {
            DisplayName = "Web Filtering Proxy";
            ImageIndex = IconIndexes.Root;
            SelectedImageIndex = IconIndexes.Root;
            // Enabling the Refresh verb is what lets the console call OnRefresh for this node.
            EnabledStandardVerbs = StandardVerbs.Refresh;

            // https://msdn.microsoft.com/en-us/library/ms692118(v=vs.85).aspx
            ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action("Apply All Changes and Restart Service", "Save all configuration changes and restart web proxy service.", IconIndexes.SaveAndRestart, ActionTags.SaveAndRestart));
            // Items appear in the pane in the order added; each Action carries its ActionTags
            // value as Tag, which is all OnActionUnsafe uses to identify it.
            ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action("Reload Filtering Policies Only", "Apply the web filtering changes only. Warning: global proxy settings are not applied.", IconIndexes.SaveAndReload, ActionTags.SaveAndReload));
            ActionsPaneItems.Add(new ActionSeparator());

            ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action("Proxy Settings...", "Launches the proxy settings user interface.", IconIndexes.ProxySettings, ActionTags.ProxySettings));

            ActionsPaneItems.Add(new ActionSeparator());
            ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action("Local Users Manager...", "Launches the local users management interface.", IconIndexes.LocalUsers, ActionTags.LocalUsers));
            ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action("IP Labeling Manager...", "Launches the IP address labeling management interface.", IconIndexes.IpLabels, ActionTags.IpLabels));

            ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action("Domain Recategorizer...", "Launches the Domain Re-Categorization management interface.", IconIndexes.DomainRecategorization, ActionTags.DomainRecategorization));

            // Grouped actions form a submenu; every exclusion entry shares one icon and is told
            // apart only by its Tag.
            ActionGroup globalExclusionsActionGroup = new ActionGroup("Global Exclusions", "Link to global exclusions settings.", IconIndexes.GlobalExclusions);
            globalExclusionsActionGroup.Items.Add(new Microsoft.ManagementConsole.Action("Domain Names...", "Launches the exclusion by domain name management interface.", IconIndexes.GlobalExclusions, ActionTags.GlobalExclusionsByDomainName));
            globalExclusionsActionGroup.Items.Add(new Microsoft.ManagementConsole.Action("Domain IPs...", "Launches the exclusion by domain IP management interface.", IconIndexes.GlobalExclusions, ActionTags.GlobalExclusionsByDomainIp));
            globalExclusionsActionGroup.Items.Add(new Microsoft.ManagementConsole.Action("Domain Ranges...", "Launches the exclusion by domain range management interface.", IconIndexes.GlobalExclusions, ActionTags.GlobalExclusionsByDomainRange));
            globalExclusionsActionGroup.Items.Add(new Microsoft.ManagementConsole.Action("Domain Subnets...", "Launches the exclusion by domain subnets management interface.", IconIndexes.GlobalExclusions, ActionTags.GlobalExclusionsByDomainSubnet));
            globalExclusionsActionGroup.Items.Add(new Microsoft.ManagementConsole.Action("Domain Categories...", "Launches the exclusion by domain categories management interface.", IconIndexes.GlobalExclusions, ActionTags.GlobalExclusionsByCategory));
            globalExclusionsActionGroup.Items.Add(new Microsoft.ManagementConsole.Action("Request URLs...", "Launches the exclusion by request URLs management interface.", IconIndexes.GlobalExclusions, ActionTags.GlobalExclusionsByRequestUrl));
            globalExclusionsActionGroup.Items.Add(new Microsoft.ManagementConsole.Action("Content Types...", "Launches the exclusion by response content types management interface.", IconIndexes.GlobalExclusions, ActionTags.GlobalExclusionsByContentType));
            globalExclusionsActionGroup.Items.Add(new Microsoft.ManagementConsole.Action("Detected Apps...", "Launches the exclusion by detected apps management interface.", IconIndexes.GlobalExclusions, ActionTags.GlobalExclusionsByDetectedApp));

            ActionsPaneItems.Add(globalExclusionsActionGroup);

            ActionsPaneItems.Add(new ActionSeparator());

            ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action("New Policy", "Adds a new filtering policy.", IconIndexes.PoliciesAddNew, ActionTags.PoliciesAddNew));


            ActionsPaneItems.Add(new ActionSeparator());

            ActionGroup actionGroupConfigGuides = new ActionGroup("Configuration Guides", "Link to various configuration tutorials.", IconIndexes.ConfigurationGuides);
            actionGroupConfigGuides.Items.Add(new Microsoft.ManagementConsole.Action("How to Enable HTTPS Decryption", "Describes how to enable HTTPS decryption.", 18, ActionTags.HowToEnableHttpsDecryption));
            ActionsPaneItems.Add(actionGroupConfigGuides);

            ActionGroup actionGroupAdvanced = new ActionGroup("Advanced Tools", "Link to advanced settings.", 3);
            actionGroupAdvanced.Items.Add(new Microsoft.ManagementConsole.Action("Upgrade Wizard...", "Launches the Upgrade Wizard.", IconIndexes.UpgradeManager, ActionTags.UpgradeManager));
            actionGroupAdvanced.Items.Add(new Microsoft.ManagementConsole.Action("Cluster Manager...", "Launches the Cluster Manager.", IconIndexes.ClusterManager, ActionTags.ClusterManager));
            actionGroupAdvanced.Items.Add(new ActionSeparator());
            actionGroupAdvanced.Items.Add(new Microsoft.ManagementConsole.Action("App Health Check", "Launches the application health check tool.", IconIndexes.HealthCheck, ActionTags.HealthCheck));
            ActionsPaneItems.Add(actionGroupAdvanced);

            // create the form view description for the policies
            FormViewDescription policies_form_view_description = new FormViewDescription();
            // Ties PoliciesFormView to PoliciesFormControl as the form shown in the results pane
            // for this node.
            policies_form_view_description.DisplayName = "PoliciesFormView";
            policies_form_view_description.ViewType = typeof(PoliciesFormView);
            policies_form_view_description.ControlType = typeof(PoliciesFormControl);

            // add description to node
            ViewDescriptions.Add(policies_form_view_description);

            // set default to the form view description
            ViewDescriptions.DefaultIndex = 0;

            // MonitorNode is the only child this constructor adds under the node in the scope
            // tree.
            Children.Add(new MonitorNode());
        }

        /// <summary>
        /// Raised without arguments whenever policy data may have changed; handlers are attached
        /// outside this class, and every raise checks for null because the event is null when
        /// nobody has subscribed.
        /// </summary>
        public event RefreshPolicyList OnRefreshPolicyList;

        /// <summary>
        /// Runs for the Refresh verb; it reads nothing itself and only notifies subscribers.
        /// </summary>
        protected override void OnRefresh(AsyncStatus status)
        {
            // reread data from files and fill in the list
            if (OnRefreshPolicyList != null) 
                OnRefreshPolicyList();
        }

        /// <summary>
        /// Catch-all wrapper so an exception from any action handler ends in a message box with its
        /// message and stack trace instead of propagating into the console host.
        /// </summary>
        protected override void OnAction(Microsoft.ManagementConsole.Action action, AsyncStatus status)
        {
            // production version should wrap all UI actions in try-catch to display errors
            try
            {
                OnActionUnsafe(action, status);
            }
            catch (Exception e)
            {
                // display generic error message and stacktrace of the original exception
                MessageBox.Show(
                    ""
                    + "Panic, unexpected exception: " + e.Message
                    + "Stacktrace: + \r\n"
                    + e.StackTrace,
                    "Unexpected Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }

        }

        /// <summary>
        /// Dispatches on the action's Tag; a Tag matching no case does nothing. The string cast
        /// holds for every Action built in the constructor.
        /// </summary>
        protected void OnActionUnsafe(Microsoft.ManagementConsole.Action action, AsyncStatus status)
        {
            string tag = (string)action.Tag;

            switch (tag)
            {
                case ActionTags.ProxySettings:
                    {
                        SettingsForm form = new SettingsForm();
                        form.ShowDialog();
                        // Subscribers are notified whenever the settings dialog closes, whether or
                        // not anything was changed.
                        if (OnRefreshPolicyList != null)
                            OnRefreshPolicyList();
                    }
                    break;


                case ActionTags.SaveAndReload:
                    {
                        // The boolean is the only difference between the two apply actions: false
                        // here for Reload Filtering Policies Only, true below for Apply All
                        // Changes and Restart Service.
                        ServiceRestartForm form = new ServiceRestartForm(false);
                        form.ShowDialog();
                    }
                    break;

                case ActionTags.SaveAndRestart:
                    {
                        ServiceRestartForm form = new ServiceRestartForm(true);
                        form.ShowDialog();
                    }
                    break;

                case ActionTags.LocalUsers:
                    {
                        // auth.json is reread on every click, so the dialog starts from what is on
                        // disk now.
                        string auth_json_path = Path.Combine(Paths.EtcDir, "auth.json");

                        // load existing
                        Authentication auth = ConfigFileFactory<Authentication>.Load(auth_json_path);

                        LocalUsersListForm form = new LocalUsersListForm(auth.local_users_list);
                        form.ShowDialog();

                        // Save only when the form reports edits; the whole Authentication object
                        // is written back, so every other section of auth.json is rewritten from
                        // what was just loaded.
                        if (form.IsDirty)
                        {
                            ConfigFileFactory<Authentication>.Save(auth_json_path, auth);
                        }

                        break;
                    }

                case ActionTags.IpLabels:
                    {
                        // Same file and same load, edit, save-if-dirty cycle as LocalUsers, but
                        // the form is given the user_labelling section.
                        string auth_json_path = Path.Combine(Paths.EtcDir, "auth.json");

                        // load existing
                        Authentication auth = ConfigFileFactory<Authentication>.Load(auth_json_path);

                        IpLabelsListForm form = new IpLabelsListForm(auth.user_labelling);
                        form.ShowDialog();

                        if (form.IsDirty)
                        {
                            ConfigFileFactory<Authentication>.Save(auth_json_path, auth);
                        }

                        break;
                    }

                case ActionTags.DomainRecategorization:
                    {
                        // This class neither loads nor saves anything for the recategorizer
                        // dialog.
                        DomainRecategorizerForm form = new DomainRecategorizerForm();
                        form.ShowDialog();
                    }
                    break;

                // actions for global exclusions
                case ActionTags.GlobalExclusionsByDomainName:
                    // Each exclusion case forwards its own tag; OnActionExclusionsBy turns it into
                    // an ExclusionType.
                    OnActionExclusionsBy(ActionTags.GlobalExclusionsByDomainName);
                    break;
                case ActionTags.GlobalExclusionsByDomainIp:
                    OnActionExclusionsBy(ActionTags.GlobalExclusionsByDomainIp);
                    break;
                case ActionTags.GlobalExclusionsByDomainRange:
                    OnActionExclusionsBy(ActionTags.GlobalExclusionsByDomainRange);
                    break;
                case ActionTags.GlobalExclusionsByDomainSubnet:
                    OnActionExclusionsBy(ActionTags.GlobalExclusionsByDomainSubnet);
                    break;
                case ActionTags.GlobalExclusionsByCategory:
                    OnActionExclusionsBy(ActionTags.GlobalExclusionsByCategory);
                    break;
                case ActionTags.GlobalExclusionsByRequestUrl:
                    OnActionExclusionsBy(ActionTags.GlobalExclusionsByRequestUrl);
                    break;
                case ActionTags.GlobalExclusionsByContentType:
                    OnActionExclusionsBy(ActionTags.GlobalExclusionsByContentType);
                    break;
                case ActionTags.GlobalExclusionsByDetectedApp:
                    OnActionExclusionsBy(ActionTags.GlobalExclusionsByDetectedApp);
                    break;

                case ActionTags.UpgradeManager:
                    // Wizard failures are caught here with a wizard-specific message, so they
                    // never reach the generic handler in OnAction.
                    try
                    {
                        UpgradeWizard wiz = new UpgradeWizard();
                        wiz.ShowDialog();

                        // The success notice only asks the user to reopen the console and restart
                        // the service; nothing is restarted from here.
                        if (wiz.UpgradeCompletedSuccessfully)
                        {
                            MessageBox.Show(
                                "Upgrade Wizard completed successfully. Please close and reopen this Admin UI and click the 'Apply all Changes and Restart Service' after that.",
                                "Upgrade Wizard",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information
                            );
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(
                            "Upgrade Wizard critical error: " + e.Message,
                            "Upgrade Wizard",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error
                        );
                    }
                    break;

                // Order matters: the tag is stored before ShowPropertySheet because the console
                // calls OnAddPropertyPages while building the sheet, and that method chooses pages
                // from _currentActionTag alone.
                case ActionTags.ClusterManager:
                    {
                        // make sure the OnAddPropertyPages knows what pages to display
                        _currentActionTag = ActionTags.ClusterManager;
                        // fire property sheet
                        ShowPropertySheet("Cluster Settings");
                    }
                    break;

                case ActionTags.HealthCheck:
                    {
                        // No case in OnAddPropertyPages matches this tag, so a property sheet
                        // opened after it gets no pages.
                        _currentActionTag = ActionTags.HealthCheck;

                        try
                        {
                            HealthChecker checker = new HealthChecker();
                            List<HealthCheck> checks = checker.Check();

                            // check if anything was not passed
                            bool success = true;
                            // Stops at the first failed check; an empty result list leaves success
                            // true and shows the all-clear message.
                            foreach (HealthCheck check in checks)
                            {
                                if (!check.Success)
                                {
                                    success = false;
                                    break;
                                }
                            }

                            // either display the detailed results or a simple info message
                            if (!success)
                            {
                                // The detailed form appears only when at least one check failed,
                                // and it receives the full list, passed checks included.
                                HealthCheckForm form = new HealthCheckForm(checks);
                                form.ShowDialog();
                            }
                            else
                            {
                                MessageBox.Show(
                                    "No Health Check issues detected. The application should be working normally.",
                                    "Health Check Tool",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information
                                );
                            }
                        }
                        catch(Exception e)
                        {
                            // Covers failures of the checker itself, as distinct from checks that
                            // ran and reported failure.
                            MessageBox.Show(
                                "Cannot run Health Check Tool. Error: " + e.Message,
                                "Health Check Tool",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error
                            );
                        }
                    }
                    break;

                case ActionTags.PoliciesAddNew:
                    {
                        // load list
                        List<Policy> list = ConfigFileFactory<List<Policy>>.Load(StoragePaths.PoliciesJson);

                        // edit new policy, will load into list
                        PolicyAddNewForm form = new PolicyAddNewForm(list);
                        // Saving and refresh happen only on DialogResult.OK, so cancelling leaves
                        // the policies file unchanged and subscribers unnotified.
                        if (DialogResult.OK == form.ShowDialog())
                        {
                            // save the list
                            ConfigFileFactory<List<Policy>>.Save(StoragePaths.PoliciesJson, list);

                            // fire the refresh callback
                            if (OnRefreshPolicyList != null) OnRefreshPolicyList();
                        }
                    }

                    break;

                case ActionTags.HowToEnableHttpsDecryption:
                    {
                        // Opens the guide through the system's default handler for web addresses;
                        // nothing is read back.
                        System.Diagnostics.Process.Start("https://webproxy.example/docs/faq/proxy/howto_enable_https_decryption_on_proxy/");
                    }
                    break;

            }
        }

        /// <summary>
        /// Called by the console while building a property sheet for this node; for any tag other
        /// than ClusterManager it adds no pages.
        /// </summary>
        protected override void OnAddPropertyPages(PropertyPageCollection propertyPageCollection)
        {
            switch (_currentActionTag)
            {
                case ActionTags.ClusterManager:
                    propertyPageCollection.Add(new ClusterModePropertyPage());
                    propertyPageCollection.Add(new ClusterServerPropertyPage());
                    // Only the client page's state-change event is hooked, and every new sheet
                    // creates a fresh page with its own subscription.
                    ClusterClientPropertyPage p = new ClusterClientPropertyPage();
                    p.OnClusterClientStateChanged += PageClient_OnClusterClientStateChanged;
                    propertyPageCollection.Add(p);
                    break;
            }
        }

        /// <summary>
        /// Relays the cluster client page's state change to this node's subscribers as a
        /// policy-list refresh.
        /// </summary>
        private void PageClient_OnClusterClientStateChanged()
        {
            // fire the refresh callback
            if (OnRefreshPolicyList != null)
                OnRefreshPolicyList();
        }

        /// <summary>
        /// Maps a pane tag to an ExclusionType, loads exclusions.json, shows ExclusionsForm for
        /// that type and saves only when the form is dirty. Example: GlobalExclusionsByCategory
        /// selects ByCategory, while a tag matching no branch keeps the initial ByDomainName.
        /// </summary>
        private void OnActionExclusionsBy(string menuActionTag)
        {
            // map menu action tag into exclusion type
            ExclusionType exclusionType = ExclusionType.ByDomainName;

            if (menuActionTag == ActionTags.GlobalExclusionsByDomainName)
            {
                exclusionType = ExclusionType.ByDomainName;
            }
            else if (menuActionTag == ActionTags.GlobalExclusionsByDomainIp)
            {
                exclusionType = ExclusionType.ByDomainIp;
            }
            else if (menuActionTag == ActionTags.GlobalExclusionsByDomainRange)
            {
                exclusionType = ExclusionType.ByDomainRange;
            }
            else if (menuActionTag == ActionTags.GlobalExclusionsByDomainSubnet)
            {
                exclusionType = ExclusionType.ByDomainSubnet;
            }
            else if (menuActionTag == ActionTags.GlobalExclusionsByRequestUrl)
            {
                exclusionType = ExclusionType.ByRequestUrl;
            }
            else if (menuActionTag == ActionTags.GlobalExclusionsByContentType)
            {
                exclusionType = ExclusionType.ByContentType;
            }
            else if (menuActionTag == ActionTags.GlobalExclusionsByDetectedApp)
            {
                exclusionType = ExclusionType.ByDetectedApp;
            }
            else if (menuActionTag == ActionTags.GlobalExclusionsByCategory)
            {
                exclusionType = ExclusionType.ByCategory;
            }


            // build exclusions.json path
            string exclusions_json_path = Path.Combine(Paths.EtcDir, "exclusions.json");
            
            // load the exclusions
            Exclusions list = ConfigFileFactory<Exclusions>.Load(exclusions_json_path);

            // build the form and display it
            ExclusionsForm form = new ExclusionsForm(list, exclusionType);
            form.ShowDialog();

            // save only if the form is dirty
            if (form.IsDirty)
            {
                // The whole Exclusions object is written, so every exclusion type in the file is
                // rewritten from the copy just loaded.
                ConfigFileFactory<Exclusions>.Save(exclusions_json_path, list);
            }
        }
        

    }

}
