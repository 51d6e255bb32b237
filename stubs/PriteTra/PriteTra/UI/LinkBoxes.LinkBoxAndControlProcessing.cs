// Stand-in for the platform (not in the repository): the link boxes of the client's data forms (a text box to
// type a value in and a button that opens the list of the linked entity), the common processing a bound control
// delegates to (its data object and path, its form, its dependent controls), the contracts of embedded and
// required-attribute controls, and the client's exception handler.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using PriteTra.Common.UI;
using PriteTra.UI.Common;
using VCLib.Client.Interfaces;

namespace PriteTra.Client
{
    /// <summary>Reports an exception the client caught to the user.</summary>
    public static class ExceptionHandler
    {
        public static void Catch(Exception exception)
        {
            Console.Error.WriteLine(exception);
            if (Environment.UserInteractive && Application.MessageLoop)
                MessageBox.Show(exception.Message, "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
    }
}

namespace PriteTra.UI.Common
{
    /// <summary>A control that can edit a cell of a grid: it tells which keys it handles itself.</summary>
    public interface IEmbeddedControl
    {
        bool Editing { get; set; }
        int GetMinimumHeight();
        int GetPreferredHeight();
        bool HandleNavigationKey(KeyEventArgs e);
        void Prepare();
    }

    /// <summary>A control that tells which attributes its form must fetch (relative to the form's object, or
    /// with a context to the listed entity).</summary>
    public interface IRequiredAttributes
    {
        PathsCollection GetRequiredAttributes(RequiredAttributeContext context);
    }

    /// <summary>The properties a form sets on each of its bound controls.</summary>
    public interface IDataControlProperties
    {
        bool ForceReadOnly { get; set; }
    }

    /// <summary>Where a control wants its validation error drawn.</summary>
    public interface IErrorVisualizationParameters
    {
        Rectangle ClientArea { get; }
        bool ShowError();
    }

    /// <summary>The object (entity and key) a validation error is about.</summary>
    public class ValidateErrorObjectKey
    {
        public ValidateErrorObjectKey(string entity, object primaryKey)
        {
            Entity = entity;
            PrimaryKey = primaryKey;
        }

        public string Entity { get; }
        public object PrimaryKey { get; }
    }

    public static class UIHelper
    {
        /// <summary>The component of the key in the running starter (the control is where it is asked from).</summary>
        public static object GetComponent<T>(Control control, VCLib.Common.ComponentKey key)
        {
            var starter = Starter.CurrentStarter;
            if (starter != null && starter.TryGetComponentInfo(key, out var info))
                return info.Component;
            return null;
        }
    }

    /// <summary>
    /// The work a bound control shares with the others: the object it shows (the form's, or the one its parent
    /// control shows), the path of its value, the controls connected to it (they show the object it selects),
    /// and telling its form of an edit.
    /// </summary>
    public class CommonDCProcessing
    {
        private readonly Control owner;
        private BaseObject dataObject;
        private readonly List<IDataControl> connected = new List<IDataControl>();

        public CommonDCProcessing(Control owner)
        {
            this.owner = owner;
        }

        public event CancelEventHandler ApplyingChanges;
        public event EventHandler OnEdited;

        /// <summary>The object shown (the form's bound object when none was set).</summary>
        public BaseObject DataObject
        {
            get { return dataObject ?? (owner is IDataControl control ? DataBinding.SourceOf(control) : null); }
            set { dataObject = value; }
        }

        public Path DataPath { get; set; }
        public IDataControl ParentControl { get; set; }
        public bool ForceReadOnly { get; set; }
        public bool ForceEditable { get; set; }
        public IObjectDescription ObjectDescription { get; private set; }
        public IList<IDataControl> ConnectedControls => connected;

        public void Connect(IDataControl control)
        {
            if (!connected.Contains(control))
                connected.Add(control);
            DataBinding.Bind(control, () => DataObject);
        }

        public void InitControls(IObjectDescription description)
        {
            ObjectDescription = description;
        }

        /// <summary>The data form the control is on.</summary>
        public IDataForm GetOwner()
        {
            for (var c = owner.Parent; c != null; c = c.Parent)
                if (c is IDataForm form)
                    return form;
            return owner.FindForm() as IDataForm;
        }

        /// <summary>The path from the form's object to the object the control shows.</summary>
        public Path GetPathFromOwner()
        {
            return DataPath;
        }

        /// <summary>The value was edited: the form may apply it (ApplyingChanges) and hears of it (OnEdited).</summary>
        public void SetDirty()
        {
            var e = new CancelEventArgs();
            ApplyingChanges?.Invoke(owner, e);
            if (!e.Cancel)
                OnEdited?.Invoke(owner, EventArgs.Empty);
        }

        public void BeforeEditDepended()
        {
        }

