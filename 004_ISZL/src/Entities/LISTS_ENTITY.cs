/*
 * Defines the LISTS_ENTITY data object. It holds a set of field-name constants, typed accessors
 * that look fields up by those names, factory overrides and static lookups. Every accessor indexes
 * Fields with a constant, so renaming a field means changing the constant and the matching
 * StepString at the bottom together. Scalar values come back as field objects (GuidField,
 * StringField, BoolField, ChoiceField). The related ENTITIES record is read and written through
 * its field's Value. The links to user groups come back as a ChildList.
 */
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.Collections;
using System;
using PriteTra.Expression;
using System.Runtime.Serialization;
using PriteTra.Description;

namespace ISZL.Entities
{
    [Serializable]
    public partial class LISTS_ENTITY : ISZLDataObject
    {
        #region constants

        /// <summary>
        /// Names with the a prefix key the plain value fields; the ch, p and c names below key the
        /// choice field, the reference and the child list used by the accessors further down.
        /// </summary>
        public const string aListsEntityID = "ListsEntityID";
        public const string aListName = "ListName";
        public const string aPreferedFilter = "PreferedFilter";
        public const string aHiddenFilter = "HiddenFilter";
        public const string aContext = "Context";
        public const string aMultiSelect = "MultiSelect";
        public const string chColorStyle = "ColorStyle";
        public const string pEntities = "Entities";
        public const string cListsEntityUsersGroups = "ListsEntityUsersGroups";
        public const string ObjectDescription = "Списки";
        /// <summary>
        /// Type name passed to the base by the parameterless constructor and used by both
        /// GetInstance overloads to request this type.
        /// </summary>
        public const string _Entity = "ISZL.LISTS_ENTITY";
        #endregion
        public LISTS_ENTITY() : base(_Entity) { }

        protected LISTS_ENTITY(string DataName)
            : base(DataName) { }

        protected LISTS_ENTITY(IObjectDescription od, Apartment apartment, object pkValue)
            : base(od, apartment, pkValue) { }

        protected LISTS_ENTITY(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        /// <summary>
        /// These factory overrides let the base class create this concrete type, either bound to a
        /// description, apartment and key, or carrying only the data name.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new LISTS_ENTITY(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new LISTS_ENTITY(DataName);
        }

        public GuidField ListsEntityID => (GuidField)Fields[LISTS_ENTITY.aListsEntityID];

        public StringField ListName => (StringField)Fields[LISTS_ENTITY.aListName];

        public StringField PreferedFilter => (StringField)Fields[LISTS_ENTITY.aPreferedFilter];

        public StringField HiddenFilter => (StringField)Fields[LISTS_ENTITY.aHiddenFilter];

        public StringField Context => (StringField)Fields[LISTS_ENTITY.aContext];

        public BoolField MultiSelect => (BoolField)Fields[LISTS_ENTITY.aMultiSelect];

        public ChoiceField ColorStyle => (ChoiceField)Fields[LISTS_ENTITY.chColorStyle];

        /// <summary>
        /// Unlike the field accessors above, this returns the referenced record itself, cast from
        /// the field's Value, and the setter stores a record back into that field.
        /// </summary>
        public VCLib.Entities.ENTITIES Entities
        {
            get { return (VCLib.Entities.ENTITIES)Fields[LISTS_ENTITY.pEntities].Value; }
            set { Fields[LISTS_ENTITY.pEntities].Value = value; }
        }

        /// <summary>
        /// A bool argument selects this overload, so GetInstance(false) is not a lookup by key
        /// false; any non-bool key goes to the object overload below. With an apartment the request
        /// goes through it, otherwise through the base static GetInstance.
        /// </summary>
        public static LISTS_ENTITY GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment != null)
                return (LISTS_ENTITY)apartment.GetInstance(LISTS_ENTITY._Entity, isNew);
            return (LISTS_ENTITY)GetInstance(LISTS_ENTITY._Entity, isNew);
        }

        public static LISTS_ENTITY GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment != null)
                return (LISTS_ENTITY)apartment.GetInstance(LISTS_ENTITY._Entity, primaryKey);
            return (LISTS_ENTITY)GetInstance(LISTS_ENTITY._Entity, primaryKey);
        }

        public ChildList ListsEntityUsersGroups => (ChildList)Fields[cListsEntityUsersGroups];

        /// <summary>
        /// Integer constants 0 and 1 kept for the ColorStyle choice field.
        /// </summary>
        public static class _ColorStyle
        {
            public const int _0 = 0;
            public const int _1 = 1;
        }

        /// <summary>
        /// StepString counterparts of the name constants, built from the same strings; keep the two
        /// sets in step when a field name changes.
        /// </summary>
        public static readonly StepString siaListsEntityID = new StepString("ListsEntityID");

        public static readonly StepString siaListName = new StepString("ListName");

        public static readonly StepString siaPreferedFilter = new StepString("PreferedFilter");

        public static readonly StepString siaHiddenFilter = new StepString("HiddenFilter");

        public static readonly StepString siaContext = new StepString("Context");

        public static readonly StepString siaMultiSelect = new StepString("MultiSelect");

        public static readonly StepString sichColorStyle = new StepString("ColorStyle");

        public static readonly StepString sipEntities = new StepString("Entities");

        public static readonly StepString sicListsEntityUsersGroups = new StepString("ListsEntityUsersGroups");

    }
}
