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
        private readonly string _etc;
        private readonly Dictionary<string, byte[]> _saved = new Dictionary<string, byte[]>();
        private static readonly string[] Files = { "exclusions.json", "auth.json", "recats.json", "exclusions.json.bak", "auth.json.bak", "recats.json.bak" };

        public ExclusionsFormTests()
        {
            _etc = Path.Combine(Paths.ProgramData, "etc");
            Directory.CreateDirectory(_etc);
            Directory.CreateDirectory(Path.Combine(Paths.ProgramData, "var"));
            foreach (string name in Files)
            {
                string path = Path.Combine(_etc, name);
                if (File.Exists(path)) _saved[name] = File.ReadAllBytes(path);
            }
        }

        public void Dispose()
        {
            foreach (string name in Files)
            {
                string path = Path.Combine(_etc, name);
                if (_saved.ContainsKey(name)) File.WriteAllBytes(path, _saved[name]);
                else File.Delete(path);
            }
        }

        // OnActionExclusionsBy: load exclusions.json, show the form, save when it is dirty.
        private Exclusions ShowExclusions(ExclusionType type, params Action<Form>[] steps)
        {
            string path = Path.Combine(Paths.EtcDir, "exclusions.json");
            Exclusions list = ConfigFileFactory<Exclusions>.Load(path);
            ExclusionsForm form = new ExclusionsForm(list, type);
            Run(form, steps);
            if (form.IsDirty) ConfigFileFactory<Exclusions>.Save(path, list);
            return ConfigFileFactory<Exclusions>.Load(path);
        }

        [Fact]
        public void DomainNameExclusionIsAddedEditedAndRemovedInExclusionsJson()
        {
            File.WriteAllText(Path.Combine(_etc, "exclusions.json"), "{}");

            Exclusions saved = ShowExclusions(ExclusionType.ByDomainName,
                f => Click(f, "_btnAddNew"),
                f =>
                {
                    // a wildcard is refused: OK stays disabled until the value is valid
                    Get<TextBox>(f, "_txtValue").Text = "*.example.com";
                    Assert.False(Get<Button>(f, "_btnOk").Enabled);
                    Get<TextBox>(f, "_txtValue").Text = ".example.com";
                    Get<CheckBox>(f, "_chkCache").Checked = false;
                    Click(f, "_btnOk");
                },
                f => { Get<ListView>(f, "_itemList").Items[0].Selected = true; Click(f, "_btnEdit"); },
                f => { Get<TextBox>(f, "_txtComment").Text = "updates"; Click(f, "button1"); },
                f => f.Close());

            Exclusion x = Assert.Single(saved.domain_name);
            Assert.Equal(".example.com", x.value);
            Assert.Equal(ExclusionType.ByDomainName, x.etype);
            Assert.Equal("updates", x.comment);
            Assert.True(x.enable);
            Assert.False(x.exclude.cache);
            Assert.True(x.exclude.filter);

            saved = ShowExclusions(ExclusionType.ByDomainName,
                f => { Get<ListView>(f, "_itemList").Items[0].Selected = true; Click(f, "_btnRemove"); },
                f => ClickText(f, "Yes"),
                f => f.Close());

            Assert.Empty(saved.domain_name);
        }

        [Fact]
        public void ImportAddsTheValidLinesOfATextFile()
        {
            File.WriteAllText(Path.Combine(_etc, "exclusions.json"), "{}");
            string txt = Path.Combine(Path.GetTempPath(), "qwfp-import-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(txt, new[] { "10.0.0.0/24", "", "not a subnet", " 192.168.1.0/28 " });

            try
            {
                Exclusions saved = ShowExclusions(ExclusionType.ByDomainSubnet,
                    f => Click(f, "_btnImport"),
                    f => Click(f, "_btnBrowse"),
                    f =>
                    {
                        // the file dialog: type the path and open it
                        All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = txt;
                        ClickText(f, "Open");
                    },
                    f => { Get<TextBox>(f, "_txtComment").Text = " lab "; Click(f, "button1"); },
                    f => f.Close());

                Assert.Equal(new[] { "10.0.0.0/24", "192.168.1.0/28" }, saved.domain_subnet.Select(x => x.value));
                Assert.All(saved.domain_subnet, x => { Assert.Equal("lab", x.comment); Assert.True(x.enable); });
                Assert.Empty(saved.domain_name);
            }
            finally
            {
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
            IpLabelsListForm form = new IpLabelsListForm(auth.user_labelling);
            IpLabelsItemForm item = null;
            Run(form,
                f => Click(f, "_btnAddNew"),
                f =>
                {
                    item = (IpLabelsItemForm)f;
                    Get<TextBox>(f, "_txtLabel").Text = "Reception";
                    Get<TextBox>(f, "_txtIpAddr").Text = "192.168.1.300";
                    Click(f, "btnOk");
                },
                f => ClickText(f, "OK"),
                f =>
                {
                    Assert.Same(item, f);
                    Get<TextBox>(f, "_txtIpAddr").Text = "192.168.1.30";
                    Click(f, "btnOk");
                },
                f => f.Close());
            if (form.IsDirty) ConfigFileFactory<Authentication>.Save(path, auth);

            UserLabel label = Assert.Single(ConfigFileFactory<Authentication>.Load(path).user_labelling.labels);
            Assert.Equal("Reception", label.label);
            Assert.Equal("192.168.1.30", label.ipaddr);
            Assert.True(label.enable);
        }

        [Fact]
        public void RecategorizedDomainIsSavedUnderItsTopLevelDomainFile()
        {
            string folder = Path.Combine(Paths.ProgramData, "var", "recats-test-" + Guid.NewGuid().ToString("N"));
            ConfigFileFactory<RecatsSettings>.Save(Path.Combine(_etc, "recats.json"), new RecatsSettings() { recats_dir = folder });
            string category = CategoriesUtils.AvailableCategories[0];

            try
            {
                DomainRecategorizerForm form = new DomainRecategorizerForm();
                Run(form,
                    f => Click(f, "_btnAddNew"),
                    f =>
                    {
                        Get<TextBox>(f, "_txtValue").Text = "shop.example.net";
                        Click(f, "btnOk");
                    },
                    // no category checked: refused, the dialog stays open
                    f => ClickText(f, "OK"),
                    f =>
                    {
                        Get<ListView>(f, "_categoriesList").Items[0].Checked = true;
                        Click(f, "btnOk");
                    },
                    f => Click(f, "btnOk"));

                RecatDomain d = Assert.Single(ConfigFileFactory<List<RecatDomain>>.Load(Path.Combine(folder, "net.json")));
                Assert.Equal("shop.example.net", d.domain);
                Assert.Equal(new[] { category }, d.categories);
            }
            finally
            {
                foreach (string dir in new[] { folder, folder + ".bak", folder + ".new" })
                    if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        /////////////////////////////////////////////////////////////////////////
        // Driving the dialogs

        // Shows the form modally; each step runs on the topmost open form, one after another, from a
        // fresh timer so that a step that opens a modal dialog does not hold up the next one.
        private static void Run(Form form, params Action<Form>[] steps)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            Exception error = null;
            Action next = null;
            next = () =>
            {
                if (queue.Count == 0) return;
                Timer t = new Timer() { Interval = 200 };
                t.Tick += (s, e) =>
                {
                    t.Stop();
                    t.Dispose();
                    Form top = Application.OpenForms.Cast<Form>().Last();
                    Action<Form> step = queue.Dequeue();
                    next();
                    try { step(top); }
                    catch (Exception ex) { error = error ?? ex; foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToList()) open.Close(); }
                };
                t.Start();
            };
            next();
            form.ShowDialog();
            if (error != null) throw new Exception("GUI step failed", error);
            Assert.Empty(queue);
        }

        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        private static T Get<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true).Single();
        }

        private static void Click(Form f, string name)
        {
            Get<Button>(f, name).PerformClick();
        }

        private static void ClickText(Form f, string text)
        {
            All(f).OfType<Button>().First(b => b.Text == text).PerformClick();
        }
    }
}
