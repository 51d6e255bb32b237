// Stand-in for the platform (not in the repository): the tree list of a hierarchical entity (a node per object,
// children loaded on demand when a node opens), the tree steps and conditions its queries use, and the
// namespaces the tree controls import.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Description;
using PriteTra.Expression;

namespace PriteTra.UI
{
    /// <summary>
    /// The tree of an entity's objects: the roots (ReloadTreeNodes) under one top node, the children of a node
    /// (GetChildNodes) filled in when it opens. A derived tree says how its levels are queried and shown.
    /// </summary>
    public partial class VCLibTreeListControl : UserControl
    {
        /// <summary>What a node holds: its object, whether its children are loaded and whether it is a leaf.</summary>
        public class NodeTag
        {
            public NodeTag(BaseObject data, bool lastLevel)
            {
                Data = data;
                LastLevel = lastLevel;
            }

            public BaseObject Data { get; }
            public bool LastLevel { get; set; }
            public bool ChildrenLoaded { get; set; }
        }

        /// <summary>The component (client module or handler) that opened the tree.</summary>
        public object SchemaComponent { get; set; }
        /// <summary>The list parameters the tree was opened with.</summary>
        public StandardListFormParameters ListParams { get; set; }

        protected LexemList _orderBy;
        protected bool _orderByDescending;
        /// <summary>The index of the chosen way the leaves list shows a node's objects.</summary>
        protected int _childrenListType;

