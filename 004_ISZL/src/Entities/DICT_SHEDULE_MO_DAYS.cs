using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System;
using System.Runtime.Serialization;
using VCLib.Entities;

namespace ISZL.Entities
{
// Справочник дней работы МО
    [Serializable]
	public class DICT_SHEDULE_MO_DAYS : ISZLDataObject
	{
        #region Имена атрибутов
        
        /// <summary>
        /// Имя атрибута DictSheduleMoDaysID
        /// </summary>
        public const string aDictSheduleMoDaysID = "DictSheduleMoDaysID";
        
        /// <summary>
        /// Имя атрибута Day
        /// </summary>
        public const string aDay = "Day";
        
        /// <summary>
        /// Имя атрибута Time
        /// </summary>
        public const string aTime = "Time";
        
        /// <summary>
        /// Имя атрибута WorkBegin
        /// </summary>
        public const string aWorkBegin = "WorkBegin";
        
        /// <summary>
        /// Имя атрибута WorkEnd
        /// </summary>
        public const string aWorkEnd = "WorkEnd";
        
        #endregion

        #region Имена родительских объектов

        /// <summary>
        /// Имя родительского объекта DictSheduleMo
        /// </summary>
        public const string pDictSheduleMo = "DictSheduleMo";

        /// <summary>
        /// Имя родительского объекта DaysOfWeek
        /// </summary>
        public const string pDaysOfWeek = "DaysOfWeek";

        #endregion


        #region Имена дочерних объектов

        #endregion

        #region Имена объекта
        
        /// <summary>
        /// Имя объекта.
        /// </summary>
        public const string ObjectDescription = "Расписание работы МО";

        /// <summary>
        /// Registered entity name, used by the constructor and GetInstance.
        /// </summary>
        public const string _Entity = "ISZL.DICT_SHEDULE_MO_DAYS";

        #endregion
        
        #region Конструкторы

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        public DICT_SHEDULE_MO_DAYS()
            : base(_Entity)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected DICT_SHEDULE_MO_DAYS(String DataName)
            : base(DataName)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected DICT_SHEDULE_MO_DAYS(IObjectDescription od, Apartment apartment, Object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected DICT_SHEDULE_MO_DAYS(SerializationInfo info, StreamingContext context)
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
            // Returning this subclass lets child rows loaded through the parent's child list be
            // cast to DICT_SHEDULE_MO_DAYS.
            return new DICT_SHEDULE_MO_DAYS(od, apartment, pkValue);
        }

        /// <summary>
        /// Empty copy under the current DataName.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            return new DICT_SHEDULE_MO_DAYS(DataName);
        }
        
        #endregion

        public GuidField DictSheduleMoDaysID => (GuidField)Fields[aDictSheduleMoDaysID];

        /// <summary>
        /// Day and Time are free text, while WorkBegin and WorkEnd are date-time fields. Nothing
        /// here keeps the text and the times consistent, or ensures that WorkBegin comes before
        /// WorkEnd.
        /// </summary>
        public StringField Day => (StringField)Fields[aDay];

        public StringField Time => (StringField)Fields[aTime];

        /// <summary>
        /// Only the time-of-day part is meaningful for working hours, but the field stores a full
        /// DateTime.
        /// </summary>
        public DateTimeField WorkBegin => (DateTimeField)Fields[aWorkBegin];

        public DateTimeField WorkEnd => (DateTimeField)Fields[aWorkEnd];

        /// <summary>
        /// Расписание
        /// </summary>
        public DICT_SHEDULE_MO DictSheduleMo
        {
            get
            {
                // The owning schedule. This link is what places the row in that schedule's
                // DictSheduleMoDayss list.
                return (DICT_SHEDULE_MO)Fields[pDictSheduleMo].Value;
            }
            set
            {
                Fields[pDictSheduleMo].Value = value;
            }
        }

        /// <summary>
        /// Аналитика по справочнику DaysOfWeek (ENUMS)
        /// </summary>
        public VCLib.Entities.ENUMS DaysOfWeek
        {
            get
            {
                // The weekday as an entry of the ENUMS reference. This sits alongside the text Day
                // field.
                return (VCLib.Entities.ENUMS)Fields[pDaysOfWeek].Value;
            }
            set
            {
                Fields[pDaysOfWeek].Value = value;
            }
        }

        #region Методы класса
        /// <summary>
        /// A null apartment uses the shared factory. Otherwise the apartment owns the object.
        /// </summary>
        public static DICT_SHEDULE_MO_DAYS GetInstance(Boolean isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
                return (DICT_SHEDULE_MO_DAYS)BaseObject.GetInstance(_Entity, isNew);
            else
                return (DICT_SHEDULE_MO_DAYS)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// The key must be a Guid matching DictSheduleMoDaysID.
        /// </summary>
        public static DICT_SHEDULE_MO_DAYS GetInstance(Object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
                return (DICT_SHEDULE_MO_DAYS)BaseObject.GetInstance(_Entity, primaryKey);
            else
                return (DICT_SHEDULE_MO_DAYS)apartment.GetInstance(_Entity, primaryKey);
        }

        #endregion
        #region Шаги выражений

        /// <summary>
        /// Шаг выражения по атрибуту DictSheduleMoDaysID
        /// </summary>
        public static readonly StepString siaDictSheduleMoDaysID = new StepString("DictSheduleMoDaysID");

        /// <summary>
        /// Шаг выражения по атрибуту Day
        /// </summary>
        public static readonly StepString siaDay = new StepString("Day");

        /// <summary>
        /// Шаг выражения по атрибуту Time
        /// </summary>
        public static readonly StepString siaTime = new StepString("Time");

        /// <summary>
        /// Шаг выражения по атрибуту WorkBegin
        /// </summary>
        public static readonly StepString siaWorkBegin = new StepString("WorkBegin");

        /// <summary>
        /// Шаг выражения по атрибуту WorkEnd
        /// </summary>
        public static readonly StepString siaWorkEnd = new StepString("WorkEnd");

        /// <summary>
        /// Шаг выражения по родительскому объекту DictSheduleMo
        /// </summary>
        public static readonly StepString sipDictSheduleMo = new StepString("DictSheduleMo");

        /// <summary>
        /// Шаг выражения по родительскому объекту DaysOfWeek
        /// </summary>
        public static readonly StepString sipDaysOfWeek = new StepString("DaysOfWeek");

        #endregion
    }
}
