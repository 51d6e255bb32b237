// Stand-in for the platform (not in the repository): the bound controls of the client's data forms. Each
// control shows the value at its data path of the form's object (SetDataPath, then the form's Connect) and
// writes the user's input back to that field: text, numbers, dates, flags, choices (the attribute's value and
// label pairs), links (the linked entity's stored objects) and bit sets (flags of the choice's values).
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

namespace PriteTra.UI
{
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

    public class DbcTextBox : TextBox, IDataControl
    {
        public ILexem DataPath { get; private set; }
        public Control ParentControl { get; set; }
        public event EventHandler ValueChanged;

        public void SetDataPath(ILexem path) => DataPath = path;

        public virtual void ReadValue(BaseObject obj)
        {
            var value = DataPaths.FieldOf(obj, DataPath)?.Value;
            Text = value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public virtual void WriteValue(BaseObject obj)
        {
            var field = DataPaths.FieldOf(obj, DataPath);
            if (field != null && !Equals(field.Value?.ToString() ?? "", Text))
                field.Value = Text.Length == 0 ? null : Text;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>A number: the text is read as the field's number type.</summary>
    public class DbcNumBox : DbcTextBox
    {
        public override void WriteValue(BaseObject obj)
        {
            var field = DataPaths.FieldOf(obj, DataPath);
            if (field == null)
                return;
            var type = field.Description.ValueType ?? typeof(decimal);
            var value = Text.Trim().Length == 0 ? null : Convert.ChangeType(decimal.Parse(Text.Trim().Replace(',', '.'), CultureInfo.InvariantCulture), type, CultureInfo.InvariantCulture);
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
    }

    public class DbcCheckBox : CheckBox, IDataControl
    {
        public ILexem DataPath { get; private set; }
        public Control ParentControl { get; set; }
        public event EventHandler ValueChanged;

        public void SetDataPath(ILexem path) => DataPath = path;
        public void ReadValue(BaseObject obj) => Checked = DataPaths.FieldOf(obj, DataPath)?.Value as bool? ?? false;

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
        }
    }

    /// <summary>A date (and time): empty when the field is.</summary>
    public class DbcDateBox2 : DateTimePicker, IDataControl
    {
        public DbcDateBox2()
        {
            ShowCheckBox = true;
        }

        public ILexem DataPath { get; private set; }
        public Control ParentControl { get; set; }
        public event EventHandler ValueChanged;

        public void SetDataPath(ILexem path) => DataPath = path;

        public void ReadValue(BaseObject obj)
        {
            var value = DataPaths.FieldOf(obj, DataPath)?.Value as DateTime?;
            Checked = value.HasValue;
            if (value.HasValue)
                Value = value.Value;
        }

        public void WriteValue(BaseObject obj)
        {
            var field = DataPaths.FieldOf(obj, DataPath);
            object value = Checked ? (object)Value : null;
            if (field != null && !Equals(field.Value, value))
                field.Value = value;
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            ValueChanged?.Invoke(this, eventargs);
        }
    }

    public class VCLibDateBox : DbcDateBox2
    {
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
        public override string ToString() => Text;
    }

    /// <summary>A choice: the attribute's value and label pairs (or ItemsList when given).</summary>
    public class DbcComboBoxTbl : ComboBox, IDataControl
    {
        public DbcComboBoxTbl()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public ILexem DataPath { get; private set; }
        public Control ParentControl { get; set; }
        public event EventHandler ValueChanged;

        public void SetDataPath(ILexem path) => DataPath = path;

        protected virtual IEnumerable<DataItem> ItemsOf(BaseObject obj)
        {
            if (DataPaths.AttributeOf(obj, DataPath) is PriteTra.Description.Realization.ChoiceAttributeDescription choice)
            {
                var pairs = choice.Pairs;
                while (pairs.MoveNext())
                    yield return new DataItem(pairs.Current.Key, pairs.Current.Value);
            }
        }

        public virtual void ReadValue(BaseObject obj)
        {
            Items.Clear();
            foreach (var item in ItemsOf(obj))
                Items.Add(item);
            var value = DataPaths.FieldOf(obj, DataPath)?.Value;
            SelectedItem = Items.Cast<DataItem>().FirstOrDefault(i => Equals(Key(i.Value), Key(value)));
        }

        public virtual void WriteValue(BaseObject obj)
        {
            var field = DataPaths.FieldOf(obj, DataPath);
            var value = (SelectedItem as DataItem)?.Value;
            if (field != null && !Equals(Key(field.Value), Key(value)))
                field.Value = value;
        }

        private static object Key(object value) => value is BaseObject bo ? bo.PrimaryKey : value;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            ValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>A link: the stored objects of the linked entity.</summary>
    public class DbcLinkBox : DbcComboBoxTbl
    {
        protected override IEnumerable<DataItem> ItemsOf(BaseObject obj)
        {
            var linked = DataPaths.AttributeOf(obj, DataPath)?.LinkedDescription;
            if (linked == null)
                return Enumerable.Empty<DataItem>();
            return new Query(linked.Name).Run().Cast<BaseObject>().Select(o => new DataItem(o, o.DisplayName));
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
    }

    /// <summary>A list of objects (a child list or a query's result) with its columns.</summary>
    public class DbcListView : ListView
    {
        public DbcListView()
        {
            View = View.Details;
            FullRowSelect = true;
        }

        public Control ParentControl { get; set; }
    }

    public class DbcListView2 : DbcListView
    {
    }
}
