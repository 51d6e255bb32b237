/*
 * Represents one entry of the medical specialities classifier: an integer code, a name, and begin
 * and end dates. The column-name constants feed both the typed properties, which cast entries of
 * the inherited Fields collection, and the StepString wrappers used in expressions. GetInstance
 * creates or loads an object through the platform or a given apartment. The KernelGetObject
 * overrides make the platform build objects of this class.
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
    /// Классификатор медицинских специальностей
    /// </summary>
    [Serializable]
    public class V004_SPECIALITY : ISZLDataObject
    {
        /// <summary>
        /// IDMSP is the code column and is read as an IntField; MSPNAME holds the matching name.
        /// </summary>
        public const string aIDMSP = "IDMSP"; // Код
        public const string aMSPNAME = "MSPNAME"; // Наименование
        public const string aDATEBEG = "DATEBEG";
        public const string aDATEEND = "DATEEND";

        public const string ObjectDescription = "Классификатор медицинских специальностей";
        public const string _Entity = "ISZL.V004_SPECIALITY";

        /// <summary>
        /// The si-wrappers mirror the a-constants one to one, so an expression step and a property
        /// read name the same column.
        /// </summary>
        public static readonly Expression.StepString siaIDMSP = new Expression.StepString(aIDMSP);
        public static readonly Expression.StepString siaMSPNAME = new Expression.StepString(aMSPNAME);
        public static readonly Expression.StepString siaDATEBEG = new Expression.StepString(aDATEBEG);
        public static readonly Expression.StepString siaDATEEND = new Expression.StepString(aDATEEND);

        public V004_SPECIALITY() : base(_Entity) { }
        protected V004_SPECIALITY(string DataName) : base(DataName) { }
        protected V004_SPECIALITY(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected V004_SPECIALITY(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Both factory hooks build V004_SPECIALITY objects: one is bound to a description,
        /// apartment and key, and the other reuses this object's DataName.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new V004_SPECIALITY(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new V004_SPECIALITY(DataName);
        }

        // Поля

        /// <summary>
        /// Код
        /// </summary>
        public IntField IDMSP { get { return (IntField)Fields[aIDMSP]; } }

        /// <summary>
        /// Наименование
        /// </summary>
        public StringField MSPNAME { get { return (StringField)Fields[aMSPNAME]; } }
        public DateTimeField DATEBEG { get { return (DateTimeField)Fields[aDATEBEG]; } }
        public DateTimeField DATEEND { get { return (DateTimeField)Fields[aDATEEND]; } }

        /// <summary>
        /// Passes isNew to BaseObject.GetInstance when apartment is null and to the apartment
        /// otherwise, then casts; a non-matching type raises InvalidCastException.
        /// </summary>
        public static V004_SPECIALITY GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (V004_SPECIALITY)BaseObject.GetInstance(_Entity, isNew);
            }
            else
            {
                return (V004_SPECIALITY)apartment.GetInstance(_Entity, isNew);
            }
        }
        /// <summary>
        /// Applies the same rule, keyed by primary key instead of isNew.
        /// </summary>
        public static V004_SPECIALITY GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (V004_SPECIALITY)BaseObject.GetInstance(_Entity, primaryKey);
            }
            else
            {
                return (V004_SPECIALITY)apartment.GetInstance(_Entity, primaryKey);
            }
        }
    }

}
