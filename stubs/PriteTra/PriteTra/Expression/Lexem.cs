// Stand-in for the platform (not in the repository): the expression language of queries and paths.
// A path walks from an object: a StepString takes the attribute of that name (a link goes on to the
// linked object, a child list to each child), StepAs keeps only objects of an entity, StepAll takes every
// field. Evaluating a path gives the field it ends at (IObjectField); Lexem.Values gives the plain values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Description.Realization;

namespace PriteTra.Expression
{
    public interface ILexem
    {
        object Evaluate(object obj, object parameters);
    }

    public abstract class Lexem : ILexem
    {
        public abstract object Evaluate(object obj, object parameters);

        /// <summary>
        /// The plain values of a lexem for an object: a path's values (one per child when it crosses a child
        /// list; null when it ends nowhere), a constant's value (each element of a list), a condition's truth.
        /// </summary>
        public static IEnumerable<object> Values(ILexem lexem, object obj)
        {
            switch (lexem)
            {
                case ConstOperand c:
                    return c.Value is IEnumerable list && !(c.Value is string) && !(c.Value is byte[])
                        ? list.Cast<object>() : new[] { c.Value };
                case LexemList l:
                    return l.SelectMany(x => Values(x, obj));
                case Step _:
                case Path _:
                    var items = Path.From(lexem).Walk(obj).Select(i => i is Field f ? f.Value : i).ToList();
                    return items.Count == 0 ? new object[] { null } : items;
                default:
                    return new[] { lexem.Evaluate(obj, null) };
            }
        }

        /// <summary>A value as text: a field's value, a list's first value; null stays null.</summary>
        public static string AsString(object value)
        {
            if (value is Field f) value = f.Value;
            if (value is IEnumerable list && !(value is string)) value = list.Cast<object>().FirstOrDefault();
            return value is Field g ? g.Value?.ToString() : value?.ToString();
        }

        /// <summary>A value as a lexem: a lexem stays itself, anything else becomes a constant.</summary>
        public static ILexem AsValue(object value)
        {
            return value as ILexem ?? new ConstOperand(value);
        }

        /// <summary>a | b and a + b join steps (or paths) into one path.</summary>
        public static Path operator |(Lexem a, Lexem b) => new Path(a, b);
        public static Path operator +(Lexem a, Lexem b) => new Path(a, b);

        /// <summary>True when the condition holds for the object (a missing condition holds).</summary>
        public static bool IsTrue(ILexem condition, object obj)
        {
            return condition == null || Equals(condition.Evaluate(obj, null), true);
        }
    }

    public abstract class Step : Lexem
    {
        /// <summary>Every field of the object.</summary>
        public static readonly StepAll All = new StepAll();
        /// <summary>The object itself.</summary>
        public static readonly Step CurrentObject = new StepCurrentObject();

        public override object Evaluate(object obj, object parameters) => Path.From(this).Evaluate(obj, parameters);

        /// <summary>Where one step leads from an item (an object).</summary>
        internal abstract IEnumerable<object> Next(BaseObject obj);
    }

    public class StepString : Step
    {
        private readonly ILexem[] parameters;

        /// <summary>An attribute step; a calculated attribute may take parameters.</summary>
        public StepString(string data, params ILexem[] parameters)
        {
            Name = data;
            this.parameters = parameters ?? new ILexem[0];
        }

        /// <summary>A step of the same attribute as the other step.</summary>
        public StepString(StepString other) : this(other.Name)
        {
        }

        public string Name { get; }
        public int ParametersCount => parameters.Length;
        public ILexem GetParameter(int index) => parameters[index];

        internal override IEnumerable<object> Next(BaseObject obj)
        {
            if (!obj.Fields.TryGetField(Name, out var field))
            {
                if (Name == BaseObject.SSDisplayName.Name)
                    return new object[] { obj.DisplayName };
                if (Name == BaseObject.SSObjectTypeID.Name)
                    return new object[] { obj.DataIndex };
                throw new ArgumentException("Entity " + obj.DataName + " has no attribute " + Name + ".");
            }
            if (field is ChildList list)
                return list.Items();
            obj.Calculate(field, this);
            return new object[] { field };
        }

        public override bool Equals(object obj) => obj is StepString s && string.Equals(s.Name, Name, StringComparison.OrdinalIgnoreCase);
        public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
        public override string ToString() => Name;
    }

    /// <summary>Keeps the object only when it is of the entity (or derives from it).</summary>
    public class StepAs : Step
    {
        public StepAs(string entity)
        {
            Entity = entity;
        }

        public string Entity { get; }

        internal override IEnumerable<object> Next(BaseObject obj)
        {
            return ((ObjectDescription)obj.Description).Is(Entity) ? new object[] { obj } : new object[0];
        }

        public override bool Equals(object obj) => obj is StepAs s && string.Equals(s.Entity, Entity, StringComparison.OrdinalIgnoreCase);
        public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(Entity);
        public override string ToString() => "(" + Entity + ")";
    }

    /// <summary>The object itself.</summary>
    public class StepCurrentObject : Step
    {
        internal override IEnumerable<object> Next(BaseObject obj) => new object[] { obj };
        public override bool Equals(object obj) => obj is StepCurrentObject;
        public override int GetHashCode() => 2;
        public override string ToString() => "this";
    }

