// Stand-in for the platform (not in the repository): the object list control of user forms (BaseObjectList:
// the entity's stored objects meeting the list's and the form's filters), the tree list of hierarchical
// entities (VCLibTreeListControl), the base schema's filter editor, report results and the client's command
// handler of UI processes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.UI;
using VCLib.Common;

namespace PriteTra.UI
{
    /// <summary>The list part of a tree list: it tells RunProcesses when a listed object's processes are run.</summary>
    public class ObjectList : ListView
    {
        public delegate void RunProcessesEventHandler(object sender, RunProcessesEventArgs e);

        public class RunProcessesEventArgs : EventArgs
        {
            public RunProcessesEventArgs(BaseObject obj)
            {
                Object = obj;
            }

            public BaseObject Object { get; }
        }

        public event RunProcessesEventHandler RunProcesses;

        public void RaiseRunProcesses(BaseObject obj) => RunProcesses?.Invoke(this, new RunProcessesEventArgs(obj));
    }

    /// <summary>
    /// The tree list of a hierarchical entity (a user form): a top panel, the tree of the entity's objects
    /// (children under their parent) and the list of the selected node's children.
    /// </summary>
    public class VCLibTreeListControl : BaseForm
    {
        protected List<ILexem> _orderBy = new List<ILexem>();
        protected List<bool> _orderByDescending = new List<bool>();
        protected int _childrenListType;

        public VCLibTreeListControl()
        {
            TopPanel = new Panel { Dock = DockStyle.Top, Height = 30 };
            TreeView = new TreeView { Dock = DockStyle.Left, Width = 300, HideSelection = false };
            ObjectList = new ObjectList { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            ChildrenListType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Right };
            ChildrenListType.Items.AddRange(new object[] { "Дочерние", "Все потомки", "Листья", "Все" });
            TopPanel.Controls.Add(ChildrenListType);
            Controls.Add(ObjectList);
            Controls.Add(TreeView);
            Controls.Add(TopPanel);
            TreeView.AfterSelect += (s, e) => ShowChildren(e.Node?.Tag as BaseObject);
            ObjectList.DoubleClick += (s, e) =>
            {
                if (ObjectList.SelectedItems.Count > 0 && ObjectList.SelectedItems[0].Tag is BaseObject obj)
                {
                    Data = obj;
                    ObjectList.RaiseRunProcesses(obj);
                }
            };
        }

        public VCLibTreeListControl(string entityName, bool modal) : this()
        {
            EntityName = entityName;
            LeafEntityName = entityName;
            InModalState = modal;
        }

        public Panel TopPanel { get; }
        public TreeView TreeView { get; }
        public ObjectList ObjectList { get; }
        public ComboBox ChildrenListType { get; }
        public string EntityName { get; protected set; }
        /// <summary>The entity whose objects are the tree's leaves (the entity itself here).</summary>
        public string LeafEntityName { get; protected set; }
        public bool InModalState { get; protected set; }
        public object SchemaComponent { get; set; }
        public StandardListFormParameters ListParams { get; set; }
        public IObjectDescription Description => BaseObject.GetObjectDescription(EntityName);
        public override string Caption => ListParams?.Caption ?? EntityName;

        /// <summary>Children are loaded when their node is opened.</summary>
        protected virtual bool LoadNodesOnDemand => true;

        public void AddLexemToOrderBy(ILexem lexem, bool descending)
        {
            _orderBy.Add(lexem);
            _orderByDescending.Add(descending);
        }

        public override void Initialize()
        {
            base.Initialize();
            SetupChildrenListType();
            ReloadTreeNodes();
        }

        protected virtual void SetupChildrenListType()
        {
            if (ChildrenListType.Items.Count > 0 && ChildrenListType.SelectedIndex < 0)
                ChildrenListType.SelectedIndex = 0;
        }

        /// <summary>Shows the entity's objects: every stored object under one root node.</summary>
        public virtual void ReloadTreeNodes()
        {
            if (string.IsNullOrEmpty(EntityName))
                return;
            TreeView.Nodes.Clear();
            var root = TreeView.Nodes.Add(ListParams?.Caption ?? EntityName);
            var query = ListParams?.HiddenFilterLexem == null ? new Query(EntityName) : new Query(EntityName, ListParams.HiddenFilterLexem);
            foreach (BaseObject obj in query.Run())
                root.Nodes.Add(new TreeNode(obj.DisplayName) { Tag = obj });
            root.Expand();
        }

