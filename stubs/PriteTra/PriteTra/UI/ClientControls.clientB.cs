// Stand-in for the platform (not in the repository): the client's further bound controls (link boxes, glass
// buttons, radio panels, list-view events), the user form base (BaseForm) with its object list (BaseObjectList)
// and tree list, the change-tracking contract, and the client module contracts the ISZL client names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Expression;
using VCLib.Common;

namespace PriteTra
{
    /// <summary>A client module that is loaded for the user by its key (the module processor asks it).</summary>
    public interface ILoadableClientModule
    {
    }

    /// <summary>A client module of the schema.</summary>
    public interface IClientModule
    {
    }
}

namespace PriteTra.Common
{
    /// <summary>A command (of a form, a menu or the command tree), by its name.</summary>
    public class Command
    {
        private readonly string name;

        protected Command()
        {
        }

        public Command(string name)
        {
            this.name = name;
        }

        /// <summary>The command's name (a process command's, or the command of a tree entry).</summary>
        public string Name => this is ProcessCommand p ? p.Name : this is CommandEntry e ? e.Command?.Name : name;
        public object Tag { get; set; }
        public override string ToString() => Name;
    }

    /// <summary>A command of a form's toolbar or menu: the form runs it (ExecCommand) by its name.</summary>
    public class FormCommand : ProcessCommand
    {
        public FormCommand(string caption, string name) : base(caption, name)
        {
            CommandName = name;
        }

        /// <summary>The name the form's ExecCommand gets.</summary>
        public string CommandName { get; }
    }

    public partial class CommandCollection
    {
        /// <summary>The collection at the path of names separated by '/' (each made when missing).</summary>
        public CommandCollection GetCollectionForMenu(string path)
        {
            var collection = this;
            foreach (var part in (path ?? "").Split(new[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries))
                collection = collection.GetCollection(part);
            return collection;
        }

        /// <summary>The entry (or the process command) of that name, else the named collection's first entry; null when none.</summary>
        public Command FindByName(string name)
        {
            var entry = this.FirstOrDefault(e => e.Command?.Name == name);
            if (entry == null)
                return null;
            return entry is RootCommand ? (Command)entry : entry.Command;
        }
    }
}

namespace VCLib.Common
{
    /// <summary>
    /// The objects a kernel step wrote, by kernel process name (KERNEL_INSERT, KERNEL_UPDATE, KERNEL_DELETE):
    /// what the client is told when stored objects change.
    /// </summary>
    [Serializable]
    public class KernelProcess : Dictionary<string, KernelObjects>
    {
        public const string KernelInsert = "KERNEL_INSERT";
        public const string KernelUpdate = "KERNEL_UPDATE";
        public const string KernelDelete = "KERNEL_DELETE";

        /// <summary>Adds (or merges) the objects of a kernel step.</summary>
        public new void Add(string processName, KernelObjects objects)
        {
            if (TryGetValue(processName, out var existing))
            {
                foreach (var pair in objects)
                    existing[pair.Key] = pair.Value;
            }
            else
                base.Add(processName, objects);
        }
    }

    /// <summary>The changed objects of one kernel step, by entity name.</summary>
    [Serializable]
    public class KernelObjects : Dictionary<string, KernelObject>
    {
    }

    /// <summary>The primary key values of the changed objects of one entity.</summary>
    [Serializable]
    public class KernelObject : List<object>
    {
        public KernelObject(PriteTra.Description.IValueAttributeDescription primaryKey)
        {
            PrimaryKey = primaryKey;
        }

        public PriteTra.Description.IValueAttributeDescription PrimaryKey { get; }
    }
}

namespace PriteTra.UI.Interfaces
{
    /// <summary>A form that is told when objects of the entities it tracks change.</summary>
    public interface IObjectChangeNotificationTracker
    {
        List<string> GetEntitiesToTrack();
        void TrackChanges(KernelProcess changedObjects);
    }
}

namespace PriteTra.UI
{
    /// <summary>
    /// A link box: a DbcLinkBox that also works unbound, on the objects of Entity; SelectedObject is the chosen
    /// object; OnSelecting is told before it offers its objects.
    /// </summary>
    public class LinkBox : DbcLinkBox
    {
        private bool loaded;

        /// <summary>Told before the link box offers its objects (the handler may narrow the filter).</summary>
        public event EventHandler OnSelecting;

