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

        public static void RegisterType(string group, string name, Type type)
        {
            lock (types)
                types[group + ":" + name] = type;
        }
    }
}
