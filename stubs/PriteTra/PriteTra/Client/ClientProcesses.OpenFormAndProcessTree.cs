// Stand-in for the platform (not in the repository): the client's process helpers that the ISZL client's files
// (A-D) call: opening forms (a form a process carries, or an object's data form shown modally with its result),
// the standard process names and parameters of client modules, the process tree (parent and head process),
// the form contracts a module fills, the client's error handler, command look-ups and the date-part function.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.UI.Common;
using VCLib.Common;

namespace PriteTra.Processes.UI
{
    /// <summary>Opens forms: a process that carries a form (COMMAND_OPEN_FORM shows it), or an object's data form at once.</summary>
    public static partial class OpenFormProcess
    {
        public const string Name = "COMMAND_OPEN_FORM";

        /// <summary>The process that shows the form (modal: as a dialog) in the context.</summary>
        public static Process Create(IForm form, bool modal = false, string context = null)
        {
            if (context != null)
                form.Context = context;
            var process = new FormProcess(form, modal);
            process.SetParameterValue("Modal", modal);
            process.SetParameterValue("Context", context);
            return process;
        }

        /// <summary>
        /// Shows the form it carries: modal as a dialog, whose output (for the process) is the form's result
        /// (IResultForm) or else its object (a user form: its Data); not modal as the other COMMAND_OPEN_FORM processes do.
        /// </summary>
        private sealed class FormProcess : Process
        {
            private readonly bool modal;

            public FormProcess(IForm form, bool modal) : base(OpenFormProcess.Name, form)
            {
                this.modal = modal;
            }

            protected override bool RunBuiltIn(ProcessOutput output)
            {
                if (modal && Object is Control control && !(Object is Form))
                {
                    // A user form (a control) as a dialog in a window of its own; it gives its Data when it closes.
                    using (var window = PriteTra.UI.StandardListForm.WindowFor(control))
                        window.ShowDialog();
                    output[this] = ((IForm)control).Data;
                    return true;
                }
                if (!modal || !(Object is Form form))
                    return base.RunBuiltIn(output);
                var result = form.ShowDialog();
                output[this] = result == DialogResult.Cancel ? null : (form as IResultForm)?.Result ?? ((IForm)form).Data;
                return true;
            }
        }

        /// <summary>
        /// The process that shows what it is given: a form (as above), an object's data form (modal: as a dialog of
        /// the owner, the process's output being the object when it was saved, as Run) or a control such as a list,
        /// in a window of its own.
        /// </summary>
        public static Process Create(object shown, bool modal, string context = null, object owner = null, ILexem collectionPath = null)
        {
            switch (shown)
            {
                case IForm form:
                    return Create(form, modal, context);
                case BaseObject obj:
                    return Create(obj, modal, context, owner, collectionPath);
                default:
                    var control = (Control)shown;
                    return new ShowProcess(control, () =>
                    {
                        var window = PriteTra.UI.StandardListForm.WindowFor(control);
                        if (!modal)
                            window.Show();
                        else
                            using (window)
                                window.ShowDialog(owner as IWin32Window);
                        return null;
                    });
            }
        }

        /// <summary>Shows something at once when run; its output is what the showing gave back.</summary>
        private sealed class ShowProcess : Process
        {
            private readonly Func<object> show;

            public ShowProcess(object shown, Func<object> show) : base(OpenFormProcess.Name, shown)
            {
                this.show = show;
            }

            protected override bool RunBuiltIn(ProcessOutput output)
            {
                output[this] = show();
                return true;
            }
        }

        /// <summary>The process that opens the object's data form.</summary>
        public static Process Create(BaseObject obj, bool isCreate = false, string context = null)
        {
            return VCLib.Processes.UI.OpenFormProcess.Create(obj, isCreate, context);
        }

        /// <summary>Shows the form and gives back its result (IResultForm), if any.</summary>
        public static object Run(Form form, bool modal) => VCLib.Processes.UI.OpenFormProcess.Run(form, modal);

