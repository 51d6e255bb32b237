// Stand-in for the platform (not in the repository): the root of every entity class. An object holds one
// typed field per attribute of its description, belongs to an Apartment, and is saved to, fetched from and
// deleted from the store (PriteTra.Data.DataStore, the server's database). Saving notifies the handlers subscribed to
// "Save" for the entity, and the kernel's own step of it, a process named "KERNEL_INSERT" or "KERNEL_UPDATE",
// the handlers subscribed to that name or "KERNEL_SAVE"; deleting notifies "Delete" and "KERNEL_DELETE". Child processes that
// handlers added to the Save or Delete process run before its Successfully (the stages: NotifyStage), those added at a
// save's Successfully after it; a save's edits stay marked (WasEdited), and the children added to its lists unstored,
// until its Successfully was told. Defaults
// set by Initialize are no edits (WasEdited is false), though a new object stores them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Data;
using PriteTra.Description;
using PriteTra.Description.Realization;
using PriteTra.Expression;

namespace PriteTra.Common
{
    [Serializable]
    public abstract partial class BaseObject : ISerializable
    {
        public static readonly StepString SSDisplayName = new StepString("DisplayName");
        /// <summary>The step to the object's entity number (its description's index).</summary>
        public static readonly StepString SSObjectTypeID = new StepString("ObjectTypeID");

        /// <summary>True when the entity is the other one or derives from it (with direct, only its direct base counts).</summary>
        public static bool IsInheritedFrom(IObjectDescription description, IObjectDescription baseDescription, bool direct)
        {
            if (description == null || baseDescription == null)
                return false;
            if (direct)
                return description.ObjectType.BaseType == baseDescription.ObjectType;
            return ((ObjectDescription)description).Is(baseDescription.Name);
        }

        private readonly string dataName;
        [NonSerialized] private ObjectDescription od;
        [NonSerialized] private Apartment apartment;
        [NonSerialized] private FieldsCollection fields;
        [NonSerialized] private PathsCollection fetchAttributes;
        private object storeKey;

        /// <summary>A new object of the entity, not yet in an apartment (one is made when needed).</summary>
        protected BaseObject(string DataName)
        {
            dataName = DataName;
            IsNew = true;
        }

        /// <summary>An object of the description in the apartment: a new one when pkValue is null, else the stored one.</summary>
        protected BaseObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            this.od = (ObjectDescription)od;
            dataName = od.Name;
            this.apartment = apartment;
            IsNew = pkValue == null;
            if (pkValue != null)
                SetKey(pkValue, false);
        }

        protected BaseObject(SerializationInfo info, StreamingContext context)
        {
            dataName = info.GetString("DataName");
            IsNew = info.GetBoolean("IsNew");
            var names = (string[])info.GetValue("Names", typeof(string[]));
            var values = (object[])info.GetValue("Values", typeof(object[]));
            var edited = (string[])info.GetValue("Edited", typeof(string[]));
            storeKey = info.GetValue("StoreKey", typeof(object));
            for (int i = 0; i < names.Length; i++)
                Fields[names[i]].Load(values[i]);
            foreach (var name in edited)
                Fields[name].Value = Fields[name].Stored;
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("DataName", dataName);
            info.AddValue("IsNew", IsNew);
            var loaded = Fields.Loaded().Where(f => f.IsStored).ToList();
            info.AddValue("Names", loaded.Select(f => f.Description.Name).ToArray());
            info.AddValue("Values", loaded.Select(f => f.Stored).ToArray());
            info.AddValue("Edited", Fields.Loaded().Where(f => f.WasEdited).Select(f => f.Description.Name).ToArray());
            info.AddValue("StoreKey", storeKey);
        }

        public string DataName => dataName;
        /// <summary>The object as the kernel names it in logs: entity and key.</summary>
        public string KernelId => dataName + ":" + PrimaryKeyAsString;
        public IObjectDescription Description => od ?? (od = ObjectDescription.Get(dataName));
        public int DataIndex => Description.Index;
        public Apartment Apartment => apartment ?? (apartment = new Apartment());
        public FieldsCollection Fields => fields ?? (fields = new FieldsCollection(this));
        public bool IsNew { get; private set; }

