using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using PriteTra.Description;
using System;
using System.Runtime.Serialization;

namespace ISZL.Entities
{
    /// <summary>
    /// Класс описывает сущность "Сведения о причинах расхождения диагнозов".
    /// </summary>
    [Serializable]
    public class VARIANCE_REASON : ISZLDataObject
    {
        /// <summary>
        /// Идентификатор причины расхождения
        /// </summary>
        public const string aVarianceReasonID = "VarianceReasonID";
        /// <summary>
        /// These name constants are the keys for the Fields lookups and StepString paths below.
        /// </summary>
        public const string aVARIANCE = "VARIANCE";
        public const string pDissect = "Dissect";

        /// <summary>
        /// Описание объекта
        /// </summary>
        public const string ObjectDescription = "Сведения о причинах расхождения диагнозов";
        /// <summary>
        /// Имя типа сущности
        /// </summary>
        public new const string _Entity = "ISZL.VARIANCE_REASON";

        /// <summary>
        /// Инициализирует новый экземляр класса "VARIANCE_REASON" с определенным именем.
        /// </summary>
        public VARIANCE_REASON() : base("ISZL.VARIANCE_REASON") { }
        /// <summary>
        /// Инициализирует новый экземляр класса "VARIANCE_REASON" с определенным именем.
        /// </summary>
        /// <param name="DataName">Имя сущности</param>
        protected VARIANCE_REASON(string DataName) : base(DataName) { }
        /// <summary>
        /// Инициализирует новый экземляр класса "VARIANCE_REASON" с заданными параметрами.
        /// </summary>
        /// <param name="od">Описание объекта</param>
        /// <param name="apartment">Область видимости объекта</param>
        /// <param name="pkValue">Значение первичного ключа объекта</param>
        protected VARIANCE_REASON(IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        /// <summary>
        /// Инициализирует новый экземляр класса "VARIANCE_REASON" с параметрами сериализации.
        /// </summary>
        protected VARIANCE_REASON(SerializationInfo info, StreamingContext context) : base(info, context) {}
        /// <summary>
        /// Создает новый экземппляр объекта на основе формальных параметров
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            // This is the framework factory hook. It returns this class so framework-created
            // objects cast cleanly in GetInstance.
            return new VARIANCE_REASON(od, apartment, pkValue);
        }
        /// <summary>
        /// Создает новый экземпляр объекта
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            // DataName is passed on so a subclass keeps its entity name.
            return new VARIANCE_REASON(DataName);
        }

        /// <summary>
        /// Идентификатор причины расхождения
        /// </summary>
        public GuidField VarianceReasonID => (GuidField)Fields[aVarianceReasonID];
        public StringField VARIANCE => (StringField)Fields[aVARIANCE];
        /// <summary>
        /// This is the linked record the reason belongs to. It reads as null when no link is set.
        /// </summary>
        public DISSECT Dissect
        {
            get
            {
                return (DISSECT)Fields[pDissect].Value;
            }
            set
            {
                Fields[pDissect].Value = value;
            }
        }

        /// <summary>
        /// Without an apartment the global BaseObject store is used; otherwise the apartment's. The
        /// cast throws on a type mismatch.
        /// </summary>
        public static VARIANCE_REASON GetInstance(bool isNew = true, Apartment apartment = null)
        {
            return apartment == null ? (VARIANCE_REASON)BaseObject.GetInstance(_Entity, isNew) : (VARIANCE_REASON)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// This looks up by primary key under the same scope rules.
        /// </summary>
        public static VARIANCE_REASON GetInstance(object primaryKey, Apartment apartment = null)
        {
            return apartment == null ? (VARIANCE_REASON)BaseObject.GetInstance(_Entity, primaryKey) : (VARIANCE_REASON)apartment.GetInstance(_Entity, primaryKey);
        }

        /// <summary>
        /// Идентификатор причины расхождения
        /// </summary>
        public static readonly StepString siaVarianceReasonID = new StepString(aVarianceReasonID);
        /// <summary>
        /// The paths reuse the name constants, so they always match the field keys.
        /// </summary>
        public static readonly StepString siaVARIANCE = new StepString(aVARIANCE);
        public static readonly StepString sipDissect = new StepString(pDissect);
    }
}