        /// <summary>
        /// Shows the object's data form as a dialog of the owner (the one registered for its entity, else an automatic
        /// one) and gives back the object when the user saved it or closed the dialog with OK, else null. The path is
        /// where the object stands in the owner's object (its child list).
        /// </summary>
        public static object Run(BaseObject obj, bool modal, string context, object owner, Path collectionPath)
        {
            if (obj == null)
                return null;
            // The modules pick the form first (COMMAND_OPEN_FORM, its form steps shown as dialogs of the owner).
            var open = new Process(Name, obj);
            open.SetParameterValue("Context", context);
            open.SetParameterValue(DialogOwner, owner ?? DialogOwner);
            var output = Starter.FindProcessHandlers(open).Count == 0 ? null : open.Run();
            if (output != null && output.ContainsKey(DialogOwner))
                return output[DialogOwner];
            return ShowDialog(VCLib.Client.VCLibDataForm.CreateFor(obj, context), owner);
        }

        /// <summary>The parameter of a COMMAND_OPEN_FORM whose forms show as dialogs (its value: their owner), and the output's key of what the dialog gave.</summary>
        internal const string DialogOwner = "OpenFormProcess.DialogOwner";

        /// <summary>Shows the data form as a dialog: the object when the user saved it or closed it with OK, else null.</summary>
        internal static object ShowDialog(VCLib.Client.VCLibDataForm form, object owner)
        {
            bool saved = false;
            form.SavedObject += (sender, e) => saved = true;
            var result = form.ShowDialog(owner as IWin32Window);
            return saved || result == DialogResult.OK ? form.DataObjectAtPath : null;
        }
    }

    /// <summary>The kinds of the client's standard processes.</summary>
    public static class ProcessTypes
    {
        /// <summary>Opening an object's (or entity's) form.</summary>
        public const string OpenForm = OpenFormProcess.Name;
        /// <summary>Saving an object from its form (the save process).</summary>
        public const string InteractiveSave = "Save";
        /// <summary>Deleting an object (the delete process).</summary>
        public const string Delete = "Delete";
    }
}

namespace PriteTra.Client
{
    /// <summary>The names of the client's standard process parameters.</summary>
    public static class ClientConstants
    {
        /// <summary>The context a form or list is opened in (the "Context" parameter of COMMAND_OPEN_FORM).</summary>
        public const string INTERACTIVE_CONTEXT_PARAMETER = "Context";
        /// <summary>The parameter of COMMAND_OPEN_FORM asking for the form to be read-only.</summary>
        public const string FORCE_READ_ONLY_PARAMETER = "ForceReadOnly";
    }

}

namespace PriteTra.UI
{
    /// <summary>How a form saves its object: as data (its own save) or through the process of its owner.</summary>
    public enum SaveBehaviour { DataMode, ProcessMode, None, RecursivelySave, Default, Save, NotWarn, SaveAndClose }

    /// <summary>Orders a list's rows by the text of a column (numbers and dates by value).</summary>
    public class ListViewSorter : System.Collections.IComparer
    {
        private readonly ListView listView;

        public ListViewSorter(ListView listView, int column)
        {
            this.listView = listView;
            Column = column;
        }

        public int Column { get; set; }
        public bool Descending { get; set; }

        public int Compare(object x, object y)
        {
            var a = Text(x as ListViewItem);
            var b = Text(y as ListViewItem);
            int c;
            if (decimal.TryParse(a, out var da) && decimal.TryParse(b, out var db))
                c = da.CompareTo(db);
            else if (DateTime.TryParse(a, out var ta) && DateTime.TryParse(b, out var tb))
                c = ta.CompareTo(tb);
            else
                c = string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
            return Descending ? -c : c;
        }

        private string Text(ListViewItem item)
        {
            if (item == null)
                return "";
            return Column < item.SubItems.Count ? item.SubItems[Column].Text : "";
        }
    }
}

namespace PriteTra.UI.Common
{
    /// <summary>A form that is given the object it shows.</summary>
    public interface IFormOwner
    {
        object Data { get; set; }
        /// <summary>The context the form is opened in.</summary>
        string Context { get; set; }
    }

    /// <summary>A form that knows the component (client module) that opened it.</summary>
    public interface IComponentContainer
    {
        object SchemaComponent { get; set; }
    }
}

