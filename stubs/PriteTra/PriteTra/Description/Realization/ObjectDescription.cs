// Stand-in for the platform (not in the repository): entity descriptions built by reflection from the
// registered entity classes, and the registry of entity types (Starter.RegisterObjectType fills it).
//
// What a class declares becomes its attributes, walking from the base-most entity class down:
//   - public instance properties typed as a field (StringField, GuidField, ChoiceField, ChildList...): an
//     attribute of the property's name and field type;
//   - public instance properties typed as an entity class with a setter: a link to that entity;
//   - public static StepString fields named sia*/sich*/sip*/sil*/sic*: an attribute named by the step's text
//     (value, choice, link, owned link, child list) even where no property declares its type;
//   - for a choice attribute X, the public int constants of the nested class _X are its (value, label) pairs.
// Primary key rule: the first attribute, base class first and in declaration order, whose name ends in "ID"
// and whose field is a GuidField, IntField or LongField (e.g. AppealTypeID, AppealWayID, PersonInfoID for
// PERSON_INFO_Z, FileID for APPEAL_FILE). An entity with none gets a key kept by the store (a new Guid).
// A child list X holds the registered entities that link back to the owner's class by a link typed to it (a
// link declared only by a step leads to BaseObject, to no entity, until the metadata names one); when several do, the one named X, else whose CamelCase
// short name plus "s" starts X (APPEAL_STATUSES for "AppealStatusess"), else whose name ends as X without its "s"
// (DN_PRESENCE for "Presences"); "Children" is the entity's own tree (its link ParentID). When that entity
// links to the owner's class by several typed links (an appeal's InsuredZ and InsuredIn), a child linked by any
// of them is in the list; one added to it gets the first.
// An abstract entity is created as the last registered concrete entity deriving from it (later schema
// layers override earlier ones, e.g. ISZL.APPEAL_TO_CALL_CENTER for ZENDEZO.APPEAL_TO_CALL_CENTER); a
// starter registering an entity again makes it the last registered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Expression;

namespace PriteTra.Description.Realization
{
    public partial class AttributeDescription : IAttributeDescription, IChildAttributeDescription
    {
        private IObjectDescription linked;
        private bool linkedResolved;

        public AttributeDescription(ObjectDescription owner, string name, AttributeKind kind, Type fieldType, Type valueType)
        {
            Owner = owner;
            Name = name;
            Kind = kind;
            FieldType = fieldType;
            ValueType = valueType;
        }

        public string Name { get; }
        /// <summary>The stand-in keeps no captions: the attribute's name.</summary>
        public string Description => Name;
        public IObjectDescription Owner { get; }
        public AttributeKind Kind { get; }
        public Type FieldType { get; }
        public Type ValueType { get; }
        public bool IsChoice => Kind == AttributeKind.Choice;
        /// <summary>A child list of the entity.</summary>
        public bool IsChild => Kind == AttributeKind.ChildList;
        /// <summary>The entity the attribute leads to (links and child lists).</summary>
        public IObjectDescription RelatedObjectDescription => LinkedDescription;
        /// <summary>Child lists: the child entity's attribute that links back to the owner.</summary>
        public IAttributeDescription RelatedAttributeDescription
        {
            get
            {
                var related = LinkedDescription;
                return related != null && BackLinkName != null ? related.GetAttribute(BackLinkName) : null;
            }
        }
        public bool IsLink => Kind == AttributeKind.Link || Kind == AttributeKind.OwnedLink;
        public bool IsPrimaryKey => ReferenceEquals(Owner.PrimaryKey, this);
        /// <summary>Kept in the entity's own row of the store (child lists are not).</summary>
        public bool IsMappedToDB => Kind != AttributeKind.ChildList;
        public AttributeMappingInfo MappingInfo => new AttributeMappingInfo(IsMappedToDB);

        /// <summary>Child lists: the link attribute of the child entity that points back to the owner.</summary>
        public string BackLinkName { get; private set; }

