// Stand-in for the platform (not in the repository): the client's standard forms: the standard list of an
// entity (its stored objects meeting the list's hidden filter; a row opens the entity's registered data form),
// the automatic data form of an object (a bound control per attribute), the opening of a form as a process,
// and the dialog that picks a document file (VCLib.Processes.UI.OpenFormProcess.Run shows it and gives its result).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Common.UI;
using PriteTra.Processes.UI;
using PriteTra.UI.Common;
using VCLib.Client;

namespace PriteTra.Common.UI
{
    /// <summary>What a standard list shows: the entity's objects meeting the hidden filter, in a context.</summary>
    public partial class StandardListFormParameters
    {
        public string Caption { get; set; }
        public string Entity { get; set; }
        public bool MultiSelect { get; set; }
        /// <summary>The name of the rows' colour style.</summary>
        public string StyleType { get; set; }
        /// <summary>The context the list's objects are opened (and their commands asked) in.</summary>
        public string Context { get; set; }
        /// <summary>The condition every listed object meets (null: all).</summary>
        public ILexem HiddenFilterLexem { get; set; }
        /// <summary>The list opens without searching until the user asks.</summary>
        public bool PreventFirstSearch { get; set; }
    }
}

namespace PriteTra.UI.Common
{
    /// <summary>A form that gives back a result when it closes (e.g. the file the user picked).</summary>
    public interface IResultForm
    {
        object Result { get; }
    }

    /// <summary>A data form built from the object's description: a label and a bound control per attribute.</summary>
    public class AutoDataForm : VCLibDataForm
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };

        public AutoDataForm()
        {
            Width = 520;
            Height = 420;
            StartPosition = FormStartPosition.CenterParent;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var close = new Button { Text = "Закрыть" };
            close.Click += (s, e) => Close();
            var save = new Button { Text = "Сохранить" };
            save.Click += (s, e) => DoSave();
            buttons.Controls.Add(close);
            buttons.Controls.Add(save);
            Controls.Add(table);
            Controls.Add(buttons);
        }

        public override string Caption => DataObjectAtPath?.Description.Name ?? base.Caption;

        protected override void CustomInitControls()
        {
            if (DataObjectAtPath == null)
                return;
            var description = DataObjectAtPath.Description;
            foreach (var attribute in description.Attributes)
            {
                if (attribute == description.PrimaryKey || attribute.Kind == AttributeKind.ChildList || attribute.Kind == AttributeKind.OwnedLink)
                    continue;
                var control = ControlFor(attribute);
                control.SetDataPath(new StepString(attribute.Name));
                var shown = (Control)control;
                shown.Dock = DockStyle.Fill;
                table.Controls.Add(new Label { Text = string.IsNullOrEmpty(attribute.Description) ? attribute.Name : attribute.Description, AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(shown);
                Connect(control);
            }
            // An empty last row takes the room left, so that the last label stays beside its box.
            table.Controls.Add(new Label { AutoSize = false, Height = 0 });
        }

        private static IDataControl ControlFor(IAttributeDescription attribute)
        {
            if (attribute.Kind == AttributeKind.Choice)
                return new DbcComboBoxTbl();
            if (attribute.Kind == AttributeKind.Link)
                return new DbcLinkBox();
            var type = attribute.ValueType;
            if (type == typeof(bool))
                return new DbcCheckBox();
            if (type == typeof(DateTime))
                return new DbcDateBox2();
            if (type == typeof(int) || type == typeof(long) || type == typeof(decimal) || type == typeof(short) || type == typeof(byte) || type == typeof(double))
                return new DbcNumBox();
            return new DbcTextBox();
        }
    }
}

namespace PriteTra.UI
{
    /// <summary>
    /// The standard list of an entity: its stored objects that meet the hidden filter, a column per value, choice
    /// and link attribute. Double-clicking a row (or Enter) opens the object's data form.
    /// </summary>
    public partial class StandardListForm : Form
    {
        private static int formsShown;
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private List<IAttributeDescription> columns = new List<IAttributeDescription>();
        /// <summary>The list's fast filters (made from its parameters' FilterControls), shown above it.</summary>
        private readonly List<VCLib.Common.UI.IFastFilterControl> fastFilters = new List<VCLib.Common.UI.IFastFilterControl>();
        private readonly FlowLayoutPanel fastFilterPanel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };

