// Stand-in for the MMC 3.0 snap-in API (Microsoft.ManagementConsole): only the members the snap-in calls,
// written from its calls. The console window that MMC would show is ConsoleWindow.cs.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Microsoft.ManagementConsole
{
    /// <summary>
    /// Only None, Refresh and Properties exist in this stub, while MMC's StandardVerbs has further
    /// verbs, such as Delete and Rename.
    /// </summary>
    [Flags]
    public enum StandardVerbs { None = 0, Refresh = 1, Properties = 2 }

    /// <summary>Passed to the snap-in's handlers; the stand-in console runs them synchronously.</summary>
    public class AsyncStatus { }

    /// <summary>Passed to a view's shutdown handler.</summary>
    public class SyncStatus { }

    public abstract class ActionsPaneItem { }

    /// <summary>Changes show in the actions pane at once.</summary>
    public class ActionsPaneItemCollection : Collection<ActionsPaneItem>
    {
        internal event System.Action Changed;
        protected override void InsertItem(int index, ActionsPaneItem item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class Action : ActionsPaneItem
    {
        /// <summary>
        /// In this stub the description and image index are dropped, while MMC's Action keeps them
        /// as its Description and ImageIndex properties.
        /// </summary>
        public Action(string displayName, string description, int imageIndex, object tag)
        {
            DisplayName = displayName; Tag = tag;
        }
        public string DisplayName { get; set; }
        public object Tag { get; set; }
    }

    public class ActionSeparator : ActionsPaneItem { }

    public class ActionGroup : ActionsPaneItem
    {
        /// <summary>
        /// As with Action, the description and image index are ignored here, while MMC's
        /// ActionGroup keeps them as properties.
        /// </summary>
        public ActionGroup(string displayName, string description, int imageIndex)
        {
            DisplayName = displayName;
        }
        public string DisplayName { get; set; }
        public ActionsPaneItemCollection Items { get; } = new ActionsPaneItemCollection();
    }

    public class ViewDescription
    {
        public string DisplayName { get; set; }
        public Type ViewType { get; set; }
    }

    public class FormViewDescription : ViewDescription
    {
        public Type ControlType { get; set; }
    }

    public class HtmlViewDescription : ViewDescription
    {
        public Uri Url { get; set; }
    }

    public class ViewDescriptionCollection : Collection<ViewDescription>
    {
        public int DefaultIndex { get; set; }
    }

    public class ScopeNodeCollection : Collection<ScopeNode> { }

    public class ScopeNode
    {
        public string DisplayName { get; set; }
        public int ImageIndex { get; set; }
        public int SelectedImageIndex { get; set; }
        public StandardVerbs EnabledStandardVerbs { get; set; }
        public ActionsPaneItemCollection ActionsPaneItems { get; } = new ActionsPaneItemCollection();
        public ViewDescriptionCollection ViewDescriptions { get; } = new ViewDescriptionCollection();
        public ScopeNodeCollection Children { get; } = new ScopeNodeCollection();

        protected virtual void OnAction(Action action, AsyncStatus status) { }
        protected virtual void OnRefresh(AsyncStatus status) { }
        protected virtual void OnAddPropertyPages(PropertyPageCollection propertyPageCollection) { }

        /// <summary>Shows the node's property pages in a modal sheet.</summary>
        public void ShowPropertySheet(string title)
        {
            using (PropertySheet sheet = new PropertySheet(AddPropertyPages, title))
                sheet.ShowDialog();
        }

        internal void DoAction(Action action) { OnAction(action, new AsyncStatus()); }
        internal void DoRefresh() { OnRefresh(new AsyncStatus()); }
        internal void AddPropertyPages(PropertyPageCollection pages) { OnAddPropertyPages(pages); }
    }

    public class View
    {
        public View() { SelectionData = new SelectionData(this); }

        public ScopeNode ScopeNode { get; internal set; }
        public ActionsPaneItemCollection ActionsPaneItems { get; } = new ActionsPaneItemCollection();
        public SelectionData SelectionData { get; }

        protected virtual void OnInitialize(AsyncStatus status) { }
        protected virtual void OnAction(Action action, AsyncStatus status) { }
        protected virtual void OnSelectionAction(Action action, AsyncStatus status) { }
        protected virtual void OnAddPropertyPages(PropertyPageCollection propertyPageCollection) { }
        protected virtual void OnShow() { }
        protected virtual void OnShutdown(SyncStatus status) { }

        internal void DoInitialize() { OnInitialize(new AsyncStatus()); OnShow(); }
        internal void DoShutdown() { OnShutdown(new SyncStatus()); }
        internal void DoAction(Action action) { OnAction(action, new AsyncStatus()); }
        internal void DoSelectionAction(Action action) { OnSelectionAction(action, new AsyncStatus()); }
        internal void AddPropertyPages(PropertyPageCollection pages) { OnAddPropertyPages(pages); }
    }

    /// <summary>
    /// What is selected in a view: while there is a selection, its actions show in the actions pane
    /// below the view's, and ShowPropertySheet shows the view's property pages for it.
    /// </summary>
    public class SelectionData
    {
        private readonly View _view;

        internal SelectionData(View view)
        {
            _view = view;
            ActionsPaneItems.Changed += () => Changed?.Invoke();
        }

        public object SelectionObject { get; private set; }
        public string DisplayName { get; set; }
        public ActionsPaneItemCollection ActionsPaneItems { get; } = new ActionsPaneItemCollection();

        /// <summary>
        /// Only the selection object is kept in this stub; the multiSelection flag, the node IDs
        /// and the shared data are ignored, while MMC uses them for multiple selection and shared
        /// data.
        /// </summary>
        public void Update(object selectionObject, bool multiSelection, NodeIdCollection sharedDataNodeIds, WritableSharedDataCollection sharedData)
        {
            SelectionObject = selectionObject;
            Changed?.Invoke();
        }

        public void Clear()
        {
            SelectionObject = null;
            ActionsPaneItems.Clear();
        }

        public void ShowPropertySheet(string title)
        {
            using (PropertySheet sheet = new PropertySheet(_view.AddPropertyPages, title))
                sheet.ShowDialog();
        }

        internal event System.Action Changed;
    }

    /// <summary>
    /// This class and WritableSharedDataCollection are empty here, while in MMC they are
    /// collections that hold node IDs and shared data.
    /// </summary>
    public class NodeIdCollection { }

    public class WritableSharedDataCollection { }

    public class FormView : View
    {
        public Control Control { get; internal set; }
    }

    public class HtmlView : View
    {
        public Uri Url { get; internal set; }

        /// <summary>Shows the page at the address (again).</summary>
        public void Navigate(Uri url) { Url = url; Navigated?.Invoke(); }

        internal event System.Action Navigated;
    }

    public class PropertyPage
    {
        private bool _dirty;
        internal PropertySheet Sheet;

        public string Title { get; set; }
        public Control Control { get; set; }

        /// <summary>A dirty page enables the sheet's Apply button.</summary>
        public bool Dirty
        {
            get { return _dirty; }
            set { _dirty = value; Sheet?.UpdateApply(); }
        }

        protected virtual void OnInitialize() { }
        protected virtual bool OnApply() { return true; }
        protected virtual bool OnOK() { return true; }
        protected virtual bool QueryCancel() { return true; }
        protected virtual void OnCancel() { }
        protected virtual void OnDestroy() { }

        internal void DoInitialize() { OnInitialize(); }
        internal bool DoApply() { return OnApply(); }
        internal bool DoOK() { return OnOK(); }
        internal bool DoQueryCancel() { return QueryCancel(); }
        internal void DoCancel() { OnCancel(); }
        internal void DoDestroy() { OnDestroy(); }
    }

    public class PropertyPageCollection : Collection<PropertyPage> { }

    public class SnapIn
    {
        public ScopeNode RootNode { get; set; }
        public ImageList SmallImages { get; } = new ImageList();
        public ImageList LargeImages { get; } = new ImageList { ImageSize = new System.Drawing.Size(32, 32) };
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SnapInSettingsAttribute : Attribute
    {
        /// <summary>
        /// The ID string is ignored in this stub, while MMC reads it as the snap-in's GUID to
        /// register and identify the snap-in.
        /// </summary>
        public SnapInSettingsAttribute(string snapInId) { }
        public string DisplayName { get; set; }
        public string Description { get; set; }
    }
}
