// Stand-in for the platform (not in the repository): the bound controls of the client's data forms. Each
// control shows the value at its data path of the form's object (SetDataPath, then the form's Connect) and
// writes the user's input back to that field: text, numbers, dates, flags, choices (the attribute's value and
// label pairs), links (the linked entity's stored objects) and bit sets (flags of the choice's values).
// Connected to a form, a control reads its value again on RefreshData, writes the user's edit to the form's
// object at once and then tells OnEdited; ForceReadOnly locks it. A list shows the objects of a child list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System.Runtime.CompilerServices;

namespace PriteTra.UI
{
    /// <summary>How a combo box offers an attribute's values.</summary>
    public enum ComboBoxAttributeMode { Default, None }

    /// <summary>What a form fetches of its object: its required attributes, or only those its controls show.</summary>
    public enum FetchMode { Default, Controls, Auto, ValidAttributes, ToRead, Selected, Parent, Normal, None, Manual, Chain, Current, Attribute, TheFirst, DontFetch, Direct, Object, OnDartSet, Discard, loadDataObjectNone = None }

    /// <summary>A control that its form can lock.</summary>
    public interface IReadOnlyControl
    {
        bool ForceReadOnly { get; set; }
    }

    /// <summary>Which form object a connected control shows (set when the form connects it).</summary>
    public static class DataBinding
    {
        private static readonly ConditionalWeakTable<IDataControl, Func<BaseObject>> sources = new ConditionalWeakTable<IDataControl, Func<BaseObject>>();

        public static void Bind(IDataControl control, Func<BaseObject> source)
        {
            sources.Remove(control);
            sources.Add(control, source);
        }

        public static void Unbind(IDataControl control) => sources.Remove(control);

        /// <summary>The object the control's form shows (null when it is not connected or the form has none).</summary>
        public static BaseObject SourceOf(IDataControl control) => sources.TryGetValue(control, out var source) ? source() : null;

        /// <summary>Shows the value at the control's data path of its form's object again.</summary>
        public static void RefreshData(this IDataControl control)
        {
            var obj = SourceOf(control);
            if (obj != null && control.DataPath != null)
                control.ReadValue(obj);
        }

        /// <summary>Binds the control to the path of its steps (one step, or a path through them).</summary>
        public static void SetDataPath(this IDataControl control, ILexem first, params ILexem[] more)
        {
            control.SetDataPath(more.Length == 0 ? first : new Path(new[] { first }.Concat(more).ToArray()));
        }

        /// <summary>Writes the user's edit to the form's object (when connected).</summary>
        internal static void Write(IDataControl control)
        {
            var obj = SourceOf(control);
            if (obj != null && control.DataPath != null)
                control.WriteValue(obj);
        }
    }

    /// <summary>A control bound to a field of the form's object.</summary>
    public interface IDataControl
    {
        ILexem DataPath { get; }
        void SetDataPath(ILexem path);
        /// <summary>Shows the value of the object at the data path.</summary>
        void ReadValue(BaseObject obj);
        /// <summary>Writes the shown value to the object at the data path.</summary>
        void WriteValue(BaseObject obj);
        event EventHandler ValueChanged;
        /// <summary>The object the control shows (its form's, unless one was set).</summary>
        BaseObject DataObject { get; set; }
    }

    internal static class DataPaths
    {
        /// <summary>The field at the end of the path (the object its last link leads to, and the last step).</summary>
        public static Field FieldOf(BaseObject obj, ILexem path)
        {
            var steps = path is Path p ? p.Steps.ToList() : new List<ILexem> { path };
            var current = obj;
            for (int i = 0; i < steps.Count - 1 && current != null; i++)
                current = current.Fields[((StepString)steps[i]).Name].Value as BaseObject;
            return current?.Fields[((StepString)steps[steps.Count - 1]).Name];
        }

        public static IAttributeDescription AttributeOf(BaseObject obj, ILexem path)
        {
            var field = obj == null ? null : FieldOf(obj, path);
            return field?.Description;
        }
    }

