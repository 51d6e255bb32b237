using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System;
using System.Runtime.Serialization;
using VCLib.Entities;

namespace ISZL.Entities
{
// Справочник, хранящий информацию о графике мобильных бригад
    [Serializable]
	public class DICT_MBRIG_SHEDULE : ISZLDataObject
	{
        #region Имена атрибутов
        
        /// <summary>
        /// Имя атрибута DictMbrigSheduleID
        /// </summary>
        public const string aDictMbrigSheduleID = "DictMbrigSheduleID";
        
        /// <summary>
        /// Имя атрибута Date
        /// </summary>
        public const string aDate = "Date";
        
        /// <summary>
        /// Имя атрибута DoctorFIO
        /// </summary>
        public const string aDoctorFIO = "DoctorFIO";
        
        /// <summary>
        /// Имя атрибута DoctorSp
        /// </summary>
        public const string aDoctorSp = "DoctorSp";
        
        /// <summary>
        /// Имя атрибута NasPunkt
        /// </summary>
        public const string aNasPunkt = "NasPunkt";
        
        /// <summary>
        /// Имя атрибута Phone
        /// </summary>
        public const string aPhone = "Phone";
        
        /// <summary>
        /// Имя атрибута Raion
        /// </summary>
        public const string aRaion = "Raion";
        
        /// <summary>
        /// Имя атрибута Time
        /// </summary>
        public const string aTime = "Time";
        
        #endregion

        #region Имена родительских объектов

        /// <summary>
        /// Имя родительского объекта F003Mo
        /// </summary>
        public const string pF003Mo = "F003Mo";

        /// <summary>
        /// Имя родительского объекта V016Dispt
        /// </summary>
        public const string pV016Dispt = "V016Dispt";

        #endregion


        #region Имена дочерних объектов

        #endregion

        #region Имена объекта
        
        /// <summary>
        /// Имя объекта.
        /// </summary>
        public const string ObjectDescription = "График выезда мобильных бригад";

        /// <summary>
        /// Entity name used by the public constructor and both GetInstance overloads. It must match
        /// the name this entity is registered under, or the casts in GetInstance will fail at run
        /// time.
        /// </summary>
        public const string _Entity = "ISZL.DICT_MBRIG_SHEDULE";

        #endregion
        
