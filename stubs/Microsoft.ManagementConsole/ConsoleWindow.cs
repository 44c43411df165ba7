// Stand-in for the MMC console window and its property sheet: a tree of the snap-in's scope nodes, the
// selected node's default view, an actions pane with the node's, the view's and the view's selection's
// actions and its verbs; an exception that a clicked action or verb lets out shows in an error box.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.ManagementConsole
{
    public class ConsoleWindow : Form
    {
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Left, Width = 220, HideSelection = false };
        private readonly Panel _viewHost = new Panel { Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel _actions = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 240, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, BackColor = SystemColors.Window };
        private readonly Dictionary<ScopeNode, View> _views = new Dictionary<ScopeNode, View>();

        public ConsoleWindow(SnapIn snapIn) : this(snapIn.RootNode, snapIn.SmallImages) { }

        public ConsoleWindow(ScopeNode root, ImageList images = null)
        {
            Text = "Console Root\\" + root.DisplayName;
            Size = new Size(1100, 650);
            Controls.Add(_viewHost);
            Controls.Add(_tree);
            Controls.Add(_actions);
            _tree.ImageList = images;
            // The tree is built once from the nodes present at construction, so children added to
            // Children later do not appear, while MMC shows scope nodes as they are added.
            _tree.Nodes.Add(AddNode(root));
            _tree.ExpandAll();
            _tree.AfterSelect += (s, e) => Show((ScopeNode)e.Node.Tag);
            Load += (s, e) => _tree.SelectedNode = _tree.Nodes[0];
            FormClosed += (s, e) => { foreach (View view in _views.Values) view?.DoShutdown(); };
        }

        public ScopeNode SelectedNode { get; private set; }

        /// <summary>The selected node's default view, created when the node was first selected.</summary>
        public View CurrentView => SelectedNode != null && _views.ContainsKey(SelectedNode) ? _views[SelectedNode] : null;

        /// <summary>Runs the action of the selected node or its view shown under that name, as a click would.</summary>
        public void RunAction(string displayName)
        {
            Action action = Find(CurrentView?.SelectionData.SelectionObject != null ? CurrentView.SelectionData.ActionsPaneItems : null, displayName);
            if (action != null) { CurrentView.DoSelectionAction(action); return; }
            action = Find(CurrentView?.ActionsPaneItems, displayName);
            if (action != null) { CurrentView.DoAction(action); return; }
            action = Find(SelectedNode.ActionsPaneItems, displayName);
            if (action == null) throw new ArgumentException("No action " + displayName);
            SelectedNode.DoAction(action);
        }

        public void RefreshNode() { SelectedNode.DoRefresh(); }

        public void ShowProperties() { SelectedNode.ShowPropertySheet(SelectedNode.DisplayName + " Properties"); }

        private static TreeNode AddNode(ScopeNode node)
        {
            TreeNode item = new TreeNode(node.DisplayName, node.ImageIndex, node.SelectedImageIndex) { Tag = node };
            foreach (ScopeNode child in node.Children) item.Nodes.Add(AddNode(child));
            return item;
        }

        private static Action Find(ActionsPaneItemCollection items, string displayName)
        {
            if (items == null) return null;
            foreach (ActionsPaneItem item in items)
            {
                Action found = item is ActionGroup group ? Find(group.Items, displayName) : item as Action;
                if (found != null && found.DisplayName == displayName) return found;
            }
            return null;
        }

        private void Show(ScopeNode node)
        {
            SelectedNode = node;
            if (!_views.ContainsKey(node))
            {
                View view = null;
                if (node.ViewDescriptions.Count > 0)
                {
                    // Only the description at DefaultIndex is ever used, so a node's other views
                    // can't be reached here, while MMC lets the user switch among a node's views.
                    ViewDescription description = node.ViewDescriptions[node.ViewDescriptions.DefaultIndex];
                    view = (View)Activator.CreateInstance(description.ViewType, true);
                    view.ScopeNode = node;
                    if (view is FormView formView && description is FormViewDescription formDescription)
                        formView.Control = (Control)Activator.CreateInstance(formDescription.ControlType, true);
                    if (view is HtmlView htmlView && description is HtmlViewDescription htmlDescription)
                    {
                        htmlView.Url = htmlDescription.Url;
                        htmlView.Navigated += () => { if (CurrentView == htmlView) Show(node); };
                    }
                    view.ActionsPaneItems.Changed += () => { if (SelectedNode == node) FillActions(); };
                    view.SelectionData.Changed += () => { if (SelectedNode == node) FillActions(); };
                }
                _views[node] = view;
                node.ActionsPaneItems.Changed += () => { if (SelectedNode == node) FillActions(); };
                view?.DoInitialize();
            }
            _viewHost.Controls.Clear();
            View current = CurrentView;
            if (current is FormView form && form.Control != null)
            {
                form.Control.Dock = DockStyle.Fill;
                _viewHost.Controls.Add(form.Control);
            }
            else if (current is HtmlView html)
            {
                // The page is not rendered; a link opens the address through the shell instead,
                // while MMC shows the HTML page inside the result pane.
                LinkLabel link = new LinkLabel { Text = html.Url?.ToString(), AutoSize = true, Location = new Point(8, 8) };
                link.LinkClicked += (s, e) => Report(() => System.Diagnostics.Process.Start(link.Text));
                _viewHost.Controls.Add(link);
            }
            FillActions();
        }

        private void FillActions()
        {
            _actions.Controls.Clear();
            _actions.Controls.Add(new Label { Text = "Actions: " + SelectedNode.DisplayName, Font = new Font(Font, FontStyle.Bold), AutoSize = true });
            AddItems(SelectedNode.ActionsPaneItems, SelectedNode.DoAction);
            if (CurrentView != null) AddItems(CurrentView.ActionsPaneItems, CurrentView.DoAction);
            if (CurrentView?.SelectionData.SelectionObject != null)
            {
                _actions.Controls.Add(new Label { Text = CurrentView.SelectionData.DisplayName, Font = new Font(Font, FontStyle.Bold), AutoSize = true });
                AddItems(CurrentView.SelectionData.ActionsPaneItems, CurrentView.DoSelectionAction);
            }
            if ((SelectedNode.EnabledStandardVerbs & StandardVerbs.Refresh) != 0) AddLink("Refresh", RefreshNode);
            if ((SelectedNode.EnabledStandardVerbs & StandardVerbs.Properties) != 0) AddLink("Properties", ShowProperties);
        }

        private void AddItems(ActionsPaneItemCollection items, System.Action<Action> run)
        {
            foreach (ActionsPaneItem item in items)
            {
                if (item is Action action) AddLink(action.DisplayName, () => run(action));
                else if (item is ActionSeparator) _actions.Controls.Add(new Label { Height = 2, Width = 220, BorderStyle = BorderStyle.Fixed3D });
                else if (item is ActionGroup group)
                {
                    ContextMenuStrip menu = new ContextMenuStrip();
                    AddMenuItems(menu.Items, group.Items, run);
                    LinkLabel link = AddLink(group.DisplayName + " >", null);
                    link.LinkClicked += (s, e) => menu.Show(link, new Point(0, link.Height));
                }
            }
        }

        private void AddMenuItems(ToolStripItemCollection menu, ActionsPaneItemCollection items, System.Action<Action> run)
        {
            foreach (ActionsPaneItem item in items)
            {
                if (item is Action action) menu.Add(action.DisplayName, null, (s, e) => Report(() => run(action)));
                else if (item is ActionSeparator) menu.Add(new ToolStripSeparator());
                else if (item is ActionGroup group)
                {
                    ToolStripMenuItem sub = new ToolStripMenuItem(group.DisplayName);
                    AddMenuItems(sub.DropDownItems, group.Items, run);
                    menu.Add(sub);
                }
            }
        }

        private LinkLabel AddLink(string text, System.Action click)
        {
            LinkLabel link = new LinkLabel { Text = text, AutoSize = true, Margin = new Padding(8, 3, 3, 3) };
            if (click != null) link.LinkClicked += (s, e) => Report(click);
            _actions.Controls.Add(link);
            return link;
        }

        /// <summary>Runs what a click starts; as in MMC, an exception that the snap-in lets out shows in an error box and the console stays.</summary>
        private void Report(System.Action run)
        {
            try { run(); }
            catch (Exception ex) { MessageBox.Show(this, ex.Message, "Snap-in Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
    }

    /// <summary>The property sheet: one tab a page, OK/Apply/Cancel; Apply is enabled while a page is dirty.</summary>
    public class PropertySheet : Form
    {
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };
        private bool _closing;

        internal PropertySheet(System.Action<PropertyPageCollection> addPages, string title)
        {
            Text = title;
            addPages(Pages);
            Size size = new Size(300, 200);
            foreach (PropertyPage page in Pages)
            {
                page.Sheet = this;
                TabPage tab = new TabPage(page.Title) { AutoScroll = true };
                if (page.Control != null)
                {
                    tab.Controls.Add(page.Control);
                    size = new Size(Math.Max(size.Width, page.Control.Width), Math.Max(size.Height, page.Control.Height));
                }
                _tabs.TabPages.Add(tab);
            }
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            ApplyButton = new Button { Text = "Apply", Enabled = false };
            Button cancel = new Button { Text = "Cancel" };
            Button ok = new Button { Text = "OK" };
            buttons.Controls.AddRange(new Control[] { ApplyButton, cancel, ok });
            Controls.Add(_tabs);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(size.Width + 24, size.Height + 70);
            StartPosition = FormStartPosition.CenterScreen;

            ok.Click += (s, e) => { if (Run(p => p.DoOK())) Finish(DialogResult.OK); };
            ApplyButton.Click += (s, e) => { if (Run(p => p.DoApply())) foreach (PropertyPage p in Pages) p.Dirty = false; };
            cancel.Click += (s, e) => Cancel();
            FormClosing += (s, e) => { if (!_closing) e.Cancel = !Cancel(); };
            FormClosed += (s, e) => { foreach (PropertyPage p in Pages) p.DoDestroy(); };
            Load += (s, e) => { foreach (PropertyPage p in Pages) p.DoInitialize(); UpdateApply(); };
        }

        public PropertyPageCollection Pages { get; } = new PropertyPageCollection();

        public Button ApplyButton { get; }

        internal void UpdateApply()
        {
            bool dirty = false;
            foreach (PropertyPage p in Pages) dirty |= p.Dirty;
            ApplyButton.Enabled = dirty;
        }

        /// <summary>Runs a step on every page; the first page that refuses is shown and the sheet stays.</summary>
        private bool Run(Func<PropertyPage, bool> step)
        {
            for (int i = 0; i < Pages.Count; i++)
            {
                if (!step(Pages[i])) { _tabs.SelectedIndex = i; return false; }
            }
            return true;
        }

        private bool Cancel()
        {
            if (!Run(p => p.DoQueryCancel())) return false;
            foreach (PropertyPage p in Pages) p.DoCancel();
            Finish(DialogResult.Cancel);
            return true;
        }

        private void Finish(DialogResult result)
        {
            _closing = true;
            DialogResult = result;
            Close();
        }
    }
}
