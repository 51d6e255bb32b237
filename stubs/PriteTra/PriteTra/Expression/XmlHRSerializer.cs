// Stand-in for the platform (not in the repository): the XML form of expressions; its registry of the
// element types it may read, by group and element name.
using System;
using System.Collections.Generic;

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
    }
}
