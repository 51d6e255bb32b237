// Stand-in for the platform (not in the repository): the custom settings of an entity's description, text
// by name; a setting that is not there reads as null.
using System;
using System.Collections.Generic;

namespace PriteTra.Description
{
    public class CustomAttributes
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string this[string name]
        {
            get { lock (values) return values.TryGetValue(name, out var v) ? v : null; }
            set { lock (values) values[name] = value; }
        }
    }
}
