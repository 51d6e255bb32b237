// Stand-in for the platform (not in the repository): what the client's composite data forms use: a command given
// to a form to run (with its appearances), a form's commands and running them, the object list control (the rows
// of an entity in a form, with its own commands), a tab control of data pages, the fast filters of a number and of
// a link, the NOT of a condition, the equality of two lexems, and opening an object's form modally.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using PriteTra;

namespace PriteTra.Common
{
    /// <summary>How a command appears on a toolbar (BeginsGroup: a separator before it).</summary>
    public class ToolBarAppearance
    {
        public bool BeginsGroup { get; set; }
    }

    public partial class CommandEntry
    {
        private List<object> appearances;

        /// <summary>The name of the command.</summary>
        public string Name => Command?.Name;

        /// <summary>How the command appears (a toolbar appearance when it is on the toolbar).</summary>
        public IList<object> Appearances => appearances ?? (appearances = InToolBar ? new List<object> { new ToolBarAppearance { BeginsGroup = BeginGroup } } : new List<object>());
    }

    /// <summary>A command given to a form to run.</summary>
    public class Command : CommandEntry
    {
        public Command(ProcessCommand command)
        {
            Command = command;
        }

        protected Command()
        {
        }
    }
}

namespace PriteTra.Expression
{
    /// <summary>The negation of a condition.</summary>
    public class Not : Lexem
    {
        public Not(ILexem condition)
        {
            Condition = condition;
        }

        public ILexem Condition { get; }
        public override object Evaluate(object obj, object parameters) => !IsTrue(Condition, obj);
        public override string ToString() => "NOT (" + Condition + ")";
    }
}

namespace VCLib.Extensions.Lexem
{
    public static class LexemEqualityExtensions
    {
        /// <summary>The condition that the lexem's value equals the other's.</summary>
        public static Criterion Equality(this ILexem lexem, ILexem other) => new Criterion(lexem, other, CriterionOperator.Equal);
    }
}

namespace PriteTra.Common.UI
{
    public partial class StandardListFormParameters
    {
        /// <summary>Whether the list shows its filter bar.</summary>
        public bool ShowFilterBar { get; set; } = true;
        /// <summary>A list opened to choose closes when a row is chosen.</summary>
        public bool CloseOnSelect { get; set; }
    }
}

namespace VCLib.Processes.UI
{
    public static partial class OpenFormProcess
    {
        /// <summary>Opens the object's data form modally in the context (nothing for no object).</summary>
        public static object OpenModal(BaseObject obj, string context)
        {
            if (obj == null)
                return null;
            return Run(obj, true, context, null, null);
        }
    }
}

namespace VCLib.Client
{
    public partial class VCLibDataForm
    {
        /// <summary>The attributes the form shows of listed objects (null: its own choice).</summary>
        public PathsCollection DisplayAttributes { get; set; }
        /// <summary>The format of the form's caption (null: the caption).</summary>
        public string DisplayFormat { get; set; }
        /// <summary>The form is shown modally.</summary>
        public bool InModalState { get; set; }
        public System.Data.IsolationLevel IsolationLevel { get; set; }
        /// <summary>Validation errors are listed in a window of their own.</summary>
        public bool ShowErrorsForm { get; set; }

        /// <summary>The commands the form offers for the object in the context.</summary>
        public virtual void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
            collection.AddRange(ContextCommands);
        }

        /// <summary>Runs a command of the form (its process on the form's object) and gives back its result.</summary>
        public virtual object ExecCommand(Command command)
        {
            command?.Command?.Execute(DataObjectAtPath);
            return null;
        }

        /// <summary>The form's commands changed (the main window asks for them again).</summary>
        public event EventHandler ContextCmdStateChanged;

