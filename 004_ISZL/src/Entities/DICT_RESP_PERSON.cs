using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System;
using System.Runtime.Serialization;
using VCLib.Entities;

namespace ISZL.Entities
{
// Справочник, хранящий информацию об ответственном лице в МО
    [Serializable]
	public class DICT_RESP_PERSON : ISZLDataObject
	{
        #region Имена атрибутов
        
        /// <summary>
        /// Имя атрибута DictRespPersonID
        /// </summary>
        public const string aDictRespPersonID = "DictRespPersonID";
        
        /// <summary>
        /// Имя атрибута Email
        /// </summary>
        public const string aEmail = "Email";
        
        /// <summary>
        /// Имя атрибута FIO
        /// </summary>
        public const string aFIO = "FIO";
        
        /// <summary>
        /// Имя атрибута Phone
        /// </summary>
        public const string aPhone = "Phone";
        
        /// <summary>
        /// Имя атрибута Position
        /// </summary>
        public const string aPosition = "Position";
        
        #endregion

        #region Имена родительских объектов

        /// <summary>
        /// Имя родительского объекта F003Mo
        /// </summary>
        public const string pF003Mo = "F003Mo";

        #endregion


        #region Имена дочерних объектов

        #endregion

        #region Имена объекта
        
        /// <summary>
        /// Имя объекта.
        /// </summary>
        public const string ObjectDescription = "Сведения об ответственном лице в МО";

        /// <summary>
        /// Registered entity name. It must stay equal to the registration, or the GetInstance casts
        /// fail.
        /// </summary>
        public const string _Entity = "ISZL.DICT_RESP_PERSON";

        #endregion
        
        #region Конструкторы

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        public DICT_RESP_PERSON()
            : base(_Entity)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected DICT_RESP_PERSON(String DataName)
            : base(DataName)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected DICT_RESP_PERSON(IObjectDescription od, Apartment apartment, Object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected DICT_RESP_PERSON(SerializationInfo info, StreamingContext context)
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
            // Factory used by the base class when it materialises a row. It returns this subclass,
            // so the downcasts in GetInstance hold.
            return new DICT_RESP_PERSON(od, apartment, pkValue);
        }

        /// <summary>
        /// Creates an empty object under the current DataName, keeping any name passed to the
        /// protected constructor.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            return new DICT_RESP_PERSON(DataName);
        }
        
        #endregion

        /// <summary>
        /// Accessors cast the stored field to a fixed kind. The attribute constants and the field
        /// kinds must stay in step with the entity description.
        /// </summary>
        public GuidField DictRespPersonID => (GuidField)Fields[aDictRespPersonID];

        public StringField Email => (StringField)Fields[aEmail];

        public StringField FIO => (StringField)Fields[aFIO];

        public StringField Phone => (StringField)Fields[aPhone];

        public StringField Position => (StringField)Fields[aPosition];

        /// <summary>
        /// Аналитика по справочнику МО (F003_MO)
        /// </summary>
        public F003_MO F003Mo
        {
            get
            {
                // Link to the clinic this contact belongs to. The cast assumes the parent field
                // holds an F003_MO.
                return (F003_MO)Fields[pF003Mo].Value;
            }
            set
            {
                Fields[pF003Mo].Value = value;
            }
        }

        #region Методы класса
        /// <summary>
        /// A null apartment falls back to the shared BaseObject factory. Otherwise the apartment
        /// owns the new or loaded object.
        /// </summary>
        public static DICT_RESP_PERSON GetInstance(Boolean isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
                return (DICT_RESP_PERSON)BaseObject.GetInstance(_Entity, isNew);
            else
                return (DICT_RESP_PERSON)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// The primary key must be a Guid value matching DictRespPersonID.
        /// </summary>
        public static DICT_RESP_PERSON GetInstance(Object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
                return (DICT_RESP_PERSON)BaseObject.GetInstance(_Entity, primaryKey);
            else
                return (DICT_RESP_PERSON)apartment.GetInstance(_Entity, primaryKey);
        }

        #endregion
        #region Шаги выражений

        /// <summary>
        /// Шаг выражения по атрибуту DictRespPersonID
        /// </summary>
        public static readonly StepString siaDictRespPersonID = new StepString("DictRespPersonID");

        /// <summary>
        /// Шаг выражения по атрибуту Email
        /// </summary>
        public static readonly StepString siaEmail = new StepString("Email");

        /// <summary>
        /// Шаг выражения по атрибуту FIO
        /// </summary>
        public static readonly StepString siaFIO = new StepString("FIO");

        /// <summary>
        /// Шаг выражения по атрибуту Phone
        /// </summary>
        public static readonly StepString siaPhone = new StepString("Phone");

        /// <summary>
        /// Шаг выражения по атрибуту Position
        /// </summary>
        public static readonly StepString siaPosition = new StepString("Position");

        /// <summary>
        /// Шаг выражения по родительскому объекту F003Mo
        /// </summary>
        public static readonly StepString sipF003Mo = new StepString("F003Mo");

        #endregion
    }
}