        #region Конструкторы

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        public DICT_MBRIG_SHEDULE()
            : base(_Entity)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected DICT_MBRIG_SHEDULE(String DataName)
            : base(DataName)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected DICT_MBRIG_SHEDULE(IObjectDescription od, Apartment apartment, Object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected DICT_MBRIG_SHEDULE(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region Переопределяемые методы
        
        /// <summary>
        /// Метод получения объекта
        /// </summary>
        /// <param name="od">Дескриптор объекта</param>
        /// <param name="apartment">Квартира</param>
        /// <param name="pkValue">Значение первичного ключа</param>
        /// <returns></returns>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, Object pkValue)
        {
            // The base class calls this factory when it loads a row by key. Returning this
            // subclass is what lets GetInstance cast the result to DICT_MBRIG_SHEDULE.
            return new DICT_MBRIG_SHEDULE(od, apartment, pkValue);
        }

        /// <summary>
        /// Builds an empty copy under the same DataName. An instance created under another entity
        /// name keeps that name in its copies.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            return new DICT_MBRIG_SHEDULE(DataName);
        }
        
        #endregion

        /// <summary>
        /// Every accessor below looks its field up by the attribute constant and casts it. Renaming
        /// a constant or changing a field's kind without updating the cast gives an
        /// InvalidCastException on first access, not at compile time.
        /// </summary>
        public GuidField DictMbrigSheduleID => (GuidField)Fields[aDictMbrigSheduleID];

        /// <summary>
        /// Date and Time are separate fields: Date is a DateTimeField, Time is free text. Nothing
        /// here keeps the two consistent.
        /// </summary>
        public DateTimeField Date => (DateTimeField)Fields[aDate];

        public StringField DoctorFIO => (StringField)Fields[aDoctorFIO];

        public StringField DoctorSp => (StringField)Fields[aDoctorSp];

        public StringField NasPunkt => (StringField)Fields[aNasPunkt];

        public StringField Phone => (StringField)Fields[aPhone];

        public StringField Raion => (StringField)Fields[aRaion];

        public StringField Time => (StringField)Fields[aTime];

        /// <summary>
        /// Аналитика по справочнику МО (F003_MO)
        /// </summary>
        public F003_MO F003Mo
        {
            get
            {
                // Returns whatever object the parent field holds, cast to F003_MO. An unset link
                // gives whatever the field reports as its empty value.
                return (F003_MO)Fields[pF003Mo].Value;
            }
            set
            {
                Fields[pF003Mo].Value = value;
            }
        }

        /// <summary>
        /// Аналитика по справочнику Тип диспансера (V016_DISPT)
        /// </summary>
        public V016_DISPT V016Dispt
        {
            get
            {
                // Same pattern as F003Mo, for the V016_DISPT parent.
                return (V016_DISPT)Fields[pV016Dispt].Value;
            }
            set
            {
                Fields[pV016Dispt].Value = value;
            }
        }

        #region Методы класса
        /// <summary>
        /// Without an apartment, the object comes from the shared BaseObject factory. With one, it
        /// is created inside that apartment, so objects from different apartments are not mixed.
        /// </summary>
        public static DICT_MBRIG_SHEDULE GetInstance(Boolean isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
                return (DICT_MBRIG_SHEDULE)BaseObject.GetInstance(_Entity, isNew);
            else
                return (DICT_MBRIG_SHEDULE)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Loads by primary key. The key type must match DictMbrigSheduleID, which is a Guid field.
        /// </summary>
        public static DICT_MBRIG_SHEDULE GetInstance(Object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
                return (DICT_MBRIG_SHEDULE)BaseObject.GetInstance(_Entity, primaryKey);
            else
                return (DICT_MBRIG_SHEDULE)apartment.GetInstance(_Entity, primaryKey);
        }

        #endregion
        #region Шаги выражений

        /// <summary>
        /// Шаг выражения по атрибуту DictMbrigSheduleID
        /// </summary>
        public static readonly StepString siaDictMbrigSheduleID = new StepString("DictMbrigSheduleID");

        /// <summary>
        /// Шаг выражения по атрибуту Date
        /// </summary>
        public static readonly StepString siaDate = new StepString("Date");

        /// <summary>
        /// Шаг выражения по атрибуту DoctorFIO
        /// </summary>
        public static readonly StepString siaDoctorFIO = new StepString("DoctorFIO");

        /// <summary>
        /// Шаг выражения по атрибуту DoctorSp
        /// </summary>
        public static readonly StepString siaDoctorSp = new StepString("DoctorSp");

        /// <summary>
        /// Шаг выражения по атрибуту NasPunkt
        /// </summary>
        public static readonly StepString siaNasPunkt = new StepString("NasPunkt");

        /// <summary>
        /// Шаг выражения по атрибуту Phone
        /// </summary>
        public static readonly StepString siaPhone = new StepString("Phone");

        /// <summary>
        /// Шаг выражения по атрибуту Raion
        /// </summary>
        public static readonly StepString siaRaion = new StepString("Raion");

        /// <summary>
        /// Шаг выражения по атрибуту Time
        /// </summary>
        public static readonly StepString siaTime = new StepString("Time");

        /// <summary>
        /// Шаг выражения по родительскому объекту F003Mo
        /// </summary>
        public static readonly StepString sipF003Mo = new StepString("F003Mo");

        /// <summary>
        /// Шаг выражения по родительскому объекту V016Dispt
        /// </summary>
        public static readonly StepString sipV016Dispt = new StepString("V016Dispt");

        #endregion
    }
}