    /// <summary>Every field of the object.</summary>
    public class StepAll : Step
    {
        internal override IEnumerable<object> Next(BaseObject obj) => obj.Fields.Cast<object>().ToList();
        public override bool Equals(object obj) => obj is StepAll;
        public override int GetHashCode() => 1;
        public override string ToString() => "*";
    }

    public partial class Path : Lexem
    {
        private readonly List<ILexem> steps = new List<ILexem>();

        public Path(params ILexem[] steps)
        {
            foreach (var s in steps)
            {
                if (s is Path p)
                    this.steps.AddRange(p.steps);
                else
                    this.steps.Add(s);
            }
        }

        public IList<ILexem> Steps => steps;

        /// <summary>Adds the steps (of paths: their steps) at the end: to a copy of the path when clone, else to this one; gives that path back.</summary>
        public Path Add(bool clone, params ILexem[] more)
        {
            var target = clone ? new Path(steps.ToArray()) : this;
            foreach (var step in more)
                if (step is Path p)
                    target.steps.AddRange(p.Steps);
                else
                    target.steps.Add(step);
            return target;
        }
        public int Count => steps.Count;
        public ILexem this[int index] => steps[index];

        /// <summary>How many queries out the path starts (1: the object of the query holding a CriterionExists).</summary>
        public int OwnerQueryLevel { get; set; }

        internal static Path From(ILexem lexem) => lexem as Path ?? new Path(lexem);

        /// <summary>The items the path reaches from the object: fields at its end, or objects.</summary>
        internal IEnumerable<object> Walk(object obj)
        {
            if (OwnerQueryLevel > 0)
                obj = CriterionExists.Outer(OwnerQueryLevel);
            IEnumerable<object> items = new object[] { obj };
            foreach (var step in steps)
            {
                var s = step as Step ?? throw new ArgumentException("A path holds steps, not " + step + ".");
                items = items.Select(i => i is ObjectField link ? link.Value : i).OfType<BaseObject>()
                    .SelectMany(s.Next).ToList();
            }
            return items;
        }

        /// <summary>The entity the path ends at from the given one (the linked entity of its last link or child list), or null.</summary>
        public IObjectDescription GetResultDescription(IObjectDescription root)
        {
            var current = root;
            foreach (var step in steps)
            {
                if (current == null)
                    return null;
                switch (step)
                {
                    case StepString s:
                        var a = current.GetAttribute(s.Name);
                        if (a == null)
                            return null;
                        current = a.IsLink || a.Kind == AttributeKind.ChildList ? a.LinkedDescription : null;
                        break;
                    case StepAs sa:
                        current = ObjectDescription.Find(sa.Entity);
                        break;
                    case StepCurrentObject _:
                        break;
                    default:
                        return null;
                }
            }
            return current;
        }

        /// <summary>The field the path ends at (the first one when it crosses a child list), or null.</summary>
        public override object Evaluate(object obj, object parameters) => Walk(obj).FirstOrDefault();

        public override bool Equals(object obj) => obj is Path p && p.steps.SequenceEqual(steps);
        public override int GetHashCode() => steps.Aggregate(17, (h, s) => h * 31 + s.GetHashCode());
        public override string ToString() => string.Join(".", steps);
    }

    public class ConstOperand : Lexem
    {
        public ConstOperand(object data)
        {
            Value = data;
        }

        public object Value { get; }
        /// <summary>The same value, as some callers name it.</summary>
        public object Obj => Value;
        public override object Evaluate(object obj, object parameters) => Value;
        public override string ToString() => Value?.ToString() ?? "null";
    }

    public partial class LexemList : Lexem, IEnumerable<ILexem>
    {
        protected readonly List<ILexem> items = new List<ILexem>();

        public LexemList(params ILexem[] lexems)
        {
            items.AddRange(lexems);
        }

        public LexemList(IEnumerable<ILexem> lexems)
        {
            items.AddRange(lexems);
        }

        public int Count => items.Count;
        public ILexem this[int index] => items[index];
        public void Add(ILexem lexem) => items.Add(lexem);
        public override object Evaluate(object obj, object parameters) => items.Select(i => i.Evaluate(obj, parameters)).ToList();
        public IEnumerator<ILexem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace PriteTra.Expression
{
    /// <summary>An object as an operand (compared by entity key with links); the path, when given, is where it stands.</summary>
    public partial class BaseObjectOperand : ConstOperand
    {
        public BaseObjectOperand(BaseObject obj, ILexem path) : base(obj) { Path = path; }
        public BaseObjectOperand(BaseObject obj) : base(obj) { }
        /// <summary>No object of the entity (null): a link compared with it is empty.</summary>
        public BaseObjectOperand(string entity) : base(null) { Entity = entity; }
        /// <summary>The object of the entity with the key (null when the key is).</summary>
        public BaseObjectOperand(string entity, object primaryKey)
            : base(primaryKey == null ? null : BaseObject.GetInstance(entity, primaryKey)) { Entity = entity; }
        public BaseObjectOperand(string entity, object primaryKey, ILexem path) : this(entity, primaryKey) { Path = path; }

        /// <summary>The entity named, when the operand was made from a name.</summary>
        public string Entity { get; }

        public ILexem Path { get; }
    }
}