        protected void SendContextCmdStateChanged()
        {
            ContextCmdStateChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace VCLib.Client.CustomControls.DbcTabControl
{
    /// <summary>The tab control of the data forms.</summary>
    public class DbcTabControl : TabControl
    {
    }
}

namespace VCLib.Client.CustomControls.FilterControls
{
    using VCLib.Common.UI;

    /// <summary>A fast filter of a number (a year...): the condition Condition makes of the chosen value.</summary>
    public class NumericUpDownFilterControl : UserControl, IFastFilterControl
    {
        private readonly Label label = new Label { Dock = DockStyle.Left, AutoSize = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private readonly NumericUpDown number = new NumericUpDown { Dock = DockStyle.Left, Minimum = 0, Maximum = 9999, Width = 70 };

        public NumericUpDownFilterControl()
        {
            Height = 26;
            Controls.Add(number);
            Controls.Add(label);
            number.ValueChanged += (s, e) => FilterChanged?.Invoke(this);
        }

        public event FilterChangedEventHandler FilterChanged;

        public string Label
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public Func<decimal, ILexem> Condition { get; set; }

        public decimal StartValue
        {
            get { return number.Value; }
            set { number.Value = value; }
        }

        public IFastFilterControl CreateControl() => new NumericUpDownFilterControl { Name = Name, Label = Label, Condition = Condition, StartValue = StartValue };

        public void SetFilters(Dictionary<string, ILexem> filters)
        {
            if (Condition != null)
                filters[Name ?? Label] = Condition(number.Value);
        }

        public void DisposeControl() => Dispose();
    }

    /// <summary>A fast filter of a link: the objects whose Path leads to the chosen object of Entity.</summary>
    public class LinkBoxFilterControl : UserControl, IFastFilterControl
    {
        private readonly Label label = new Label { Dock = DockStyle.Left, AutoSize = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private readonly ComboBox box = new ComboBox { Dock = DockStyle.Left, Width = 220, DropDownStyle = ComboBoxStyle.DropDownList };
        private bool loaded;

        public LinkBoxFilterControl()
        {
            Height = 26;
            Controls.Add(box);
            Controls.Add(label);
            box.DropDown += (s, e) => Load();
            box.SelectedIndexChanged += (s, e) => FilterChanged?.Invoke(this);
        }

        public event FilterChangedEventHandler FilterChanged;

        public string Label
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public string Entity { get; set; }
        public ILexem Path { get; set; }
        public ILexem HiddenFilter { get; set; }

        public BaseObject SelectedObject => box.SelectedItem as BaseObject;

        private void Load()
        {
            if (loaded || Entity == null)
                return;
            loaded = true;
            box.Items.Add("");
            foreach (var obj in (HiddenFilter == null ? new Query(Entity) : new Query(Entity, HiddenFilter)).Run())
                box.Items.Add(obj);
        }

        public IFastFilterControl CreateControl() => new LinkBoxFilterControl { Name = Name, Label = Label, Entity = Entity, Path = Path, HiddenFilter = HiddenFilter };

        public void SetFilters(Dictionary<string, ILexem> filters)
        {
            if (SelectedObject != null && Path != null)
                filters[Name ?? Label] = new Criterion(Path, new BaseObjectOperand(SelectedObject));
        }

        public void DisposeControl() => Dispose();
    }
}

namespace PriteTra.Controls.ObjectList
{
    /// <summary>
    /// The rows of an entity shown in a form: the objects meeting the list's hidden filter (SetHiddenFilter replaces it),
    /// a column per value, choice and link attribute; activating a row raises ItemActivated.
    /// </summary>
    public partial class BaseObjectList : UserControl
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public BaseObjectList()
        {
            Controls.Add(list);
            list.ItemActivate += (s, e) => ItemActivated?.Invoke(this, e);
            list.SelectedIndexChanged += (s, e) => SelectedItemChanged?.Invoke(this, EventArgs.Empty);
            list.ContextMenuStrip = CommandsMenu(); // the selected objects' commands (StandardForms.ListCommands.cs)
        }

        public event EventHandler ItemActivated;

        public StandardListFormParameters ListParams { get; set; }
        public bool AutoRefreshAllowed { get; set; } = true;
        public bool ProcessIndicatorVisible { get; set; }

        public bool HideSelection
        {
            get { return list.HideSelection; }
            set { list.HideSelection = value; }
        }

        /// <summary>The commands of the list (opening the selected row).</summary>
        public CommandCollection Commands { get; } = new CommandCollection();

        public void Initialize(StandardListFormParameters parameters, bool showList, object owner = null)
        {
            ListParams = parameters;
            list.MultiSelect = parameters.MultiSelect;
            list.Columns.Clear();
            if (parameters.Entity == null)
                return;
            var description = BaseObject.GetObjectDescription(parameters.Entity);
            foreach (var a in description.Attributes.Where(a => a != description.PrimaryKey).Take(12))
                list.Columns.Add(a.Name, string.IsNullOrEmpty(a.Description) ? a.Name : a.Description, 120);
            if (showList && AutoRefreshAllowed)
                RefreshList();
        }

        /// <summary>The condition the rows meet: it takes the place of the hidden filter the list's parameters brought.</summary>
        public void SetHiddenFilter(ILexem filter)
        {
            ListParams.HiddenFilterLexem = filter;
            FilterChanged?.Invoke(this, EventArgs.Empty);
        }

        public void RefreshList()
        {
            if (ListParams?.Entity == null)
                return;
            var conditions = new Criteria();
            if (ListParams.HiddenFilterLexem != null)
                conditions.Add(ListParams.HiddenFilterLexem);
            if (CurrentPanelFilter != null)
                conditions.Add(CurrentPanelFilter);
            var hadSelection = list.SelectedItems.Count > 0;
            list.BeginUpdate();
            try
            {
                list.Items.Clear();
                foreach (var obj in new Query(ListParams.Entity, conditions).Run())
                {
                    var texts = list.Columns.Cast<ColumnHeader>().Select(c => PriteTra.UI.DbcListView.TextOf(obj, new Path(new StepString(c.Name)))).ToList();
                    var item = new ListViewItem(texts.Count == 0 ? obj.DisplayName : texts[0]) { Tag = obj };
                    foreach (var text in texts.Skip(1))
                        item.SubItems.Add(text);
                    list.Items.Add(item);
                }
            }
            finally
            {
                list.EndUpdate();
            }
            // The search drops the selection: told as a change of it.
            if (hadSelection)
                SelectedItemChanged?.Invoke(this, EventArgs.Empty);
            SearchCompleteFinished?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The selected rows' objects (all rows when none is selected and the flag allows).</summary>
        public List<BaseObject> GetSelectedObjects(bool onlySelected)
        {
            var items = list.SelectedItems.Count > 0 || onlySelected ? list.SelectedItems.Cast<ListViewItem>() : list.Items.Cast<ListViewItem>();
            return items.Select(i => (BaseObject)i.Tag).ToList();
        }

        /// <summary>Runs a command of the list on its selected objects.</summary>
        public object ExecCommand(Command command)
        {
            var selected = GetSelectedObjects(true).ToList();
            command?.Command?.Execute(selected.Count == 1 ? (object)selected[0] : selected);
            return null;
        }
    }
}
