/*
 * Drives the snap-in's console window through its actions, then checks what each action shows and
 * what it writes to the files under etc. RunConsole builds the window from WebFilteringProxySnapIn
 * into the console field and passes the test's steps to Ui.Run. The helpers below read that field,
 * so they are meant for use within those steps. Each test wraps its work in KeptEtcFiles, which
 * reads the touched etc files first and, when disposed, writes them back or deletes the ones that
 * did not exist. Policies are seeded and read back through ConfigFileFactory, so the assertions
 * see exactly what the console saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AeroWizard;
using Microsoft.ManagementConsole;
using Quasavia.Wfp.Data;
using Quasavia.Wfp.MmcSnapIn;
using Quasavia.Wfp.MmcSnapIn.BusinessLogic;
using Quasavia.Wfp.Security;
using Xunit;

namespace Quasavia.Wfp.Tests
{
    /// <summary>
    /// The console as the stand-in host builds it from the snap-in's start class.
    /// </summary>
    public class ConsoleTests
    {
        /// <summary>
        /// Null until the factory lambda in RunConsole builds the window. Every helper and step
        /// below reads it.
        /// </summary>
        ConsoleWindow console;

        void RunConsole(params System.Action[] steps)
        {
            // The lambda assigns the field as well as returning the window, so the steps can reach
            // it by name.
            Ui.Run(90, () => console = new ConsoleWindow(new WebFilteringProxySnapIn()), steps);
        }

        /// <summary>
        /// Only name, priority and enabled are set here; every other policy member keeps its
        /// default.
        /// </summary>
        static Policy NewPolicy(string name, int priority)
        {
            return new Policy { name = name, priority = priority, enabled = true };
        }

        static void WritePolicies(params Policy[] policies)
        {
            // Replaces the whole policy list in etc/policies.json. The callers wrap this in
            // KeptEtcFiles so the file they overwrite is put back afterwards.
            ConfigFileFactory<List<Policy>>.Save(Path.Combine(DataRoot.Etc, "policies.json"), policies.ToList());
        }

        static List<Policy> SavedPolicies()
        {
            return ConfigFileFactory<List<Policy>>.Load(Path.Combine(DataRoot.Etc, "policies.json"));
        }

        string[] ListedPolicies()
        {
            // Texts of the console's policy list in display order. The tests expect descending
            // priority, e.g. Staff (1) above default (-1).
            return Ui.Get<ListView>(console, "_listView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        void SelectPolicy(string name)
        {
            // Single throws when no item, or more than one item, carries the name, so a typo fails
            // the step at once.
            Ui.Get<ListView>(console, "_listView").Items.Cast<ListViewItem>().Single(i => i.Text == name).Selected = true;
        }

        [Fact]
        public void TreeHoldsMonitoringBelowTheRootWhoseViewListsThePolicies()
        {
            // Disposal restores the policies.json that existed before, or deletes it if there was
            // none.
            using (new KeptEtcFiles("policies.json"))
            {
                WritePolicies(NewPolicy("default", -1), NewPolicy("Staff", 1));
                RunConsole(() =>
                {
                    // Single also checks that the console holds exactly one tree.
                    TreeView tree = console.Controls.OfType<TreeView>().Single();
                    Assert.Equal("Web Filtering Proxy", tree.Nodes[0].Text);
                    Assert.Equal(new[] { "Monitoring" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                    // The right-hand view shows the root's policies, highest priority first.
                    Assert.Equal(new[] { "Staff", "default" }, ListedPolicies());
                });
            }
        }

        [Fact]
        public void NewPolicyIsSavedAndListed()
        {
            using (new KeptEtcFiles("policies.json"))
            {
                WritePolicies(NewPolicy("default", -1), NewPolicy("Staff", 1));
                RunConsole(
                    () => console.RunAction("New Policy"),
                    () =>
                    {
                        // Fills in only the name and confirms. Every other field of the new policy
                        // comes from the form.
                        PolicyAddNewForm form = Ui.Find<PolicyAddNewForm>();
                        Ui.Get<TextBox>(form, "_policyName").Text = "Guests";
                        Ui.Get<Button>(form, "_btnOk").PerformClick();
                    },
                    () => Assert.Equal(new[] { "Guests", "Staff", "default" }, ListedPolicies()));
                // The test expects the new policy to get priority 2 when the highest existing one
                // is Staff at 1.
                Assert.Equal(2, SavedPolicies().Single(p => p.name == "Guests").priority);
            }
        }

        [Fact]
        public void EveryActionOfTheRootOpensItsForm()
        {
            // Each pair holds an action label and a test on the form that action should open. Some
            // actions share a form class, so they also check the title or the sheet's page titles.
            var expected = new List<Tuple<string, Func<Form, bool>>>
            {
                Tuple.Create<string, Func<Form, bool>>("Proxy Settings...", f => f is SettingsForm),
                Tuple.Create<string, Func<Form, bool>>("Local Users Manager...", f => f is LocalUsersListForm),
                Tuple.Create<string, Func<Form, bool>>("IP Labeling Manager...", f => f is IpLabelsListForm),
                Tuple.Create<string, Func<Form, bool>>("Domain Recategorizer...", f => f is DomainRecategorizerForm),
                Tuple.Create<string, Func<Form, bool>>("Upgrade Wizard...", f => f is UpgradeWizard),
                Tuple.Create<string, Func<Form, bool>>("App Health Check", f => f is HealthCheckForm),
                Tuple.Create<string, Func<Form, bool>>("Apply All Changes and Restart Service", f => f is ServiceRestartForm && f.Text == "Apply All Changes and Restart Service"),
                Tuple.Create<string, Func<Form, bool>>("Cluster Manager...", f => f is PropertySheet s && s.Pages.Select(p => p.Title).SequenceEqual(new[] { "Mode", "Server", "Client" })),
            };
            // Every exclusions action opens the same form class. The value is the suffix its title
            // must carry, e.g. "Domain Names..." must give "Global Exclusions by Domain Name".
            var exclusions = new Dictionary<string, string>
            {
                { "Domain Names...", "Domain Name" }, { "Domain IPs...", "Domain IP Address" }, { "Domain Ranges...", "Domain IP Range" },
                { "Domain Subnets...", "Domain IP Subnet" }, { "Domain Categories...", "Domain Category" }, { "Request URLs...", "Request URL" },
                { "Content Types...", "Response Content-Type" }, { "Detected Apps...", "Detected Application" },
            };
            // The foreach variable is fresh on each pass in C# 5 and later, so each lambda keeps
            // its own e.Value.
            foreach (var e in exclusions)
                expected.Add(Tuple.Create<string, Func<Form, bool>>(e.Key, f => f is ExclusionsForm && f.Text == "Global Exclusions by " + e.Value));

            var steps = new List<System.Action>();
            // Two steps per action: one runs it, the next checks the opened form and closes it.
            foreach (var e in expected)
            {
                steps.Add(() => console.RunAction(e.Item1));
                steps.Add(() =>
                {
                    // The predicate leaves out the console window itself, so the match is the form
                    // the action opened.
                    Form form = Ui.Find<Form>(f => !(f is ConsoleWindow));
                    // The failure message names the action and the form it actually opened.
                    Assert.True(e.Item2(form), e.Item1 + " opened " + form.GetType().Name + " '" + form.Text + "'");
                    form.Close();
                });
            }
            // config.json is put back after the run, whatever the actions wrote to it.
            using (new KeptEtcFiles("config.json")) RunConsole(steps.ToArray());
        }

        [Fact]
        public void ReloadSavesTheConfigurationAndShowsThatThereIsNoServiceManager()
        {
            using (new KeptEtcFiles("config.json"))
            {
                // Version before the reload. The reload is expected to raise it by exactly one,
                // e.g. 5 becomes 6.
                long version = ConfigFactory.Load(Paths.ConfigJson).version;
                RunConsole(
                    () => console.RunAction("Reload Filtering Policies Only"),
                    () =>
                    {
                        ServiceRestartForm form = Ui.Find<ServiceRestartForm>();
                        Button close = Ui.Get<Button>(form, "_btnClose");
                        // The result and log are read only after the close button turns enabled.
                        Ui.Until(() => close.Enabled);
                        Assert.False(form.Result);
                        // The log is expected to carry the message of a NotImplementedException,
                        // which is how the missing service manager shows up here.
                        Assert.Contains("Error: " + new NotImplementedException().Message, Ui.Get<TextBox>(form, "_txtLog").Text);
                        close.PerformClick();
                    });
                Assert.Equal(version + 1, ConfigFactory.Load(Paths.ConfigJson).version);
            }
        }

        [Fact]
        public void ApplyOnAClusterServerLeavesTheConfigurationCopyForItsClients()
        {
            // The PEM files the cluster copy includes. Missing ones are created empty below, and
            // every one is restored or deleted when the block ends.
            string[] pems = { "license.pem", "client_auth_ca.pem", "myca.pem", "secure_proxy.pem" };
            using (new KeptEtcFiles(pems.Concat(new[] { "config.json", "cluster.json" }).ToArray()))
            {
                // the copy takes every settings file, so none may be missing
                foreach (string pem in pems.Select(p => Path.Combine(DataRoot.Etc, p)).Where(p => !File.Exists(p)))
                    File.WriteAllText(pem, "");
                // With the server side enabled, applying the changes also writes the zip for the
                // clients.
                Cluster cluster = new Cluster();
                cluster.server.enabled = true;
                ClusterFactory.Save(cluster, Paths.ClusterJson);
                RunConsole(
                    () => console.RunAction("Apply All Changes and Restart Service"),
                    () =>
                    {
                        Button close = Ui.Get<Button>(Ui.Find<ServiceRestartForm>(), "_btnClose");
                        Ui.Until(() => close.Enabled);
                        close.PerformClick();
                    });
                Config config = ConfigFactory.Load(Paths.ConfigJson);
                // The zip is named from the saved config, e.g. timestamp T and version 7 give
                // "T-7.zip" in the cluster folder.
                string zip = Path.Combine(Paths.ClusterDir, config.timestamp + "-" + config.version + ".zip");
                // The zip is not among the kept files, so it is deleted here whether or not the
                // assertion holds.
                try { Assert.True(new FileInfo(zip).Length > 0); }
                finally { File.Delete(zip); }
            }
        }

        [Fact]
        public void ClusterPagesSaveClusterJsonAndAClientNeedsItsServer()
        {
            using (new KeptEtcFiles("cluster.json"))
            {
                // Starts from a fresh Cluster so the pages open with its values.
                ClusterFactory.Save(new Cluster(), Paths.ClusterJson);
                // Declared outside the steps so the later step can reach the same sheet.
                PropertySheet sheet = null;
                RunConsole(
                    () => console.RunAction("Cluster Manager..."),
                    () =>
                    {
                        sheet = Ui.Find<PropertySheet>();
                        Control mode = sheet.Pages[0].Control, server = sheet.Pages[1].Control, client = sheet.Pages[2].Control;
                        // Index 1 of the sync mode list is what the final assertion expects as
                        // ModeHttpsNoVerify.
                        Ui.Get<ComboBox>(mode, "_cmbSyncMode").SelectedIndex = 1;
                        Ui.Get<CheckBox>(server, "_chkEnabled").Checked = true;
                        Ui.Get<TextBox>(server, "_txtListenAddress").Text = "127.0.0.1";
                        Ui.Get<NumericUpDown>(server, "_numListenPort").Value = 19000;
                        // The client is enabled with no server address, so the first accept is
                        // expected to be refused with a "Cluster Settings" message.
                        Ui.Get<CheckBox>(client, "_chkEnabled").Checked = true;
                        ((Button)sheet.AcceptButton).PerformClick();
                    },
                    () => Ui.Find<Form>(f => f.Text == "Cluster Settings").Close(),
                    () =>
                    {
                        // After the refusal the sheet stays open, and the client's enabled flag
                        // has not reached cluster.json.
                        Assert.True(sheet.Visible);
                        Assert.False(ClusterFactory.Load(Paths.ClusterJson).client.enabled);
                        // Once the server address is filled in, the second accept is expected to
                        // save.
                        Ui.Get<TextBox>(sheet.Pages[2].Control, "_txtServerAddress").Text = "127.0.0.1";
                        ((Button)sheet.AcceptButton).PerformClick();
                    });
                Cluster cluster = ClusterFactory.Load(Paths.ClusterJson);
                Assert.Equal(ClusterSyncMode.ModeHttpsNoVerify, cluster.settings.GetCurrentSyncMode());
                Assert.Equal(new object[] { true, "127.0.0.1", 19000 }, new object[] { cluster.server.enabled, cluster.server.listen_address, cluster.server.listen_port });
                // Port 18999 is never typed by the test; it is whatever the client page or a new
                // Cluster holds.
                Assert.Equal(new object[] { true, "127.0.0.1", 18999 }, new object[] { cluster.client.enabled, cluster.client.server_address, cluster.client.server_port });
            }
        }

        [Fact]
        public void SelectedPolicyPropertiesRulesMembersAndRemovalAreSaved()
        {
            using (new KeptEtcFiles("policies.json"))
            {
                WritePolicies(NewPolicy("default", -1), NewPolicy("Staff", 1), NewPolicy("Guests", 2));
                // Set in one step and used in the same step. It is declared here like the other
                // shared values.
                StepWizardControl steps = null;
                RunConsole(
                    () => { SelectPolicy("Staff"); console.RunAction("Properties..."); },
                    () =>
                    {
                        PropertySheet sheet = Ui.Find<PropertySheet>();
                        Ui.Get<CheckBox>(sheet, "_chkSkipGlobalClientLimits").Checked = true;
                        ((Button)sheet.AcceptButton).PerformClick();
                    },
                    () => console.RunAction("Rules..."),
                    () =>
                    {
                        RulesForm form = Ui.Find<RulesForm>();
                        // The assertion below expects this field to be saved as
                        // block_adult.fulltext_detection_maximum_weight.
                        Ui.Get<NumericUpDown>(form, "_numFulltextWeight").Value = 77;
                        Ui.Get<Button>(form, "_btnOk").PerformClick();
                    },
                    () => console.RunAction("Add Member..."),
                    () =>
                    {
                        MemberAddNewForm form = Ui.Find<MemberAddNewForm>();
                        steps = form.Controls.OfType<StepWizardControl>().Single();
                        // The first wizard page picks the member type, the second takes its value,
                        // and the second Next finishes the wizard.
                        Ui.Get<RadioButton>(form, "_radioIpAddress").Checked = true;
                        steps.NextButton.PerformClick();
                        Ui.Get<TextBox>(form, "_txtValue").Text = "10.0.0.7";
                        steps.NextButton.PerformClick();
                    },
                    () =>
                    {
                        // Reads the file after each dialog has closed, so every change must
                        // already be on disk.
                        Policy staff = SavedPolicies().Single(p => p.name == "Staff");
                        Assert.True(staff.skip_limits);
                        Assert.Equal(77, staff.rules.block_adult.fulltext_detection_maximum_weight);
                        Assert.Equal("10.0.0.7", staff.members.user_ip.Single().value);
                        console.RunAction("Remove Member");
                    },
                    () =>
                    {
                        Assert.Empty(SavedPolicies().Single(p => p.name == "Staff").members.user_ip);
                        SelectPolicy("Guests");
                        console.RunAction("Remove Policy");
                    },
                    () => Ui.Find<Form>(f => f.Text == "Confirm Deletion").DialogResult = DialogResult.Yes,
                    () => Assert.Equal(new[] { "Staff", "default" }, ListedPolicies()));
                // The file keeps ascending priority order while the list shows it descending.
                Assert.Equal(new[] { "default", "Staff" }, SavedPolicies().Select(p => p.name));
            }
        }

        [Fact]
        public void UpgradeWizardCarriesTheSettingsOfAnOlderVersion()
        {
            // The older version's data sits in a sibling folder named "4.7" next to the current
            // data folder.
            string old = Path.Combine(Path.GetDirectoryName(Paths.ProgramData), "4.7");
            string oldEtc = Path.Combine(old, "etc");
            using (new KeptEtcFiles("policies.json", "network.json", "myca.pem", "myca.der"))
            {
                try
                {
                    Directory.CreateDirectory(oldEtc);
                    Directory.CreateDirectory(Path.Combine(old, "var", "log"));
                    // threads = 27 marks the old network settings, so the copy can be recognised
                    // in the current etc.
                    ConfigFileFactory<Network>.Save(Path.Combine(oldEtc, "network.json"), new Network { threads = 27 });
                    ConfigFileFactory<List<Policy>>.Save(Path.Combine(oldEtc, "policies.json"), new List<Policy> { NewPolicy("Legacy", 4) });
                    // A newly made root CA in the old etc must come across unchanged in DER form.
                    RootCa ca = RootCaGenerator.CreateNew(CertProps.Default);
                    new RootCaWriter().WriteToPem(ca, Path.Combine(oldEtc, "myca.pem"));
                    // The current policies hold only default, so after the upgrade the legacy
                    // policy must appear next to it.
                    WritePolicies(NewPolicy("default", -1));

                    StepWizardControl steps = null;
                    RunConsole(
                        () => console.RunAction("Upgrade Wizard..."),
                        () =>
                        {
                            UpgradeWizard wizard = Ui.Find<UpgradeWizard>();
                            steps = wizard.Controls.OfType<StepWizardControl>().Single();
                            ComboBox versions = Ui.Get<ComboBox>(wizard, "_cmbVersions");
                            // IndexOf returns -1 if "4.7" is not listed. That clears the
                            // selection, and the later checks fail.
                            versions.SelectedIndex = versions.Items.IndexOf("4.7");
                            steps.NextButton.PerformClick();
                        },
                        () =>
                        {
                            // The step does not go on until the wizard reaches its third page.
                            Ui.Until(() => steps.SelectedPage.Name == "wizardPage3");
                            steps.NextButton.PerformClick();
                        },
                        () => Ui.Find<Form>(f => f.Text == "Upgrade Wizard" && !(f is UpgradeWizard)).Close());

                    Assert.Equal(27, ConfigFileFactory<Network>.Load(Path.Combine(DataRoot.Etc, "network.json")).threads);
                    // The old policy is expected ahead of the current default in the saved list.
                    Assert.Equal(new[] { "Legacy", "default" }, SavedPolicies().Select(p => p.name));
                    Assert.Equal(ca.CertificateAsDer, new RootCa(new PemFileReader().LoadObjects(Path.Combine(DataRoot.Etc, "myca.pem"))).CertificateAsDer);
                }
                finally
                {
                    // Removes the whole fake older-version tree even when an assertion fails.
                    Directory.Delete(old, true);
                }
            }
        }
    }
}
