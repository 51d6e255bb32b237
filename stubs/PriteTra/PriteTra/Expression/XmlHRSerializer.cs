// Stand-in for the platform (not in the repository): the XML form of expressions; its registry of the
// element types it may read, by group and element name. The stand-in's own form, one element per lexem:
// <criteria type="Or"> (And without type) of conditions; <criterion op="Like"> (Equal without op) of its left
// and right sides; <path level="1">A.B.(ENTITY).this</path> (steps by '.', level: Path.OwnerQueryLevel);
// <const type="int|long|decimal|bool|date|guid">value</const> (text without type); <null/>; <list> of values;
// <object entity="E" key="K"/>; <var name="year"/> (bound by LexemProcessor.Compile); <exists entity="E"
// not="true"> of its condition; <math sign="+"> of two operands; a registered type as the element of its name
// in the namespace of its group (e.g. <lx:IsInMkbNamedRange xmlns:lx="lexem">) of its arguments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using PriteTra.Common;
using PriteTra.Description.Realization;

namespace PriteTra.Expression
{
    public class XmlHRSerializer
    {
        private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        private static readonly Dictionary<string, Type> constTypes = new Dictionary<string, Type>
        {
            { "int", typeof(int) }, { "long", typeof(long) }, { "decimal", typeof(decimal) }, { "bool", typeof(bool) },
            { "date", typeof(DateTime) }, { "guid", typeof(Guid) }
        };

        public XmlHRSerializer(System.Xml.XmlWriter writer) { Writer = writer; }

        /// <summary>Where the expression is written.</summary>
        public System.Xml.XmlWriter Writer { get; private set; }

        /// <summary>An expression read from its XML form (see LexemProcessor.ParseXml).</summary>
        public static object ReadString(string xml)
        {
            return LexemProcessor.ParseXml(xml);
        }

        public static void RegisterType(string group, string name, Type type)
        {
            lock (types)
                types[group + ":" + name] = type;
        }

        /// <summary>A serializer that gives the XML form as text (WriteXml).</summary>
        public XmlHRSerializer()
        {
        }