        /// <summary>The key attribute's value (see ObjectDescription for the rule), else the key the store gave.</summary>
        public object PrimaryKey
        {
            get
            {
                var pk = Description.PrimaryKey;
                return pk == null ? storeKey : Fields[pk.Name].Value;
            }
        }

        public string PrimaryKeyAsString => PrimaryKey?.ToString();

        /// <summary>The attributes the entity's metadata names (its custom DisplayName, "A;B": their values joined, a link
        /// as its row's name, a date without its time), else the "Name" attribute when the entity has one, else its first text attribute that has a
        /// value, else the key.</summary>
        public virtual string DisplayName
        {
            get
            {
                var attributes = Description.Attributes;
                var named = (Description.Custom["DisplayName"] ?? "").Split(';').Where(n => attributes.Any(x => x.Name == n)).ToList();
                if (named.Count > 0)
                {
                    var values = named.Select(n => Fields[n].Value).Select(v => v is BaseObject o ? o.DisplayName : v is DateTime d && d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : v?.ToString())
                        .Where(v => !string.IsNullOrEmpty(v)).ToList();
                    return values.Count > 0 ? string.Join(", ", values) : null;
                }
                var a = attributes.FirstOrDefault(x => x.Name == "Name" && x.FieldType == typeof(StringField));
                if (a != null)
                    return Fields[a.Name].Value?.ToString();
                return attributes.Where(x => x.FieldType == typeof(StringField)).Select(x => (string)Fields[x.Name].Value)
                    .FirstOrDefault(v => !string.IsNullOrEmpty(v)) ?? PrimaryKeyAsString;
            }
        }

        public override string ToString() => DisplayName ?? base.ToString();

        /// <summary>The attributes Fetch loads (all when empty).</summary>
        public PathsCollection FetchAttributes
        {
            get { return fetchAttributes ?? (fetchAttributes = new PathsCollection()); }
            set { fetchAttributes = value; }
        }

