// Stand-in for the platform (not in the repository): more lexems of the query language: the null
// constant, CASE, EXISTS over another entity (whose paths may start at the outer query's object, see
// Path.OwnerQueryLevel), and named variables bound when a query is compiled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Common;
using PriteTra.Description.Realization;

namespace PriteTra.Expression
{
    /// <summary>The null value.</summary>
    public class Null : Lexem
    {
        public Null()
        {
        }

        /// <summary>The arguments are the function form's (none); they change nothing.</summary>
        public Null(LexemList args)
        {
        }

        public override object Evaluate(object obj, object parameters) => null;
        public override string ToString() => "null";
    }

    /// <summary>The value of the first branch whose condition holds, else the Else value.</summary>
    public class Case : Lexem
    {
        private readonly List<KeyValuePair<ILexem, ILexem>> branches = new List<KeyValuePair<ILexem, ILexem>>();
        private ILexem otherwise;

        public Case If(ILexem condition, ILexem value)
        {
            branches.Add(new KeyValuePair<ILexem, ILexem>(condition, value));
            return this;
        }

        public Case Else(ILexem value)
        {
            otherwise = value;
            return this;
        }

        /// <summary>The conditions and values of the branches, and the Else value.</summary>
        internal IEnumerable<ILexem> Parts => branches.SelectMany(b => new[] { b.Key, b.Value }).Concat(new[] { otherwise });

        public override object Evaluate(object obj, object parameters)
        {
            foreach (var b in branches)
                if (IsTrue(b.Key, obj))
                    return Values(b.Value, obj).FirstOrDefault();
            return otherwise == null ? null : Values(otherwise, obj).FirstOrDefault();
        }
    }

    /// <summary>Holds when some object of the entity meets the condition (with Not: when none does).</summary>
    public partial class CriterionExists : Lexem
    {
        [ThreadStatic]
        private static List<object> outer;

        public CriterionExists()
        {
        }

        public CriterionExists(string entityName, ILexem condition)
        {
            EntityName = entityName;
            Condition = condition;
        }

        public string EntityName { get; set; }
        public ILexem Condition { get; set; }
        public bool Not { get; set; }

        /// <summary>The object of the query the given number of levels out from the innermost EXISTS.</summary>
        internal static object Outer(int level)
        {
            if (outer == null || outer.Count < level)
                throw new InvalidOperationException("A path with OwnerQueryLevel " + level + " is outside an EXISTS.");
            return outer[outer.Count - level];
        }

        public override object Evaluate(object obj, object parameters)
        {
            if (outer == null)
                outer = new List<object>();
            outer.Add(obj);
            try
            {
                bool any = PriteTra.Common.Query.Select(ObjectDescription.Get(EntityName), new Apartment(), o => IsTrue(Condition, o)).Count > 0;
                return Not ? !any : any;
            }
            finally
            {
                outer.RemoveAt(outer.Count - 1);
            }
        }

        public override string ToString() => (Not ? "NOT " : "") + "EXISTS(" + EntityName + ": " + Condition + ")";
    }

    /// <summary>A named variable of a query; its value is pushed before the query is compiled.</summary>
    public class VariableLexem : Lexem
    {
        public VariableLexem(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public ILexem Value { get; private set; }

        /// <summary>Binds the variable to the value in the compile parameters (and here).</summary>
        public void PushValue(Hashtable parameters, ILexem value)
        {
            parameters[Name] = value;
            Value = value;
        }

        public override object Evaluate(object obj, object parameters)
        {
            var value = parameters is Hashtable h && h.ContainsKey(Name) ? (ILexem)h[Name] : Value;
            return value == null ? null : Values(value, obj).FirstOrDefault();
        }

        public override string ToString() => "$" + Name;
    }

    /// <summary>Conditions held as a plain lexem (such as Query.Condition) that are a Criteria.</summary>
    public static class ConditionExtensions
    {
        /// <summary>Adds a condition to a Criteria.</summary>
        public static void Add(this ILexem criteria, ILexem condition)
        {
            var c = criteria as Criteria ?? throw new InvalidOperationException("Conditions are added to a Criteria, not to " + criteria + ".");
            c.Add(condition);
        }

        /// <summary>The paths the lexem reads, to fetch before evaluating it.</summary>
        public static PathsCollection GetRequiredAttributes(this ILexem lexem)
        {
            return LexemProcessor.GetRequiredAttributes(lexem);
        }
    }

    /// <summary>Parsing and compiling of lexems.</summary>
    public static class LexemProcessor
    {
        /// <summary>
        /// Binds the variables pushed to the parameters into the query or lexem: each variable of its conditions
        /// and values (a parsed filter's too) takes the value pushed under its name.
        /// </summary>
        public static void Compile(object queryOrLexem, PriteTra.Description.IObjectDescription root, Hashtable parameters)
        {
            if (queryOrLexem is VariableLexem v && parameters != null && parameters.ContainsKey(v.Name))
                v.PushValue(parameters, (ILexem)parameters[v.Name]);
            foreach (var part in Parts(queryOrLexem).Where(p => p != null))
                Compile(part, root, parameters);
        }

        private static IEnumerable<object> Parts(object lexem)
        {
            switch (lexem)
            {
                case QueryValue qv: return new[] { qv.Condition, qv.Value };
                case QueryBase q: return new object[] { q.Condition };
                case Criterion c: return new object[] { c.Left, c.Right };
                case Case c: return c.Parts;
                case MathOperator m: return new object[] { m.Operand1, m.Operand2 };
                case Function f: return f.Params;
                case IEnumerable<ILexem> list: return list;
                default: return new object[0];
            }
        }

        /// <summary>A lexem from its XML form (see XmlHRSerializer); an empty text gives no condition (an empty Criteria).</summary>
        public static ILexem ParseXml(string xml)
        {
            if (string.IsNullOrWhiteSpace(xml))
                return new Criteria();
            return XmlHRSerializer.Read(System.Xml.Linq.XElement.Parse(xml));
        }

        /// <summary>Paths written as text: separated by ';' (or ','), their steps by '.'.</summary>
        public static PathsList ParseToPathsList(string text)
        {
            var result = new PathsList();
            foreach (var part in (text ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var steps = part.Trim().Split('.').Where(x => x.Length > 0).Select(x => (ILexem)new StepString(x.Trim())).ToArray();
                if (steps.Length > 0)
                    result.Add(new Path(steps));
            }
            return result;
        }

        /// <summary>The paths a lexem reads, to fetch before evaluating it.</summary>
        public static PathsCollection GetRequiredAttributes(ILexem lexem, PriteTra.Description.IObjectDescription root = null)
        {
            var result = new PathsCollection();
            Collect(lexem, result);
            return result;
        }

        private static void Collect(ILexem lexem, PathsCollection result)
        {
            switch (lexem)
            {
                case Path p:
                    result.Add(p);
                    break;
                case Step s:
                    result.Add(s);
                    break;
                case Criterion c:
                    Collect(c.Left, result);
                    Collect(c.Right, result);
                    break;
                case IEnumerable<ILexem> list:
                    foreach (var l in list)
                        Collect(l, result);
                    break;
            }
        }
    }
}