        /// <summary>The entity whose objects the box offers when it is not bound to a link attribute.</summary>
        public string Entity { get; set; }

        /// <summary>The condition the box offers its objects by first (all of them are offered here).</summary>
        public ILexem PreferredFilter { get; set; }

        /// <summary>What is fetched of the offered objects.</summary>
        public PathsCollection FetchAttributes { get; set; } = new PathsCollection();

        /// <summary>The expression whose value is shown for an object (its display name when null).</summary>
        public ILexem DisplayLexem { get; set; }

        /// <summary>The attributes typed text is searched in.</summary>
        public List<ILexem> SearchPaths { get; } = new List<ILexem>();

        public void SetSearchPath(params ILexem[] paths)
        {
            SearchPaths.Clear();
            SearchPaths.AddRange(paths);
        }

        /// <summary>The chosen object (null: none).</summary>
        public BaseObject SelectedObject
        {
            get { return (SelectedItem as DataItem)?.Value as BaseObject; }
            set
            {
                if (value == null)
                {
                    SelectedIndex = -1;
                    return;
                }
                var item = Items.OfType<DataItem>().FirstOrDefault(i => i.Value is BaseObject bo && Equals(bo.PrimaryKey, value.PrimaryKey));
                if (item == null)
                {
                    item = new DbcComboBoxItem(value, TextOf(value));
                    Items.Add(item);
                }
                SelectedItem = item;
            }
        }

        private string TextOf(BaseObject obj)
        {
            if (DisplayLexem != null)
                return Convert.ToString(obj.GetAttribute(DisplayLexem));
            return obj.DisplayName;
        }

        protected override IEnumerable<DataItem> ItemsOf(BaseObject obj)
        {
            if (DataPath == null && !string.IsNullOrEmpty(Entity))
                return UnboundItems();
            return base.ItemsOf(obj);
        }

        private IEnumerable<DataItem> UnboundItems()
        {
            var query = HiddenFilter == null ? new Query(Entity) : new Query(Entity, HiddenFilter);
            return query.Run().Cast<BaseObject>().Select(o => (DataItem)new DbcComboBoxItem(o, TextOf(o))).ToList();
        }

        protected override void OnDropDown(EventArgs e)
        {
            OnSelecting?.Invoke(this, e);
            if (DataPath == null && !string.IsNullOrEmpty(Entity) && !loaded)
            {
                loaded = true;
                var selected = SelectedObject;
                Items.Clear();
                foreach (var item in UnboundItems())
                    Items.Add(item);
                if (selected != null)
                    SelectedObject = selected;
            }
            base.OnDropDown(e);
        }
    }

    /// <summary>The second link box of the platform.</summary>
    public class DbcLinkBox2 : LinkBox
    {
    }

    /// <summary>The link box of the base schema.</summary>
    public class VCLibLinkBox : DbcLinkBox2
    {
    }

    /// <summary>A button drawn in the platform's glass style (a plain button here).</summary>
    public class GlassButton : Button
    {
        /// <summary>The colour the button glows in when hovered (its hover colour here).</summary>
        public System.Drawing.Color GlowColor
        {
            get { return FlatAppearance.MouseOverBackColor; }
            set { FlatAppearance.MouseOverBackColor = value; }
        }
    }

    /// <summary>The base schema's list of a child list (a DbcListView).</summary>
    public class VCLibListView : DbcListView
    {
    }

    /// <summary>
    /// What a list view tells its OnOpen / OnAdd handlers: the handler puts the objects it opened or made in
    /// DataObjects; Handled false lets the list do its own work.
    /// </summary>
    public class DbcListViewCancelEventArgs : CancelEventArgs
    {
        public DbcListViewCancelEventArgs()
        {
        }

        public DbcListViewCancelEventArgs(BaseObject obj)
        {
            Object = obj;
        }

        /// <summary>The object the list acts on (the selected one when it opens).</summary>
        public BaseObject Object { get; }
        public List<BaseObject> DataObjects { get; } = new List<BaseObject>();
        public bool Handled { get; set; } = true;
    }

    public delegate void DbcListViewCancelEventHandler(object sender, DbcListViewCancelEventArgs e);

    public partial class DbcListView
    {
        /// <summary>The control that adds an object to the list (it raises OnAdd when clicked).</summary>
        public void SetAddButton(Control button)
        {
            button.Click += (s, e) => RaiseAdd();
        }

