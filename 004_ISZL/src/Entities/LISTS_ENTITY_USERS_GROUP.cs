/*
 * Defines a link record that joins one LISTS_ENTITY to one USERS_GROUP and carries its own Guid
 * identifier field. Both ends are exposed as record-valued properties, read and written through
 * their fields' Value and keyed by the p constants. Factory overrides and the two GetInstance
 * overloads follow the same pattern as the other entities. A given Apartment is used for the
 * lookup, otherwise the base static GetInstance.
 */
using PriteTra.Common;
using PriteTra.Common.Fields;
using System;
using PriteTra.Expression;
using System.Runtime.Serialization;
using PriteTra.Description;
using VCLib.Entities;

namespace ISZL.Entities
{
    [Serializable]
    public class LISTS_ENTITY_USERS_GROUP : ISZLDataObject
    {
        #region constants

        public const string aListsEntityUsersGroupID = "ListsEntityUsersGroupID";
        public const string pListsEntity = "ListsEntity";
        public const string pUsersGroup = "UsersGroup";
        public const string ObjectDescription = "Связь списков с группой пользователей";
        /// <summary>
        /// Type name used by the parameterless constructor and by both GetInstance overloads.
        /// </summary>
        public const string _Entity = "ISZL.LISTS_ENTITY_USERS_GROUP";
        #endregion
        public LISTS_ENTITY_USERS_GROUP() : base(_Entity) { }

        protected LISTS_ENTITY_USERS_GROUP(string DataName)
            : base(DataName) { }

        protected LISTS_ENTITY_USERS_GROUP(IObjectDescription od, Apartment apartment, object pkValue)
            : base(od, apartment, pkValue) { }

        protected LISTS_ENTITY_USERS_GROUP(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        /// <summary>
        /// Lets the base class create this concrete type when it builds a record from a
        /// description, apartment and key, or from the data name alone.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new LISTS_ENTITY_USERS_GROUP(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new LISTS_ENTITY_USERS_GROUP(DataName);
        }

        public GuidField ListsEntityUsersGroupID => (GuidField)Fields[LISTS_ENTITY_USERS_GROUP.aListsEntityUsersGroupID];

        /// <summary>
        /// Returns the linked list record cast from the field's Value; setting it replaces the list
        /// side of this link.
        /// </summary>
        public LISTS_ENTITY ListsEntity
        {
            get { return (LISTS_ENTITY)Fields[LISTS_ENTITY_USERS_GROUP.pListsEntity].Value; }
            set { Fields[LISTS_ENTITY_USERS_GROUP.pListsEntity].Value = value; }
        }

        public USERS_GROUP UsersGroup
        {
            get { return (USERS_GROUP)Fields[LISTS_ENTITY_USERS_GROUP.pUsersGroup].Value; }
            set { Fields[LISTS_ENTITY_USERS_GROUP.pUsersGroup].Value = value; }
        }

        /// <summary>
        /// A bool argument selects this overload, so a bool value never reaches the primary-key
        /// lookup below.
        /// </summary>
        public static LISTS_ENTITY_USERS_GROUP GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment != null)
                return (LISTS_ENTITY_USERS_GROUP)apartment.GetInstance(LISTS_ENTITY_USERS_GROUP._Entity, isNew);
            return (LISTS_ENTITY_USERS_GROUP)GetInstance(LISTS_ENTITY_USERS_GROUP._Entity, isNew);
        }

        /// <summary>
        /// Loads by primary key, through the apartment when one is given.
        /// </summary>
        public static LISTS_ENTITY_USERS_GROUP GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment != null)
                return (LISTS_ENTITY_USERS_GROUP)apartment.GetInstance(LISTS_ENTITY_USERS_GROUP._Entity, primaryKey);
            return (LISTS_ENTITY_USERS_GROUP)GetInstance(LISTS_ENTITY_USERS_GROUP._Entity, primaryKey);
        }

        public static readonly StepString siaListsEntityUsersGroupID = new StepString("ListsEntityUsersGroupID");

        public static readonly StepString sipListsEntity = new StepString("ListsEntity");

        public static readonly StepString sipUsersGroup = new StepString("UsersGroup");

    }
}