        public VCLibTreeListControl()
        {
            TopPanel = new Panel { Dock = DockStyle.Top, Height = 28 };
            TreeView = new TreeView { Dock = DockStyle.Left, Width = 300, HideSelection = false };
            ChildrenListType = new ComboBox { Dock = DockStyle.Left, Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            ObjectList = new ObjectList { Dock = DockStyle.Fill };
            TopPanel.Controls.Add(ChildrenListType);
            Controls.Add(ObjectList);
            Controls.Add(TreeView);
            Controls.Add(TopPanel);
            TreeView.AfterSelect += (s, e) => ShowLeaves();
            ChildrenListType.SelectedIndexChanged += (s, e) =>
            {
                _childrenListType = ChildrenListType.SelectedIndex;
                ShowLeaves();
            };
            TreeView.BeforeExpand += (s, e) =>
            {
                try
                {
                    if (e.Node.Tag is NodeTag tag && !tag.ChildrenLoaded)
                    {
                        e.Node.Nodes.Clear();
                        tag.ChildrenLoaded = true;
                        var children = GetChildNodes(tag);
                        if (children != null)
                            FillTreeNode(e.Node.Nodes, children, tag.Data);
                    }
                }
                catch (Exception exc)
                {
                    PriteTra.Client.ExceptionHandler.Catch(exc);
                }
            };
        }

        public VCLibTreeListControl(string entityName, bool modal)
            : this()
        {
            EntityName = entityName;
            Modal = modal;
        }

        public Panel TopPanel { get; }
        public TreeView TreeView { get; }
        /// <summary>The objects of the selected node (its leaves).</summary>
        public ObjectList ObjectList { get; }
        /// <summary>How the leaves list shows a node's objects (the node's own, or all below it).</summary>
        public ComboBox ChildrenListType { get; }
        /// <summary>The tree was opened modally (to choose an object).</summary>
        public bool InModalState => Modal;
        public string EntityName { get; set; }
        /// <summary>The entity of the leaves (the same entity unless the tree groups leaves of another one).</summary>
        public string LeafEntityName { get; set; }
        public bool Modal { get; }
        /// <summary>A node's children are read when it opens (false: the whole tree at once).</summary>
        protected virtual bool LoadNodesOnDemand => true;
        public IObjectDescription Description { get; set; }
        public IObjectDescription LeafDescription { get; set; }
        /// <summary>The node of each shown object, by its key.</summary>
        public Dictionary<object, TreeNode> Objects2Nodes { get; } = new Dictionary<object, TreeNode>();
        public virtual CommandCollection ContextCommands => new CommandCollection();

        /// <summary>The object of the selected node.</summary>
        public BaseObject SelectedObject => (TreeView.SelectedNode?.Tag as NodeTag)?.Data;

        /// <summary>Orders the objects of each level also by the lexem.</summary>
        public void AddLexemToOrderBy(ILexem lexem, bool descending)
        {
            if (_orderBy == null)
                _orderBy = new LexemList();
            _orderBy.Add(lexem);
            _orderByDescending = descending;
        }

        /// <summary>The ways the leaves list may show a node's objects.</summary>
        protected virtual void SetupChildrenListType()
        {
            ChildrenListType.Items.Clear();
            ChildrenListType.Items.AddRange(new object[] { "Объекты узла", "Объекты узла и вложенных узлов" });
            ChildrenListType.SelectedIndex = Math.Min(_childrenListType, ChildrenListType.Items.Count - 1);
        }

        /// <summary>Runs a command of the tree on the selected object.</summary>
        public virtual object ExecCommand(Command command)
        {
            command?.Command?.Execute(SelectedObject);
            return null;
        }

        /// <summary>Shows the objects of the leaf entity under the selected node.</summary>
        private void ShowLeaves()
        {
            var node = SelectedObject;
            if (node == null || LeafEntityName == null || LeafEntityName == EntityName)
                return;
            var parent = LeafDescription?.Attributes.FirstOrDefault(a => a.LinkedDescription != null && a.LinkedDescription.Name == EntityName);
            if (parent == null)
                return;
            ObjectList.Initialize(new PriteTra.Common.UI.StandardListFormParameters { Entity = LeafEntityName }, false);
            ObjectList.SetHiddenFilter(new Criterion(new Path(new StepString(parent.Name)), new BaseObjectOperand(node)));
            ObjectList.RefreshList();
        }

        /// <summary>Sets the descriptions up and shows the roots.</summary>
        public virtual void Initialize()
        {
            SetupChildrenListType();
            if (LeafEntityName == null)
                LeafEntityName = EntityName;
            if (EntityName != null)
                SetupDescriptions(EntityName);
            if (TreeView.Nodes.Count == 0)
                TreeView.Nodes.Add(new TreeNode(Description?.FullName ?? EntityName ?? ""));
            ReloadTreeNodes();
            TreeView.Nodes[0].Expand();
        }

        protected virtual void SetupDescriptions(string entityName)
        {
            Description = BaseObject.GetObjectDescription(entityName);
            LeafDescription = BaseObject.GetObjectDescription(LeafEntityName ?? entityName);
        }

        /// <summary>The link from a child to its parent (null: the levels are not linked so).</summary>
        protected virtual Step GetParentStep() => null;

        /// <summary>The tag of an object's node: a leaf when it is of the leaf entity in a tree of two entities.</summary>
        protected NodeTag GetNodeTag(BaseObject obj)
        {
            bool leaf = LeafEntityName != null && EntityName != LeafEntityName && obj.DataName == LeafEntityName;
            return new NodeTag(obj, leaf);
        }

        /// <summary>The children of a node's object: those whose parent link leads to it.</summary>
        protected virtual QueryResult GetChildNodes(NodeTag tag)
        {
            var parent = GetParentStep();
            if (tag.LastLevel || parent == null)
                return null;
            return new Query(EntityName, new Criterion(parent, new BaseObjectOperand(tag.Data))).Run();
        }

        protected virtual void FillTreeNode(TreeNodeCollection nodes, IList<BaseObject> collection, BaseObject baseobj)
        {
            foreach (var obj in collection)
            {
                var node = new TreeNode(obj.DisplayName) { Tag = GetNodeTag(obj) };
                nodes.Add(node);
                Objects2Nodes[obj.PrimaryKey] = node;
                if (!((NodeTag)node.Tag).LastLevel)
                    node.Nodes.Add(new TreeNode(string.Empty));
            }
        }

        /// <summary>Shows the roots again: the objects with no parent.</summary>
        public virtual void ReloadTreeNodes()
        {
            Objects2Nodes.Clear();
            TreeView.Nodes[0].Nodes.Clear();
            var parent = GetParentStep();
            var query = parent == null ? new Query(EntityName) : new Query(EntityName, new Criterion(parent, new ConstOperand(null)));
            FillTreeNode(TreeView.Nodes[0].Nodes, query.Run(), null);
        }
    }
}

namespace PriteTra.UI
{
    /// <summary>The object list of a tree list (the leaves of its selected node); it may run processes on them.</summary>
    public class ObjectList : PriteTra.Controls.ObjectList.BaseObjectList
    {
        public delegate void RunProcessesEventHandler(object sender, RunProcessesEventArgs e);

        /// <summary>The processes the list is about to run on its objects (a handler may cancel them).</summary>
        public class RunProcessesEventArgs : System.ComponentModel.CancelEventArgs
        {
            public RunProcessesEventArgs(IList<VCLib.Common.Process> processes)
            {
                Processes = processes;
            }

            public IList<VCLib.Common.Process> Processes { get; }
        }

        public event RunProcessesEventHandler RunProcesses;

        /// <summary>Runs the processes unless a RunProcesses handler cancels them.</summary>
        public void Run(IList<VCLib.Common.Process> processes)
        {
            var e = new RunProcessesEventArgs(processes);
            RunProcesses?.Invoke(this, e);
            if (!e.Cancel)
                foreach (var process in processes)
                    process.Run();
        }
    }
}

namespace RaldaVia.Entities
{
    /// <summary>The tree list of RaldaVia's hierarchical dictionaries (the VCLib tree).</summary>
    public class RaldaViaTreeListControl : PriteTra.UI.VCLibTreeListControl
    {
        public RaldaViaTreeListControl()
        {
        }

