// Stand-in for the platform (not in the repository): an attribute that leads to another entity (a link or a
// child list), and the lookups of an entity's attributes by step.
using PriteTra.Expression;

namespace PriteTra.Description
{
    public interface IChildAttributeDescription : IAttributeDescription
    {
        /// <summary>A child list (not a link).</summary>
        bool IsChild { get; }
        IObjectDescription RelatedObjectDescription { get; }
        /// <summary>Child lists: the child entity's attribute that links back to the owner.</summary>
        IAttributeDescription RelatedAttributeDescription { get; }
    }

    public static class ObjectDescriptionExtensions
    {
        /// <summary>The attribute of the step's name; null when there is none, or an exception with throwIfMissing.</summary>
        public static IAttributeDescription GetAttributeDescription(this IObjectDescription description, ILexem step, bool throwIfMissing)
        {
            string name = step is StepString s ? s.Name : step?.ToString();
            var a = description.GetAttribute(name);
            if (a == null && throwIfMissing)
                throw new System.ArgumentException("Entity " + description.Name + " has no attribute " + name + ".");
            return a;
        }
    }

    /// <summary>The holder of the entities' descriptions (the components that read descriptions refer to it).</summary>
    public class ObjectDescriptionHolder : PriteTra.Common.HolderBase
    {
        public static readonly VCLib.Common.ComponentKey Key = new VCLib.Common.ComponentKey("PriteTra", "ObjectDescriptionHolder");

        public IObjectDescription Get(string entity) => PriteTra.Description.Realization.ObjectDescription.Get(entity);
    }
}
