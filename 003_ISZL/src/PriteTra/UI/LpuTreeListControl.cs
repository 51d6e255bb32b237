/*
 * Tree of districts whose nesting comes from their codes: a district sits under the longest other
 * district code that is a prefix of its own. ReloadTreeNodes fills the first level under the root
 * node, and GetChildNodes queries the direct children of an expanded district. FillTreeNode turns
 * each result into nodes and records them by primary key in Objects2Nodes. When nodes load on
 * demand, unloaded branches get a placeholder child so they can be expanded. Branch nodes use the
 * district description and leaves use the description of the entity passed in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaVia.Entities;
using PriteTra.Expression;
using PriteTra.Common;
using PriteTra.Common.UI;
using RaldaVia.Extensions.BaseObject;

namespace PriteTra.UI
{
    using Entity = ISZL.Entities;
    /// <summary>
    /// Контрол, отображающий в виде дерева список лечебных учреждений с разделением по районам
    /// {4c8b18ec-2350-416d-8cd6-21c37ebc9762}
    /// </summary>
    public class LpuTreeListControl : RaldaViaTreeListControl
    {
        #region .ctor

        public LpuTreeListControl()
            : base()
        {
            InitializeComponent();
        }

        public LpuTreeListControl(string entityName, bool modal)
            : base(entityName, modal)
        {
            InitializeComponent();
        }

        #endregion

        #region Переопределенные методы и свойства

        public override void Initialize()
        {
            base.Initialize();

            // контрол, содержащий закладку не пользуется, пока скроем его
            this.TopPanel.Visible = false;
        }

        protected override Step GetParentStep()
        {
            return null;
        }

        /// <summary>
        /// No context commands are offered for this tree.
        /// </summary>
        public override CommandCollection ContextCommands
        {
            get { return null; }
        }

        /// <summary>
        /// Branch levels use the district description, while leaves use the description of the
        /// entity the control was created for.
        /// </summary>
        protected override void SetupDescriptions(string entityName)
        {
            this.Description = BaseObject.GetObjectDescription(Entity.RAJONRT.EntityName);
            this.LeafDescription = BaseObject.GetObjectDescription(entityName);
        }

        protected override QueryResult GetChildNodes(NodeTag tag)
        {
            // A last-level node has no children to query.
            if (tag.LastLevel)
                return null;

            Entity.RAJONRT rajon = (Entity.RAJONRT)tag.Data;
            
            Criteria c = new Criteria();
            // Matches every other district whose code starts with this one and has no district in
            // between. For example, "12" matches "1203" but not "120305".
            c.Add(new Criterion(Entity.RAJONRT.siaCode, new ConstOperand(rajon.Code.Value + "%"), CriterionOperator.Like));
            c.Add(new Criterion(Entity.RAJONRT.siaRajonrtID, new ConstOperand(rajon.RajonrtID.Value), true));

            // The NOT EXISTS subquery looks for an in-between district. That district must be
            // neither the candidate (the OwnerQueryLevel = 1 path refers to the outer row) nor the
            // parent. Its code must start with the parent's code, and its code followed by "%"
            // must match the candidate's code.
            CriterionExists between = new CriterionExists();
            between.Not = true;
            between.EntityName = Entity.RAJONRT.EntityName;

            Criteria bc = new Criteria();
            bc.Add(new Criterion(
                Entity.RAJONRT.siaRajonrtID,
                new Path(Entity.RAJONRT.siaRajonrtID) { OwnerQueryLevel = 1 },
                true));
            bc.Add(new Criterion(Entity.RAJONRT.siaRajonrtID, new ConstOperand(rajon.RajonrtID.Value), true));
            bc.Add(new Criterion(Entity.RAJONRT.siaCode, new ConstOperand(rajon.Code.Value + "%"), CriterionOperator.Like));

            MathOperator bconcat = new MathOperator();
            bconcat.Sign = "+";
            bconcat.Childs.Add(Entity.RAJONRT.siaCode);
            bconcat.Childs.Add(new ConstOperand("%"));

            bc.Add(new Criterion(
                new Path(Entity.RAJONRT.siaCode) { OwnerQueryLevel = 1 },
                bconcat,
                CriterionOperator.Like));

            between.Condition = bc;
            c.Add(between);

            Query q = new Query(Entity.RAJONRT.EntityName, c);
            // Children come back sorted by name, with only code and name fetched.
            q.AddLexemToOrderBy(Entity.RAJONRT.siaName);
            q.ReturnAttributes.Add(Entity.RAJONRT.siaCode);
            q.ReturnAttributes.Add(Entity.RAJONRT.siaName);

            return q.Run();
        }


        protected override void FillTreeNode(TreeNodeCollection nodes, IList<BaseObject> collection, BaseObject baseobj)
        {
            for (Int32 i = 0; i < collection.Count; i++)
            {
                BaseObject obj = collection[i];
                TreeNode childNode = new TreeNode(obj.GetAttributeAsString(Entity.RAJONRT.siaName));
                nodes.Add(childNode);
                Objects2Nodes.Add(obj.PrimaryKey, childNode);

                NodeTag tag = GetNodeTag(obj);
                childNode.Tag = tag;

                // When nodes are not loaded on demand, a tag that is not yet loaded is marked as
                // loaded, since nothing will be fetched later.
                if (!tag.ChildrenLoaded)
                    tag.ChildrenLoaded = !LoadNodesOnDemand;

                if (LoadNodesOnDemand)
                {
                    // The empty placeholder child gives an unloaded branch an expand marker;
                    // last-level nodes get none, so they show as leaves.
                    if (!tag.ChildrenLoaded)
                        if (!tag.LastLevel)
                            childNode.Nodes.Add(new TreeNode(String.Empty));
                }
            }
        }

        public override void ReloadTreeNodes()
        {
            // The node map and the root's children are cleared first so that a reload keeps no
            // stale nodes.
            Objects2Nodes.Clear();
            TreeView.Nodes[0].Nodes.Clear();

            // Selects top-level districts: those for which no other district exists whose code,
            // followed by "%", matches the candidate's code, so no other code is a prefix of it.
            // Example: with codes "12", "1203" and "15", only "12" and "15" qualify.
            CriterionExists exists = new CriterionExists();
            exists.Not = true;
            exists.EntityName = Entity.RAJONRT.EntityName;

            Criteria c = new Criteria();
            c.Add(new Criterion(
                Entity.RAJONRT.siaRajonrtID,
                new Path(Entity.RAJONRT.siaRajonrtID) { OwnerQueryLevel = 1 },
                true));

            MathOperator concat = new MathOperator();
            concat.Sign = "+";
            concat.Childs.Add(Entity.RAJONRT.siaCode);
            concat.Childs.Add(new ConstOperand("%"));

            c.Add(new Criterion(
                new Path(Entity.RAJONRT.siaCode) { OwnerQueryLevel = 1 },
                concat,
                CriterionOperator.Like));

            exists.Condition = c;

            Query q = new Query(Entity.RAJONRT.EntityName, exists);
            q.ReturnAttributes.Add(Entity.RAJONRT.siaCode);
            q.ReturnAttributes.Add(Entity.RAJONRT.siaName);
            q.AddLexemToOrderBy(Entity.RAJONRT.siaName);
            QueryResult qr = q.Run();

            // The results go directly under the root node at index 0.
            FillTreeNode(TreeView.Nodes[0].Nodes, qr, null);
        }

        #endregion

        #region Windows Forms Designer generated code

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
            // LpuTreeListControl
            // 
            this.Name = "LpuTreeListControl";
            this.TopPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