    public partial class DbcTextBox : TextBox, IDataControl, IReadOnlyControl
    {
        protected bool reading;

        /// <summary>The path of the shown field (a single step is held as a path of one step).</summary>
        public Path DataPath { get; private set; }
        ILexem IDataControl.DataPath => DataPath;
        /// <summary>The control whose object the box shows (e.g. for its suggestions).</summary>
        public IDataControl ParentControl { get; set; }
        public event EventHandler ValueChanged;
        /// <summary>The user changed the value (it is written to the object first).</summary>
        public event EventHandler OnEdited;

        public void SetDataPath(ILexem path) => DataPath = path == null ? null : path as Path ?? new Path(path);

        public bool ForceReadOnly
        {
            get { return ReadOnly; }
            set { ReadOnly = value; }
        }

        /// <summary>The text the box last read or wrote: a box still showing it holds no edit, and writes nothing over
        /// a value the form's code set since.</summary>
        private string shownText;

        /// <summary>Whether the box holds an edit of its own; from now on its text counts as written.</summary>
        protected bool TakeEdit()
        {
            var edited = Text != shownText;
            shownText = Text;
            return edited;
        }

        public virtual void ReadValue(BaseObject obj)
        {
            var value = DataPaths.FieldOf(obj, DataPath)?.Value;
            reading = true;
            try
            {
                Text = value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
                shownText = Text;
            }
            finally
            {
                reading = false;
            }
        }

        public virtual void WriteValue(BaseObject obj)
        {
            var field = DataPaths.FieldOf(obj, DataPath);
            if (TakeEdit() && field != null && !Equals(field.Value?.ToString() ?? "", Text))
                field.Value = Text.Length == 0 ? null : Text;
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

        /// <summary>The object the control shows (its form's, unless one was set).</summary>
        public BaseObject DataObject { get { return DataBinding.SourceOf(this); } set { DataBinding.Bind(this, () => value); } }

        /// <summary>Prepares the box for the description of the object it shows (called when its form connects it).</summary>
        public virtual void InitControls(IObjectDescription od)
        {
        }
    }

    /// <summary>A number: the text is read as the field's number type, within MinValue and MaxValue.</summary>
    public class DbcNumBox : DbcTextBox
    {
        public decimal MinValue { get; set; } = decimal.MinValue;
        public decimal MaxValue { get; set; } = decimal.MaxValue;

        public override void WriteValue(BaseObject obj)
        {
            var field = DataPaths.FieldOf(obj, DataPath);
            if (field == null || !TakeEdit())
                return;
            var type = field.Description.ValueType ?? typeof(decimal);
            var number = Text.Trim().Length == 0 ? (decimal?)null : decimal.Parse(Text.Trim().Replace(',', '.'), CultureInfo.InvariantCulture);
            if (number.HasValue)
                number = Math.Min(MaxValue, Math.Max(MinValue, number.Value));
            var value = number.HasValue ? Convert.ChangeType(number.Value, type, CultureInfo.InvariantCulture) : null;
            if (!Equals(field.Value, value))
                field.Value = value;
        }
    }

    public class DbcLabel : Label, IDataControl
    {
        public ILexem DataPath { get; private set; }
        public Control ParentControl { get; set; }
        public event EventHandler ValueChanged { add { } remove { } }
        public void SetDataPath(ILexem path) => DataPath = path;
        public void ReadValue(BaseObject obj) => Text = Convert.ToString(obj?.GetAttribute(DataPath), CultureInfo.CurrentCulture);
        public void WriteValue(BaseObject obj) { }

        /// <summary>The object the control shows (its form's, unless one was set).</summary>
        public BaseObject DataObject { get { return DataBinding.SourceOf(this); } set { DataBinding.Bind(this, () => value); } }
    }

    public class DbcCheckBox : CheckBox, IDataControl, IReadOnlyControl
    {
        private bool reading;

        public ILexem DataPath { get; private set; }
        public Control ParentControl { get; set; }
        public event EventHandler ValueChanged;
        /// <summary>The user changed the flag (it is written to the object first).</summary>
        public event EventHandler OnEdited;

