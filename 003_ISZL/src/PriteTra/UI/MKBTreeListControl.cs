/*
 * Shows MKB records as a tree whose nodes display code with name, ordered by MKB code.
 * ReloadTreeNodes rebuilds the nodes under the first root node from records with no parent. With
 * LoadNodesOnDemand, each node gets an empty placeholder child, and GetChildNodes supplies the
 * real children later. Otherwise, descendants come back in the same query and FillTreeNode
 * recurses through them. Objects2Nodes maps each loaded record's primary key to its node and is
 * cleared on every reload.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using PriteTra.Business;
using PriteTra.UI.Common;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Description;
using PriteTra.Client;
using ISZL.Entities;

namespace PriteTra.UI
{
  public class MKBTreeListControl : VCLibTreeListControl
  {
    public MKBTreeListControl()
      : base()
    {
      InitializeComponent();
    }

    public MKBTreeListControl(string entityName, bool modal)
      : base(entityName, modal)
    {
      InitializeComponent();
    }

    public override void Initialize()
    {
      base.Initialize();

      // The top panel is hidden only after the base setup has run.
      this.TopPanel.Visible = false;
    }

    protected override Step GetParentStep()
    {
      return MKB.sipParentID;
    }

    protected override QueryResult GetChildNodes(NodeTag tag)
    {
      // Nodes flagged as last level get no query at all.
      if (tag.LastLevel)
      {
        return null;
      }
      Query query = new Query(EntityName);
      Criteria criteria = new Criteria();
      criteria.Add(new TreeLevels(this.EntityName, null, TreeLevelType.Equal, 0, TreeLevelType.LessOrEqual, 1));

      // Combined with the TreeLevels criterion, the parent match limits results to records whose
      // parent is the tag's object.
      criteria.Add(new Criterion(MKB.sipParentID, new BaseObjectOperand(tag.Data, null)));    //И с родителем из тэга...
      query.Condition = criteria;
      LexemList orderBy = new LexemList(1);
      orderBy.Add(MKB.siaMCBCode);
      query.OrderBy = orderBy;
      query.ReturnAttributes.Add(MKB.siaCodeWithName);
      // The tree index attributes and parent are requested only for hierarchical descriptions, so
      // the loaded records carry their tree position.
      if (Description.IsHierarchical)
      {
        query.ReturnAttributes.Add(new StepString(Description.Attributes["LeftIndex"].Name));
        query.ReturnAttributes.Add(new StepString(Description.Attributes["RightIndex"].Name));
        query.ReturnAttributes.Add(new StepString(Description.Attributes["TreeLevel"].Name));
        query.ReturnAttributes.Add(MKB.sipParentID);
      }
      return query.Run();
    }

    protected override void FillTreeNode(TreeNodeCollection nodes, IList<BaseObject> collection, BaseObject baseobj)
    {
      for (int i = 0; i < collection.Count; i++)
      {
        BaseObject obj = collection[i];
        TreeNode node = new TreeNode(obj.GetAttributeAsString(MKB.siaCodeWithName));
        nodes.Add(node);

        Objects2Nodes.Add(obj.PrimaryKey, node);

        NodeTag tag = this.GetNodeTag(obj);
        node.Tag = tag;

        // A ChildrenLoaded flag that is already true is kept; otherwise it becomes true only when
        // loading is not on demand.
        if (!tag.ChildrenLoaded)
        {
          tag.ChildrenLoaded = !LoadNodesOnDemand;
        }

        if (LoadNodesOnDemand)
        {
          //Если признак загрузки дочерних узлов установлен в false, то
          //нужна затычка - пустой дочерний узел
          if (!tag.ChildrenLoaded && !tag.LastLevel)
          {
            node.Nodes.Add(new TreeNode(string.Empty));//Добавляем пустой дочерний узел.
          }
        }
        else
        {
          // The Children field is filled by the descendant path that ReloadTreeNodes requests when
          // loading is not on demand.
          FillTreeNode(node.Nodes, (IList<BaseObject>)obj.Fields["Children"], obj);
        }
      }
    }

    public override void ReloadTreeNodes()
    {
      Objects2Nodes.Clear();
      // Requires a root node at index 0; only its children are rebuilt.
      this.TreeView.Nodes[0].Nodes.Clear();
      Query query = new Query(EntityName);
      Criteria criteria = new Criteria();
      criteria.Add(new Criterion(MKB.sipParentID, new ConstOperand(null)));
      // When EntityName equals LeafEntityName, the level criterion is added, and the descendant
      // step below gets 1 instead of 0.
      if (EntityName == LeafEntityName)
      {
        criteria.Add(new TreeLevels(this.EntityName, null, TreeLevelType.Equal, 0, TreeLevelType.LessOrEqual, 1));
      }
      query.Condition = criteria;
      query.ReturnAttributes.Add(MKB.siaCodeWithName);
      if (Description.IsHierarchical)
      {
        query.ReturnAttributes.Add(new StepString(Description.Attributes["LeftIndex"].Name));
        query.ReturnAttributes.Add(new StepString(Description.Attributes["RightIndex"].Name));
        query.ReturnAttributes.Add(new StepString(Description.Attributes["TreeLevel"].Name));
        query.ReturnAttributes.Add(MKB.sipParentID);
      }
      if (!LoadNodesOnDemand)
      {
        query.ReturnAttributes.Add(new Path(new StepTree(StepTreeType.Descendants, StepLevelType.Children, (EntityName == LeafEntityName) ? 1 : 0, this._orderBy, this._orderByDescending), MKB.siaCodeWithName));
      }
      LexemList orderBy = new LexemList(1);
      orderBy.Add(MKB.siaMCBCode);
      query.OrderBy = orderBy;

      QueryResult res = query.Run();

      FillTreeNode(this.TreeView.Nodes[0].Nodes, res, null);
    }

    private void InitializeComponent()
    {
      this.TopPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // TreeView
      //       
      this.TreeView.LineColor = System.Drawing.Color.Black;
      this.TreeView.ShowNodeToolTips = true;
      // 
      // MKBTreeListControl
      // 
      this.Name = "MKBTreeListControl";
      this.TopPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }

  }
}
