/*
 * Drives the snap-in's forms through Ui.Run: each test builds a ConsoleWindow or a wizard on the
 * shared UI thread, then acts in timed steps that find controls by their designer names. The
 * monitor test writes today's access log around the realtime window and puts the file back
 * afterwards. The properties test saves a new window length through the property sheet and reads
 * it back with HistoryFactory. The wizard test checks that a failing step keeps its page.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AeroWizard;
using Microsoft.ManagementConsole;
using Quasavia.Wfp.Data;
using Quasavia.Wfp.MmcSnapIn;
using Quasavia.Wfp.MmcSnapIn.Settings;
using Quasavia.Wfp.Security;
using Xunit;

namespace Quasavia.Wfp.Tests
{
    public class SnapInMonitorTests
    {
        static string Entry(DateTime time, string host)
        {
            return "{\"timestamp\":\"" + time.ToString("yyyy-MM-ddTHH:mm:ss") + "\",\"session\":7,\"flow\":{\"request\":{\"method\":\"GET\",\"url\":\"http://" + host
                + "/\",\"headers\":[{\"name\":\"Host\",\"value\":\"" + host + "\"}]},\"response\":{\"code\":403,\"code_str\":\"Blocked\"}}}";
        }

        [Fact]
        public void MonitoringNodeListsTheRequestsOfTheRealtimeWindowAndRefreshes()
        {
            // Named after today's date, so the lines below go into the log for the current day.
            string log = Path.Combine(DataRoot.Log, DateTime.Now.ToString("yyyy-MM-dd") + ".access.log");
            // Keeps the existing content so the finally block can write it back; null means there
            // was no file, and the file is deleted instead.
            string saved = File.Exists(log) ? File.ReadAllText(log) : null;
            DateTime t = DateTime.Now;
            try
            {
                // Reading the window from the traffic settings keeps the first line outside it
                // whatever its length: with 300 s the old line is dated 360 s back.
                int window = HistoryFactory.Load(Path.Combine(DataRoot.Etc, "traffic")).Collector.Realtime.SecondsCount;
                File.WriteAllLines(log, new[] { Entry(t.AddSeconds(-window - 60), "old.example"), Entry(t.AddSeconds(-30), "a.example"), Entry(t, "b.example") });
                ConsoleWindow console = null;
                ListView list = null;
                Ui.Run(() => console = new ConsoleWindow(new MonitorNode()),
                    () =>
                    {
                        list = Ui.Get<ListView>(console, "_listEntries");
                        // Sub-item 8 holds the host and 9 the response code; the line older than
                        // the window is left out, and the rest keep the file's order.
                        Assert.Equal(new[] { "a.example", "b.example" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[8].Text));
                        Assert.Equal("403", list.Items[0].SubItems[9].Text);
                        // Dated one second after the last line; RefreshNode on the same console
                        // must add it, taking the count from 2 to 3.
                        File.AppendAllText(log, Entry(t.AddSeconds(1), "c.example") + "\n");
                        console.RefreshNode();
                        Assert.Equal(3, list.Items.Count);
                    });
            }
            finally
            {
                // Restores the day's log as it was before the test.
                if (saved == null) File.Delete(log); else File.WriteAllText(log, saved);
            }
        }

        [Fact]
        public void GeneralPageOkSavesTheRealtimeWindow()
        {
            // HistoryFactory loads from this folder after the sheet has closed, to see what OK
            // saved.
            string dir = Path.Combine(DataRoot.Etc, "traffic");
            using (new KeptEtcFiles(Path.Combine("traffic", "collector.json")))
            {
                ConsoleWindow console = null;
                Ui.Run(() => console = new ConsoleWindow(new MonitorNode()),
                    () => console.ShowProperties(),
                    () =>
                    {
                        // ShowProperties opens the sheet modally, so this step runs inside its
                        // loop, and Find waits until the sheet is visible.
                        PropertySheet sheet = Ui.Find<PropertySheet>();
                        Assert.Equal(new[] { "General", "Limitations", "Ignore Records" }, sheet.Pages.Select(p => p.Title));
                        Ui.Get<NumericUpDown>(sheet, "numRealTimeSecs").Value = 123;
                        // Changing the value must enable Apply before OK is pressed.
                        Assert.True(sheet.ApplyButton.Enabled);
                        ((Button)sheet.AcceptButton).PerformClick();
                    });
                // Checked after Ui.Run has returned and every form is closed.
                Assert.Equal(123, HistoryFactory.Load(dir).Collector.Realtime.SecondsCount);
            }
        }

        [Fact]
        public void WizardKeepsThePageWhileCommitCancels()
        {
            CertificateGenerationWizard wizard = null;
            StepWizardControl steps = null;
            Ui.Run(() => wizard = new CertificateGenerationWizard(new CertProps(), true),
                () => { steps = wizard.Controls.OfType<StepWizardControl>().Single(); steps.NextButton.PerformClick(); },
                () => { Assert.Equal("wizardPage2", steps.SelectedPage.Name); steps.NextButton.PerformClick(); },
                () => Ui.Find<Form>(f => f.Text == "Error").Close(),
                () =>
                {
                    // The step that opened the Error dialog must not have moved on while the
                    // fields were empty.
                    Assert.Equal("wizardPage2", steps.SelectedPage.Name);
                    // Fills all five fields; with any of them left out the page would stay.
                    foreach (var name in new[] { "_txtCountry", "_txtState", "_txtCity", "_txtOrg", "_txtDepartment" })
                        Ui.Get<TextBox>(wizard, name).Text = "X";
                    steps.NextButton.PerformClick();
                    Assert.Equal("wizardPage3", steps.SelectedPage.Name);
                });
        }
    }
}
