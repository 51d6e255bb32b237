using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System;
using System.Runtime.Serialization;
using VCLib.Entities;

namespace ISZL.Entities
{
// Справочник графика работы МО
    [Serializable]
	public class DICT_SHEDULE_MO : ISZLDataObject
	{
        #region Имена атрибутов
        
        /// <summary>
        /// Имя атрибута DictSheduleMoID
        /// </summary>
        public const string aDictSheduleMoID = "DictSheduleMoID";
        
        /// <summary>
        /// Имя атрибута Office
        /// </summary>
        public const string aOffice = "Office";
        
        /// <summary>
        /// Имя атрибута Phone
        /// </summary>
        public const string aPhone = "Phone";
        
        /// <summary>
        /// Имя атрибута RespWorker
        /// </summary>
        public const string aRespWorker = "RespWorker";
        
        #endregion

        #region Имена родительских объектов

        /// <summary>
        /// Имя родительского объекта Branch
        /// </summary>
        public const string pBranch = "Branch";

        /// <summary>
        /// Имя родительского объекта V016Dispt
        /// </summary>
        public const string pV016Dispt = "V016Dispt";

        /// <summary>
        /// Имя родительского объекта F003Mo
        /// </summary>
        public const string pF003Mo = "F003Mo";

        #endregion

        #region Имена дочерних объектов

        /// <summary>
        /// Имя дочернего объекта DictSheduleMoDayss
        /// </summary>
        public const string cDictSheduleMoDayss = "DictSheduleMoDayss";
                
        #endregion

        #region Имена объекта
        
        /// <summary>
        /// Имя объекта.
        /// </summary>
        public const string ObjectDescription = "График работы МО";

        /// <summary>
        /// Registered entity name. The GetInstance casts depend on it matching.
        /// </summary>
        public const string _Entity = "ISZL.DICT_SHEDULE_MO";

        #endregion
        
        #region Конструкторы

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        public DICT_SHEDULE_MO()
            : base(_Entity)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected DICT_SHEDULE_MO(String DataName)
            : base(DataName)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected DICT_SHEDULE_MO(IObjectDescription od, Apartment apartment, Object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected DICT_SHEDULE_MO(SerializationInfo info, StreamingContext context)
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
            // The base-class factory returns this subclass, so loaded rows can be cast to
            // DICT_SHEDULE_MO.
            return new DICT_SHEDULE_MO(od, apartment, pkValue);
        }

        /// <summary>
        /// Empty copy under the current DataName.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            return new DICT_SHEDULE_MO(DataName);
        }
        
        #endregion

        /// <summary>
        /// Each accessor casts its field to a fixed kind. A mismatch with the entity description
        /// shows up only at run time.
        /// </summary>
        public GuidField DictSheduleMoID => (GuidField)Fields[aDictSheduleMoID];

        public StringField Office => (StringField)Fields[aOffice];

        public StringField Phone => (StringField)Fields[aPhone];

        public StringField RespWorker => (StringField)Fields[aRespWorker];

        /// <summary>
        /// Аналитика по справочнику Филиал МО
        /// </summary>
        public BRANCH Branch
        {
            get
            {
                // Link to the clinic branch. The cast assumes the field holds a BRANCH.
                return (BRANCH)Fields[pBranch].Value;
            }
            set
            {
                Fields[pBranch].Value = value;
            }
        }

        /// <summary>
        /// Аналитика по справочнику Тип диспансера
        /// </summary>
        public V016_DISPT V016Dispt
        {
            get
            {
                // Clinic-type link, same pattern as the other parents.
                return (V016_DISPT)Fields[pV016Dispt].Value;
            }
            set
            {
                Fields[pV016Dispt].Value = value;
            }
        }

        /// <summary>
        /// Аналитика по справочнику F003 ЕГРЗ (F003_MO)
        /// </summary>
        public F003_MO F003Mo
        {
            get
            {
                // Link to the clinic itself, alongside Branch. Nothing here checks that the two
                // agree.
                return (F003_MO)Fields[pF003Mo].Value;
            }
            set
            {
                Fields[pF003Mo].Value = value;
            }
        }

        /// <summary>
        /// The weekday rows of this schedule. Each DICT_SHEDULE_MO_DAYS points back through its
        /// DictSheduleMo parent, so the name here must match the child registration.
        /// </summary>
        public ChildList DictSheduleMoDayss => (ChildList)Fields[cDictSheduleMoDayss];

        #region Методы класса
        /// <summary>
        /// A null apartment uses the shared factory. Otherwise the object belongs to the given
        /// apartment.
        /// </summary>
        public static DICT_SHEDULE_MO GetInstance(Boolean isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
                return (DICT_SHEDULE_MO)BaseObject.GetInstance(_Entity, isNew);
            else
                return (DICT_SHEDULE_MO)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// The key must be a Guid matching DictSheduleMoID.
        /// </summary>
        public static DICT_SHEDULE_MO GetInstance(Object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
                return (DICT_SHEDULE_MO)BaseObject.GetInstance(_Entity, primaryKey);
            else
                return (DICT_SHEDULE_MO)apartment.GetInstance(_Entity, primaryKey);
        }

        #endregion
        #region Шаги выражений

        /// <summary>
        /// Шаг выражения по атрибуту DictSheduleMoID
        /// </summary>
        public static readonly StepString siaDictSheduleMoID = new StepString("DictSheduleMoID");

        /// <summary>
        /// Шаг выражения по атрибуту Office
        /// </summary>
        public static readonly StepString siaOffice = new StepString("Office");

        /// <summary>
        /// Шаг выражения по атрибуту Phone
        /// </summary>
        public static readonly StepString siaPhone = new StepString("Phone");

        /// <summary>
        /// Шаг выражения по атрибуту RespWorker
        /// </summary>
        public static readonly StepString siaRespWorker = new StepString("RespWorker");

        /// <summary>
        /// Шаг выражения по родительскому объекту Branch
        /// </summary>
        public static readonly StepString sipBranch = new StepString("Branch");

        /// <summary>
        /// Шаг выражения по родительскому объекту V016Dispt
        /// </summary>
        public static readonly StepString sipV016Dispt = new StepString("V016Dispt");

        /// <summary>
        /// Шаг выражения по родительскому объекту F003Mo
        /// </summary>
        public static readonly StepString sipF003Mo = new StepString("F003Mo");

        /// <summary>
        /// Шаг выражения по дочернему объекту DictSheduleMoDayss
        /// </summary>
        public static readonly StepString sicDictSheduleMoDayss = new StepString("DictSheduleMoDayss");
        #endregion
    }
}
