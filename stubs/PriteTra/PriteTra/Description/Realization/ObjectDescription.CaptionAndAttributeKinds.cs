// Stand-in for the platform (not in the repository): the entity's caption, which the ISZL client shows as the
// caption of its lists (the stand-in has no captions: the entity's name).
namespace PriteTra.Description.Realization
{
    public partial class ObjectDescription
    {
        public string Description => Name;
    }
}

namespace PriteTra.Description
{
    /// <summary>An attribute that refers to another entity (a link or a child list).</summary>
    public interface IReferenceAttributeDescription : IAttributeDescription
    {
        /// <summary>The reference is calculated (not stored): it has no stored entity whose changes could be tracked.</summary>
        bool CalculatedDescription { get; }
        /// <summary>The entity referred to.</summary>
        IObjectDescription RelatedObjectDescription { get; }
    }
}

namespace PriteTra.Description.Realization
{
    public partial class AttributeDescription : IReferenceAttributeDescription
    {
        /// <summary>An attribute that refers to no entity (a value or a choice) counts as calculated, so callers skip it.</summary>
        public bool CalculatedDescription => LinkedDescription == null;

    }
}

namespace PriteTra.Description
{
    /// <summary>An attribute that holds a value (its key, when it is the entity's primary key).</summary>
    public interface IValueAttributeDescription : IAttributeDescription
    {
    }

    public partial class ObjectDescriptionHelper
    {
        /// <summary>The description of the entity, as the set gives it (its primary key a value attribute).</summary>
        public ObjectDescriptionOfSet GetObjectDescription(string entity) => new ObjectDescriptionOfSet(BaseObjectDescription(entity));

        private static IObjectDescription BaseObjectDescription(string entity) => PriteTra.Common.BaseObject.GetObjectDescription(entity);
    }

    /// <summary>An entity's description given by the description set.</summary>
    public class ObjectDescriptionOfSet
    {
        public ObjectDescriptionOfSet(IObjectDescription description)
        {
            Description = description;
        }

        public IObjectDescription Description { get; }
        public string Name => Description.Name;
        public IValueAttributeDescription PrimaryKey => Description.PrimaryKey as IValueAttributeDescription;
    }
}

namespace PriteTra.Description.Realization
{
    public partial class AttributeDescription : IValueAttributeDescription
    {
    }
}

namespace PriteTra.Description.Realization
{
    public partial class AttributeMappingInfo
    {
        /// <summary>The lexem of a calculated attribute (a query value); null for a stored one, as every attribute of the stand-in is.</summary>
        public PriteTra.Expression.ILexem Lexem => null;
    }
}