        /// <summary>Child lists: the child entity's typed links to the owner's class (an appeal's InsuredZ and InsuredIn), any of
        /// which makes a child of the list; else the back link alone.</summary>
        public string[] BackLinkNames { get; private set; }

        public IObjectDescription LinkedDescription
        {
            get
            {
                if (!linkedResolved)
                {
                    // A link declared only by a step (BaseObject: the metadata names no entity for it) leads to none.
                    if (IsLink)
                        linked = ValueType == typeof(BaseObject) ? null : ObjectDescription.ForType(ValueType);
                    else if (Kind == AttributeKind.ChildList)
                        ResolveChildren();
                    linkedResolved = true;
                }
                return linked;
            }
        }

        private void ResolveChildren()
        {
            var candidates = BackLinks();
            var named = Named(candidates);
            candidates = named.Count > 0 ? named : candidates;
            // Among an entity and its descendants the base-most one stands for all of them.
            var pick = candidates.FirstOrDefault(c => candidates.All(o => c.d.ObjectType.IsAssignableFrom(o.d.ObjectType)));
            pick = pick.d != null ? pick : candidates.FirstOrDefault();
            if (pick.d == null)
                throw new InvalidOperationException("No registered entity links back to " + Owner.Name + " for child list " + Name + ".");
            linked = pick.d;
            BackLinkName = pick.back.Name;
            BackLinkNames = Name == "Children" ? new[] { BackLinkName } : pick.d.Attributes.Where(LinksBack).Select(a => a.Name).ToArray();
        }

        /// <summary>The entities that link back to the owner's class by a typed link (a link declared only by a step leads to
        /// BaseObject, to no entity, until the metadata names one), each with its first such link.</summary>
        private List<(ObjectDescription d, IAttributeDescription back)> BackLinks()
        {
            return ObjectDescription.All
                .Select(d => (d, back: d.Attributes.Where(LinksBack).OrderBy(a => Name == "Children" && a.Name != "ParentID").FirstOrDefault()))
                .Where(c => c.back != null).ToList();
        }

        /// <summary>The attribute is a link typed to the owner's class (a step-only link, to BaseObject, is none).</summary>
        private bool LinksBack(IAttributeDescription a) => a.IsLink && a.ValueType != typeof(BaseObject) && a.ValueType.IsAssignableFrom(Owner.ObjectType);

        /// <summary>The entities the list is named for: singular, else plural, else the plural of the end of the name
        /// (Presences: DN_PRESENCE); Children: the entity's own tree.</summary>
        private List<(ObjectDescription d, IAttributeDescription back)> Named(List<(ObjectDescription d, IAttributeDescription back)> candidates)
        {
            var named = candidates.Where(c => Name.Equals(ObjectDescription.CamelCase(c.d.ShortName), StringComparison.OrdinalIgnoreCase)).ToList();
            if (named.Count == 0)
                named = candidates.Where(c => Name.StartsWith(ObjectDescription.CamelCase(c.d.ShortName) + "s", StringComparison.OrdinalIgnoreCase)).ToList();
            if (named.Count == 0)
                named = candidates.Where(c => Name == "Children" ? c.d == Owner
                    : Name.EndsWith("s") && ObjectDescription.CamelCase(c.d.ShortName).EndsWith(Name.Substring(0, Name.Length - 1), StringComparison.OrdinalIgnoreCase)).ToList();
            return named;
        }

        internal Field CreateField()
        {
            return (Field)Activator.CreateInstance(FieldType, true);
        }
    }

    /// <summary>How an attribute maps to the store.</summary>
    public partial class AttributeMappingInfo
    {
        public AttributeMappingInfo(bool isStored) { IsStored = isStored; }

        public bool IsStored { get; }
    }

    public class ChoiceAttributeDescription : AttributeDescription, IChoiceAttributeDescription
    {
        private readonly List<KeyValuePair<int, string>> pairs;

        public ChoiceAttributeDescription(ObjectDescription owner, string name, List<KeyValuePair<int, string>> pairs)
            : base(owner, name, AttributeKind.Choice, typeof(ChoiceField), typeof(int))
        {
            this.pairs = pairs;
        }