        private void ShowChildren(BaseObject parent)
        {
            ObjectList.Items.Clear();
            if (ObjectList.Columns.Count == 0)
                ObjectList.Columns.Add(Caption, 400);
            if (parent != null)
                ObjectList.Items.Add(new ListViewItem(parent.DisplayName) { Tag = parent });
        }
    }
}

namespace PriteTra.Controls.ObjectList
{
    /// <summary>
    /// The object list of a user form: the entity's stored objects that meet the list parameters' hidden filter
    /// and the form's filter (SetHiddenFilter); it tells when the selection changes, a row is activated and a
    /// search (refresh) is done.
    /// </summary>
    public class BaseObjectList : UserControl
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private List<IAttributeDescription> columns = new List<IAttributeDescription>();
        private ILexem hiddenFilter;

        public BaseObjectList()
        {
            Controls.Add(list);
            list.SelectedIndexChanged += (s, e) => SelectedItemChanged?.Invoke(this, EventArgs.Empty);
            list.ItemActivate += (s, e) => ItemActivated?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler SelectedItemChanged;
        public event EventHandler SearchCompleteFinished;
        public event EventHandler ItemActivated;
        public event EventHandler FilterChanged;

        public StandardListFormParameters ListParams { get; set; }
        public string Entity => ListParams?.Entity;
        public bool AutoRefreshAllowed { get; set; } = true;
        public bool ProcessIndicatorVisible { get; set; } = true;
        public bool Filterable { get; set; } = true;
        public bool HideSelection { get => list.HideSelection; set => list.HideSelection = value; }
        /// <summary>A search (refresh) is running.</summary>
        public bool Searching { get; private set; }
        /// <summary>The filter the user set on the list's panel (none in the stand-in).</summary>
        public ILexem CurrentPanelFilter { get; set; }
        public int ItemsCount => list.Items.Count;
        public int SelectedItemsCount => list.SelectedItems.Count;

        public void Initialize(StandardListFormParameters listParams, bool refresh, string objectListId = null)
        {
            ListParams = listParams;
            list.MultiSelect = listParams?.MultiSelect ?? false;
            list.Columns.Clear();
            columns = new List<IAttributeDescription>();
            if (!string.IsNullOrEmpty(Entity))
            {
                var description = BaseObject.GetObjectDescription(Entity);
                columns = description.Attributes
                    .Where(a => a != description.PrimaryKey && (a.Kind == AttributeKind.Value || a.Kind == AttributeKind.Choice || a.Kind == AttributeKind.Link))
                    .Take(12).ToList();
                foreach (var a in columns)
                    list.Columns.Add(string.IsNullOrEmpty(a.Description) ? a.Name : a.Description, 120);
            }
            if (refresh)
                RefreshList();
        }

        /// <summary>The form's own filter, besides the list parameters' hidden filter.</summary>
        public void SetHiddenFilter(ILexem filter)
        {
            hiddenFilter = filter;
            FilterChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Lets the next refresh search again (the stand-in always searches).</summary>
        public void DropPreventSearchFlag()
        {
        }

        public void RefreshList() => RefreshList(true, false);

        public void RefreshList(bool keepSelection, bool async)
        {
            if (string.IsNullOrEmpty(Entity))
                return;
            Searching = true;
            var selected = new HashSet<BaseObject>(GetSelectedObjects(true));
            list.BeginUpdate();
            try
            {
                list.Items.Clear();
                var conditions = new List<ILexem>();
                if (ListParams.HiddenFilterLexem != null)
                    conditions.Add(ListParams.HiddenFilterLexem);
                if (hiddenFilter != null)
                    conditions.Add(hiddenFilter);
                if (CurrentPanelFilter != null)
                    conditions.Add(CurrentPanelFilter);
                var query = conditions.Count == 0 ? new Query(Entity) : new Query(Entity, new Criteria(conditions));
                foreach (BaseObject obj in query.Run())
                {
                    var texts = columns.Select(a => DbcListView.TextOf(obj, new Path(new StepString(a.Name)))).ToList();
                    var item = new ListViewItem(texts.Count == 0 ? obj.DisplayName : texts[0]) { Tag = obj };
                    foreach (var text in texts.Skip(1))
                        item.SubItems.Add(text);
                    list.Items.Add(item);
                    if (keepSelection && selected.Contains(obj))
                        item.Selected = true;
                }
            }
            finally
            {
                list.EndUpdate();
                Searching = false;
            }
            SearchCompleteFinished?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The selected objects (all listed ones when none is selected and onlySelected is false).</summary>
        public List<BaseObject> GetSelectedObjects(bool onlySelected)
        {
            IEnumerable items = list.SelectedItems.Count > 0 || onlySelected ? (IEnumerable)list.SelectedItems : list.Items;
            return items.Cast<ListViewItem>().Select(i => (BaseObject)i.Tag).ToList();
        }

        public List<string> GetEntitiesToTrack() => string.IsNullOrEmpty(Entity) ? new List<string>() : new List<string> { Entity };

        public void TrackChanges(KernelProcess changedObjects)
        {
            if (changedObjects != null && changedObjects.Values.Any(objs => objs.Keys.Contains(Entity)))
                RefreshList();
        }

        /// <summary>Runs a list command: Refresh, Open (the selected object's form), Add (a new object's form).</summary>
        public object ExecCommand(Command command)
        {
            switch (command?.Name)
            {
                case "Refresh":
                    RefreshList();
                    break;
                case "Open":
                    var obj = GetSelectedObjects(true).FirstOrDefault();
                    if (obj != null)
                        StandardListForm.OpenDataForm(obj, ListParams?.Context, FindForm());
                    break;
                case "Add":
                    if (!string.IsNullOrEmpty(Entity))
                        StandardListForm.OpenDataForm(BaseObject.GetInstance(Entity, true), ListParams?.Context, FindForm());
                    break;
            }
            return null;
        }
    }
}

namespace VCLib.Client
{
    /// <summary>
    /// The base schema's filter editor: it edits a filter expression kept in a string field (as its text here),
    /// over the attributes of EntName.
    /// </summary>
    public class dbcFilterEditor : PriteTra.UI.DbcTextBox
    {
        private readonly List<PriteTra.UI.Configuration.FilterEditorItem> additionalParameters = new List<PriteTra.UI.Configuration.FilterEditorItem>();

        public dbcFilterEditor()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }

        /// <summary>The entity whose attributes the filter uses.</summary>
        public string EntName { get; set; }
        public bool ShowCalculated { get; set; } = true;
        public bool HideAttributesTree { get; set; } = true;
        /// <summary>The editor edits a value expression rather than a condition.</summary>
        public bool ValueMode { get; set; }

        /// <summary>The editor may be edited even when the form is read-only.</summary>
        public bool ForceEditable
        {
            get { return !ReadOnly; }
            set { ReadOnly = !value; }
        }

        /// <summary>The parameters offered besides the entity's attributes.</summary>
        public IList<PriteTra.UI.Configuration.FilterEditorItem> AdditionalParameters => additionalParameters;

        public void AddAdditionalParameters(IEnumerable<PriteTra.UI.Configuration.FilterEditorItem> items)
        {
            additionalParameters.AddRange(items);
        }
    }
}

namespace PriteTra.UI
{
    /// <summary>The client UI's settings, and the items of the filter editor.</summary>
    public static class Configuration
    {
        /// <summary>Standard lists get an export button.</summary>
        public static bool IsCreateStandartListExportButton { get; set; } = true;

        /// <summary>The group of the filter editor's items.</summary>
        public enum FilterEditorGroup { Attributes, Functions, Operators, Parameters, Other }

        /// <summary>An item the filter editor offers: its block type, caption, description, text and group.</summary>
        public class FilterEditorItem
        {
            public FilterEditorItem(Type blockType, string caption, string description, string text, FilterEditorGroup group)
            {
                BlockType = blockType;
                Caption = caption;
                Description = description;
                Text = text;
                Group = group;
            }

            public Type BlockType { get; }
            public string Caption { get; }
            public string Description { get; }
            public string Text { get; }
            public FilterEditorGroup Group { get; }
        }
    }
}

namespace VCLib.Common.Collections
{
    /// <summary>A document a report made: its file name, content and the printer to print it on.</summary>
    [Serializable]
    public class ReportResult
    {
        public string FileName { get; set; }
        public byte[] Content { get; set; }
        public string Printer { get; set; }
    }

    /// <summary>The documents a report made.</summary>
    [Serializable]
    public class ReportResults : List<ReportResult>
    {
    }
}