        public void SetDataPath(ILexem path) => DataPath = path;

        public bool ForceReadOnly
        {
            get { return !Enabled; }
            set { Enabled = !value; }
        }

        public void ReadValue(BaseObject obj)
        {
            reading = true;
            try
            {
                Checked = DataPaths.FieldOf(obj, DataPath)?.Value as bool? ?? false;
            }
            finally
            {
                reading = false;
            }
        }

        public void WriteValue(BaseObject obj)
        {
            var field = DataPaths.FieldOf(obj, DataPath);
            if (field != null && !Equals(field.Value, Checked))
                field.Value = Checked;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ValueChanged?.Invoke(this, e);
            if (!reading)
            {
                DataBinding.Write(this);
                OnEdited?.Invoke(this, e);
            }
        }

        /// <summary>The object the control shows (its form's, unless one was set).</summary>
        public BaseObject DataObject { get { return DataBinding.SourceOf(this); } set { DataBinding.Bind(this, () => value); } }
    }

    /// <summary>A date (and time): empty when the field is.</summary>
    public partial class DbcDateBox2 : DateTimePicker, IDataControl, IReadOnlyControl
    {
        private bool reading;
        /// <summary>The tick last told (Mono's picker tells no ValueChanged when its check box is ticked).</summary>
        private bool toldChecked;

        public DbcDateBox2()
        {
            ShowCheckBox = true;
        }

        public ILexem DataPath { get; private set; }
        public Control ParentControl { get; set; }
        public event EventHandler ValueChanged;
        /// <summary>The user changed the date (it is written to the object first).</summary>
        public event EventHandler OnEdited;

        /// <summary>The frame of the box (the picker draws its own; kept for the designer).</summary>
        public BorderStyle BorderStyle { get; set; } = BorderStyle.Fixed3D;

        /// <summary>The date is edited as a short date (a box with its own DateTimeFormat keeps that one).</summary>
        public bool EditTextInShortDateFromat
        {
            get { return Format == DateTimePickerFormat.Short; }
            set
            {
                if (Format != DateTimePickerFormat.Custom)
                    Format = value ? DateTimePickerFormat.Short : DateTimePickerFormat.Long;
            }
        }

        public void SetDataPath(ILexem path) => DataPath = path;

        public bool ForceReadOnly
        {
            get { return !Enabled; }
            set { Enabled = !value; }
        }

        public void ReadValue(BaseObject obj)
        {
            var value = DataPaths.FieldOf(obj, DataPath)?.Value as DateTime?;
            reading = true;
            try
            {
                Checked = toldChecked = value.HasValue;
                if (value.HasValue)
                    Value = value.Value;
            }
            finally
            {
                reading = false;
            }
        }

        /// <summary>The box shows the time of day (a time format, or a custom one with hours, minutes or seconds).</summary>
        private bool ShowsTime => Format == DateTimePickerFormat.Time
            || Format == DateTimePickerFormat.Custom && (CustomFormat ?? "").IndexOfAny(new[] { 'H', 'h', 'm', 's' }) >= 0;

        public void WriteValue(BaseObject obj)
        {
            var field = DataPaths.FieldOf(obj, DataPath);
            object value = Checked ? (object)(ShowsTime ? Value : Value.Date) : null;
            if (field != null && !Equals(field.Value, value))
                field.Value = value;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            TellTick();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            TellTick();
        }

        /// <summary>A tick or untick the picker made is told as a change of the value.</summary>
        private void TellTick()
        {
            if (Checked != toldChecked)
                OnValueChanged(EventArgs.Empty);
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            toldChecked = Checked;
            base.OnValueChanged(eventargs);
            ValueChanged?.Invoke(this, eventargs);
            if (!reading)
            {
                DataBinding.Write(this);
                OnEdited?.Invoke(this, eventargs);
            }
        }

        /// <summary>The object the control shows (its form's, unless one was set).</summary>
        public BaseObject DataObject { get { return DataBinding.SourceOf(this); } set { DataBinding.Bind(this, () => value); } }
    }

