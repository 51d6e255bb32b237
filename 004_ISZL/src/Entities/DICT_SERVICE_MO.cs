using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;
using System;
using System.Runtime.Serialization;

namespace ISZL.Entities
{
    // МО обслуживания
    [Serializable]
	public class DICT_SERVICE_MO : ZENDEZO.Entities.DICT_SERVICE_MO
	{
		#region Имена родительских объектов

		/// <summary>
		/// Имя родительского объекта MO
		/// </summary>
		public new const String pMO = "MO";
        #endregion


        #region Имена объекта
        
        /// <summary>
        /// Имя объекта.
        /// </summary>
        public new const string ObjectDescription = "МО обслуживания";

        /// <summary>
        /// This hides the base class's _Entity with "new". Code that calls the base type's
        /// constants or GetInstance still gets the base entity, not this one.
        /// </summary>
        public new const string _Entity = "ISZL.DICT_SERVICE_MO";

        #endregion
        
        #region Конструкторы

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        public DICT_SERVICE_MO()
            : base(_Entity)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected DICT_SERVICE_MO(String DataName)
            : base(DataName)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected DICT_SERVICE_MO(IObjectDescription od, Apartment apartment, Object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected DICT_SERVICE_MO(SerializationInfo info, StreamingContext context)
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
            // Returning this subclass makes objects the base class loads come back as
            // ISZL.Entities.DICT_SERVICE_MO, so the casts below succeed.
            return new DICT_SERVICE_MO(od, apartment, pkValue);
        }

        /// <summary>
        /// Empty copy under the same DataName.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            return new DICT_SERVICE_MO(DataName);
        }
        
        #endregion
        #region Методы класса
        /// <summary>
        /// "new" static methods are chosen by the compile-time type. A call through
        /// ZENDEZO.Entities.DICT_SERVICE_MO does not reach this method.
        /// </summary>
        public new static DICT_SERVICE_MO GetInstance(Boolean isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
                return (DICT_SERVICE_MO)BaseObject.GetInstance(_Entity, isNew);
            else
                return (DICT_SERVICE_MO)apartment.GetInstance(_Entity, isNew);
        }
        /// <summary>
        /// Loads by key under this entity's name. The apartment, when given, owns the loaded
        /// object.
        /// </summary>
        public new static DICT_SERVICE_MO GetInstance(Object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
                return (DICT_SERVICE_MO)BaseObject.GetInstance(_Entity, primaryKey);
            else
                return (DICT_SERVICE_MO)apartment.GetInstance(_Entity, primaryKey);
        }
        #endregion
        #region Свойства

        /// <summary>
        /// Аналитика по справочнику МО (F003_MO)
        /// </summary>
        public F003_MO MO
        {
            get
            {
                // The field is indexed by the sipMO step, not by the pMO string. sipMO is a static
                // readonly initialised with the same "MO" name.
                return (F003_MO)Fields[sipMO].Value;
            }
            set
            {
                // Setting the parent replaces the clinic link on this record.
                Fields[sipMO].Value = value;
            }
        }
        #endregion
        #region Шаги выражений

        /// <summary>
        /// Шаг выражения по родительскому объекту MO
        /// </summary>
        public new static readonly StepString sipMO = new StepString("MO");
        #endregion
    }
}