        /// <summary>The allowed (value, label) pairs, by value.</summary>
        public IEnumerator<KeyValuePair<int, string>> Pairs => pairs.GetEnumerator();

        /// <summary>The label of the value (the value itself when it has none).</summary>
        public string GetString(int value)
        {
            foreach (var pair in pairs)
                if (pair.Key == value)
                    return pair.Value;
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public partial class ObjectDescription : IObjectDescription
    {
        private static readonly object sync = new object();
        private static readonly Dictionary<string, ObjectDescription> byName = new Dictionary<string, ObjectDescription>(StringComparer.OrdinalIgnoreCase);
        private static readonly List<ObjectDescription> byIndex = new List<ObjectDescription>();

        private static long registrations;
        /// <summary>When the entity was last registered (each starter registers its schemas' entities again).</summary>
        private long registered;
        private List<IAttributeDescription> attributes;
        private IAttributeDescription primaryKey;
        private BaseObject prototype;

        private ObjectDescription(string name, Type type, int index)
        {
            Name = name;
            ObjectType = type;
            Index = index;
        }

        public string Name { get; }
        public string FullName => Name;
        public string ShortName => Name.Substring(Name.LastIndexOf('.') + 1);
        public int Index { get; }
        public Type ObjectType { get; private set; }
        public AttributeDescriptionList Attributes => new AttributeDescriptionList(Build());
        public IAttributeDescription PrimaryKey { get { lock (sync) { Build(); return primaryKey; } } }

        public IAttributeDescription GetAttribute(string name)
        {
            return Attributes.FirstOrDefault(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public CustomAttributes Custom { get; } = new CustomAttributes();

        private readonly Dictionary<string, string> customLinks = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Links the database's metadata adds to the entity ("Name=ENTITY;..."), e.g. a violation case's link to the
        /// object it is about; the attributes are described again.
        /// </summary>
        public void AddLinks(string links)
        {
            lock (sync)
            {
                foreach (var link in links.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split('=')))
                    customLinks[link[0].Trim()] = link[1].Trim();
                attributes = null;
            }
        }

        public override string ToString() => Name;

        public static IEnumerable<ObjectDescription> All { get { lock (sync) return byIndex.ToList(); } }

        /// <summary>Registers (or re-registers with another class) an entity.</summary>
        public static void Register(string name, Type type)
        {
            if (!typeof(BaseObject).IsAssignableFrom(type))
                throw new ArgumentException(type + " is not an entity class.");
            lock (sync)
            {
                if (byName.TryGetValue(name, out var od))
                {
                    od.registered = ++registrations;
                    if (od.ObjectType == type)
                        return;
                    od.ObjectType = type;
                }
                else
                {
                    od = new ObjectDescription(name, type, byIndex.Count) { registered = ++registrations };
                    byName.Add(name, od);
                    byIndex.Add(od);
                }
                // Links and child lists may now resolve to another entity: rebuild lazily.
                foreach (var d in byIndex)
                {
                    d.attributes = null;
                    d.prototype = null;
                }
            }
        }

        public static ObjectDescription Find(string name)
        {
            lock (sync)
                return name != null && byName.TryGetValue(name, out var od) ? od : null;
        }

        public static ObjectDescription Get(string name)
        {
            return Find(name) ?? throw new ArgumentException("Entity '" + name + "' is not registered.");
        }

        public static ObjectDescription Get(int index)
        {
            lock (sync)
                return index >= 0 && index < byIndex.Count ? byIndex[index] : throw new ArgumentException("No entity has index " + index + ".");
        }

        /// <summary>The entity registered with this class, else the first whose class derives from it.</summary>
        public static ObjectDescription ForType(Type type)
        {
            var all = All;
            return all.FirstOrDefault(d => d.ObjectType == type) ?? all.FirstOrDefault(d => type.IsAssignableFrom(d.ObjectType));
        }

        /// <summary>This entity and every registered entity whose class derives from its class.</summary>
        public IEnumerable<ObjectDescription> WithDescendants()
        {
            return All.Where(d => d == this || ObjectType.IsAssignableFrom(d.ObjectType));
        }

        /// <summary>True when this entity is the named one or derives from it.</summary>
        public bool Is(string entity)
        {
            if (string.Equals(entity, Name, StringComparison.OrdinalIgnoreCase))
                return true;
            var other = Find(entity);
            return other != null && other.ObjectType.IsAssignableFrom(ObjectType);
        }

        /// <summary>The entity actually created for this one (itself unless its class is abstract).</summary>
        public ObjectDescription Concrete
        {
            get
            {
                if (!ObjectType.IsAbstract)
                    return this;
                return WithDescendants().Where(d => !d.ObjectType.IsAbstract).OrderBy(d => d.registered).LastOrDefault()
                    ?? throw new InvalidOperationException("Entity " + Name + " is abstract and no registered entity derives from it.");
            }
        }

        /// <summary>An instance made with the class's (string DataName) constructor, used to call its overrides.</summary>
        internal BaseObject Prototype
        {
            get
            {
                var concrete = Concrete;
                if (concrete != this)
                    return concrete.Prototype;
                return prototype ?? (prototype = (BaseObject)Activator.CreateInstance(ObjectType,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { Name }, null));
            }
        }

        /// <summary>Brings a key to the key attribute's type (e.g. a Guid given as text).</summary>
        public object NormalizeKey(object key)
        {
            if (key == null)
                return null;
            var type = PrimaryKey?.ValueType ?? (key is string s && Guid.TryParse(s, out _) ? typeof(Guid) : key.GetType());
            if (type == typeof(Guid))
                return key is Guid ? key : Guid.Parse(key.ToString());
            return type.IsInstanceOfType(key) ? key : Convert.ChangeType(key, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string CamelCase(string shortName)
        {
            return string.Concat(shortName.Split('_').Where(p => p.Length > 0)
                .Select(p => char.ToUpperInvariant(p[0]) + p.Substring(1).ToLowerInvariant()));
        }

        private static bool IsFederalDictionary(string shortName) =>
            shortName.Length > 4 && (shortName[0] == 'F' || shortName[0] == 'V') && shortName.Skip(1).Take(3).All(char.IsDigit) && shortName[4] == '_';

        private static bool IsCode(IAttributeDescription a) => a.FieldType == typeof(IntField) || a.FieldType == typeof(StringField);

        private sealed class Declaration
        {
            public string Name;
            public AttributeKind? StepKind;
            public Type PropertyType;
        }

        private List<IAttributeDescription> Build()
        {
            var built = attributes;
            if (built != null)
                return built;
            lock (sync)
            {
                if (attributes != null)
                    return attributes;
                var decls = new List<Declaration>();
                Func<string, Declaration> decl = n =>
                {
                    var d = decls.FirstOrDefault(x => string.Equals(x.Name, n, StringComparison.OrdinalIgnoreCase));
                    if (d == null)
                        decls.Add(d = new Declaration { Name = n });
                    return d;
                };
                var chain = new List<Type>();
                for (var t = ObjectType; t != null && t != typeof(BaseObject); t = t.BaseType)
                    chain.Insert(0, t);
                const BindingFlags declared = BindingFlags.Public | BindingFlags.DeclaredOnly;
                foreach (var t in chain)
                {
                    foreach (var f in t.GetFields(declared | BindingFlags.Static).Where(f => f.FieldType == typeof(StepString)))
                    {
                        var kind = KindOfStep(f.Name);
                        if (kind != null && f.GetValue(null) is StepString step)
                            decl(step.Name).StepKind = kind;
                    }
                    foreach (var p in t.GetProperties(declared | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0))
                    {
                        if ((typeof(Field).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(Field))
                            || (typeof(BaseObject).IsAssignableFrom(p.PropertyType) && p.CanWrite))
                            decl(p.Name).PropertyType = p.PropertyType;
                    }
                }
                foreach (var link in customLinks)
                    decl(link.Key).PropertyType = Find(link.Value)?.ObjectType ?? typeof(BaseObject);
                var found = decls.Select(d => Make(d, chain)).ToList();
                primaryKey = found.FirstOrDefault(a => a.Name.EndsWith("ID", StringComparison.Ordinal)
                    && (a.FieldType == typeof(GuidField) || a.FieldType == typeof(IntField) || a.FieldType == typeof(LongField)))
                    // A federal dictionary (F003_MO, F002_SMO, V006_..., V020_...) has no *ID key: it is keyed by its code
                    // (IDUMP, IDK_PR, IDDOC; else MCOD, SMOCOD), as the callers compare its links with code constants.
                    ?? (IsFederalDictionary(ShortName)
                        ? found.FirstOrDefault(a => a.Name.StartsWith("ID", StringComparison.Ordinal) && IsCode(a))
                            ?? found.FirstOrDefault(a => a.Name.EndsWith("COD", StringComparison.Ordinal) && IsCode(a))
                        : null);
                attributes = found;
                return found;
            }
        }

        private static AttributeKind? KindOfStep(string fieldName)
        {
            if (fieldName.StartsWith("sich")) return AttributeKind.Choice;
            if (fieldName.StartsWith("sia")) return AttributeKind.Value;
            if (fieldName.StartsWith("sip")) return AttributeKind.Link;
            if (fieldName.StartsWith("sil")) return AttributeKind.OwnedLink;
            if (fieldName.StartsWith("sic")) return AttributeKind.ChildList;
            return null;
        }

        /// <summary>A property gives the field type (or the linked class); a step gives the kind where none does.</summary>
        private IAttributeDescription Make(Declaration d, List<Type> chain)
        {
            var type = d.PropertyType;
            var owned = d.StepKind == AttributeKind.OwnedLink;
            AttributeKind kind;
            if (type == null)
                kind = d.StepKind.Value;
            else if (typeof(BaseObject).IsAssignableFrom(type) || typeof(ObjectField).IsAssignableFrom(type))
                kind = owned ? AttributeKind.OwnedLink : AttributeKind.Link;
            else if (typeof(ChoiceField).IsAssignableFrom(type))
                kind = AttributeKind.Choice;
            else if (typeof(ChildList).IsAssignableFrom(type))
                kind = AttributeKind.ChildList;
            else
                kind = AttributeKind.Value;
            switch (kind)
            {
                case AttributeKind.Choice:
                    return new ChoiceAttributeDescription(this, d.Name, ChoicePairs(d.Name, chain));
                case AttributeKind.Link:
                case AttributeKind.OwnedLink:
                    var target = type != null && typeof(BaseObject).IsAssignableFrom(type) ? type : typeof(BaseObject);
                    return new AttributeDescription(this, d.Name, kind, typeof(ObjectField), target);
                case AttributeKind.ChildList:
                    return new AttributeDescription(this, d.Name, kind, typeof(ChildList), typeof(BaseObject));
                default:
                    var fieldType = type ?? typeof(ValueField);
                    return new AttributeDescription(this, d.Name, kind, fieldType, ValueTypeOf(fieldType));
            }
        }

        private static Type ValueTypeOf(Type fieldType)
        {
            for (var t = fieldType; t != null; t = t.BaseType)
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Field<>))
                    return t.GetGenericArguments()[0];
            return typeof(object);
        }

        private static List<KeyValuePair<int, string>> ChoicePairs(string name, List<Type> chain)
        {
            var nested = chain.Select(t => t.GetNestedType("_" + name, BindingFlags.Public)).LastOrDefault(n => n != null);
            if (nested == null)
                return new List<KeyValuePair<int, string>>();
            return nested.GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.IsLiteral && f.FieldType == typeof(int))
                .Select(f => new KeyValuePair<int, string>((int)f.GetRawConstantValue(), f.Name.TrimStart('_')))
                .OrderBy(p => p.Key).ToList();
        }
    }
}