    public partial class VCLibDateBox : DbcDateBox2
    {
        /// <summary>The box may be edited even when its form is read-only.</summary>
        public bool ForceEditable { get; set; }
    }

    /// <summary>An item of a combo box: a value and its text.</summary>
    public class DataItem
    {
        public DataItem(object value, string text)
        {
            Value = value;
            Text = text;
        }

        public object Value { get; }
        public string Text { get; }
        /// <summary>The value, as the combo box's callers name it.</summary>
        public object Object => Value;
        public override string ToString() => Text;
    }

    /// <summary>An item of a DbcComboBoxTbl (a value and its text).</summary>
    public class DbcComboBoxItem : DataItem
    {
        public DbcComboBoxItem(object value, string text) : base(value, text)
        {
        }
    }

    /// <summary>A choice: the attribute's value and label pairs (or ItemsList when given).</summary>
    public partial class DbcComboBoxTbl : ComboBox, IDataControl, IReadOnlyControl
    {
        private bool reading;

        public DbcComboBoxTbl()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public ILexem DataPath { get; private set; }
        public Control ParentControl { get; set; }
        public event EventHandler ValueChanged;
        /// <summary>The user chose a value (it is written to the object first).</summary>
        public event EventHandler OnEdited;

        public ComboBoxAttributeMode AttributeMode { get; set; }

        public void SetDataPath(ILexem path) => DataPath = path;

        public bool ForceReadOnly
        {
            get { return !Enabled; }
            set { Enabled = !value; }
        }

        protected virtual IEnumerable<DataItem> ItemsOf(BaseObject obj)
        {
            if (DataPaths.AttributeOf(obj, DataPath) is PriteTra.Description.Realization.ChoiceAttributeDescription choice)
            {
                var pairs = choice.Pairs;
                while (pairs.MoveNext())
                    yield return new DbcComboBoxItem(pairs.Current.Key, pairs.Current.Value);
            }
        }

        public virtual void ReadValue(BaseObject obj)
        {
            reading = true;
            try
            {
                Items.Clear();
                foreach (var item in ItemsOf(obj))
                    Items.Add(item);
                var value = DataPaths.FieldOf(obj, DataPath)?.Value;
                SelectedItem = Items.Cast<DataItem>().FirstOrDefault(i => Equals(Key(i.Value), Key(value)));
            }
            finally
            {
                reading = false;
            }
        }

        public virtual void WriteValue(BaseObject obj)
        {
            var field = DataPaths.FieldOf(obj, DataPath);
            var value = (SelectedItem as DataItem)?.Value;
            // A value the box does not offer (e.g. outside its HiddenFilter) is not cleared by showing nothing.
            if (field == null || (value == null && field.Value != null && !Items.Cast<DataItem>().Any(i => Equals(Key(i.Value), Key(field.Value)))))
                return;
            if (!Equals(Key(field.Value), Key(value)))
                field.Value = value;
        }

        private static object Key(object value) => value is BaseObject bo ? bo.PrimaryKey : value;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            ValueChanged?.Invoke(this, e);
            if (!reading)
            {
                DataBinding.Write(this);
                OnEdited?.Invoke(this, e);
            }
        }

        /// <summary>The object the control shows (its form's, unless one was set).</summary>
        public BaseObject DataObject { get { return DataBinding.SourceOf(this); } set { DataBinding.Bind(this, () => value); } }

        /// <summary>The box offers the choice values of its attribute (what the stand-in's box always does).</summary>
        public bool ChoiceAttributeMode { get; set; }
    }

    /// <summary>A link: the stored objects of the linked entity (those meeting HiddenFilter when it is set).</summary>
    public class DbcLinkBox : DbcComboBoxTbl
    {
        /// <summary>The condition the offered objects meet (null: all).</summary>
        public ILexem HiddenFilter { get; set; }

        /// <summary>The frame of the box (a combo box draws its own; kept for the designer).</summary>
        public BorderStyle BorderStyle { get; set; } = BorderStyle.Fixed3D;

        /// <summary>The text typed in the box.</summary>
        public string EnteredText
        {
            get { return Text; }
            set { Text = value ?? ""; }
        }

