/*
 * Opens the settings dialog on a plain host form and drives its page tree, its pages and the
 * dialogs they open, then checks what reaches the etc files. Run wraps each step so the first
 * failure is recorded, the open dialogs are closed and the remaining steps are skipped. The
 * failure is rethrown once the run is over. The kept files field restores every touched file when
 * xUnit disposes the instance after each test. The helper programs the pages call are copied into
 * the program files folder before the tests that need them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AeroWizard;
using Quasavia.Wfp.Data;
using Quasavia.Wfp.MmcSnapIn;
using Quasavia.Wfp.MmcSnapIn.Settings;
using Quasavia.Wfp.Security;
using Xunit;

namespace Quasavia.Wfp.Tests
{
    /// <summary>
    /// The Proxy Settings dialog opened as MainNode opens it (new SettingsForm().ShowDialog()), driven
    /// through its tree, pages and the dialogs they open. The etc files it touches are restored.
    /// </summary>
    public class SettingsFormTests : IDisposable
    {
        /// <summary>
        /// The .bak files are listed too, since a save keeps the previous file as .bak.
        /// </summary>
        private readonly KeptEtcFiles _kept = new KeptEtcFiles("network.json", "geoip.json", "adblock.json", "bypass.json", "decrypt.json", "auth.json", "myca.pem", "myca.der", "myca.pem.bak",
            Path.Combine("av", "avd.json"), Path.Combine("av", "avd.json.bak"), Path.Combine("av", "clamd.conf"), Path.Combine("av", "freshclam.conf"));
        private SettingsForm _form;
        /// <summary>
        /// Assigned only when ShowDialog returns, i.e. after the dialog has closed.
        /// </summary>
        private DialogResult _result;

        public void Dispose() => _kept.Dispose();

        private static string Etc(string name) => Path.Combine(DataRoot.Etc, name);

        // The host window stands for the console; the first step opens the dialog as MainNode does,
        // the last closes it. A failing step closes the dialogs itself and skips the rest: the host
        // must outlive the dialog's loop, or Mono's loop never ends.
        private void Run(params Action[] steps)
        {
            Form host = null;
            Exception error = null;
            Action open = () => { _form = new SettingsForm(); _result = _form.ShowDialog(); };
            Action closeDialogs = () =>
            {
                // Newest forms close first, so nested dialogs go before their owners. ToList
                // copies the collection because closing a form changes it.
                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                    if (f != host) f.Close();
            };
            // Disposes the message boxes collected so far, then closes whatever is still open.
            Action close = () => { _boxes.ForEach(b => b.Dispose()); closeDialogs(); };
            Ui.Run(60, () => host = new Form(), new[] { open }.Concat(steps).Concat(new[] { close }).Select(step => (Action)(() =>
            {
                // After the first failure every later step does nothing, and the recorded error is
                // the first one.
                if (error != null) return;
                try { step(); }
                catch (Exception e) { error = e; closeDialogs(); }
            })).ToArray());
            // Rethrown after the run, wrapping the first step's exception.
            if (error != null) throw new Exception("UI step failed: " + error.Message, error);
        }

        private T Get<T>(string name) where T : Control => Ui.Get<T>(_form, name);

        private void Select(string text)
        {
            TreeView tree = Get<TreeView>("_treeView");
            // First throws if no node anywhere in the tree has this text.
            tree.SelectedNode = All(tree.Nodes).First(n => n.Text == text);
        }

        /// <summary>
        /// Depth-first, yielding each node before its children.
        /// </summary>
        private static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in All(node.Nodes))
                    yield return child;
            }
        }

        // Mono shows a message box as a form of its own; it is disposed once closed, before its
        // finalizer would touch its owner
        private readonly List<Form> _boxes = new List<Form>();

        private void CloseMessageBox()
        {
            // The message box is matched by its class name because that class is not referenced
            // here.
            Form box = Ui.Find<Form>(f => f.GetType().Name == "MessageBoxForm");
            box.Close();
            _boxes.Add(box);
        }

        private static void Click(Control parent, string name) => Ui.Get<Button>(parent, name).PerformClick();

        // the helper programs are started from BinDir, as the installation has them there
        private static void InstallHelpers(params string[] files)
        {
            string bin = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Quasavia", "WebProxy");
            Directory.CreateDirectory(bin);
            foreach (string file in files)
            {
                string target = Path.Combine(bin, file);
                // Overwrites any copy from an earlier run.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), target, true);
                // On Unix the copied program needs the execute bit before it can be started.
                if (file.EndsWith(".exe") && Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start("chmod", "+x " + target).WaitForExit();
            }
        }

        [Fact]
        public void EveryPageOpensAndPagesSaveWhenLeftAndOnOk()
        {
            Run(
                () =>
                {
                    TreeView tree = Get<TreeView>("_treeView");
                    // ToList takes the nodes before any page is shown.
                    foreach (TreeNode node in All(tree.Nodes).ToList())
                    {
                        tree.SelectedNode = node;
                        // Each page must put exactly one control into the panel.
                        Assert.Single(Get<Panel>("_panel").Controls.Cast<Control>());
                    }
                },
                () =>
                {
                    Select("Standard Proxy");
                    Get<NumericUpDown>("_plainPort").Value = 8181;
                    Select("GEO-IP Filtering");
                    // Leaving the page has already saved the port, stored as the string "8181".
                    Assert.Equal("8181", ConfigFileFactory<Network>.Load(Etc("network.json")).plain_proxy.port);
                    Get<TextBox>("_geoipApiKey").Text = "key-from-settings-test";
                    Select("ClamAV AntiVirus");
                    Get<RadioButton>("_radioModeComplete").Checked = true;
                },
                () => Click(_form, "_btnOk"));

            Assert.Equal(DialogResult.OK, _result);
            Assert.Equal("key-from-settings-test", ConfigFileFactory<GeoIp>.Load(Etc("geoip.json")).apikey);
            Assert.Equal(Av.ModeComplete, AvFactory.Load(Etc(Path.Combine("av", "avd.json"))).mode);
            string[] clamd = File.ReadAllLines(Etc(Path.Combine("av", "clamd.conf")));
            // The placeholder in clamd.conf must be replaced, and the written file must still
            // contain an empty line.
            Assert.DoesNotContain(clamd, line => line.Contains("{{LogFile}}"));
            Assert.Contains("", clamd);
            Assert.True(File.Exists(Etc(Path.Combine("av", "freshclam.conf"))));
        }

        [Fact]
        public void PlainProxyPageRefusesBlankAddressAndKeepsTheUserOnIt()
        {
            // File contents before the run, so the test can show that nothing was saved.
            string before = File.ReadAllText(Etc("network.json"));
            Run(
                () => { Select("Standard Proxy"); Get<TextBox>("_plainAddress").Text = " "; },
                () => Select("Secure Proxy"),
                CloseMessageBox,
                () =>
                {
                    // The refusal keeps the user on the page and leaves network.json untouched.
                    Assert.Equal("Standard Proxy", Get<TreeView>("_treeView").SelectedNode.Text);
                    Assert.Equal(before, File.ReadAllText(Etc("network.json")));
                });
        }

        [Fact]
        public void DefinitionAndBypassTokenDialogsAddItemsThePagesSave()
        {
            Run(
                () => { Select("AdBlock Definitions"); Click(_form, "_btnAddNew"); },
                () =>
                {
                    DefinitionForm df = Ui.Find<DefinitionForm>();
                    Ui.Get<TextBox>(df, "_txtTitle").Text = "Test list";
                    Ui.Get<TextBox>(df, "_txtId").Text = "Test List";
                    Ui.Get<ComboBox>(df, "_cmbFormat").SelectedItem = "phrases";
                    Ui.Get<TextBox>(df, "_txtSourceUrl").Text = "https://lists.example/test.txt";
                    Click(df, "btnOk");
                },
                // the id with upper case and a space is refused and the dialog stays open
                CloseMessageBox,
                () =>
                {
                    DefinitionForm df = Ui.Find<DefinitionForm>();
                    Ui.Get<TextBox>(df, "_txtId").Text = "test_list";
                    Click(df, "btnOk");
                },
                () =>
                {
                    var defs = ConfigFileFactory<List<Definition>>.Load(Etc("adblock.json"));
                    Assert.Contains(defs, d => d.id == "test_list" && d.format == "phrases" && d.source_url == "https://lists.example/test.txt");
                    Select("Bypass Tokens");
                    Click(_form, "_btnAddNew");
                },
                () =>
                {
                    BypassTokenForm bf = Ui.Find<BypassTokenForm>();
                    Ui.Get<TextBox>(bf, "_txtName").Text = "teachers";
                    Ui.Get<TextBox>(bf, "_txtValue").Text = "s3cret";
                    Click(bf, "btnOk");
                },
                () =>
                {
                    Assert.Contains(ConfigFileFactory<Bypass>.Load(Etc("bypass.json")).tokens, t => t.name == "teachers" && t.value == "s3cret");
                    Click(_form, "_btnAddNew");
                },
                () =>
                {
                    BypassTokenForm bf = Ui.Find<BypassTokenForm>();
                    Ui.Get<TextBox>(bf, "_txtName").Text = "staff";
                    Ui.Get<TextBox>(bf, "_txtValue").Text = "0ther";
                    Click(bf, "btnOk");
                },
                () =>
                {
                    // Items carry the token name in Tag.
                    Get<ListView>("_itemList").Items.Cast<ListViewItem>().First(i => (string)i.Tag == "staff").Selected = true;
                    Click(_form, "_btnEdit");
                },
                // renaming a token to a name that another token has leaves both as they were
                () =>
                {
                    BypassTokenForm bf = Ui.Find<BypassTokenForm>();
                    Ui.Get<TextBox>(bf, "_txtName").Text = "teachers";
                    Click(bf, "btnOk");
                },
                () =>
                {
                    var tokens = ConfigFileFactory<Bypass>.Load(Etc("bypass.json")).tokens;
                    Assert.Contains(tokens, t => t.name == "teachers" && t.value == "s3cret");
                    Assert.Contains(tokens, t => t.name == "staff" && t.value == "0ther");
                });
        }

        [Fact]
        public void CertificateWizardFinishGeneratesRootCaThatLoadsBack()
        {
            // Any write made from two seconds before the run onward counts as new.
            DateTime start = DateTime.Now.AddSeconds(-2);
            Run(
                () => { Select("Root Certificate"); Click(_form, "_btnGenerateRootCa"); },
                () => Ui.Get<StepWizardControl>(Ui.Find<CertificateGenerationWizard>(), "stepWizardControl1").NextButton.PerformClick(),
                () =>
                {
                    var wizard = Ui.Find<CertificateGenerationWizard>();
                    Click(wizard, "_btnSetDefaults");
                    Ui.Get<StepWizardControl>(wizard, "stepWizardControl1").NextButton.PerformClick();
                },
                () =>
                {
                    var wizard = Ui.Find<CertificateGenerationWizard>();
                    Click(wizard, "_btnDetect");
                    Ui.Get<StepWizardControl>(wizard, "stepWizardControl1").NextButton.PerformClick();
                },
                () => Ui.Get<StepWizardControl>(Ui.Find<CertificateGenerationWizard>(), "stepWizardControl1").NextButton.PerformClick(),
                CloseMessageBox);

            Assert.True(File.GetLastWriteTime(RootCaPemFile.Name) >= start);
            // The new CA's description must carry "Web Proxy" in one of its names.
            RootCa ca = new RootCaLoader().LoadFromPem(RootCaPemFile.Name);
            Assert.Contains(ca.Description.SelectMany(i => i.NameValues), v => v.Value.Contains("Web Proxy"));
        }

        [Fact]
        public void LicensePageShowsKeyAsNotValid()
        {
            // The page runs license.exe to check the key.
            InstallHelpers("license.exe");
            Run(() =>
            {
                Select("License Key");
                Label status = Get<Label>("_lblError");
                Assert.Contains("not valid", status.Text);
                // An invalid key shows its status in red.
                Assert.Equal(System.Drawing.Color.Red, status.ForeColor);
            });
        }

        [Fact]
        public void LdapValidationReportsTheServerCannotBeReached()
        {
            // ldap.exe is copied with the two libraries it is expected to need beside it.
            InstallHelpers("ldap.exe", "Quasavia.Wfp.Data.dll", "Newtonsoft.Json.dll");
            Run(
                () => { Select("Negotiate"); Click(_form, "btnValidate"); },
                () =>
                {
                    LdapTestForm lf = Ui.Find<LdapTestForm>();
                    Click(lf, "_btnTestConnection");
                    Assert.Equal("Failed.", Ui.Get<Label>(lf, "_lblResult").Text);
                    // With no reachable server the test is expected to report failure and explain
                    // why.
                    Assert.Contains("cannot be reached", Ui.Get<TextBox>(lf, "_txtOutput").Text);
                });
        }
    }
}
