// Stand-in for the platform (not in the repository): the XML form of expressions; its registry of the
// element types it may read, by group and element name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriteTra.Expression
{
    public class XmlHRSerializer
    {
        private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        public XmlHRSerializer(System.Xml.XmlWriter writer) { Writer = writer; }

        /// <summary>Where the expression is written.</summary>
        public System.Xml.XmlWriter Writer { get; }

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

        /// <summary>
        /// The XML form of the expression: empty for an empty condition (ReadString reads it back as one), else the
        /// expression's text in a Lexem element (the stand-in does not read that form back).
        /// </summary>
        public string WriteXml(object lexem)
        {
            if (lexem == null || (lexem is Criteria criteria && !criteria.Any()))
                return "";
            return new System.Xml.Linq.XElement("Lexem", lexem.ToString()).ToString();
        }
    }
}
