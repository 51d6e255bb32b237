// Stand-in for the platform (not in the repository): the set of the object descriptions of the running
// schemas, asked for the descriptions that derive from one.
using System.Collections.Generic;
using System.Linq;
using PriteTra.Description.Realization;

namespace PriteTra.Description
{
    public partial class ObjectDescriptionHelper
    {
        public static ObjectDescriptionHelper CurrentSet { get; } = new ObjectDescriptionHelper();

        /// <summary>The descriptions of the entities that derive from the entity, directly or not (not itself).</summary>
        public IEnumerable<IObjectDescription> GetDerivedDescriptions(IObjectDescription od)
        {
            return ObjectDescription.All.Where(d => d.Name != od.Name && d.Is(od.Name)).Cast<IObjectDescription>().ToList();
        }
    }
}
