/*
 * Represents one item of a healthcare works-and-services nomenclature: a key, a code, a name,
 * begin and end dates, and an operation flag. Typed properties read columns from Fields by the
 * a-constants, and the si-constants carry the same names into query expressions. Initialize gives
 * the operation flag an explicit false after the base setup. GetInstance and the KernelGetObject
 * overrides route creation through the platform or an apartment and keep the concrete type.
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
    /// Номенклатура работ и услуг в здравоохранении
    /// </summary>
    [Serializable]
    public class V001_NOMENCLATURE : ISZLDataObject
    {
        /// <summary>
        /// The key and Code carry the same comment, but the key is read as a GuidField and Code as
        /// a StringField.
        /// </summary>
        public const string aNomenclatureID = "NomenclatureID"; // Код
        public const string aCode = "Code"; // Код
        public const string aName = "Name"; // Наименование
        /// <summary>
        /// DATEBEG and DATEEND are read as DateTimeFields, and nothing in this class compares them.
        /// </summary>
        public const string aDATEBEG = "DATEBEG";   
        public const string aDATEEND = "DATEEND";   
        public const string aIsOperation = "IsOperation"; // Является операцией

        public const string ObjectDescription = "Номенклатура работ и услуг в здравоохранении";
        public const string _Entity = "ISZL.V001_NOMENCLATURE";

        public static readonly Expression.StepString siaNomenclatureID = new Expression.StepString(aNomenclatureID);
        public static readonly Expression.StepString siaCode = new Expression.StepString(aCode);
        public static readonly Expression.StepString siaName = new Expression.StepString(aName);
        public static readonly Expression.StepString siaDATEBEG = new Expression.StepString(aDATEBEG);
        public static readonly Expression.StepString siaDATEEND = new Expression.StepString(aDATEEND);        
        public static readonly Expression.StepString siaIsOperation = new Expression.StepString(aIsOperation);

        public V001_NOMENCLATURE() : base(_Entity) { }
        protected V001_NOMENCLATURE(string DataName) : base(DataName) { }
        protected V001_NOMENCLATURE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected V001_NOMENCLATURE(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new V001_NOMENCLATURE(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new V001_NOMENCLATURE(DataName);
        }

        // Поля

        /// <summary>
        /// Код
        /// </summary>
        public GuidField NomenclatureID { get { return (GuidField)Fields[aNomenclatureID]; } }
        public StringField Code { get { return (StringField)Fields[aCode]; } }

        /// <summary>
        /// Наименование
        /// </summary>
        public StringField Name { get { return (StringField)Fields[aName]; } }
        public DateTimeField DATEBEG { get { return (DateTimeField)Fields[aDATEBEG]; } }
        public DateTimeField DATEEND { get { return (DateTimeField)Fields[aDATEEND]; } }

        /// <summary>
        /// Является операцией
        /// </summary>
        public BoolField IsOperation { get { return (BoolField)Fields[aIsOperation]; } }

        /// <summary>
        /// With a null apartment the platform factory is used; otherwise the apartment's factory is
        /// used. The cast fails with InvalidCastException if another type comes back.
        /// </summary>
        public static V001_NOMENCLATURE GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (V001_NOMENCLATURE)BaseObject.GetInstance(_Entity, isNew);
            }
            else
            {
                return (V001_NOMENCLATURE)apartment.GetInstance(_Entity, isNew);
            }
        }
        /// <summary>
        /// Applies the same apartment rule, but fetches the object by primary key.
        /// </summary>
        public static V001_NOMENCLATURE GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (V001_NOMENCLATURE)BaseObject.GetInstance(_Entity, primaryKey);
            }
            else
            {
                return (V001_NOMENCLATURE)apartment.GetInstance(_Entity, primaryKey);
            }
        }
        /// <summary>
        /// base.Initialize runs before the flag is set, so IsOperation ends as false even if the
        /// base assigned it.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            IsOperation.Value = false;
        }
    }

}
