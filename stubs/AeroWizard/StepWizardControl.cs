// Stand-in for the AeroWizard library: a step wizard that really pages (Back/Next/Cancel/Finish), raises each
// page's Initialize and Commit events, keeps the page when Commit cancels, and sets the hosting form's
// DialogResult to OK on Finish and to Cancel on Cancel. Only the members the snap-in calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AeroWizard
{
    /// <summary>
    /// These event args carry no data in this stub, while AeroWizard's init args also name the page
    /// the wizard came from.
    /// </summary>
    public class WizardPageInitEventArgs : EventArgs { }

    /// <summary>
    /// Only Cancel is given here, while AeroWizard's confirm args also name the page being
    /// committed.
    /// </summary>
    public class WizardPageConfirmEventArgs : CancelEventArgs { }

    public class WizardPage : Panel
    {
        private bool _allowNext = true, _allowBack = true, _allowCancel = true;

        public event EventHandler<WizardPageInitEventArgs> Initialize;
        public event EventHandler<WizardPageConfirmEventArgs> Commit;

        /// <summary>The page Next goes to; without one, the page after this one.</summary>
        public WizardPage NextPage { get; set; }
        public bool AllowNext { get { return _allowNext; } set { _allowNext = value; Owner?.UpdateButtons(); } }
        public bool AllowBack { get { return _allowBack; } set { _allowBack = value; Owner?.UpdateButtons(); } }
        public bool AllowCancel { get { return _allowCancel; } set { _allowCancel = value; Owner?.UpdateButtons(); } }

        internal StepWizardControl Owner;
        internal string StepText;

        internal void RaiseInitialize() { Initialize?.Invoke(this, new WizardPageInitEventArgs()); }

        internal bool RaiseCommit()
        {
            WizardPageConfirmEventArgs e = new WizardPageConfirmEventArgs();
            Commit?.Invoke(this, e);
            return !e.Cancel;
        }
    }

    public class WizardPageCollection : Collection<WizardPage>
    {
        private readonly StepWizardControl _owner;
        internal WizardPageCollection(StepWizardControl owner) { _owner = owner; }
        protected override void InsertItem(int index, WizardPage item) { item.Owner = _owner; base.InsertItem(index, item); }
    }

    public class StepWizardControl : UserControl, ISupportInitialize
    {
        private readonly Label _title = new Label { Dock = DockStyle.Top, Height = 40, Padding = new Padding(8), Font = new Font(SystemFonts.DefaultFont.FontFamily, 12f) };
        private readonly FlowLayoutPanel _steps = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 150, FlowDirection = FlowDirection.TopDown, BackColor = Color.WhiteSmoke };
        private readonly Panel _content = new Panel { Dock = DockStyle.Fill };
        private readonly Stack<WizardPage> _history = new Stack<WizardPage>();

        public StepWizardControl()
        {
            Pages = new WizardPageCollection(this);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            CancelButton = new Button { Text = "Cancel" };
            NextButton = new Button { Text = "Next" };
            BackButton = new Button { Text = "Back" };
            buttons.Controls.AddRange(new Control[] { CancelButton, NextButton, BackButton });
            Controls.Add(_content);
            Controls.Add(_steps);
            Controls.Add(_title);
            Controls.Add(buttons);
            BackButton.Click += (s, e) => PreviousPage();
            NextButton.Click += (s, e) => NextPage();
            CancelButton.Click += (s, e) => Close(DialogResult.Cancel);
        }

        public WizardPageCollection Pages { get; }
        public WizardPage SelectedPage { get; private set; }
        public string Title { get { return _title.Text; } set { _title.Text = value; } }
        public Font StepListFont { get; set; }
        public Button BackButton { get; }
        public Button NextButton { get; }
        public Button CancelButton { get; }

        public event EventHandler SelectedPageChanged;

        public void SetStepText(WizardPage page, string text) { page.StepText = text; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (SelectedPage == null && Pages.Count > 0) Select(Pages[0]);
        }

        /// <summary>Next, or Finish on the last page: the page's Commit may cancel and keep the page.</summary>
        public void NextPage()
        {
            if (SelectedPage == null || !SelectedPage.RaiseCommit()) return;
            WizardPage next = Following(SelectedPage);
            if (next == null) { Close(DialogResult.OK); return; }
            NextPage(next, true);
        }

        /// <summary>Goes to the given page; with addToHistory false, Back does not return to the page left.</summary>
        public void NextPage(WizardPage nextPage, bool addToHistory)
        {
            if (addToHistory && SelectedPage != null) _history.Push(SelectedPage);
            Select(nextPage);
        }

        public void PreviousPage()
        {
            if (_history.Count > 0) Select(_history.Pop());
        }

        private WizardPage Following(WizardPage page)
        {
            if (page.NextPage != null) return page.NextPage;
            int index = Pages.IndexOf(page);
            return index + 1 < Pages.Count ? Pages[index + 1] : null;
        }

        private void Select(WizardPage page)
        {
            _content.Controls.Clear();
            page.Dock = DockStyle.Fill;
            _content.Controls.Add(page);
            SelectedPage = page;
            _steps.Controls.Clear();
            foreach (WizardPage p in Pages)
                _steps.Controls.Add(new Label { Text = p.StepText ?? p.Text, AutoSize = true, Font = new Font(StepListFont ?? Font, p == page ? FontStyle.Bold : FontStyle.Regular) });
            page.RaiseInitialize();
            UpdateButtons();
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void UpdateButtons()
        {
            if (SelectedPage == null) return;
            BackButton.Enabled = SelectedPage.AllowBack && _history.Count > 0;
            NextButton.Enabled = SelectedPage.AllowNext;
            NextButton.Text = Following(SelectedPage) == null ? "Finish" : "Next";
            CancelButton.Enabled = SelectedPage.AllowCancel;
        }

        private void Close(DialogResult result)
        {
            Form form = FindForm();
            if (form == null) return;
            form.DialogResult = result;
            form.Close();
        }
    }
}