        protected override IEnumerable<DataItem> ItemsOf(BaseObject obj)
        {
            var linked = DataPaths.AttributeOf(obj, DataPath)?.LinkedDescription;
            if (linked == null)
                return Enumerable.Empty<DataItem>();
            var query = HiddenFilter == null ? new Query(linked.Name) : new Query(linked.Name, HiddenFilter);
            return query.Run().Cast<BaseObject>().Select(o => (DataItem)new DbcComboBoxItem(o, o.DisplayName));
        }
    }

    /// <summary>A set of flags: each checked item adds its choice value's bit.</summary>
    public class DbcBitCheckedListBox : CheckedListBox, IDataControl
    {
        public ILexem DataPath { get; private set; }
        public Control ParentControl { get; set; }
        /// <summary>The items (value and text) shown, when not the attribute's choices.</summary>
        public IList ItemsList { get; set; }
        public event EventHandler ValueChanged;

        public void SetDataPath(ILexem path) => DataPath = path;

        public void ReadValue(BaseObject obj)
        {
            Items.Clear();
            var items = ItemsList?.Cast<DataItem>().ToList() ?? new List<DataItem>();
            if (items.Count == 0 && DataPaths.AttributeOf(obj, DataPath) is PriteTra.Description.Realization.ChoiceAttributeDescription choice)
            {
                var pairs = choice.Pairs;
                while (pairs.MoveNext())
                    items.Add(new DataItem(pairs.Current.Key, pairs.Current.Value));
            }
            var value = Convert.ToInt32(DataPaths.FieldOf(obj, DataPath)?.Value ?? 0);
            foreach (var item in items)
                Items.Add(item, (value & Convert.ToInt32(item.Value)) != 0);
        }

        public void WriteValue(BaseObject obj)
        {
            var field = DataPaths.FieldOf(obj, DataPath);
            var value = CheckedItems.Cast<DataItem>().Aggregate(0, (bits, item) => bits | Convert.ToInt32(item.Value));
            if (field != null && !Equals(field.Value, value))
                field.Value = value;
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            ValueChanged?.Invoke(this, ice);
        }

        /// <summary>The object the control shows (its form's, unless one was set).</summary>
        public BaseObject DataObject { get { return DataBinding.SourceOf(this); } set { DataBinding.Bind(this, () => value); } }
    }

    /// <summary>
    /// A list of objects (the child list at the data path) with its columns (Attributes, one path each); a row's Tag
    /// is its object. Double-clicking a row opens the object's data form (CanOpenObjects); the delete button set by
    /// SetDelButton drops the selected object from the list (CanDeleteObjects).
    /// </summary>
    public partial class DbcListView : ListView, IDataControl, IReadOnlyControl
    {
        private Control delButton;
        private bool readOnly;

        public DbcListView()
        {
            View = View.Details;
            FullRowSelect = true;
        }

        public Control ParentControl { get; set; }
        public ILexem DataPath { get; private set; }
        /// <summary>The columns' paths, from each listed object.</summary>
        public PathsList Attributes { get; set; } = new PathsList();
        /// <summary>Only the objects meeting it are listed (null: all); a new one lists the bound object's again.</summary>
        public ILexem ViewFilter
        {
            get { return viewFilter; }
            set
            {
                viewFilter = value;
                this.RefreshData();
            }
        }
        private ILexem viewFilter;
        /// <summary>The name of the rows' colour style.</summary>
        public string StyleType { get; set; }
        public ImageList HeaderImages { get; set; }
        public bool CanAddObjects { get; set; } = true;
        public bool CanOpenObjects { get; set; } = true;
        public bool CanDeleteObjects { get; set; } = true;
        public event EventHandler ValueChanged;

        public void SetDataPath(ILexem path) => DataPath = path;