        /// <summary>The connected controls show the object again.</summary>
        public void RefreshDepended()
        {
            foreach (var control in connected)
                RefreshOne(control);
        }

        public void RefreshData() => RefreshDepended();

        private static void RefreshOne(IDataControl control)
        {
            var obj = DataBinding.SourceOf(control);
            if (obj != null && control.DataPath != null)
                control.ReadValue(obj);
        }
    }
}

namespace PriteTra.Common.UI
{
    public delegate void CustomSearchEventHandler(object sender, CustomSearchEventArgs e);

    /// <summary>A search for the typed text: the handler gives the condition (null: the standard search).</summary>
    public class CustomSearchEventArgs : EventArgs
    {
        public CustomSearchEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; }
        public ILexem Condition { get; set; }
        /// <summary>The context the list of several matches opens in.</summary>
        public string SearchContext { get; set; }
    }

}

namespace PriteTra.UI
{
    public static class DataControlExtensions
    {
        /// <summary>Whether the control's parent must fetch more of the object first (the stand-in's store has it all).</summary>
        public static bool NeedMoreData(this IDataControl control)
        {
            return false;
        }
    }

    /// <summary>The form's side of a bound control's error (the stand-in's forms keep no validation errors).</summary>
    public static class DataFormErrors
    {
        public static void ShowErrorOnControl(this IDataForm form, Control control)
        {
        }
    }

    /// <summary>What the list of a link box shows: the condition its objects meet and the attributes fetched.</summary>
    public class LinkBoxListParameters
    {
        public Lexem HiddenFilterLexem { get; set; }
        public PathsCollection FetchAttributes { get; set; }
    }

    /// <summary>
    /// A link: the text of the selected object of the entity, a box to type a value (searched by the search path,
    /// or the display name) and a button that opens the entity's list. The selection is written to the field at
    /// the data path of the form's object.
    /// </summary>
    public partial class LinkBox : UserControl, IDataControl, IReadOnlyControl, IRequiredAttributes, IDataControlProperties
    {
        protected readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
        protected readonly Button button = new Button { Dock = DockStyle.Right, Width = 22, Text = "..." };
        protected readonly CommonDCProcessing dc;
        private ILexem searchPath;
        private BaseObject selectedObject;
        private bool reading;

        public LinkBox()
        {
            dc = new CommonDCProcessing(this);
            // An edit the box (or a derived box) marks with dc.SetDirty is told as the box's own.
            dc.OnEdited += (s, e) => OnEdited?.Invoke(this, EventArgs.Empty);
            Height = 22;
            Controls.Add(textBox);
            Controls.Add(button);
            button.Click += OnButtonClick;
            textBox.Validated += (s, e) =>
            {
                try
                {
                    if (!reading && textBox.Modified)
                    {
                        textBox.Modified = false;
                        SearchObject();
                    }
                }
                catch (Exception exc)
                {
                    PriteTra.Client.ExceptionHandler.Catch(exc);
                }
            };
        }

        public event EventHandler ValueChanged;
        /// <summary>The user chose an object (it is written to the object first).</summary>
        public event EventHandler OnEdited;

        private string entity;

        /// <summary>The linked entity (when none was set: the entity the link at the data path leads to).</summary>
        public string Entity
        {
            get { return string.IsNullOrEmpty(entity) && DataPath != null && DataObject != null ? DataPath.GetResultDescription(DataObject.Description)?.Name : entity; }
            set { entity = value; }
        }
        public ILexem HiddenFilter { get; set; }
        public ILexem PreferredFilter { get; set; }
        public Lexem DisplayLexem { get; set; }
        public PathsCollection FetchAttributes { get; set; }
        public LinkBoxListParameters ListParams { get; } = new LinkBoxListParameters();
        public bool CanOpenObject { get; set; } = true;
        public bool CanEnterText { get; set; } = true;
        public bool ModalMode { get; set; } = true;
        public string FormContext { get; set; }
        public object FormOwner { get; set; }
        public RequiredAttributeContext TargetObjectContext { get; } = new RequiredAttributeContext();
        public BaseObject SelectedObject
        {
            get { return selectedObject; }
            set { SelectObject(value, false); }
        }
        public bool ForceReadOnly { get; set; }

        public string EnteredText
        {
            get { return textBox.Text; }
            set { textBox.Text = value ?? ""; }
        }

        /// <summary>The typed text is the selected object's text (or empty).</summary>
        public bool ValidText => EnteredText.Length == 0 || (SelectedObject != null && EnteredText == TextOf(SelectedObject));

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BaseObject DataObject
        {
            get { return dc.DataObject; }
            set { dc.DataObject = value; }
        }

        public Path DataPath => dc.DataPath;
        ILexem IDataControl.DataPath => dc.DataPath;

