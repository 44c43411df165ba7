/*
 * Drives the global exclusions, IP label and domain recategorizer dialogs through Ui.Run and
 * checks what ends up in the JSON config files. Each test first writes a known seed file and
 * builds the dialog from the loaded object. It then passes a sequence of steps that find the
 * dialog open at that point, fill fields and press buttons. After the run the test saves if the
 * form is dirty, reloads from disk and asserts on the contents. The helpers All, Click and
 * ClickText locate controls by name or by caption.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quasavia.Wfp.Data;
using Quasavia.Wfp.MmcSnapIn;
using Xunit;

namespace Quasavia.Wfp.Tests
{
    /// <summary>
    /// The global exclusions, IP labels and domain recategorizer dialogs, on the files MainNode loads
    /// and saves around them.
    /// </summary>
    public class ExclusionsFormTests : IDisposable
    {
        /// <summary>
        /// The tests seed files under _etc and read them back through Paths.EtcDir, so they rely on
        /// both naming the same folder.
        /// </summary>
        private readonly string _etc = DataRoot.Etc;
        /// <summary>
        /// Lists the three config files these tests overwrite plus their .bak siblings. xUnit
        /// builds a new instance for each test, so this field is set up before every test.
        /// </summary>
        private readonly KeptEtcFiles _kept = new KeptEtcFiles("exclusions.json", "auth.json", "recats.json", "exclusions.json.bak", "auth.json.bak", "recats.json.bak");

        /// <summary>
        /// xUnit calls Dispose after each test, so _kept is released whether the test passed or
        /// threw.
        /// </summary>
        public void Dispose() => _kept.Dispose();

        // OnActionExclusionsBy: load exclusions.json, show the form, save when it is dirty.
        private Exclusions ShowExclusions(ExclusionType type, params Action[] steps)
        {
            // Follows the MainNode flow of load, edit in the form, then save only if IsDirty. The
            // final reload makes the caller assert on what reached disk rather than on the
            // in-memory list.
            string path = Path.Combine(Paths.EtcDir, "exclusions.json");
            Exclusions list = ConfigFileFactory<Exclusions>.Load(path);
            ExclusionsForm form = null;
            // form is captured from the factory lambda so that IsDirty can still be read after
            // Ui.Run returns.
            Ui.Run(() => form = new ExclusionsForm(list, type), steps);
            // If no step changed anything the file is left as it was, and the reload below returns
            // the seed contents.
            if (form.IsDirty) ConfigFileFactory<Exclusions>.Save(path, list);
            return ConfigFileFactory<Exclusions>.Load(path);
        }

        [Fact]
        public void DomainNameExclusionIsAddedEditedAndRemovedInExclusionsJson()
        {
            // An empty JSON object as the seed means Assert.Single below counts only the entry
            // added in this run.
            File.WriteAllText(Path.Combine(_etc, "exclusions.json"), "{}");

            Exclusions saved = ShowExclusions(ExclusionType.ByDomainName,
                () => Click(Ui.Find<ExclusionsForm>(), "_btnAddNew"),
                () =>
                {
                    // a wildcard is refused: OK stays disabled until the value is valid
                    Form f = Ui.Find<ExclusionAddForm>();
                    Ui.Get<TextBox>(f, "_txtValue").Text = "*.example.com";
                    Assert.False(Ui.Get<Button>(f, "_btnOk").Enabled);
                    Ui.Get<TextBox>(f, "_txtValue").Text = ".example.com";
                    // Unchecking cache should reach disk as exclude.cache false while
                    // exclude.filter stays true, as asserted below.
                    Ui.Get<CheckBox>(f, "_chkCache").Checked = false;
                    Click(f, "_btnOk");
                },
                () => { Form f = Ui.Find<ExclusionsForm>(); Ui.Get<ListView>(f, "_itemList").Items[0].Selected = true; Click(f, "_btnEdit"); },
                () => { Form f = Ui.Find<ExclusionEditForm>(); Ui.Get<TextBox>(f, "_txtComment").Text = "updates"; Click(f, "button1"); });

            // Assert.Single also fails if the edit step added a second entry instead of changing
            // the first one.
            Exclusion x = Assert.Single(saved.domain_name);
            Assert.Equal(".example.com", x.value);
            Assert.Equal(ExclusionType.ByDomainName, x.etype);
            Assert.Equal("updates", x.comment);
            // No step touches enable, so this checks the default the add form gives a new entry.
            Assert.True(x.enable);
            Assert.False(x.exclude.cache);
            Assert.True(x.exclude.filter);

            // A second run on the file saved above. Removing asks for confirmation, and its Yes
            // button is pressed by caption through ClickText.
            saved = ShowExclusions(ExclusionType.ByDomainName,
                () => { Form f = Ui.Find<ExclusionsForm>(); Ui.Get<ListView>(f, "_itemList").Items[0].Selected = true; Click(f, "_btnRemove"); },
                () => ClickText(Ui.Find<Form>(), "Yes"));

            // The entry is gone from domain_name rather than just disabled.
            Assert.Empty(saved.domain_name);
        }

        [Fact]
        public void ImportAddsTheValidLinesOfATextFile()
        {
            File.WriteAllText(Path.Combine(_etc, "exclusions.json"), "{}");
            // A GUID in the name keeps repeated runs from sharing one import file, and finally
            // deletes it.
            string txt = Path.Combine(Path.GetTempPath(), "qwfp-import-" + Guid.NewGuid().ToString("N") + ".txt");
            // Four lines: a valid subnet, a blank line, text that is not a subnet, and a subnet
            // padded with spaces. Only the first and the last, trimmed, are expected to be
            // imported.
            File.WriteAllLines(txt, new[] { "10.0.0.0/24", "", "not a subnet", " 192.168.1.0/28 " });
            // Mono's file dialog opens on the desktop folder and refuses every file while that folder is missing
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));

            try
            {
                // The import is opened for ByDomainSubnet, and the assertions check that entries
                // land in domain_subnet and none in domain_name.
                Exclusions saved = ShowExclusions(ExclusionType.ByDomainSubnet,
                    () => Click(Ui.Find<ExclusionsForm>(), "_btnImport"),
                    () => Click(Ui.Find<ExclusionImportForm>(), "_btnBrowse"),
                    () =>
                    {
                        // the file dialog: type the path and open it
                        Form f = Ui.Find<Form>(d => !(d is ExclusionImportForm));
                        // Picks the first editable drop-down whose exact type is ComboBox, which
                        // excludes derived combo types, as the file name box. Setting its Text and
                        // then pressing Open selects the file.
                        All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = txt;
                        ClickText(f, "Open");
                    },
                    () => { Form f = Ui.Find<ExclusionImportForm>(); Ui.Get<TextBox>(f, "_txtComment").Text = " lab "; Click(f, "button1"); });

                Assert.Equal(new[] { "10.0.0.0/24", "192.168.1.0/28" }, saved.domain_subnet.Select(x => x.value));
                // The comment typed as " lab " is expected trimmed to "lab" on every imported
                // entry.
                Assert.All(saved.domain_subnet, x => { Assert.Equal("lab", x.comment); Assert.True(x.enable); });
                Assert.Empty(saved.domain_name);
            }
            finally
            {
                // Runs even when an assertion fails, so the temporary file does not outlive the
                // test.
                File.Delete(txt);
            }
        }

        [Fact]
        public void IpLabelIsAddedIntoAuthJsonAfterAnInvalidAddressIsRefused()
        {
            string path = Path.Combine(Paths.EtcDir, "auth.json");
            File.WriteAllText(path, "{}");

            // the IpLabels action of MainNode
            Authentication auth = ConfigFileFactory<Authentication>.Load(path);
            IpLabelsListForm form = null;
            IpLabelsItemForm item = null;
            // The list form gets auth.user_labelling itself, so its edits change the loaded object
            // that is saved afterwards.
            Ui.Run(() => form = new IpLabelsListForm(auth.user_labelling),
                () => Click(Ui.Find<IpLabelsListForm>(), "_btnAddNew"),
                () =>
                {
                    item = Ui.Find<IpLabelsItemForm>();
                    Ui.Get<TextBox>(item, "_txtLabel").Text = "Reception";
                    Ui.Get<TextBox>(item, "_txtIpAddr").Text = "192.168.1.300";
                    Click(item, "btnOk");
                },
                () => ClickText(Ui.Find<Form>(), "OK"),
                () =>
                {
                    // Once the message box is dismissed, the item form must again be the form
                    // Ui.Find returns, which shows the bad address kept it open.
                    Assert.Same(item, Ui.Find<Form>());
                    Ui.Get<TextBox>(item, "_txtIpAddr").Text = "192.168.1.30";
                    Click(item, "btnOk");
                });
            if (form.IsDirty) ConfigFileFactory<Authentication>.Save(path, auth);

            // The result is reloaded from disk. A single label means the refused attempt added
            // nothing.
            UserLabel label = Assert.Single(ConfigFileFactory<Authentication>.Load(path).user_labelling.labels);
            Assert.Equal("Reception", label.label);
            Assert.Equal("192.168.1.30", label.ipaddr);
            Assert.True(label.enable);
        }

        [Fact]
        public void RecategorizedDomainIsSavedUnderItsTopLevelDomainFile()
        {
            // A fresh recats folder under ProgramData/var for each run, named in recats.json, so
            // the test starts from an empty directory.
            string folder = Path.Combine(Paths.ProgramData, "var", "recats-test-" + Guid.NewGuid().ToString("N"));
            ConfigFileFactory<RecatsSettings>.Save(Path.Combine(_etc, "recats.json"), new RecatsSettings() { recats_dir = folder });
            // The test relies on the item form listing categories in this order, so checking
            // Items[0] selects this category.
            string category = CategoriesUtils.AvailableCategories[0];

            try
            {
                // No reference to the form is kept. The result is checked only through the files
                // written under folder.
                Ui.Run(() => new DomainRecategorizerForm(),
                    () => Click(Ui.Find<DomainRecategorizerForm>(), "_btnAddNew"),
                    () =>
                    {
                        Form f = Ui.Find<DomainRecategorizerItemForm>();
                        Ui.Get<TextBox>(f, "_txtValue").Text = "shop.example.net";
                        Click(f, "btnOk");
                    },
                    // no category checked: refused, the dialog stays open
                    () => ClickText(Ui.Find<Form>(), "OK"),
                    () =>
                    {
                        Form f = Ui.Find<DomainRecategorizerItemForm>();
                        Ui.Get<ListView>(f, "_categoriesList").Items[0].Checked = true;
                        Click(f, "btnOk");
                    },
                    () => Click(Ui.Find<DomainRecategorizerForm>(), "btnOk"));

                // Domains are stored by top-level label: shop.example.net ends up in net.json
                // inside the recats folder.
                RecatDomain d = Assert.Single(ConfigFileFactory<List<RecatDomain>>.Load(Path.Combine(folder, "net.json")));
                Assert.Equal("shop.example.net", d.domain);
                Assert.Equal(new[] { category }, d.categories);
            }
            finally
            {
                // Removes the folder and any .bak or .new sibling with the same name, whichever of
                // them exist.
                foreach (string dir in new[] { folder, folder + ".bak", folder + ".new" })
                    if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        /////////////////////////////////////////////////////////////////////////
        // Driving the dialogs

        private static IEnumerable<Control> All(Control c)
        {
            // A depth-first walk that yields each child before its descendants. The control passed
            // in is not yielded itself.
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        private static void Click(Form f, string name)
        {
            // Finds the button by its Name through Ui.Get and clicks it.
            Ui.Get<Button>(f, name).PerformClick();
        }

        private static void ClickText(Form f, string text)
        {
            // First throws if no button has that exact caption, so the step fails instead of being
            // skipped silently.
            All(f).OfType<Button>().First(b => b.Text == text).PerformClick();
        }
    }
}