        public StandardListForm(StandardListFormParameters parameters) : this()
        {
            ListParams = parameters;
        }

        /// <summary>An empty list: it lists once its parameters are set (ListParams).</summary>
        public StandardListForm()
        {
            Width = 900;
            Height = 500;
            var tools = new ToolStrip();
            tools.Items.Add("Обновить", null, (s, e) => RefreshList());
            tools.Items.Add("Открыть", null, (s, e) => OpenSelected());
            list.DoubleClick += (s, e) => OpenSelected();
            list.SelectedIndexChanged += (s, e) => ShowCommands(tools); // the selected objects' commands (StandardForms.ListCommands.cs)
            Load += (s, e) => ShowCommands(tools);
            list.ContextMenuStrip = new ContextMenuStrip();
            list.ContextMenuStrip.Opening += (s, e) => ListCommands.Show(list.ContextMenuStrip.Items, 0, SelectedObjects, Parameters, () => ActiveFilter, RefreshList);
            list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    OpenSelected();
            };
            Controls.Add(list);
            Controls.Add(fastFilterPanel);
            Controls.Add(tools);
        }

        public StandardListFormParameters Parameters { get; private set; }

        /// <summary>What the list shows: setting them shows the entity's columns and lists its objects.</summary>
        public StandardListFormParameters ListParams
        {
            get { return Parameters; }
            set
            {
                Parameters = value;
                Text = value.Caption ?? value.Entity;
                list.MultiSelect = value.MultiSelect;
                var description = BaseObject.GetObjectDescription(value.Entity);
                // The attributes the rows are named by (the metadata's DisplayName) come first.
                var named = (description.Custom["DisplayName"] ?? "").Split(';');
                columns = description.Attributes
                    .Where(a => a != description.PrimaryKey && (a.Kind == AttributeKind.Value || a.Kind == AttributeKind.Choice || a.Kind == AttributeKind.Link))
                    .OrderBy(a => named.Contains(a.Name) ? 0 : 1).Take(12).ToList();
                list.Columns.Clear();
                foreach (var a in columns)
                    list.Columns.Add(string.IsNullOrEmpty(a.Description) ? a.Name : a.Description, 120);
                fastFilters.ForEach(f => f.DisposeControl());
                fastFilters.Clear();
                fastFilterPanel.Controls.Clear();
                foreach (var control in (value.FilterControls ?? new List<VCLib.Common.UI.IFastFilterControl>()).Select(f => f.CreateControl()))
                {
                    fastFilters.Add(control);
                    control.FilterChanged += sender => RefreshList();
                    if (control is Control shown)
                        fastFilterPanel.Controls.Add(shown);
                }
                RefreshList();
            }
        }

        /// <summary>The objects listed now.</summary>
        public IList<BaseObject> Objects => list.Items.Cast<ListViewItem>().Select(i => (BaseObject)i.Tag).ToList();

        /// <summary>The entity's stored objects that meet the hidden filter.</summary>
        public static List<BaseObject> Select(StandardListFormParameters parameters) => Select(parameters.Entity, parameters.HiddenFilterLexem);

        /// <summary>The entity's stored objects that meet the condition (null: all).</summary>
        private static List<BaseObject> Select(string entity, ILexem condition)
        {
            var query = condition == null ? new Query(entity) : new Query(entity, condition);
            return query.Run().Cast<BaseObject>().ToList();
        }

        /// <summary>The list's condition: its hidden filter and the conditions its fast filters set now (null: none).</summary>
        public ILexem ActiveFilter
        {
            get
            {
                var filters = new Dictionary<string, ILexem>();
                foreach (var control in fastFilters)
                    control.SetFilters(filters);
                var conditions = new Criteria();
                foreach (var condition in new[] { Parameters?.HiddenFilterLexem }.Concat(filters.Values).Where(c => c != null))
                    conditions.Add(condition);
                return conditions.Any() ? conditions : null;
            }
        }

        public void RefreshList()
        {
            list.BeginUpdate();
            try
            {
                list.Items.Clear();
                foreach (var obj in Select(Parameters.Entity, ActiveFilter))
                {
                    var texts = columns.Select(a => DbcListView.TextOf(obj, new Path(new StepString(a.Name)))).ToList();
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
        }

        /// <summary>Opens the selected object's data form; one it leaves open refreshes the list when it saves.</summary>
        private void OpenSelected()
        {
            if (list.SelectedItems.Count > 0)
                ListCommands.RefreshWhenSaved(() => OpenDataForm((BaseObject)list.SelectedItems[0].Tag, Parameters.Context, this), RefreshList);
        }

        /// <summary>Opens the standard list the parameters describe.</summary>
        public static StandardListForm Open(StandardListFormParameters parameters)
        {
            var form = new StandardListForm(parameters);
            form.Show();
            return form;
        }

        /// <summary>
        /// Opens the object's data form: runs COMMAND_OPEN_FORM for it (the client module registered for its entity
        /// adds the form), else shows the form the main window registered for its entity, else its automatic one.
        /// </summary>
        public static void OpenDataForm(BaseObject obj, string context, Form owner)
            => OpenDataForm(VCLib.Processes.UI.OpenFormProcess.Create(obj, false, context), false);

        /// <summary>Runs the COMMAND_OPEN_FORM of an object the same way; modal: its forms show as dialogs.</summary>
        public static void OpenDataForm(VCLib.Common.Process open, bool modal)
        {
            var obj = (BaseObject)open.Object;
            var context = open.GetParameterValue("Context") as string;
            if (modal)
                open.SetParameterValue(OpenFormProcess.DialogOwner, OpenFormProcess.DialogOwner);
            int before = formsShown;
            VCLib.Common.ProcessOutput output = null;
            try
            {
                output = open.Run();
            }
            catch (InvalidOperationException)
            {
                // No handler is registered for the entity's forms.
            }
            if (formsShown != before || output != null && output.ContainsKey(OpenFormProcess.DialogOwner))
                return;
            var form = RegisteredFormOf(obj, context) ?? new AutoDataForm { Data = obj, Context = context };
            if (modal)
                OpenFormProcess.ShowDialog((VCLib.Client.VCLibDataForm)form, null);
            else
                ShowForm(form);
        }

        /// <summary>The data form the main window registered for the object's entity (or a base of it) in the context, on the object.</summary>
        private static IForm RegisteredFormOf(BaseObject obj, string context) => VCLib.Client.UserInterface.MainForm.DataFormFor(obj, context)?.Create(obj);

        /// <summary>A window of its own for a control (a user form, a list): the control fills it.</summary>
        internal static Form WindowFor(Control control)
        {
            var window = new Form { Text = control.Text, Width = Math.Max(control.Width, 640), Height = Math.Max(control.Height, 480), StartPosition = FormStartPosition.CenterScreen };
            control.Dock = DockStyle.Fill;
            window.Controls.Add(control);
            return window;
        }

        /// <summary>Shows a form a process carries (COMMAND_OPEN_FORM with the form as its object); modal: as a dialog.</summary>
        public static bool ShowForm(IForm form, bool modal = false)
        {
            // A form made as a control (a user form) is shown in a window of its own.
            var shown = form as Form ?? (form is Control control ? WindowFor(control) : null);
            if (shown == null)
                return false;
            formsShown++;
            if (modal)
                shown.ShowDialog();
            else
                shown.Show();
            return true;
        }
    }
}

namespace VCLib.Client.DataForms.Administration
{
    /// <summary>Picks a document: a file chosen with the filter (the stand-in has no scanner).</summary>
    public class ChoiceInsertDocMetodForm : Form, IResultForm
    {
        private readonly string filter;

        public ChoiceInsertDocMetodForm(string filter, bool allowScan)
        {
            this.filter = filter;
            AllowScan = allowScan;
            Text = "Добавление документа";
            Width = 320;
            Height = 120;
            StartPosition = FormStartPosition.CenterParent;
            var file = new Button { Text = "Выбрать файл...", Dock = DockStyle.Top, Height = 32 };
            file.Click += (s, e) => PickFile();
            var cancel = new Button { Text = "Отмена", Dock = DockStyle.Bottom, Height = 32, DialogResult = DialogResult.Cancel };
            Controls.Add(file);
            Controls.Add(cancel);
            CancelButton = cancel;
        }

        public bool AllowScan { get; }

        /// <summary>The chosen file's path (null when the user cancelled).</summary>
        public object Result { get; private set; }

        private void PickFile()
        {
            using (var dialog = new OpenFileDialog { Filter = filter })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Result = dialog.FileName;
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }
    }
}