namespace VCLib
{
    /// <summary>A component of a schema (a client module, a holder).</summary>
    public interface ISchemaComponent
    {
    }
}

namespace VCLib.Client
{
    public abstract partial class ClientModuleBase : ISchemaComponent
    {
        /// <summary>The process that opens a form (of an object, or one the process carries).</summary>
        public const string PROC_STANDARD_OPEN_FORM = PriteTra.Processes.UI.OpenFormProcess.Name;
        /// <summary>The parameter of COMMAND_OPEN_FORM naming the context the form is opened in.</summary>
        public const string KEY_FORM_CONTEXT = "Context";
        /// <summary>The name of a group of processes run as one (GroupProcess).</summary>
        public const string PROC_GROUP = "GroupProcess";
    }

    public partial class VCLibDataForm : IFormOwner, IComponentContainer
    {
        /// <summary>The form's object (the same as DataObjectAtPath).</summary>
        public BaseObject DataObject
        {
            get { return DataObjectAtPath; }
            set { DataObjectAtPath = value; }
        }

        /// <summary>The path of the form's object in the object of the form it is embedded in (null: its own object).</summary>
        public ILexem DataPath { get; set; }

        /// <summary>How the form saves its object.</summary>
        public PriteTra.UI.SaveBehaviour FormSaveBehaviour { get; set; }

        /// <summary>Told when DoSave saved the object.</summary>
        public event EventHandler SavedObject;

        object IFormOwner.Data
        {
            get { return DataObjectAtPath; }
            set { DataObjectAtPath = value as BaseObject; }
        }

        /// <summary>Tells SavedObject (AfterSave calls it).</summary>
        protected void RaiseSaved() => SavedObject?.Invoke(this, EventArgs.Empty);

        /// <summary>The data form for the object: the one the main window registered for its entity (or a base of it), else an automatic one.</summary>
        public static VCLibDataForm CreateFor(BaseObject obj, string context)
        {
            var od = (PriteTra.Description.Realization.ObjectDescription)obj.Description;
            var registered = VCLib.Client.UserInterface.MainForm.Forms.LastOrDefault(f => f.Entity != null && od.Is(f.Entity));
            var form = registered != null && typeof(VCLibDataForm).IsAssignableFrom(registered.Type)
                ? (VCLibDataForm)Activator.CreateInstance(registered.Type)
                : new PriteTra.UI.Common.AutoDataForm();
            form.DataObjectAtPath = obj;
            form.Context = context;
            return form;
        }
    }
}

namespace VCLib.Common
{
    public partial class Process : IEnumerable<Process>
    {
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        private Process parentProcess;
        private readonly List<Process> addedProcesses = new List<Process>();

        /// <summary>The process this one was added to (null for a process run on its own).</summary>
        public Process ParentProcess
        {
            get { return parentProcess; }
            internal set
            {
                parentProcess = value;
                value?.addedProcesses.Add(this);
            }
        }

        /// <summary>The processes added to this one (a group's processes), in order.</summary>
        public IEnumerator<Process> GetEnumerator() => addedProcesses.GetEnumerator();

        /// <summary>The first process of the tree this one belongs to.</summary>
        public Process GetHeadProcess()
        {
            var head = this;
            while (head.ParentProcess != null)
                head = head.ParentProcess;
            return head;
        }

        /// <summary>Shows the process's indication (the delay before it shows is not kept in the stand-in).</summary>
        public void SetIndicationMode(bool showIndication, bool canCancel, bool showProgress, int delay, string text)
        {
            SetIndicationMode(showIndication, canCancel, showProgress, text);
        }
    }
}

namespace PriteTra.Common
{
    public static class CommandCollectionLookups
    {
        /// <summary>The collection for a menu path ("A/B/C": the nested collections of those names, made when missing).</summary>
        public static CommandCollection GetCollectionForMenu(this CommandCollection commands, string menuPath)
        {
            var collection = commands;
            foreach (var name in (menuPath ?? "").Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                collection = collection.GetCollection(name);
            return collection;
        }
    }
}

namespace PriteTra.Expression
{
    /// <summary>Which nodes of a tree a TreeQuery takes.</summary>
    public enum TreeQueryType
    {
        /// <summary>The nodes meeting the start condition and all nodes under them.</summary>
        Descendants,
        /// <summary>The nodes meeting the start condition and their parents.</summary>
        OnlyChildrenWithParent
    }

