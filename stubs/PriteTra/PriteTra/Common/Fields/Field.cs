// Stand-in for the platform (not in the repository): the typed fields an entity object holds, one per
// attribute. A field of a stored object loads its value from the store the first time it is read.
using System;
using System.Globalization;
using System.Linq;
using PriteTra.Data;
using PriteTra.Description;

namespace PriteTra.Common.Fields
{
    public interface IObjectField
    {
        IAttributeDescription Description { get; }
        BaseObject Owner { get; }
        object Value { get; set; }
        bool IsNull { get; set; }
        bool WasEdited { get; }
    }

    public abstract class Field : IObjectField
    {
        private object value;
        private bool loaded;

        public IAttributeDescription Description { get; private set; }
        public BaseObject Owner { get; private set; }
        /// <summary>Set since the object was created, loaded or last saved.</summary>
        public bool WasEdited { get; private set; }
        /// <summary>The value has been read from the store (or set).</summary>
        public bool WasReaded => loaded;
        /// <summary>The same as WasReaded: the field holds its value (read or set).</summary>
        public bool HasValue => loaded;

        public object Value
        {
            get
            {
                EnsureLoaded();
                return Read(value);
            }
            set
            {
                Setting(value);
                this.value = Coerce(value);
                loaded = true;
                WasEdited = true;
            }
        }

        public bool IsNull
        {
            get { return Value == null; }
            set { if (value) Value = null; }
        }

        public override string ToString() => Convert.ToString(Value, CultureInfo.CurrentCulture) ?? "";

        public string ToString(string format, IFormatProvider provider)
        {
            return Value is IFormattable f ? f.ToString(format, provider) : Convert.ToString(Value, provider ?? CultureInfo.CurrentCulture) ?? "";
        }

        internal void Bind(BaseObject owner, IAttributeDescription description)
        {
            Owner = owner;
            Description = description;
        }

        /// <summary>False for what the store does not keep in the owner's row (child lists).</summary>
        internal virtual bool IsStored => true;
        internal bool IsLoaded => loaded;
        /// <summary>What the store keeps for this field.</summary>
        internal object Stored
        {
            get
            {
                EnsureLoaded();
                return ToStored(value);
            }
        }

        private void EnsureLoaded()
        {
            if (!loaded)
                Load(Owner?.ReadStored(Description.Name));
        }

        internal void Load(object stored)
        {
            value = Coerce(stored);
            loaded = true;
            WasEdited = false;
        }

        internal void MarkSaved() => WasEdited = false;
        /// <summary>A calculated value is held but is no edit.</summary>
        internal void MarkCalculated() => WasEdited = false;

        /// <summary>Replaces the held value by an equivalent one (a resolved link) without marking an edit.</summary>
        protected void Cache(object equivalent) => value = equivalent;

        protected virtual object Read(object stored) => stored;
        protected virtual object ToStored(object held) => held;
        protected virtual object Coerce(object newValue) => newValue;

        /// <summary>Told before the value is set (not when it is loaded).</summary>
        protected virtual void Setting(object newValue)
        {
        }
    }

    public abstract class Field<T> : Field
    {
        public new T Value
        {
            get { var v = base.Value; return v == null ? default(T) : (T)v; }
            set { base.Value = value; }
        }

        protected override object Coerce(object newValue)
        {
            if (newValue == null || newValue is T)
                return newValue;
            if (typeof(T) == typeof(Guid))
                return Guid.Parse(newValue.ToString());
            return Convert.ChangeType(newValue, typeof(T), CultureInfo.InvariantCulture);
        }
    }

    public class StringField : Field<string>
    {
        public bool IsEmpty => string.IsNullOrEmpty(Value);
    }

    public class IntField : Field<int> { }
    public class LongField : Field<long> { }
    public class DecimalField : Field<decimal> { }
    public class BoolField : Field<bool> { }
    public class ByteField : Field<byte> { }
    public class GuidField : Field<Guid> { }
    public class DateTimeField : Field<DateTime>
    {
        /// <summary>The day of the value (its time dropped).</summary>
        public DateTime Date => Value.Date;
    }
    public class ImageField : Field<byte[]> { }

    /// <summary>A choice: an int from the attribute's (value, label) pairs.</summary>
    public class ChoiceField : Field<int> { }

    /// <summary>An attribute declared only by a step, with no typed property: holds any value.</summary>
    public class ValueField : Field<object> { }

    /// <summary>A link to another object; the store keeps the linked entity and key.</summary>
    public class ObjectField : Field
    {
        protected override object ToStored(object held)
        {
            return held is BaseObject bo ? new ObjectRef(bo.DataName, bo.PrimaryKey) : held;
        }

        /// <summary>The key of the linked object without loading it.</summary>
        internal object LinkedKey => (Stored as ObjectRef)?.Key;

        private void SetBack(BaseObject linked, BaseObject owner)
        {
            var back = linked?.Description.Attributes.FirstOrDefault(a => a.Kind == AttributeKind.Link && a.LinkedDescription?.Name == Owner.Description.Name);
            if (back != null && (owner != null || Equals(linked.Fields[back.Name].Value, Owner)))
                linked.Fields[back.Name].Value = owner;
        }

        protected override object Read(object stored)
        {
            if (!(stored is ObjectRef r))
                return stored;
            var linked = Owner.Apartment.GetInstance(r.Entity, r.Key);
            Cache(linked);
            return linked;
        }

        // An owned link keeps the linked object's link back to the owner in step (cleared on the one dropped).
        protected override void Setting(object newValue)
        {
            if (Description?.Kind != AttributeKind.OwnedLink || Owner == null)
                return;
            var dropped = IsLoaded || !Owner.IsNew ? Value as BaseObject : null;
            if (ReferenceEquals(dropped, newValue))
                return;
            SetBack(dropped, null);
            SetBack(newValue as BaseObject, Owner);
        }

        protected override object Coerce(object newValue)
        {
            if (newValue == null || newValue is BaseObject || newValue is ObjectRef)
                return newValue;
            throw new ArgumentException("Link " + Description?.Name + " takes an entity object, not " + newValue.GetType() + ".");
        }
    }
}
