/*
 * Represents one entry of the classifier of medical care profiles: an integer Id, a name, and
 * begin and end dates. Properties read each column from Fields through the a-constants, and the
 * si-constants expose the same names for building queries. Creation and loading go through
 * GetInstance, which defers to the platform or a supplied apartment. The KernelGetObject overrides
 * make the platform build this class.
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
    /// Классификатор профилей оказанной медицинской помощи
    /// </summary>
    [Serializable]
    public partial class V002_PROFILE : ISZLDataObject
    {
        /// <summary>
        /// Id is read as an IntField, whereas several other entities here use a GuidField key.
        /// </summary>
        public const string aId = "Id"; // Код
        public const string aName = "Name"; // Наименование
        /// <summary>
        /// DateBegin and DateEnd are plain DateTimeFields, and this class does not validate them.
        /// </summary>
        public const string aDateBegin = "DateBegin";
        public const string aDateEnd = "DateEnd";

        public const string ObjectDescription = "Классификатор профилей оказанной медицинской помощи";
        public const string _Entity = "ISZL.V002_PROFILE";

        public static readonly Expression.StepString siaId = new Expression.StepString(aId);
        public static readonly Expression.StepString siaName = new Expression.StepString(aName);
        public static readonly Expression.StepString siaDateBegin = new Expression.StepString(aDateBegin);
        public static readonly Expression.StepString siaDateEnd = new Expression.StepString(aDateEnd);

        public V002_PROFILE() : base(_Entity) { }
        protected V002_PROFILE(string DataName) : base(DataName) { }
        protected V002_PROFILE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected V002_PROFILE(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new V002_PROFILE(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new V002_PROFILE(DataName);
        }

        // Поля

        /// <summary>
        /// Код
        /// </summary>
        public IntField Id { get { return (IntField)Fields[aId]; } }

        /// <summary>
        /// Наименование
        /// </summary>
        public StringField Name { get { return (StringField)Fields[aName]; } }
        public DateTimeField DateBegin { get { return (DateTimeField)Fields[aDateBegin]; } }
        public DateTimeField DateEnd { get { return (DateTimeField)Fields[aDateEnd]; } }

        /// <summary>
        /// A null apartment selects BaseObject.GetInstance; otherwise the apartment creates the
        /// object. The cast fails if the result is not a V002_PROFILE.
        /// </summary>
        public static V002_PROFILE GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (V002_PROFILE)BaseObject.GetInstance(_Entity, isNew);
            }
            else
            {
                return (V002_PROFILE)apartment.GetInstance(_Entity, isNew);
            }
        }
        /// <summary>
        /// Uses the same apartment rule, but the object is fetched by primary key.
        /// </summary>
        public static V002_PROFILE GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (V002_PROFILE)BaseObject.GetInstance(_Entity, primaryKey);
            }
            else
            {
                return (V002_PROFILE)apartment.GetInstance(_Entity, primaryKey);
            }
        }
    }

}
