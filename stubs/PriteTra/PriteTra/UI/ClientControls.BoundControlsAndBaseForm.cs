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
    public partial interface ILoadableClientModule
    {
    }

    /// <summary>A client module of the schema.</summary>
    public interface IClientModule
    {
    }
}

namespace PriteTra.Common
{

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

    }
}

namespace VCLib.Common
{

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
}

namespace PriteTra.UI
{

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

    public partial class DbcListView
    {

        /// <summary>Told when a listed object is to be opened.</summary>
        public event DbcListViewCancelEventHandler OnOpen;

        /// <summary>The list may be edited even when the form is read-only.</summary>
        public bool ForceEditable { get; set; } = true;

        /// <summary>Tells OnOpen for the selected object; true when a handler took it.</summary>
        public bool RaiseOpen()
        {
            if (OnOpen == null)
                return false;
            var args = new DbcListViewCancelEventArgs { Handled = true };
            if (SelectedObject != null)
                args.DataObjects.Add(SelectedObject);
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
    public class DbcRadioPanel : Panel, IDataControl, IReadOnlyControl, PriteTra.UI.Common.IDataControlProperties
    {
        private bool reading;

        public ILexem DataPath { get; private set; }
        public event EventHandler ValueChanged;
        public event EventHandler OnEdited;

        public void SetDataPath(ILexem path) => DataPath = path;

        /// <summary>The object the panel shows (its form's, unless one was set).</summary>
        public BaseObject DataObject { get { return DataBinding.SourceOf(this); } set { DataBinding.Bind(this, () => value); } }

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
    /// A user form of the client (a control the main window shows, or a dialog: IForm): its caption and ID, the
    /// object it gives back (Data) and its commands.
    /// </summary>
    public class BaseForm : UserControl, PriteTra.UI.Common.IForm
    {
        public object SchemaComponent { get; set; }
        public string Context { get; set; }
        public bool ForceReadOnly { get; set; }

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

namespace PriteTra.UI
{
    public partial class LinkBox
    {
        private readonly List<KeyValuePair<LinkBox, ILexem>> dependedControls = new List<KeyValuePair<LinkBox, ILexem>>();
        private bool dependedHooked;

        /// <summary>Told before the list to choose from opens (the handler may set the filters).</summary>
        public event EventHandler OnSelecting;

        /// <summary>The box may be edited even when its form is read-only.</summary>
        public bool ForceEditable { get; set; }

        /// <summary>The context the list to choose from is opened in.</summary>
        public string ListContext { get; set; }

        /// <summary>The entered text is searched anywhere in the values, not only at their start.</summary>
        public bool UseFrontPercent { get; set; }

        /// <summary>The paths the entered text is searched by (any of them matches).</summary>
        public List<ILexem> SearchPaths { get; } = new List<ILexem>();

        /// <summary>Searches the entered text by any of the paths.</summary>
        public void SetSearchPath(ILexem first, ILexem second, params ILexem[] more)
        {
            SearchPaths.Clear();
            SearchPaths.Add(first);
            SearchPaths.Add(second);
            SearchPaths.AddRange(more);
            SetSearchPath(first);
        }

        /// <summary>
        /// A link box whose choice depends on this one's: it offers only the objects whose path leads to the object
        /// chosen here (and is cleared when that changes).
        /// </summary>
        public void AddDependedControl(LinkBox control, ILexem path)
        {
            dependedControls.Add(new KeyValuePair<LinkBox, ILexem>(control, path));
            if (dependedHooked)
                return;
            dependedHooked = true;
            ValueChanged += (s, e) =>
            {
                foreach (var pair in dependedControls)
                {
                    pair.Key.HiddenFilter = SelectedObject == null ? null : new Criterion(pair.Value, new BaseObjectOperand(SelectedObject));
                    if (pair.Key.SelectedObject != null && SelectedObject != null
                        && !Equals(pair.Key.SelectedObject.GetAttribute(pair.Value), SelectedObject))
                        pair.Key.SelectedObject = null;
                }
            };
        }

        protected void RaiseSelecting() => OnSelecting?.Invoke(this, EventArgs.Empty);

        /// <summary>The object's value at the path (its text without one) begins with (or holds) the text.</summary>
        protected bool MatchesSearch(BaseObject obj, string text, ILexem path)
        {
            var paths = SearchPaths.Count > 0 ? SearchPaths : new List<ILexem> { path };
            return paths.Any(p =>
            {
                var value = (p != null ? Lexem.AsString(p.Evaluate(obj, null)) : TextOf(obj)) ?? "";
                return UseFrontPercent
                    ? value.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0
                    : value.StartsWith(text, StringComparison.CurrentCultureIgnoreCase);
            });
        }
    }
}

namespace VCLib.Common
{
    public partial class KernelProcess
    {
        public const string KernelInsert = "KERNEL_INSERT";
        public const string KernelUpdate = "KERNEL_UPDATE";
        public const string KernelDelete = "KERNEL_DELETE";
    }
}