        public void SetDataPath(ILexem path) => dc.DataPath = path == null ? null : path as Path ?? new Path(path);
        public void SetDataPath(Path path) => dc.DataPath = path;
        public void SetDataPath(Step step) => dc.DataPath = new Path(step);
        public void SetSearchPath(ILexem path) => searchPath = path;

        protected virtual bool CanSearchObject => true;

        public virtual void ReadValue(BaseObject obj)
        {
            dc.DataObject = obj;
            RefreshData();
        }

        public virtual void WriteValue(BaseObject obj)
        {
            if (DataPath != null && !Equals(obj.GetAttribute(DataPath), SelectedObject))
                obj.SetAttribute(DataPath, SelectedObject);
        }

        public void RefreshData()
        {
            InternalRefreshData();
        }

        protected virtual void InternalRefreshData()
        {
            var obj = DataObject;
            InternalSelectObject(obj == null || DataPath == null ? null : obj.GetAttribute(DataPath) as BaseObject, false);
            ResetControlAccess();
        }

        protected virtual void GetControlAccess(bool effectiveReadOnly, out bool buttonEnabled, out bool textBoxReadOnly)
        {
            buttonEnabled = !effectiveReadOnly && CanSearchObject;
            textBoxReadOnly = effectiveReadOnly || !CanEnterText;
        }

        protected void ResetControlAccess()
        {
            GetControlAccess(ForceReadOnly || DataObject == null, out var buttonEnabled, out var textBoxReadOnly);
            button.Enabled = buttonEnabled;
            textBox.ReadOnly = textBoxReadOnly;
        }

        /// <summary>Shows the object (keeping the typed text when asked).</summary>
        protected void InternalSelectObject(BaseObject obj, bool preserveText)
        {
            selectedObject = obj;
            reading = true;
            try
            {
                if (!preserveText)
                    textBox.Text = obj == null ? "" : TextOf(obj);
                textBox.Modified = false;
            }
            finally
            {
                reading = false;
            }
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Selects the object and writes it to the field at the data path.</summary>
        protected virtual void SelectObject(BaseObject obj, bool preserveText)
        {
            InternalSelectObject(obj, preserveText);
            var data = DataObject;
            if (data != null && DataPath != null && !Equals(data.GetAttribute(DataPath), obj))
            {
                data.SetAttribute(DataPath, obj);
                dc.SetDirty();
                dc.RefreshDepended();
            }
        }

        private string TextOf(BaseObject obj)
        {
            if (DisplayLexem != null)
                return Lexem.AsString(DisplayLexem.Evaluate(obj, null));
            return obj.DisplayName;
        }

        /// <summary>The objects of the entity meeting the hidden filters.</summary>
        private List<BaseObject> Candidates(ILexem extra)
        {
            var conditions = new Criteria();
            if (HiddenFilter != null)
                conditions.Add(HiddenFilter);
            if (ListParams.HiddenFilterLexem != null)
                conditions.Add(ListParams.HiddenFilterLexem);
            if (extra != null)
                conditions.Add(extra);
            return new Query(Entity, conditions).Run().ToList();
        }

        /// <summary>Finds the typed text: one match is selected, several (or none) open the list.</summary>
        protected virtual void SearchObject()
        {
            var text = EnteredText.Trim();
            if (text.Length == 0)
            {
                SelectObject(null, false);
                return;
            }
            var matches = Candidates(null).Where(o => MatchesSearch(o, text, searchPath)).Take(2).ToList();
            if (matches.Count == 1)
                SelectObject(matches[0], false);
            else
            {
                RaiseSelecting();
                var result = OpenListProcess.Run(GetListParams(PreferredFilter), true);
                if (result is BaseObject obj)
                    SelectObject(obj, false);
                else
                    InternalSelectObject(SelectedObject, false);
            }
        }

        /// <summary>The parameters of the entity's list (the hidden filters; the preferred one first applied).</summary>
        public StandardListFormParameters GetListParams(ILexem preferredFilter)
        {
            var filter = new Criteria();
            if (HiddenFilter != null)
                filter.Add(HiddenFilter);
            if (ListParams.HiddenFilterLexem != null)
                filter.Add(ListParams.HiddenFilterLexem);
            return new StandardListFormParameters
            {
                Entity = Entity,
                HiddenFilterLexem = filter.Count == 0 ? null : filter,
                PreferedFilterLexem = preferredFilter,
                FetchAttributes = ListParams.FetchAttributes,
                Context = FormContext,
            };
        }

        protected virtual void OnButtonClick(object sender, EventArgs e)
        {
            try
            {
                RaiseSelecting();
                var result = OpenListProcess.Run(GetListParams(PreferredFilter), true);
                if (result is BaseObject obj)
                    SelectObject(obj, false);
            }
            catch (Exception exc)
            {
                PriteTra.Client.ExceptionHandler.Catch(exc);
            }
        }

        public virtual PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            var result = new PathsCollection();
            if (context == null && DataPath != null)
                result.Add(DataPath);
            if (FetchAttributes != null)
                result.Add(FetchAttributes);
            return result;
        }
    }

