/*
 * Represents a subdivision entity with its own key, integer code and name, plus a reference to the
 * ORGANIZATION it belongs to. Scalar columns come through typed field wrappers from Fields, while
 * the Organization reference reads and writes the field's Value as an object. As in the other
 * entities, GetInstance sends creation or loading to the platform or an apartment, and
 * KernelGetObject lets the platform produce this class.
 */
using System;
using System.Runtime.Serialization;

using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;

namespace ISZL.Entities
{
    using Expression = PriteTra.Expression; // the platform's, not ISZL.Expression
    /// <summary>
    /// Подразделение
    /// </summary>
    [Serializable]
    public class SUB_ORGANIZATION : ISZLDataObject
    {
        public const string aSubOrganizationID = "SubOrganizationID";
        public const string aCode = "Code";
        public const string aName = "Name";
        /// <summary>
        /// The p-prefix marks a reference column, which is read and written as an entity object
        /// rather than through a typed field wrapper.
        /// </summary>
        public const string pOrganization = "Organization"; // Организация

        public const string ObjectDescription = "Подразделение";
        public const string _Entity = "ISZL.SUB_ORGANIZATION";

        public static readonly Expression.StepString siaSubOrganizationID = new Expression.StepString(aSubOrganizationID);
        public static readonly Expression.StepString siaCode = new Expression.StepString(aCode);
        public static readonly Expression.StepString siaName = new Expression.StepString(aName);
        public static readonly Expression.StepString sipOrganization = new Expression.StepString(pOrganization);

        public SUB_ORGANIZATION() : base(_Entity) { }
        protected SUB_ORGANIZATION(string DataName) : base(DataName) { }
        protected SUB_ORGANIZATION(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected SUB_ORGANIZATION(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new SUB_ORGANIZATION(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new SUB_ORGANIZATION(DataName);
        }

        // Поля

        public GuidField SubOrganizationID { get { return (GuidField)Fields[aSubOrganizationID]; } }

        /// <summary>
        /// Unlike ORGANIZATION.Code, this Code column is read as an IntField, so the same column
        /// name holds a number here.
        /// </summary>
        public IntField Code { get { return (IntField)Fields[aCode]; } }

        public StringField Name { get { return (StringField)Fields[aName]; } }

        /// <summary>
        /// Организация
        /// </summary>
        public ORGANIZATION Organization { get { return (ORGANIZATION)Fields[pOrganization].Value; } set { Fields[pOrganization].Value = value; } }

        /// <summary>
        /// Uses BaseObject.GetInstance when there is no apartment and the apartment's factory
        /// otherwise, then casts the result to SUB_ORGANIZATION; a mismatched type raises
        /// InvalidCastException.
        /// </summary>
        public static SUB_ORGANIZATION GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (SUB_ORGANIZATION)BaseObject.GetInstance(_Entity, isNew);
            }
            else
            {
                return (SUB_ORGANIZATION)apartment.GetInstance(_Entity, isNew);
            }
        }
        /// <summary>
        /// Makes the same choice between platform and apartment, but loads by primary key.
        /// </summary>
        public static SUB_ORGANIZATION GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (SUB_ORGANIZATION)BaseObject.GetInstance(_Entity, primaryKey);
            }
            else
            {
                return (SUB_ORGANIZATION)apartment.GetInstance(_Entity, primaryKey);
            }
        }
    }

}