        /// <summary>The XML form of the expression: empty for an empty condition (ReadString reads it back as one).</summary>
        public string WriteXml(object lexem)
        {
            if (lexem == null || (lexem is Criteria criteria && !criteria.Any()))
                return "";
            var text = new StringBuilder();
            using (Writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
                Write((ILexem)lexem);
            return text.ToString();
        }

        /// <summary>Writes one lexem (a registered function writes its own element, see Function.WriteXml).</summary>
        internal void Write(ILexem lexem)
        {
            switch (lexem)
            {
                case Function f:
                    f.WriteXml(this);
                    return;
                case Criteria c:
                    Writer.WriteStartElement("criteria");
                    if (c.Type == ConditionType.Or)
                        Writer.WriteAttributeString("type", "Or");
                    c.ToList().ForEach(Write);
                    break;
                case Criterion c:
                    Writer.WriteStartElement("criterion");
                    if (c.Operator != CriterionOperator.Equal)
                        Writer.WriteAttributeString("op", typeof(CriterionOperator).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                            .First(f => Equals(f.GetValue(null), c.Operator)).Name); // the first name, not an alias
                    Write(c.Left);
                    if (c.Right != null)
                        Write(c.Right);
                    break;
                case Step _:
                case Path _:
                    var path = Path.From(lexem);
                    Writer.WriteStartElement("path");
                    if (path.OwnerQueryLevel > 0)
                        Writer.WriteAttributeString("level", path.OwnerQueryLevel.ToString(CultureInfo.InvariantCulture));
                    Writer.WriteString(path.ToString());
                    break;
                case BaseObjectOperand o:
                    Writer.WriteStartElement("object");
                    var bo = o.Value as BaseObject;
                    Writer.WriteAttributeString("entity", bo?.Description.Name ?? o.Entity);
                    if (bo != null)
                        Writer.WriteAttributeString("key", Convert.ToString(bo.PrimaryKey, CultureInfo.InvariantCulture));
                    break;
                case Null _:
                case ConstOperand none when none.Value == null:
                    Writer.WriteStartElement("null");
                    break;
                case ConstOperand k:
                    Writer.WriteStartElement("const");
                    var type = constTypes.FirstOrDefault(t => t.Value == k.Value.GetType()).Key;
                    if (type != null)
                        Writer.WriteAttributeString("type", type);
                    Writer.WriteString(k.Value is DateTime d ? d.ToString("s") : Convert.ToString(k.Value, CultureInfo.InvariantCulture));
                    break;
                case LexemList l:
                    Writer.WriteStartElement("list");
                    l.ToList().ForEach(Write);
                    break;
                case VariableLexem v:
                    Writer.WriteStartElement("var");
                    Writer.WriteAttributeString("name", v.Name);
                    break;
                case CriterionExists e:
                    Writer.WriteStartElement("exists");
                    Writer.WriteAttributeString("entity", e.EntityName);
                    if (e.Not)
                        Writer.WriteAttributeString("not", "true");
                    if (e.Condition != null)
                        Write(e.Condition);
                    break;
                case MathOperator m:
                    Writer.WriteStartElement("math");
                    Writer.WriteAttributeString("sign", m.Sign);
                    Write(m.Operand1);
                    Write(m.Operand2);
                    break;
                default:
                    throw new NotSupportedException("The stand-in's XML form of expressions does not hold " + lexem?.GetType().Name + ".");
            }
            Writer.WriteEndElement();
        }

        /// <summary>The lexem of an element of the XML form.</summary>
        internal static ILexem Read(XElement e)
        {
            var args = e.Elements().Select(Read).ToList();
            string Attr(string name) => (string)e.Attribute(name);
            if (e.Name.NamespaceName.Length > 0)
            {
                Type registered;
                lock (types)
                    if (!types.TryGetValue(e.Name.NamespaceName + ":" + e.Name.LocalName, out registered))
                        throw new NotSupportedException("No lexem type is registered as " + e.Name + ".");
                return (ILexem)Activator.CreateInstance(registered, new LexemList(args));
            }
            switch (e.Name.LocalName)
            {
                case "criteria":
                    var criteria = new Criteria(Attr("type") == "Or" ? ConditionType.Or : ConditionType.And);
                    args.ForEach(criteria.Add);
                    return criteria;
                case "criterion":
                    var op = Attr("op") == null ? CriterionOperator.Equal : (CriterionOperator)System.Enum.Parse(typeof(CriterionOperator), Attr("op"));
                    return new Criterion(args[0], args.Count > 1 ? args[1] : null, op);
                case "path":
                    var steps = Regex.Matches(e.Value, @"\([^)]*\)|[^.]+").Cast<Match>().Select(m => m.Value.Trim()).Select(s =>
                        s == "this" ? Step.CurrentObject : s == "*" ? Step.All : s.StartsWith("(") ? new StepAs(s.Trim('(', ')')) : (ILexem)new StepString(s));
                    return new Path(steps.ToArray()) { OwnerQueryLevel = (int?)e.Attribute("level") ?? 0 };
                case "const":
                    var constType = Attr("type") == null ? typeof(string) : constTypes[Attr("type")];
                    return new ConstOperand(constType == typeof(Guid) ? Guid.Parse(e.Value) : Convert.ChangeType(e.Value, constType, CultureInfo.InvariantCulture));
                case "null":
                    return new Null();
                case "list":
                    return new LexemList(args);
                case "object":
                    return new BaseObjectOperand(Attr("entity"), Attr("key") == null ? null : ObjectDescription.Get(Attr("entity")).NormalizeKey(Attr("key")));
                case "var":
                    return new VariableLexem(Attr("name"));
                case "exists":
                    return new CriterionExists(Attr("entity"), args.SingleOrDefault()) { Not = (bool?)e.Attribute("not") ?? false };
                case "math":
                    return new MathOperator { Sign = Attr("sign"), Operand1 = args[0], Operand2 = args[1] };
                default:
                    throw new NotSupportedException("The stand-in's XML form of expressions has no element " + e.Name + ".");
            }
        }
    }
}