        /// <summary>Told when a listed object is to be opened.</summary>
        public event DbcListViewCancelEventHandler OnOpen;
        /// <summary>Told when an object is to be added to the list.</summary>
        public event DbcListViewCancelEventHandler OnAdd;

        /// <summary>The list may be edited even when the form is read-only.</summary>
        public bool ForceEditable { get; set; } = true;

        /// <summary>Tells OnOpen for the selected object; true when a handler took it.</summary>
        public bool RaiseOpen()
        {
            if (OnOpen == null)
                return false;
            var args = new DbcListViewCancelEventArgs(SelectedObject);
            OnOpen(this, args);
            return args.Handled;
        }

        /// <summary>Tells OnAdd; the objects the handler made are returned.</summary>
        public List<BaseObject> RaiseAdd()
        {
            var args = new DbcListViewCancelEventArgs();
            OnAdd?.Invoke(this, args);
            return args.DataObjects;
        }
    }

    /// <summary>
    /// A panel of radio buttons bound to a choice field: the checked button's ChoiceIndex is the field's value
    /// (a button with a null ChoiceIndex stands for no value).
    /// </summary>
    public class DbcRadioPanel : Panel, IDataControl, IReadOnlyControl, IDataControlProperties
    {
        private bool reading;

        public ILexem DataPath { get; private set; }
        public event EventHandler ValueChanged;
        public event EventHandler OnEdited;

        public void SetDataPath(ILexem path) => DataPath = path;

        public bool ForceReadOnly
        {
            get { return !Enabled; }
            set { Enabled = !value; }
        }

        public IEnumerable<DbcRadioPanelButton> Buttons => Controls.OfType<DbcRadioPanelButton>();

        /// <summary>The checked button's choice value (null when none is checked or it stands for no value).</summary>
        public int? Value
        {
            get { return Buttons.FirstOrDefault(b => b.Checked)?.ChoiceIndex; }
            set
            {
                foreach (var b in Buttons)
                    b.Checked = b.ChoiceIndex == value;
            }
        }

        public void ReadValue(BaseObject obj)
        {
            reading = true;
            try
            {
                var value = DataPaths.FieldOf(obj, DataPath)?.Value;
                Value = value == null ? (int?)null : Convert.ToInt32(value);
            }
            finally
            {
                reading = false;
            }
        }

        public void WriteValue(BaseObject obj)
        {
            var field = DataPaths.FieldOf(obj, DataPath);
            if (field != null && !Equals(field.Value, (object)Value))
                field.Value = Value;
        }

        internal void Edited(DbcRadioPanelButton button)
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
            if (reading)
                return;
            DataBinding.Write(this);
            OnEdited?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A button of a DbcRadioPanel, with the choice value it stands for.</summary>
    public class DbcRadioPanelButton : RadioButton
    {
        public int? ChoiceIndex { get; set; }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (Checked)
                (Parent as DbcRadioPanel)?.Edited(this);
        }
    }

    public partial class DbcTextBox
    {
        private bool forceEditable;

        /// <summary>The box stays editable when its form is locked.</summary>
        public bool ForceEditable
        {
            get { return forceEditable; }
            set
            {
                forceEditable = value;
                if (value)
                    ForceReadOnly = false;
            }
        }
    }

    public partial class DbcDateBox2
    {
        private bool forceEditable;

        /// <summary>The box stays editable when its form is locked.</summary>
        public bool ForceEditable
        {
            get { return forceEditable; }
            set
            {
                forceEditable = value;
                if (value)
                    ForceReadOnly = false;
            }
        }

        /// <summary>The drop-down (calendar) button is shown.</summary>
        public bool ButtonVisible { get; set; } = true;

        /// <summary>The format the date is shown in (a custom DateTimePicker format).</summary>
        public string DateTimeFormat
        {
            get { return CustomFormat; }
            set
            {
                CustomFormat = value;
                Format = string.IsNullOrEmpty(value) ? DateTimePickerFormat.Short : DateTimePickerFormat.Custom;
                ShowUpDown = !string.IsNullOrEmpty(value) && !value.Contains("d");
            }
        }

    }

    public partial class DbcComboBoxTbl
    {
        private bool forceEditable;