    /// <summary>
    /// Holds when the value at the path (an object or its key) is a node of the entity's tree taken from the nodes
    /// meeting the start condition (a criterion on the parent link: the nodes under a parent).
    /// </summary>
    public class TreeQuery : Lexem
    {
        public TreeQuery(string entityName, TreeQueryType type, ILexem path, Criterion startCondition, int fromLevel, int toLevel)
        {
            EntityName = entityName;
            Type = type;
            Path = path;
            StartCondition = startCondition;
            FromLevel = fromLevel;
            ToLevel = toLevel;
        }

        public string EntityName { get; }
        public TreeQueryType Type { get; }
        public ILexem Path { get; }
        public Criterion StartCondition { get; }
        /// <summary>The levels taken (0: no limit; the stand-in takes every level).</summary>
        public int FromLevel { get; }
        public int ToLevel { get; }

        public override object Evaluate(object obj, object parameters)
        {
            var value = Values(Path, obj).FirstOrDefault();
            var key = value is BaseObject bo ? bo.PrimaryKey : value;
            if (key == null)
                return false;
            var all = new PriteTra.Common.Query(EntityName).Run().Cast<BaseObject>().ToList();
            var parentPath = StartCondition.Left;
            Func<BaseObject, object> parentKey = o =>
            {
                var p = Values(parentPath, o).FirstOrDefault();
                return p is BaseObject pb ? pb.PrimaryKey : p;
            };
            var taken = all.Where(o => IsTrue(StartCondition, o)).ToList();
            if (Type == TreeQueryType.Descendants)
            {
                var keys = new HashSet<object>(taken.Select(o => o.PrimaryKey));
                bool added = true;
                while (added)
                {
                    var more = all.Where(o => !keys.Contains(o.PrimaryKey) && parentKey(o) != null && keys.Contains(parentKey(o))).ToList();
                    added = more.Count > 0;
                    foreach (var o in more)
                        keys.Add(o.PrimaryKey);
                }
                return keys.Contains(key);
            }
            return taken.Any(o => Equals(o.PrimaryKey, key) || Equals(parentKey(o), key));
        }
    }


    /// <summary>The first value that is not null: the first argument's, else the second's.</summary>
    public class IsNull : Lexem
    {
        public IsNull(ILexem value, ILexem replacement)
        {
            Value = value;
            Replacement = replacement;
        }

        public ILexem Value { get; }
        public ILexem Replacement { get; }

        public override object Evaluate(object obj, object parameters)
        {
            var value = Values(Value, obj).FirstOrDefault();
            return value ?? Values(Replacement, obj).FirstOrDefault();
        }
    }

    /// <summary>A part of a date: its arguments are the part's name (Year, Month, Day, Hour, Minute, Second, DayOfWeek, DayOfYear) and the date.</summary>
    public class DatePart : Lexem
    {
        public DatePart(LexemList args)
        {
            Args = args;
        }

        public LexemList Args { get; }

        public override object Evaluate(object obj, object parameters)
        {
            var part = Convert.ToString(Values(Args[0], obj).FirstOrDefault(), CultureInfo.InvariantCulture);
            var value = Values(Args[1], obj).FirstOrDefault();
            if (!(value is DateTime date))
                return null;
            switch ((part ?? "").ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return date.Year;
                case "month": case "mm": case "m": return date.Month;
                case "day": case "dd": case "d": return date.Day;
                case "hour": case "hh": return date.Hour;
                case "minute": case "mi": case "n": return date.Minute;
                case "second": case "ss": case "s": return date.Second;
                case "dayofweek": case "dw": return (int)date.DayOfWeek;
                case "dayofyear": case "dy": return date.DayOfYear;
                default: throw new ArgumentException("Unknown date part: " + part);
            }
        }
    }
}
