// Stand-in for the platform (not in the repository): loads the seed data file (users, organisations,
// dictionary rows) into the store (the server's database). Each <Object Entity="..."> element is one row:
// its other attributes (and child elements, for XML text) are the entity's attributes by name; a link is
// written "ENTITY KEY". A row of an entity without a key attribute may give its (Guid) key as Key="...", so that other rows can link to it.
// Rows of an entity that no loaded schema registered are left out. A <Custom Entity="..." Name="value"/>
// element gives the entity's description its custom attributes (the schema metadata the platform keeps with
// each entity, e.g. IsStoredMappingAttributes; Links="Name=ENTITY;..." adds link attributes the metadata gives it),
// read before the tables are made (Describe).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using PriteTra.Description;
using PriteTra.Description.Realization;

namespace PriteTra.Data
{
    public static class SeedData
    {
        /// <summary>Gives the entities' descriptions the file's custom attributes and links (before their tables are made).</summary>
        public static void Describe(string file)
        {
            var document = XDocument.Load(file);
            foreach (var element in document.Root.Elements("Custom"))
            {
                var od = ObjectDescription.Find((string)element.Attribute("Entity"));
                foreach (var xa in element.Attributes().Where(a => od != null && a.Name.LocalName != "Entity"))
                    if (xa.Name.LocalName == "Links")
                        od.AddLinks(xa.Value);
                    else
                        od.Custom[xa.Name.LocalName] = xa.Value;
            }
        }

        /// <summary>Writes the file's rows into the store, each only when its key is not stored yet: stored rows stay as users left them.</summary>
        public static void Load(string file)
        {
            var document = XDocument.Load(file);
            foreach (var element in document.Root.Elements("Object"))
            {
                var od = ObjectDescription.Find((string)element.Attribute("Entity"));
                if (od == null)
                    continue;
                var row = new Dictionary<string, object>();
                object hiddenKey = null;
                foreach (var xa in element.Attributes())
                {
                    if (xa.Name.LocalName == "Entity")
                        continue;
                    if (xa.Name.LocalName == "Key" && od.PrimaryKey == null)
                    {
                        hiddenKey = Guid.Parse(xa.Value);
                        continue;
                    }
                    var ad = od.GetAttribute(xa.Name.LocalName)
                        ?? throw new InvalidOperationException(od.Name + " has no attribute " + xa.Name.LocalName + " (seed data).");
                    try
                    {
                        row[ad.Name] = Parse(ad, xa.Value);
                    }
                    catch (FormatException e)
                    {
                        throw new FormatException(od.Name + "." + ad.Name + " (seed data): " + e.Message, e);
                    }
                }
                // A text value may be given as a child element named like the attribute: its content (such as a
                // filter in the XML form of expressions) is the text.
                foreach (var child in element.Elements())
                    row[(od.GetAttribute(child.Name.LocalName) ?? throw new InvalidOperationException(od.Name + " has no attribute " + child.Name.LocalName + " (seed data).")).Name]
                        = string.Concat(child.Nodes().Select(n => n.ToString(SaveOptions.DisableFormatting)));
                var pk = od.PrimaryKey;
                object key = pk != null && row.TryGetValue(pk.Name, out var k) ? k : hiddenKey ?? Guid.NewGuid();
                DataStore.Write(od.Concrete.Name, key, row, true, onlyNew: true);
            }
        }

        private static object Parse(IAttributeDescription ad, string text)
        {
            if (ad.IsLink)
            {
                var parts = text.Split(new[] { ' ' }, 2);
                return new ObjectRef(parts[0], ObjectDescription.Get(parts[0]).NormalizeKey(parts[1]));
            }
            var type = ad.ValueType;
            if (type == typeof(Guid))
                return Guid.Parse(text);
            return type == null || type == typeof(object) ? text : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
