using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.UI;

namespace ISZL.Client
{
    /// <summary>
    /// The plain data form of an entity, for the forms the main window registers that have no layout of their
    /// own: a label and a bound control per attribute the form names (every value, choice and link attribute
    /// of the object when it names none), a list per child list it names (the child entity's attributes as its columns), and Save / Close buttons.
    /// </summary>
    public class ISZLEntityDataForm : ISZLDataForm
    {
        private readonly TableLayoutPanel fieldsTable = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly TabControl childTabs = new TabControl { Dock = DockStyle.Bottom, Height = 220 };
        private bool built;

        public ISZLEntityDataForm()
        {
            Width = 640;
            Height = 560;
            StartPosition = FormStartPosition.CenterParent;
            fieldsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
            fieldsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var close = new Button { Text = "Закрыть" };
            close.Click += (s, e) => Close();
            var save = new Button { Text = "Сохранить" };
            save.Click += (s, e) => DoSave();
            buttons.Controls.Add(close);
            buttons.Controls.Add(save);
            Controls.Add(fieldsTable);
            Controls.Add(childTabs);
            Controls.Add(buttons);
        }

        /// <summary>The form's caption when it has no object.</summary>
        protected virtual string FormCaption => null;

        /// <summary>The attributes the form shows, in order (null: every value, choice and link attribute).</summary>
        protected virtual IEnumerable<StepString> Fields => null;

        /// <summary>The child lists the form shows, each on its own tab, with the tab's caption.</summary>
        protected virtual IEnumerable<KeyValuePair<string, StepString>> ChildLists => Enumerable.Empty<KeyValuePair<string, StepString>>();

        public override string Caption => FormCaption ?? DataObjectAtPath?.Description.Name ?? base.Caption;

        protected override void CustomInitControls()
        {
            base.CustomInitControls();
            if (built || DataObjectAtPath == null)
                return;
            built = true;
            var description = DataObjectAtPath.Description;
            var attributes = Fields == null
                ? description.Attributes.Where(a => a != description.PrimaryKey && (a.Kind == AttributeKind.Value || a.Kind == AttributeKind.Choice || a.Kind == AttributeKind.Link))
                : Fields.Select(f => description.GetAttribute(f.Name)).Where(a => a != null);
            foreach (var attribute in attributes)
            {
                var control = ControlFor(attribute);
                control.SetDataPath(new StepString(attribute.Name));
                var shown = (Control)control;
                shown.Dock = DockStyle.Fill;
                fieldsTable.Controls.Add(new Label { Text = string.IsNullOrEmpty(attribute.Description) ? attribute.Name : attribute.Description, AutoSize = true, Anchor = AnchorStyles.Left });
                fieldsTable.Controls.Add(shown);
                Connect(control);
            }
            foreach (var child in ChildLists)
            {
                if (!(description.GetAttribute(child.Value.Name) is IChildAttributeDescription children))
                    continue;
                // Its columns: the child entity's attributes, as its list shows them, without the link back to the object.
                var rows = children.RelatedObjectDescription;
                var list = new DbcListView { Dock = DockStyle.Fill };
                list.Attributes = new PathsList(rows.Attributes.Where(a => a != rows.PrimaryKey && a != children.RelatedAttributeDescription && a.Kind != AttributeKind.ChildList)
                    .Take(12).Select(a => (ILexem)new StepString(a.Name)).ToArray());
                list.SetDataPath(child.Value);
                var page = new TabPage(child.Key);
                page.Controls.Add(list);
                childTabs.TabPages.Add(page);
                Connect(list);
            }
            childTabs.Visible = childTabs.TabPages.Count > 0;
        }

        private static IDataControl ControlFor(IAttributeDescription attribute)
        {
            if (attribute.Kind == AttributeKind.Choice)
                return new DbcComboBoxTbl();
            if (attribute.Kind == AttributeKind.Link)
                return new VCLibLinkBox();
            var type = attribute.ValueType;
            if (type == typeof(bool))
                return new DbcCheckBox();
            if (type == typeof(DateTime))
                return new VCLibDateBox();
            if (type == typeof(int) || type == typeof(long) || type == typeof(decimal) || type == typeof(short) || type == typeof(byte) || type == typeof(double))
                return new DbcNumBox();
            return new DbcTextBox();
        }

        /// <summary>A child list tab: its caption and the child list's step.</summary>
        protected static KeyValuePair<string, StepString> Tab(string caption, StepString step) => new KeyValuePair<string, StepString>(caption, step);
    }
}