        /// <summary>The box offers the values of the bound choice attribute.</summary>
        public bool ChoiceAttributeMode
        {
            get { return AttributeMode == ComboBoxAttributeMode.Default; }
            set { AttributeMode = value ? ComboBoxAttributeMode.Default : ComboBoxAttributeMode.None; }
        }

        /// <summary>The box stays editable when its form is locked.</summary>
        public bool ForceEditable
        {
            get { return forceEditable; }
            set
            {
                forceEditable = value;
                if (value)
                    ForceReadOnly = false;
            }
        }
    }

    /// <summary>
    /// A user form of the client (a control the main window shows): its caption and ID, the object it gives
    /// back (Data) and its commands.
    /// </summary>
    public class BaseForm : UserControl
    {
        public virtual string Caption => Text;

        /// <summary>The form's identifier (its settings are kept under it).</summary>
        public virtual string FormID => GetType().FullName;

        /// <summary>Called once the form is made and its parameters are set.</summary>
        public virtual void Initialize()
        {
        }

        /// <summary>What the form gives back when it closes.</summary>
        public virtual object Data { get; set; }

        /// <summary>Runs a command of the form (none by default).</summary>
        public virtual object ExecCommand(Command command) => null;

        /// <summary>The text the main window shows in its status line for the form.</summary>
        public virtual string Status => string.Empty;

        /// <summary>Told when the form's Status changed (the main window shows it again).</summary>
        public event EventHandler StatusChanged;

        protected void SendFormStatusChanged() => StatusChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>The commands of the form's context menu and toolbar.</summary>
        public virtual CommandCollection ContextCommands => new CommandCollection();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
                Initialize();
        }
    }
}

namespace PriteTra.UI
{
    /// <summary>What a data form does with unsaved edits when it closes.</summary>
    public enum SaveBehaviour { Default, Save, NotWarn, SaveAndClose }

    /// <summary>A data form of the platform (VCLibDataForm is one): it can be locked.</summary>
    public interface BaseDataForm
    {
        bool ForceReadOnly { get; set; }
    }
}

namespace PriteTra.Common
{
    public abstract partial class BaseObject
    {
        /// <summary>Another instance of the same stored object (it reads the stored values).</summary>
        public BaseObject GetTheSameObject() => GetInstance(DataName, PrimaryKey);

        /// <summary>Another instance of the same stored object with the paths fetched.</summary>
        public BaseObject GetTheSameObject(PriteTra.Expression.PathsCollection paths)
        {
            var other = GetTheSameObject();
            other.FetchAttributes = paths;
            other.Fetch();
            return other;
        }
    }
}

namespace PriteTra.Processes
{
    /// <summary>The process that validates an object in a context (its handlers add the errors).</summary>
    public static class ValidateObjectProcess
    {
        public const string Name = "VALIDATE_OBJECT";

        public static Process Create(BaseObject obj, string context)
        {
            var process = new Process(Name, obj);
            process.SetParameterValue("Context", context);
            return process;
        }
    }
}

namespace PriteTra.Processes
{
    /// <summary>
    /// Tells the client's open forms that stored objects changed: each open form (or control on it) that tracks
    /// an entity of the changes gets them (TrackChanges).
    /// </summary>
    public class NotifyObjectsChangedProcess : Process
    {
        private NotifyObjectsChangedProcess(KernelProcess changes) : base("NOTIFY_OBJECTS_CHANGED", changes) { }

        public static Process Create(KernelProcess changes) => new NotifyObjectsChangedProcess(changes);

        protected override bool RunBuiltIn(ProcessOutput output)
        {
            var changes = (KernelProcess)Object;
            var changed = new HashSet<string>(changes.Values.SelectMany(objects => objects.Keys));
            foreach (var form in Application.OpenForms.Cast<Control>().ToList())
                foreach (var tracker in TrackersIn(form))
                    if (tracker.GetEntitiesToTrack().Any(changed.Contains))
                        tracker.TrackChanges(changes);
            return true;
        }

        private static IEnumerable<PriteTra.UI.Interfaces.IObjectChangeNotificationTracker> TrackersIn(Control control)
        {
            if (control is PriteTra.UI.Interfaces.IObjectChangeNotificationTracker tracker)
                yield return tracker;
            foreach (Control child in control.Controls)
                foreach (var inner in TrackersIn(child))
                    yield return inner;
        }
    }
}
