// Stand-in for the platform (not in the repository): the attributes of an entity by name, and whether the entity
// is a tree kept with nested-set indexes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriteTra.Description
{
    /// <summary>The attributes of an entity, also by name (null when it declares no such attribute).</summary>
    public class AttributeDescriptionList : List<IAttributeDescription>
    {
        public AttributeDescriptionList(IEnumerable<IAttributeDescription> attributes) : base(attributes)
        {
        }

        public IAttributeDescription this[string name] => this.FirstOrDefault(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase));
    }
}

namespace PriteTra.Description.Realization
{
    public partial class ObjectDescription
    {
        public bool IsHierarchical => new[] { "LeftIndex", "RightIndex", "TreeLevel" }.All(n => GetAttribute(n) != null);
    }
}