        public bool ForceReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                if (delButton != null)
                    delButton.Enabled = !value && CanDeleteObjects;
            }
        }

        /// <summary>The object of the selected row (setting one selects its row).</summary>
        public BaseObject SelectedObject
        {
            get { return SelectedItems.Count == 0 ? null : SelectedItems[0].Tag as BaseObject; }
            set
            {
                foreach (ListViewItem item in Items)
                    item.Selected = value != null && ReferenceEquals(item.Tag, value);
            }
        }

        /// <summary>The button (or link) that deletes the selected object.</summary>
        public void SetDelButton(Control button)
        {
            if (delButton != null)
                delButton.Click -= DeleteSelected;
            delButton = button;
            if (button != null)
                button.Click += DeleteSelected;
        }

        private void DeleteSelected(object sender, EventArgs e)
        {
            var obj = SelectedObject;
            var owner = DataBinding.SourceOf(this);
            if (obj == null || owner == null || readOnly || !CanDeleteObjects)
                return;
            if (DataPaths.FieldOf(owner, DataPath) is PriteTra.Common.Collections.ChildList list)
            {
                list.Remove(obj);
                ReadValue(owner);
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void ReadValue(BaseObject obj)
        {
            BeginUpdate();
            try
            {
                Items.Clear();
                var paths = Attributes ?? new PathsList();
                while (Columns.Count < paths.Count)
                    Columns.Add(paths[Columns.Count].ToString(), 120);
                var objects = obj == null ? Enumerable.Empty<BaseObject>() : Path.From(DataPath).Walk(obj).OfType<BaseObject>();
                foreach (var o in objects.Where(o => Lexem.IsTrue(ViewFilter, o)))
                {
                    var texts = paths.Select(p => TextOf(o, p)).ToList();
                    var item = new ListViewItem(texts.Count == 0 ? o.DisplayName : texts[0]) { Tag = o };
                    foreach (var text in texts.Skip(1))
                        item.SubItems.Add(text);
                    Items.Add(item);
                }
                if (ListViewItemSorter != null)
                    Sort();
            }
            finally
            {
                EndUpdate();
            }
        }

        public void WriteValue(BaseObject obj)
        {
        }

        /// <summary>The shown text of the value at the path (a choice's label, a linked object's name).</summary>
        internal static string TextOf(BaseObject obj, Path path)
        {
            try
            {
                var value = obj.GetAttribute(path);
                if (value is Field f)
                    value = f.Value;
                if (value is BaseObject bo)
                    return bo.DisplayName;
                var attribute = BaseObject.GetAttributeDescription(obj.DataIndex, path) as IChoiceAttributeDescription;
                if (attribute != null && value != null)
                    return attribute.GetString(Convert.ToInt32(value, CultureInfo.InvariantCulture));
                return value is DateTime d ? d.ToString("g", CultureInfo.CurrentCulture) : Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        // A list the form set to OwnerDraw is drawn as a plain one (the platform's list draws its own styles).
        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawSubItem(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            var obj = SelectedObject;
            if (obj != null && CanOpenObjects)
                StandardListForm.OpenDataForm(obj, null, FindForm());
        }

        /// <summary>The object the control shows (its form's, unless one was set).</summary>
        public BaseObject DataObject { get { return DataBinding.SourceOf(this); } set { DataBinding.Bind(this, () => value); } }
    }

    /// <summary>Orders a list's rows by the values of their objects (the Tag) at the order's paths.</summary>
    public class VCLibListViewComparer : IComparer
    {
        private readonly OrderBy orderBy;

        public VCLibListViewComparer(OrderBy orderBy)
        {
            this.orderBy = orderBy;
        }

        public int Compare(object x, object y)
        {
            var a = (x as ListViewItem)?.Tag as BaseObject;
            var b = (y as ListViewItem)?.Tag as BaseObject;
            for (int i = 0; i < orderBy.Count; i++)
            {
                int c = Criterion.Compare(a == null ? null : Lexem.Values(orderBy[i], a).FirstOrDefault(),
                    b == null ? null : Lexem.Values(orderBy[i], b).FirstOrDefault());
                if (c != 0)
                    return orderBy.IsDescending(i) ? -c : c;
            }
            return 0;
        }
    }

    public class DbcListView2 : DbcListView
    {
    }
}