        protected virtual BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return (BaseObject)Activator.CreateInstance(GetType(), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { od, apartment, pkValue }, null);
        }

        protected virtual BaseObject KernelGetObject()
        {
            return (BaseObject)Activator.CreateInstance(GetType(), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { dataName }, null);
        }

        /// <summary>
        /// Fills a calculated attribute's field; entities override it for theirs. It runs each time a field the
        /// object has not edited is read through a path (GetAttribute, queries), with the path's step.
        /// </summary>
        protected virtual void CalculateAttribute(IObjectField of, StepString step)
        {
        }

        internal void Calculate(Field field, StepString step)
        {
            if (field.WasEdited)
                return;
            CalculateAttribute(field, step);
            if (field.WasEdited)
                field.MarkCalculated();
        }

        /// <summary>The style (e.g. "COLOR_TYPE") the object shows with in a context; none by default.</summary>
        public virtual string GetStyle(string styleType, string context)
        {
            return null;
        }

        /// <summary>The commands the object offers in a context.</summary>
        public virtual void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
        }

        /// <summary>Gives a new object its defaults; runs once, when GetInstance creates it.</summary>
        protected virtual void Initialize()
        {
        }

        public virtual PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            return new PathsCollection();
        }

        public static PathsCollection GetRequiredAttributes(string entity, RequiredAttributeContext context)
        {
            return ObjectDescription.Get(entity).Prototype.GetRequiredAttributes(context);
        }

        protected virtual ValidateErrorsCollection InternalValidate(ValidationContext context)
        {
            return new ValidateErrorsCollection();
        }

        public ValidateErrorsCollection Validate(ValidationContext context)
        {
            return InternalValidate(context ?? new ValidationContext());
        }

        /// <summary>The value at the end of the path (null when unset or when a link on the way is empty).</summary>
        public object GetAttribute(ILexem path)
        {
            return Lexem.Values(path, this).FirstOrDefault();
        }

        /// <summary>A new instance of the entity.</summary>
        public static BaseObject GetInstance(string entity)
        {
            return GetInstance(entity, true);
        }

        public static BaseObject GetInstance(string entity, bool createNew)
        {
            return new Apartment().GetInstance(entity, createNew);
        }

        public static BaseObject GetInstance(string entity, object primaryKey)
        {
            return new Apartment().GetInstance(entity, primaryKey);
        }

        public static BaseObject GetInstance(int objectIndex, object primaryKey)
        {
            return GetInstance(ObjectDescription.Get(objectIndex).Name, primaryKey);
        }

        /// <summary>The names of the standard commands an object offers (open its form, create, delete).</summary>
        public const string OpenFormCommandName = "OpenForm";
        public const string NewObjectCommandName = "NewObject";
        public const string DeleteObjectCommandName = "DeleteObject";

        /// <summary>The value at the end of the path as text (null when unset).</summary>
        public string GetAttributeAsString(ILexem path)
        {
            return Lexem.AsString(GetAttribute(path));
        }

        /// <summary>Sets the field the path ends at (following links from this object).</summary>
        public void SetAttribute(ILexem path, object value)
        {
            var field = Path.From(path).Evaluate(this, null) as Field
                ?? throw new ArgumentException("The path " + path + " of " + dataName + " does not end at a field.");
            field.Value = value is Field f ? f.Value : value;
        }

        /// <summary>The same record (entity and key) as another object.</summary>
        public bool EqualsTo(BaseObject other)
        {
            return other != null && other.Description.Name == Description.Name && Equals(other.PrimaryKey, PrimaryKey);
        }

        /// <summary>A copy in a new apartment: the same record with this object's current values.</summary>
        public BaseObject Clone()
        {
            var copy = IsNew ? new Apartment().GetInstance(dataName, true) : new Apartment().GetInstance(dataName, PrimaryKey);
            foreach (var f in Fields.Loaded().Where(x => !(x is ChildList)))
                if (f.WasEdited || IsNew)
                    copy.Fields[f.Description.Name].Value = f.Value;
            return copy;
        }

        /// <summary>
        /// Takes another object's values (a clone's edits): its edited fields (all with AlwaysOverwrite, only
        /// the empty ones here with OnlyEmpty) and the children it added to its child lists. The paths, when
        /// given, limit the merge to those attributes.
        /// </summary>
        /// <summary>Takes all the source's values (overwriting).</summary>
        public void MergeFrom(BaseObject source) => MergeFrom(source, MergeOverwriteMode.AlwaysOverwrite, null);

        public void MergeFrom(BaseObject source, MergeOverwriteMode mode, PathsCollection paths)
        {
            var names = paths == null ? null : new HashSet<string>(paths.Select(p => p.Steps.OfType<StepString>().FirstOrDefault()?.Name));
            foreach (var f in source.Fields.Loaded().ToList())
            {
                var name = f.Description.Name;
                if (names != null && !names.Contains(name))
                    continue;
                if (f is ChildList children)
                {
                    var mine = (ChildList)Fields[name];
                    foreach (var child in children.Items().Where(c => c.IsNew).ToList())
                        mine.Add(child);
                }
                else if ((f.WasEdited || source.IsNew) && (mode == MergeOverwriteMode.AlwaysOverwrite || Fields[name].IsNull))
                    Fields[name].Value = f.Value;
            }
        }

        /// <summary>Validates the objects in the child list at the step, adding their errors to the collection.</summary>
        protected void Validate(ValidationContext context, StepString childList, ValidateErrorsCollection errors)
        {
            if (Fields[childList.Name] is ChildList list)
                foreach (var child in list.Items())
                    errors.Join(child.Validate(context));
        }

        public static IObjectDescription GetObjectDescription(string entity)
        {
            return ObjectDescription.Get(entity);
        }

        public static PathsCollection GetRequiredAttributes(IObjectDescription description, RequiredAttributeContext context)
        {
            return GetRequiredAttributes(description.Name, context);
        }

        /// <summary>The entity of the number: the stored entity row (VCLib.ENTITIES) of that EntityID, else the registration order.</summary>
        public static IObjectDescription GetObjectDescription(int objectIndex)
        {
            var row = ObjectDescription.Find("VCLib.ENTITIES") == null ? null
                : new Query("VCLib.ENTITIES", new Criterion(VCLib.Entities.ENTITIES.siaEntityID, new ConstOperand(objectIndex))).Run().OfType<VCLib.Entities.ENTITIES>().FirstOrDefault();
            return row != null ? GetObjectDescription(row.EntName.Value) : ObjectDescription.Get(objectIndex);
        }

        /// <summary>The attribute the path ends at, following links from the entity of the given index.</summary>
        public static IAttributeDescription GetAttributeDescription(int objectIndex, Path path)
        {
            IObjectDescription d = ObjectDescription.Get(objectIndex);
            IAttributeDescription a = null;
            foreach (var step in path.Steps)
            {
                if (step is StepAs cast)
                {
                    d = ObjectDescription.Get(cast.Entity);
                    continue;
                }
                if (a != null)
                    d = a.LinkedDescription ?? throw new ArgumentException(a.Name + " is not a link.");
                var name = ((StepString)step).Name;
                a = d.GetAttribute(name) ?? throw new ArgumentException("Entity " + d.Name + " has no attribute " + name + ".");
            }
            return a;
        }

        internal static BaseObject Create(ObjectDescription od, Apartment apartment, object key)
        {
            return od.Prototype.KernelGetObject(od.Concrete, apartment, key);
        }

        /// <summary>Called by Apartment for a new object: gives a Guid key (numbers come at Save), then the defaults.</summary>
        internal void InitializeNew(bool withDefaults)
        {
            var pk = Description.PrimaryKey;
            if (pk == null)
                storeKey = Guid.NewGuid();
            else if (pk.ValueType == typeof(Guid))
                Fields[pk.Name].Value = Guid.NewGuid();
            if (withDefaults)
                Initialize();
            foreach (var f in Fields.Loaded())
                f.MarkSaved();
        }

        private void SetKey(object key, bool edited)
        {
            var pk = Description.PrimaryKey;
            key = ((ObjectDescription)Description).NormalizeKey(key);
            if (pk == null)
                storeKey = key;
            else if (edited)
                Fields[pk.Name].Value = key;
            else
                Fields[pk.Name].Load(key);
        }

        /// <summary>The stored value of an attribute, for a field read for the first time.</summary>
        internal object ReadStored(string attribute)
        {
            if (IsNew || attribute == Description.PrimaryKey?.Name || PrimaryKey == null || (record == null && !DataStore.TryGet(dataName, PrimaryKey, out record)))
                return null;
            return record.TryGetValue(attribute, out var v) ? v : null;
        }

        /// <summary>The row last read from the store, from which fields read for the first time load.</summary>
        [NonSerialized] private Dictionary<string, object> record;

        internal void SetRecord(Dictionary<string, object> row) => record = row;

        /// <summary>Fetch; the flag (the platform's cache use) changes nothing for the stand-in store (no cache).</summary>
        public void Fetch(bool useCache) => Fetch();

        /// <summary>Fetch at an isolation level of the database; the stand-in store reads its committed rows.</summary>
        public void Fetch(bool useCache, System.Data.IsolationLevel isolationLevel) => Fetch();

        /// <summary>Fetch; the flags (the platform's cache use and uncommitted reads) change nothing for the stand-in store.</summary>
        public void Fetch(bool useCache, bool readUncommitted) => Fetch();

        /// <summary>
        /// Reloads from the store the FetchAttributes (all attributes when empty) that were not edited, and fetches
        /// the objects linked on longer paths. Fails for an object that is not new and is not in the store.
        /// </summary>
        public void Fetch()
        {
            if (IsNew)
                return;
            if (!DataStore.TryGet(dataName, PrimaryKey, out record))
                throw new InvalidOperationException(dataName + " " + PrimaryKey + " is not in the store.");
            var wanted = FetchAttributes.Roots().Select(s => (s as StepString)?.Name).Where(n => n != null).ToList();
            foreach (var a in Description.Attributes)
            {
                if (wanted.Count > 0 && !wanted.Contains(a.Name, StringComparer.OrdinalIgnoreCase))
                    continue;
                var f = Fields[a.Name];
                if (f.IsStored && !f.WasEdited)
                    f.Load(record.TryGetValue(a.Name, out var v) ? v : null);
            }
            foreach (var root in FetchAttributes.Roots().OfType<StepString>())
            {
                var sub = FetchAttributes.GetCollection(root);
                if (sub.Count == 0 || !Fields.TryGetField(root.Name, out var f))
                    continue;
                var linked = f is ChildList list ? list.Items() : new List<BaseObject> { f.Value as BaseObject };
                foreach (var o in linked.Where(o => o != null && !o.IsNew))
                {
                    o.FetchAttributes = sub;
                    o.Fetch();
                }
            }
        }

        /// <summary>
        /// Validates, writes the object (all its values when new, the edited ones otherwise) and the objects it owns
        /// or added to its child lists, and notifies the handlers. Invalid objects are refused with ValidateException.
        /// </summary>
        public void Save()
        {
            Save(new VCLib.Common.Process("Save", this));
        }

        /// <summary>Saves through the given "Save" process (a SaveProcess), whose data values the handlers read.</summary>
        internal void Save(VCLib.Common.Process process)
        {
            var output = new VCLib.Common.ProcessOutput();
            var kernel = new VCLib.Common.Process(IsNew ? "KERNEL_INSERT" : "KERNEL_UPDATE", this);
            var handlers = Starter.FindNotifyHandlers(process, "Save");
            foreach (var stage in new[] { NotifyStage.Prepare, NotifyStage.AfterPrepare, NotifyStage.Result })
                VCLib.Common.Process.Notify(handlers, stage, process, output);

            foreach (var a in Description.Attributes.Where(x => x.Kind == AttributeKind.OwnedLink))
                if (Fields[a.Name].IsLoaded && Fields[a.Name].Value is BaseObject owned && (owned.IsNew || owned.Fields.Loaded().Any(f => f.WasEdited)))
                    owned.Save();
            var errors = Validate(new ValidationContext());
            if (errors.Count > 0)
                throw new ValidateException(errors);
            VCLib.Common.Process.Notify(handlers, NotifyStage.Execute, process, output);
            KernelWrite(kernel, output, false);
            process.RunChildren(output);

            VCLib.Common.Process.Notify(handlers, NotifyStage.AfterExecute, process, output);
            VCLib.Common.Process.Notify(handlers, NotifyStage.Successfully, process, output);
            // The save's handlers saw its edits up to its last stage, before the children added to its lists were
            // stored; what they added then runs last.
            foreach (var f in Fields.Loaded())
                f.MarkSaved();
            foreach (var list in Fields.Loaded().OfType<ChildList>())
                list.SaveAdded();
            process.RunChildren(output);
        }

        /// <summary>
        /// The kernel write (of a save, and of the low-level KernelInsertProcess, KernelUpdateProcess): the object's
        /// values and the children added to its lists go to the store with the KERNEL_INSERT/KERNEL_UPDATE (and
        /// KERNEL_SAVE) handlers told; a save (not whole) marks the edits saved and stores the children itself.
        /// </summary>
        internal void KernelWrite(VCLib.Common.Process kernel, VCLib.Common.ProcessOutput output = null, bool whole = true)
        {
            output = output ?? new VCLib.Common.ProcessOutput();
            var kernelHandlers = Starter.FindNotifyHandlers(kernel, "KERNEL_SAVE", kernel.Name);
            foreach (var stage in new[] { NotifyStage.Prepare, NotifyStage.AfterPrepare, NotifyStage.Result, NotifyStage.Execute })
                VCLib.Common.Process.Notify(kernelHandlers, stage, kernel, output);
            if (PrimaryKey == null)
            {
                var pk = Description.PrimaryKey;
                SetKey(pk == null || pk.ValueType == typeof(Guid) ? (object)Guid.NewGuid() : DataStore.NextNumber(dataName, pk.Name), true);
            }
            var values = Fields.Loaded().Where(f => f.IsStored && (IsNew || f.WasEdited))
                .ToDictionary(f => f.Description.Name, f => f.Stored);
            DataStore.Write(dataName, PrimaryKey, values, IsNew);
            record = null;
            if (whole)
                foreach (var f in Fields.Loaded())
                    f.MarkSaved();
            IsNew = false;
            Apartment.Register(this);
            if (whole)
                foreach (var list in Fields.Loaded().OfType<ChildList>())
                    list.SaveAdded();
            foreach (var stage in new[] { NotifyStage.AfterExecute, NotifyStage.Successfully })
                VCLib.Common.Process.Notify(kernelHandlers, stage, kernel, output);
        }

        /// <summary>Removes the object from the store and notifies the handlers; it then counts as new.</summary>
        public void Delete()
        {
            Delete(new VCLib.Common.Process("Delete", this));
        }

        internal void Delete(VCLib.Common.Process process)
        {
            var output = new VCLib.Common.ProcessOutput();
            var kernel = new VCLib.Common.Process("KERNEL_DELETE", this);
            var handlers = Starter.FindNotifyHandlers(process, "Delete");
            var kernelHandlers = Starter.FindNotifyHandlers(kernel, kernel.Name);
            foreach (var stage in new[] { NotifyStage.Prepare, NotifyStage.AfterPrepare, NotifyStage.Result, NotifyStage.Execute })
            {
                VCLib.Common.Process.Notify(handlers, stage, process, output);
                VCLib.Common.Process.Notify(kernelHandlers, stage, kernel, output);
            }
            if (!IsNew)
                DataStore.Remove(dataName, PrimaryKey);
            IsNew = true;
            foreach (var stage in new[] { NotifyStage.AfterExecute, NotifyStage.Successfully })
                VCLib.Common.Process.Notify(kernelHandlers, stage, kernel, output);
            process.RunChildren(output);
            foreach (var stage in new[] { NotifyStage.AfterExecute, NotifyStage.Successfully })
                VCLib.Common.Process.Notify(handlers, stage, process, output);
        }
    }

    /// <summary>The fields of one object, made from its description when first asked for.</summary>
    public class FieldsCollection : IEnumerable<Field>
    {
        private readonly BaseObject owner;
        private readonly Dictionary<string, Field> fields = new Dictionary<string, Field>(StringComparer.OrdinalIgnoreCase);

        internal FieldsCollection(BaseObject owner)
        {
            this.owner = owner;
        }

        public Field this[StepString step] => this[step.Name];
        public Field this[IAttributeDescription attribute] => this[attribute.Name];

        public Field this[string name]
        {
            get
            {
                if (TryGetField(name, out var field))
                    return field;
                throw new ArgumentException("Entity " + owner.DataName + " has no attribute '" + name + "'.");
            }
        }

        public bool TryGetField(string name, out Field field)
        {
            if (fields.TryGetValue(name, out field))
                return true;
            var a = owner.Description.GetAttribute(name) as AttributeDescription;
            if (a == null)
                return false;
            field = a.CreateField();
            field.Bind(owner, a);
            fields.Add(name, field);
            return true;
        }

        internal IEnumerable<Field> Loaded() => fields.Values.Where(f => f.IsLoaded || f is ChildList).ToList();

        public IEnumerator<Field> GetEnumerator() => owner.Description.Attributes.Select(a => this[a.Name]).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Thrown by Save for an object that does not pass its validation.</summary>
    public class ValidateException : Exception
    {
        public ValidateException(ValidateErrorsCollection errors)
            : base(string.Join("; ", errors.Select(e => e.Path + ": " + e.Message)))
        {
            Errors = errors;
        }

        public ValidateErrorsCollection Errors { get; }
    }
}

namespace PriteTra.Common
{
    /// <summary>How MergeFrom treats values the object already has.</summary>
    public enum MergeOverwriteMode { AlwaysOverwrite, OnlyEmpty, NotEmpty }
}