        public RaldaViaTreeListControl(string entityName, bool modal)
            : base(entityName, modal)
        {
        }
    }
}

namespace RaldaVia.Extensions.BaseObject
{
    public static class BaseObjectExtensions
    {
        /// <summary>The same stored object in the apartment (null: a new one).</summary>
        public static T GetTheSame<T>(this T obj, Apartment apartment) where T : PriteTra.Common.BaseObject
        {
            return (T)(apartment ?? new Apartment()).GetInstance(obj.DataName, obj.PrimaryKey);
        }
    }
}

namespace PriteTra.Business
{
    public enum TreeLevelType { Equal, Less, LessOrEqual, Greater, GreaterOrEqual }

    /// <summary>
    /// A condition on the level of an object in its tree below the object at the path (null: the root): the level
    /// (counted by the parent links, the roots at 0) meets both comparisons.
    /// </summary>
    public class TreeLevels : Lexem
    {
        private readonly string entity;
        private readonly ILexem path;
        private readonly TreeLevelType type1;
        private readonly int level1;
        private readonly TreeLevelType type2;
        private readonly int level2;

        public TreeLevels(string entity, ILexem path, TreeLevelType type1, int level1, TreeLevelType type2, int level2)
        {
            this.entity = entity;
            this.path = path;
            this.type1 = type1;
            this.level1 = level1;
            this.type2 = type2;
            this.level2 = level2;
        }

        public override object Evaluate(object obj, object parameters)
        {
            if (!(obj is BaseObject o))
                return false;
            var from = path == null ? null : Values(path, o).FirstOrDefault() as BaseObject;
            int level = 0;
            for (var p = Parent(o); p != null && !Equals(p.PrimaryKey, from?.PrimaryKey); p = Parent(p))
                level++;
            if (from != null)
                level = Math.Max(0, level);
            return Meets(level, type1, level1) && Meets(level, type2, level2);
        }

        private static BaseObject Parent(BaseObject obj)
        {
            var field = obj.Description.Attributes.Any(a => a.Name == "ParentID") ? obj.Fields["ParentID"] : null;
            return field?.Value as BaseObject;
        }

        private static bool Meets(int level, TreeLevelType type, int value)
        {
            switch (type)
            {
                case TreeLevelType.Equal: return level == value;
                case TreeLevelType.Less: return level < value;
                case TreeLevelType.LessOrEqual: return level <= value;
                case TreeLevelType.Greater: return level > value;
                default: return level >= value;
            }
        }
    }
}

namespace PriteTra.Expression
{
    public enum StepTreeType { Children, Descendants, Ancestors }
    public enum StepLevelType { Children, All }

    /// <summary>A step to the objects below (or above) in the tree: the "Children" lists followed down.</summary>
    public class StepTree : Step
    {
        public StepTree(StepTreeType type, StepLevelType levelType, int level, LexemList orderBy, bool orderByDescending)
        {
            Type = type;
            LevelType = levelType;
            Level = level;
        }

        public StepTreeType Type { get; }
        public StepLevelType LevelType { get; }
        public int Level { get; }

        internal override IEnumerable<object> Next(BaseObject obj)
        {
            if (Type == StepTreeType.Ancestors)
            {
                for (var p = obj.Fields["ParentID"].Value as BaseObject; p != null; p = p.Fields["ParentID"].Value as BaseObject)
                    yield return p;
                yield break;
            }
            foreach (var child in new StepString("Children").Next(obj).OfType<BaseObject>())
            {
                yield return child;
                if (Type == StepTreeType.Descendants)
                    foreach (var below in Next(child))
                        yield return below;
            }
        }
    }

    public partial class LexemList
    {
        public LexemList(int capacity)
        {
            items.Capacity = capacity;
        }
    }

    public partial class MathOperator
    {
        private OperandList childs;

        /// <summary>The operands in order (more than two nest the former ones under the same sign).</summary>
        public OperandList Childs => childs ?? (childs = new OperandList(this));

        public class OperandList
        {
            private readonly MathOperator owner;

            internal OperandList(MathOperator owner)
            {
                this.owner = owner;
            }

            public void Add(ILexem operand)
            {
                if (owner.Operand1 == null)
                    owner.Operand1 = operand;
                else if (owner.Operand2 == null)
                    owner.Operand2 = operand;
                else
                {
                    owner.Operand1 = new MathOperator { Sign = owner.Sign, Operand1 = owner.Operand1, Operand2 = owner.Operand2 };
                    owner.Operand2 = operand;
                }
            }
        }
    }
}
