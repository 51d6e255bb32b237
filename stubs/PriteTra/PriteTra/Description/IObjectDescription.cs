// Stand-in for the platform (not in the repository): what an entity and its attributes look like. The
// descriptions are read from the entity classes themselves (see Realization.ObjectDescription).
using System;
using System.Collections.Generic;

namespace PriteTra.Description
{
    public enum AttributeKind { Value, Choice, Link, OwnedLink, ChildList }

    public interface IObjectDescription
    {
        /// <summary>Full entity name, e.g. "ZENDEZO.APPEAL_TYPE".</summary>
        string Name { get; }
        string FullName { get; }
        string ShortName { get; }
        int Index { get; }
        Type ObjectType { get; }
        /// <summary>Null when the entity declares no key attribute (the store then keys it itself).</summary>
        IAttributeDescription PrimaryKey { get; }
        AttributeDescriptionList Attributes { get; }
        /// <summary>Null when the entity declares no such attribute.</summary>
        IAttributeDescription GetAttribute(string name);
        /// <summary>The entity's custom settings by name (set in the entity's configuration).</summary>
        CustomAttributes Custom { get; }
        /// <summary>The entity is a tree kept with nested-set indexes (LeftIndex, RightIndex, TreeLevel).</summary>
        bool IsHierarchical { get; }
        /// <summary>The entity's caption (its name in the stand-in).</summary>
        string Description { get; }
    }

    public interface IAttributeDescription
    {
        string Name { get; }
        /// <summary>The attribute as shown to people.</summary>
        string Description { get; }
        IObjectDescription Owner { get; }
        AttributeKind Kind { get; }
        bool IsChoice { get; }
        bool IsLink { get; }
        /// <summary>The field class an object holds for this attribute (StringField, ObjectField, ChildList...).</summary>
        Type FieldType { get; }
        /// <summary>Value fields: the CLR value type; links: the entity class linked to.</summary>
        Type ValueType { get; }
        /// <summary>Links: the entity linked to; child lists: the entity of the children.</summary>
        IObjectDescription LinkedDescription { get; }
        /// <summary>How the attribute is stored or calculated (its lexem when it is a query value).</summary>
        PriteTra.Description.Realization.AttributeMappingInfo MappingInfo { get; }
    }
}

namespace PriteTra.Description
{
    /// <summary>A choice attribute: its values' labels.</summary>
    public interface IChoiceAttributeDescription : IAttributeDescription
    {
        string GetString(int value);
    }
}
