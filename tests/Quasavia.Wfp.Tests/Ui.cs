using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Quasavia.Wfp.Tests
{
    /// <summary>
    /// Runs a form under the Windows Forms message loop on its own thread and acts on it from timers:
    /// each step runs after the one before it has run or has opened a modal dialog (the next step then
    /// runs inside that dialog's loop). When the steps are done, every open form is closed. An exception
    /// in a step or in an event handler, or the timeout, fails the test.
    /// </summary>
    internal static class Ui
    {
        public static void Run(Func<Form> create, params System.Action[] steps) => Run(30, create, steps);

        public static void Run(int timeoutSeconds, Func<Form> create, params System.Action[] steps)
        {
            Exception error = null;
            Form form = null;
            Thread thread = new Thread(() =>
            {
                Application.ThreadException += (s, e) => { error = error ?? e.Exception; CloseAll(); };
                try
                {
                    form = create();
                    System.Windows.Forms.Timer[] timers = new System.Windows.Forms.Timer[steps.Length + 1];
                    for (int i = 0; i <= steps.Length; i++)
                    {
                        int n = i;
                        timers[n] = new System.Windows.Forms.Timer { Interval = 300 };
                        timers[n].Tick += (s, e) =>
                        {
                            timers[n].Stop();
                            if (n == steps.Length || error != null) { CloseAll(); return; }
                            timers[n + 1].Start();
                            try { steps[n](); }
                            catch (Exception ex) { error = error ?? ex; CloseAll(); }
                        };
                    }
                    form.Shown += (s, e) => timers[0].Start();
                    Application.Run(form);
                }
                catch (Exception ex) { error = error ?? ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(timeoutSeconds * 1000))
            {
                try { form?.BeginInvoke((System.Action)CloseAll); } catch (Exception) { }
                thread.Join(5000);
                throw new TimeoutException("The forms did not finish within " + timeoutSeconds + " s; open: "
                    + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.Text)));
            }
            if (error != null) throw new Exception("UI step failed: " + error.Message, error);
        }

        /// <summary>The newest open form of the type (that matches), waiting up to 10 s for it to open.</summary>
        public static T Find<T>(Func<T, bool> match = null) where T : Form
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (true)
            {
                T form = Application.OpenForms.OfType<T>().Where(f => f.Visible && (match == null || match(f))).LastOrDefault();
                if (form != null) return form;
                if (DateTime.Now > end) throw new Exception("No open form " + typeof(T).Name);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>The control of that name anywhere under the parent (a designer field's name).</summary>
        public static T Get<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void CloseAll()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Close();
        }
    }
}
