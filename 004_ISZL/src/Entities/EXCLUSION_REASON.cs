using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System;
using System.Runtime.Serialization;

namespace ISZL.Entities
{
// Справочник причин исключения(профмероприятия)
    [Serializable]
	public class EXCLUSION_REASON : ISZLDataObject
	{
        #region Имена атрибутов
        
        /// <summary>
        /// Имя атрибута ExclusionReasonID
        /// </summary>
        public const string aExclusionReasonID = "ExclusionReasonID";
        
        /// <summary>
        /// Имя атрибута Name
        /// </summary>
        public const string aName = "Name";
        
        /// <summary>
        /// Имя атрибута SelectionExclusionFilter
        /// </summary>
        public const string aSelectionExclusionFilter = "SelectionExclusionFilter";
        
        /// <summary>
        /// Имя атрибута RecordSelectionFilter
        /// </summary>
        public const string aRecordSelectionFilter = "RecordSelectionFilter";
        
        /// <summary>
        /// Имя атрибута IsActive
        /// </summary>
        public const string aIsActive = "IsActive";
        
        /// <summary>
        /// Имя атрибута Priority
        /// </summary>
        public const string aPriority = "Priority";
        
        #endregion


        #region Имена дочерних объектов

        #endregion

        #region Имена объекта
        
        /// <summary>
        /// Имя объекта.
        /// </summary>
        public const string ObjectDescription = "Справочник причин исключения(профмероприятия)";

        /// <summary>
        /// Registered entity name. The GetInstance casts rely on it.
        /// </summary>
        public const string _Entity = "ISZL.EXCLUSION_REASON";

        #endregion
        
        #region Конструкторы

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        public EXCLUSION_REASON()
            : base(_Entity)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected EXCLUSION_REASON(String DataName)
            : base(DataName)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected EXCLUSION_REASON(IObjectDescription od, Apartment apartment, Object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected EXCLUSION_REASON(SerializationInfo info, StreamingContext context)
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
            // Factory for rows loaded by the base class. It returns this subclass so the casts
            // hold.
            return new EXCLUSION_REASON(od, apartment, pkValue);
        }

        /// <summary>
        /// Empty copy under the current DataName.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            return new EXCLUSION_REASON(DataName);
        }
        
        #endregion

        /// <summary>
        /// Unlike the other entities in this namespace, the key is an int. GetInstance(primaryKey)
        /// therefore needs an int value, not a Guid.
        /// </summary>
        public IntField ExclusionReasonID => (IntField)Fields[aExclusionReasonID];

        public StringField Name => (StringField)Fields[aName];

        /// <summary>
        /// Both filter fields are plain strings. They are stored only; nothing here parses or
        /// validates them.
        /// </summary>
        public StringField SelectionExclusionFilter => (StringField)Fields[aSelectionExclusionFilter];

        public StringField RecordSelectionFilter => (StringField)Fields[aRecordSelectionFilter];

        /// <summary>
        /// An activity flag. Nothing here uses it to filter, so callers must check it themselves.
        /// </summary>
        public BoolField IsActive => (BoolField)Fields[aIsActive];

        /// <summary>
        /// Priority is an int with no range enforced here. Duplicate values are not prevented.
        /// </summary>
        public IntField Priority => (IntField)Fields[aPriority];

        #region Методы класса
        /// <summary>
        /// A null apartment uses the shared factory. Otherwise the apartment owns the object.
        /// </summary>
        public static EXCLUSION_REASON GetInstance(Boolean isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
                return (EXCLUSION_REASON)BaseObject.GetInstance(_Entity, isNew);
            else
                return (EXCLUSION_REASON)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Passing a Guid here, as with the other entities, will not match the int key.
        /// </summary>
        public static EXCLUSION_REASON GetInstance(Object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
                return (EXCLUSION_REASON)BaseObject.GetInstance(_Entity, primaryKey);
            else
                return (EXCLUSION_REASON)apartment.GetInstance(_Entity, primaryKey);
        }

        #endregion
        #region Шаги выражений

        /// <summary>
        /// Шаг выражения по атрибуту ExclusionReasonID
        /// </summary>
        public static readonly StepString siaExclusionReasonID = new StepString("ExclusionReasonID");

        /// <summary>
        /// Шаг выражения по атрибуту Name
        /// </summary>
        public static readonly StepString siaName = new StepString("Name");

        /// <summary>
        /// Шаг выражения по атрибуту SelectionExclusionFilter
        /// </summary>
        public static readonly StepString siaSelectionExclusionFilter = new StepString("SelectionExclusionFilter");

        /// <summary>
        /// Шаг выражения по атрибуту RecordSelectionFilter
        /// </summary>
        public static readonly StepString siaRecordSelectionFilter = new StepString("RecordSelectionFilter");

        /// <summary>
        /// Шаг выражения по атрибуту IsActive
        /// </summary>
        public static readonly StepString siaIsActive = new StepString("IsActive");

        /// <summary>
        /// Шаг выражения по атрибуту Priority
        /// </summary>
        public static readonly StepString siaPriority = new StepString("Priority");

        #endregion
    }
}