    /// <summary>The link box the designer places on the platform's forms.</summary>
    public class DbcLinkBox2 : LinkBox
    {
    }

    /// <summary>The link box of the VCLib forms.</summary>
    public class VCLibLinkBox : DbcLinkBox2
    {
    }

    /// <summary>A masked text bound to a field (the text as typed, without the mask's literals when it has none).</summary>
    public class DbcMaskBox2 : MaskedTextBox, IDataControl, IReadOnlyControl
    {
        private bool reading;

        public ILexem DataPath { get; private set; }
        public event EventHandler ValueChanged;
        public event EventHandler OnEdited;

        public void SetDataPath(ILexem path) => DataPath = path;

        public bool ForceReadOnly
        {
            get { return ReadOnly; }
            set { ReadOnly = value; }
        }

        public BaseObject DataObject
        {
            get { return DataBinding.SourceOf(this); }
            set { DataBinding.Bind(this, () => value); }
        }

        public virtual void ReadValue(BaseObject obj)
        {
            reading = true;
            try
            {
                Text = Lexem.AsString(DataPaths.FieldOf(obj, DataPath)?.Value) ?? "";
            }
            finally
            {
                reading = false;
            }
        }

        public virtual void WriteValue(BaseObject obj)
        {
            var field = DataPaths.FieldOf(obj, DataPath);
            var text = MaskCompleted || Text.Length > 0 ? Text : null;
            if (field != null && !Equals(field.Value?.ToString(), text))
                field.Value = text;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Invoke(this, e);
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            if (!reading && Modified)
            {
                DataBinding.Write(this);
                Modified = false;
                OnEdited?.Invoke(this, e);
            }
        }
    }

    /// <summary>The drop-down calendar of a date box.</summary>
    public class DbcDateBox3Form : Form
    {
        public readonly MonthCalendar mcDate = new MonthCalendar { MaxSelectionCount = 1 };

        public DbcDateBox3Form()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Controls.Add(mcDate);
            ClientSize = mcDate.Size;
            Deactivate += (s, e) => Hide();
        }
    }
}

namespace PriteTra.UI
{
    public partial class StandardListForm
    {
        /// <summary>The row selected (the object chosen when the list was opened to choose one).</summary>
        public BaseObject Chosen => list.SelectedItems.Count > 0 ? (BaseObject)list.SelectedItems[0].Tag : null;

        /// <summary>Opened to choose: a button closes the list with the selected row.</summary>
        public void AddChooseButton()
        {
            var choose = new Button { Text = "Выбрать", Dock = DockStyle.Bottom, Height = 32, DialogResult = DialogResult.OK };
            Controls.Add(choose);
            AcceptButton = choose;
        }
    }
}

namespace PriteTra.Controls.SimpleControls
{
    /// <summary>A flat button of the platform's controls.</summary>
    public class SmartButton : Button
    {
    }
}

namespace PriteTra.Processes.UI
{
    /// <summary>Opens the list of an entity: modal, it gives back the object chosen (or null).</summary>
    public static class OpenListProcess
    {
        public const string Name = "COMMAND_OPEN_LIST";

        public static VCLib.Common.Process Create(StandardListFormParameters parameters)
        {
            var process = new VCLib.Common.Process(Name, parameters);
            return process;
        }

        /// <summary>Shows the list (a dialog when modal: it gives back the row chosen).</summary>
        public static object Run(StandardListFormParameters parameters, bool modal)
        {
            if (!modal)
            {
                PriteTra.UI.StandardListForm.Open(parameters);
                return null;
            }
            return OpenListModal(parameters);
        }

        public static BaseObject OpenListModal(StandardListFormParameters parameters)
        {
            using (var form = new PriteTra.UI.StandardListForm(parameters))
            {
                form.RefreshList();
                form.AddChooseButton();
                return form.ShowDialog() == DialogResult.OK ? form.Chosen : null;
            }
        }
    }

}

namespace PriteTra.Common.UI
{
    public partial class StandardListFormParameters
    {
        /// <summary>The condition the list first applies (the user may clear it).</summary>
        public ILexem PreferedFilterLexem { get; set; }
        /// <summary>The attributes fetched for the rows.</summary>
        public PathsCollection FetchAttributes { get; set; }
        /// <summary>Whether the list keeps its columns and filter for the next time.</summary>
        public bool SaveListState { get; set; } = true;
    }
}
