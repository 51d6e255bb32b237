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
    /// Класс описывает сущность "Тип экспертизы экспертной комиссии".
    /// </summary>
    [Serializable]
    public class SMO_EXPERTISE_TYPE : ISZLDataObject
    {
        /// <summary>
        /// These name constants are the keys for the Fields lookups and StepString paths below.
        /// </summary>
        public const string aName = "Name";
        public const string aCode = "Code";
        public const string chVid = "Vid";
        /// <summary>
        /// Описание объекта
        /// </summary>
        public const string ObjectDescription = "Классификатор вида экспертизы";
        /// <summary>
        /// Имя типа сущности
        /// </summary>
        public new const string _Entity = "ISZL.SMO_EXPERTISE_TYPE";

        /// <summary>
        /// Инициализирует новый экземляр класса "SMO_EXPERTISE_TYPE" с определенным именем.
        /// </summary>
        public SMO_EXPERTISE_TYPE() : base("ISZL.SMO_EXPERTISE_TYPE") { }
        /// <summary>
        /// Инициализирует новый экземляр класса "SMO_EXPERTISE_TYPE" с определенным именем.
        /// </summary>
        /// <param name="DataName">Имя сущности</param>
        protected SMO_EXPERTISE_TYPE(string DataName) : base(DataName) { }
        /// <summary>
        /// Инициализирует новый экземляр класса "SMO_EXPERTISE_TYPE" с заданными параметрами.
        /// </summary>
        /// <param name="od">Описание объекта</param>
        /// <param name="apartment">Область видимости объекта</param>
        /// <param name="pkValue">Значение первичного ключа объекта</param>
        protected SMO_EXPERTISE_TYPE(IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        /// <summary>
        /// Инициализирует новый экземляр класса "SMO_EXPERTISE_TYPE" с параметрами сериализации.
        /// </summary>
        protected SMO_EXPERTISE_TYPE(SerializationInfo info, StreamingContext context) : base(info, context) {}
        /// <summary>
        /// Создает новый экземппляр объекта на основе формальных параметров
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            // This is the framework factory hook. It returns this class so framework-created
            // objects cast cleanly in GetInstance.
            return new SMO_EXPERTISE_TYPE(od, apartment, pkValue);
        }
        /// <summary>
        /// Создает новый экземпляр объекта
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            // DataName is passed on so a subclass created through the name constructor keeps its
            // entity name.
            return new SMO_EXPERTISE_TYPE(DataName);
        }

        /// <summary>
        /// A cast throws if the description defines the attribute with another field kind.
        /// </summary>
        public StringField Name => (StringField)Fields[aName];
        public IntField Code => (IntField)Fields[aCode];
        public ChoiceField Vid => (ChoiceField)Fields[chVid];

        /// <summary>
        /// Without an apartment the global BaseObject store is used; otherwise the apartment's. The
        /// cast throws on a type mismatch.
        /// </summary>
        public static SMO_EXPERTISE_TYPE GetInstance(bool isNew = true, Apartment apartment = null)
        {
            return apartment == null ? (SMO_EXPERTISE_TYPE)BaseObject.GetInstance(_Entity, isNew) : (SMO_EXPERTISE_TYPE)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// This looks up an existing object by primary key under the same scope rules.
        /// </summary>
        public static SMO_EXPERTISE_TYPE GetInstance(object primaryKey, Apartment apartment = null)
        {
            return apartment == null ? (SMO_EXPERTISE_TYPE)BaseObject.GetInstance(_Entity, primaryKey) : (SMO_EXPERTISE_TYPE)apartment.GetInstance(_Entity, primaryKey);
        }

        /// <summary>
        /// The paths reuse the name constants, so they always match the field keys.
        /// </summary>
        public static readonly StepString siaName = new StepString(aName);
        public static readonly StepString siaCode = new StepString(aCode);
        public static readonly StepString sichVid = new StepString(chVid);

        /// <summary>
        /// These are the allowed values of the Vid choice field, which is 0, 1 or 2.
        /// </summary>
        public static class _Vid
        {
            public const int _0 = 0;
            public const int _1 = 1;
            public const int _2 = 2;
        }
    }
}
