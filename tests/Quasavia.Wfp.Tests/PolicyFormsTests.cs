/*
 * Exercises the snap-in's policy dialogs through Ui.Run: the rules form, the new-policy form, the
 * new-member wizard and the decryption property page. Each test builds a form on an in-memory
 * Policy or policy list, drives it with steps that set controls and press buttons, and then
 * asserts on the objects the form edited. Select switches the rules form's page by choosing a root
 * node of its tree. The advanced-rules test also changes the working folder and installs
 * advanced.exe partway through the run, and it restores the folder in finally.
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
using Xunit;

namespace Quasavia.Wfp.Tests
{
    public class PolicyFormsTests
    {
        /// <summary>
        /// Single throws unless exactly one root node has that caption. Child nodes are not
        /// searched.
        /// </summary>
        static void Select(Form form, string node)
        {
            TreeView tree = Ui.Get<TreeView>(form, "_treeView");
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == node);
        }

        [Fact]
        public void RulesFormOkKeepsTheChangesOfEveryVisitedPage()
        {
            // parse_links is set before the form opens, so the test can check that a value no step
            // touches survives OK.
            Policy policy = new Policy { name = "kids" };
            policy.rules.html.parse_links = true;
            RulesForm form = null;
            // A single step visits three pages before pressing OK, so every visited page's changes
            // must be kept, not only the page shown last.
            Ui.Run(() => form = new RulesForm(policy),
                () =>
                {
                    // Adult Language is shown first; leaving it for Safe Browsing saves it
                    Ui.Get<NumericUpDown>(form, "_numFulltextWeight").Value = 55;
                    Ui.Get<CheckBox>(form, "_chkEnableImageFiltering").Checked = true;
                    Select(form, "Parsing Options");
                    Ui.Get<CheckBox>(form, "_chkScanLinks").Checked = true;
                    Select(form, "Safe Browsing");
                    Ui.Get<CheckBox>(form, "_chkEnableGsb").Checked = true;
                    Ui.Get<Button>(form, "_btnOk").PerformClick();
                });
            Assert.True(form.IsDirty);
            Assert.Equal(55, policy.rules.block_adult.fulltext_detection_maximum_weight);
            Assert.True(policy.rules.block_adult.enable_image_filtering);
            Assert.True(policy.rules.safe_browsing.enable);
            Assert.True(policy.rules.html.scan_links);
            // parse_links, set before the form was shown, must still be true, so OK does not reset
            // fields the user never changed.
            Assert.True(policy.rules.html.parse_links);
        }

        [Fact]
        public void AdvancedRulesAreSavedOnlyOnceAdvancedExeAcceptsThem()
        {
            // BinDir is Quasavia/WebProxy below the working folder
            string work = Path.Combine(Path.GetTempPath(), "wfp-policy-forms");
            // The working folder is saved so that finally can put it back even if an assertion
            // fails.
            string cwd = Environment.CurrentDirectory;
            // advanced.exe sits beside the test assembly and is copied into bin only in the third
            // step.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "advanced.exe");
            string bin = Path.Combine(work, "Quasavia", "WebProxy");
            Directory.CreateDirectory(bin);
            // Deleting any copy left by an earlier run makes the first OK run without advanced.exe
            // present.
            File.Delete(Path.Combine(bin, "advanced.exe"));
            Environment.CurrentDirectory = work;
            try
            {
                Policy policy = new Policy();
                RulesForm form = null;
                Ui.Run(() => form = new RulesForm(policy),
                    () =>
                    {
                        Select(form, "Advanced Rules");
                        Ui.Get<TextBox>(form, "_txtRules").Text = "block <b>";
                        Ui.Get<Button>(form, "_btnOk").PerformClick();
                    },
                    () => Ui.Find<Form>(f => f.Text == "Error").Close(),
                    () =>
                    {
                        // After the error the rules form is still open and block_advanced is still
                        // empty, so the failed OK wrote nothing.
                        Assert.True(form.Visible);
                        Assert.Equal("", policy.rules.block_advanced.value);
                        // The install command copies advanced.exe into bin with mode 755, so the
                        // second OK finds an executable there.
                        HelperScript.Sh("install -m 755 '" + exe + "' '" + bin + "/'");
                        Ui.Get<Button>(form, "_btnOk").PerformClick();
                    });
                // This time OK closes the form with DialogResult.OK and stores the rule text,
                // which is read back through GetValue.
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("block <b>", policy.rules.block_advanced.GetValue());
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void NewPolicyFormCreatesAndCopiesWithTheNextPriorityAndRefusesATakenName()
        {
            // The existing priorities are -1 and 4, so the next priority is expected to be 5.
            Policy kids = new Policy { name = "kids", priority = 4 };
            kids.rules.safe_browsing.enable = true;
            List<Policy> list = new List<Policy> { new Policy { name = "default", priority = -1 }, kids };

            PolicyAddNewForm form = null;
            Ui.Run(() => form = new PolicyAddNewForm(list),
                () =>
                {
                    // The test expects " KIDS " to be refused as taken even with padding and
                    // different case, and the list to be left unchanged.
                    Ui.Get<TextBox>(form, "_policyName").Text = " KIDS ";
                    Ui.Get<Button>(form, "_btnOk").PerformClick();
                },
                () => Ui.Find<Form>(f => f.Text == "Error").Close(),
                () =>
                {
                    Assert.Equal(2, list.Count);
                    Ui.Get<TextBox>(form, "_policyName").Text = "guests";
                    Ui.Get<TextBox>(form, "_policyComment").Text = "Visitors";
                    Ui.Get<Button>(form, "_btnOk").PerformClick();
                });
            Policy guests = list.Last();
            // guests gets priority 5, one above the highest existing value of 4. As a fresh policy
            // it does not take safe_browsing from kids.
            Assert.Equal(new object[] { "guests", 5, true, "Visitors", false }, new object[] { guests.name, guests.priority, guests.enabled, guests.description, guests.rules.safe_browsing.enable });

            Ui.Run(() => form = new PolicyAddNewForm(list),
                () =>
                {
                    Ui.Get<TextBox>(form, "_policyName").Text = "teens";
                    Ui.Get<RadioButton>(form, "_radioCopyExisting").Checked = true;
                    Ui.Get<ComboBox>(form, "_comboPolicyList").SelectedItem = "kids";
                    Ui.Get<Button>(form, "_btnOk").PerformClick();
                });
            Policy teens = list.Last();
            // teens gets priority 6, one above the 5 of guests, and copies safe_browsing true from
            // kids.
            Assert.Equal(new object[] { "teens", 6, true, true }, new object[] { teens.name, teens.priority, teens.enabled, teens.rules.safe_browsing.enable });
            // The copy has its own rules object, and the source policy keeps its priority.
            Assert.NotSame(kids.rules, teens.rules);
            Assert.Equal(4, kids.priority);
        }

        [Fact]
        public void NewMemberWizardRefusesAnInvalidAddressAndAddsTheIpMember()
        {
            MemberAddNewForm form = null;
            StepWizardControl steps = null;
            Ui.Run(() => form = new MemberAddNewForm(),
                () =>
                {
                    // The wizard control is taken from the form's direct children, and Single
                    // fails if there are none or several.
                    steps = form.Controls.OfType<StepWizardControl>().Single();
                    Ui.Get<RadioButton>(form, "_radioIpAddress").Checked = true;
                    steps.NextButton.PerformClick();
                },
                () =>
                {
                    Ui.Get<TextBox>(form, "_txtValue").Text = "192.168.1.300";
                    steps.NextButton.PerformClick();
                },
                () => Ui.Find<Form>(f => f.Text == "Error").Close(),
                () =>
                {
                    // The wizard still shows wizardPage2 after the error, so Next did not advance.
                    Assert.Equal("wizardPage2", steps.SelectedPage.Name);
                    // The padded value is expected to be stored trimmed.
                    Ui.Get<TextBox>(form, "_txtValue").Text = " 192.168.1.10 ";
                    Ui.Get<TextBox>(form, "_txtComment").Text = "printer";
                    steps.NextButton.PerformClick();
                });
            Assert.Equal(DialogResult.OK, form.DialogResult);

            Policy policy = new Policy();
            // AddMemberToPolicy is called after the dialog closes and puts the IP member into
            // policy.members.user_ip.
            form.AddMemberToPolicy(policy);
            Member member = policy.members.user_ip.Single();
            Assert.Equal(new object[] { "192.168.1.10", "printer", MemberType.ByUserIp, true }, new object[] { member.value, member.comment, member.mtype, member.enable });
        }

        /// <summary>
        /// A minimal scope node whose only property page is the decryption page bound to Item, so
        /// ShowProperties opens just that page.
        /// </summary>
        class PolicyNode : ScopeNode
        {
            public PoliciesFormListViewItem Item;
            protected override void OnAddPropertyPages(PropertyPageCollection pages)
            {
                pages.Add(new PolicyDecryptionPropertyPage(Item));
            }
        }

        [Fact]
        public void DecryptionPageWritesItsChangeIntoThePolicyAndTheListItem()
        {
            Policy policy = new Policy { name = "kids" };
            PolicyNode node = new PolicyNode { DisplayName = "kids", Item = new PoliciesFormListViewItem() };
            // LoadIntoUi fills the list item's columns from policy. Column 4 is empty while
            // skip_decrypt is false.
            node.Item.LoadIntoUi(policy);
            Assert.Equal("", node.Item.SubItems[4].Text);

            ConsoleWindow console = null;
            Ui.Run(() => console = new ConsoleWindow(node),
                () => console.ShowProperties(),
                () =>
                {
                    PropertySheet sheet = Ui.Find<PropertySheet>();
                    Ui.Get<CheckBox>(sheet, "_chkSkipDecrypt").Checked = true;
                    // Changing the check box enables Apply before the sheet is accepted.
                    Assert.True(sheet.ApplyButton.Enabled);
                    ((Button)sheet.AcceptButton).PerformClick();
                });
            // Accepting writes skip_decrypt into policy and sets column 4 of the list item to
            // Skipped.
            Assert.True(policy.skip_decrypt);
            Assert.Equal("Skipped", node.Item.SubItems[4].Text);
        }
    }
}
