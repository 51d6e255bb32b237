using System.Runtime.Serialization;

using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Interface;
using PriteTra.Common.Fields;
using PriteTra.Common.Collections;

namespace ISZL.Entities
{
    /// <summary>
    /// Настройка нарушения.
    /// </summary>
    [System.Serializable]
    public class VIOLATION_SETTING : ISZL.Entities.ISZLDataObject
    {
        /// <summary>
        /// Имя атрибута ViolationSettingID - Идентификатор.
        /// </summary>
        public const string aViolationSettingID = "ViolationSettingID";

        /// <summary>
        /// Имя атрибута Filter - Условие фильтрации для отбора сущностей.
        /// </summary>
        public const string aFilter = "Filter";

        /// <summary>
        /// Имя атрибута Alias - Алиас.
        /// </summary>
        public const string aAlias = "Alias";

        /// <summary>
        /// Имя атрибута OrderNum - Порядковый номер.
        /// </summary>
        public const string aOrderNum = "OrderNum";

        /// <summary>
        /// Имя свойства ViolationsGroupSetting - Ссылка на настройку группы нарушений.
        /// </summary>
        public const string pViolationsGroupSetting = "ViolationsGroupSetting";

        /// <summary>
        /// Имя свойства Entities - Ссылка на сущность.
        /// </summary>
        public const string pEntities = "Entities";

        /// <summary>
        /// Имя свойства Violation - Ссылка на нарушение.
        /// </summary>
        public const string pViolation = "Violation";

        /// <summary>
        /// Описание объекта.
        /// </summary>
        public const string ObjectDescription = "Настройка нарушения";

        /// <summary>
        /// Имя сущности как объекта описания VIOLATION_SETTING.
        /// </summary>
        public new const string _Entity = "ISZL.VIOLATION_SETTING";

        /// <summary>
        /// Конструктор по умолчанию класса <see cref="VIOLATION_SETTING"/>.
        /// </summary>
        public VIOLATION_SETTING() : base(_Entity)
        {
        }

        /// <summary>
        /// Конструктор класса <see cref="VIOLATION_SETTING"/>.
        /// </summary>
        protected VIOLATION_SETTING(string DataName) : base(DataName)
        {
        }

        /// <summary>
        /// Конструктора создает новый экземпляр <see cref="VIOLATION_SETTING"/>. Этот конструктор используется в специфических случаях.
        /// </summary>
        protected VIOLATION_SETTING(IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="VIOLATION_SETTING"/> с данными сериализации.
        /// </summary>
        protected VIOLATION_SETTING(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
        {
            // Framework factory hook: returns VIOLATION_SETTING so loaded records keep their
            // concrete type.
            return new VIOLATION_SETTING(od, apartment, pkValue);
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            // Keeps the entity name of the current instance in the copy the framework builds.
            return new VIOLATION_SETTING(DataName);
        }

        #region Properties
        /// <summary>
        /// Возвращает поле ViolationSettingID - Идентификатор.
        /// </summary>
        public GuidField ViolationSettingID
        {
            get
            {
                // The identifier of a setting is a Guid field; the cast fails if the description
                // declares another type.
                return (GuidField)this.Fields[aViolationSettingID];
            }
        }

        /// <summary>
        /// Возвращает поле Filter - Условие фильтрации для отбора сущностей.
        /// </summary>
        public StringField Filter
        {
            get
            {
                // Filter holds the condition text used to pick entities; it is stored as an
                // ordinary string, and nothing here parses or validates it.
                return (StringField)this.Fields[aFilter];
            }
        }

        /// <summary>
        /// Возвращает поле Alias - Алиас.
        /// </summary>
        public StringField Alias
        {
            get
            {
                // Alias is a free string; nothing here enforces uniqueness.
                return (StringField)this.Fields[aAlias];
            }
        }

        /// <summary>
        /// Возвращает поле OrderNum - Порядковый номер.
        /// </summary>
        public IntField OrderNum
        {
            get
            {
                // OrderNum is an integer position; nothing here checks for gaps or duplicate
                // numbers among settings.
                return (IntField)this.Fields[aOrderNum];
            }
        }

        /// <summary>
        /// Возвращает или задает свойство ViolationsGroupSetting - Ссылка на настройку группы нарушений.
        /// </summary>
        public VIOLATIONS_GROUP_SETTING ViolationsGroupSetting
        {
            get
            {
                // The getter returns the referenced group setting object; an empty reference
                // yields null.
                return (VIOLATIONS_GROUP_SETTING)this.Fields[pViolationsGroupSetting].Value;
            }

            set
            {
                // Writing goes through the field so the framework tracks the change of the
                // reference.
                this.Fields[pViolationsGroupSetting].Value = value;
            }
        }

        /// <summary>
        /// Возвращает или задает свойство Entities - Ссылка на сущность.
        /// </summary>
        public VCLib.Entities.ENTITIES Entities
        {
            get
            {
                // Entities names the entity type the Filter applies to, so the two are meant to be
                // changed together.
                return (VCLib.Entities.ENTITIES)this.Fields[pEntities].Value;
            }

            set
            {
                this.Fields[pEntities].Value = value;
            }
        }

        /// <summary>
        /// Возвращает или задает свойство Violation - Ссылка на нарушение.
        /// </summary>
        public VIOLATION Violation
        {
            get
            {
                // The cast assumes the field value is a VIOLATION object; any other value type
                // throws here.
                return (VIOLATION)this.Fields[pViolation].Value;
            }

            set
            {
                this.Fields[pViolation].Value = value;
            }
        }

        #endregion Properties

        /// <summary>
        /// Создает новый экземпляр объекта VIOLATION_SETTING (используется в случае базы, в которой определена более одной сущности).
        /// </summary>
        /// <param name="isNew">Указывает, используется ли как новый объект VIOLATION_SETTING.</param>
        /// <param name="apartment">Apartment, в котором создается объект.</param>
        /// <returns>Новый экземпляр объекта VIOLATION_SETTING.</returns>
        public static VIOLATION_SETTING GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
        {
            // No apartment means the framework's default creation path; otherwise the object is
            // created within the given apartment.
            if (apartment == null)
            {
                // The "as" cast gives null rather than an exception on a type mismatch.
                return PriteTra.Common.BaseObject.GetInstance(_Entity, isNew) as VIOLATION_SETTING;
            }

            return apartment.GetInstance(_Entity, isNew) as VIOLATION_SETTING;
        }

        /// <summary>
        /// Получает запись сущности VIOLATION_SETTING по указанному первичному ключу (используется в случае базы, в которой определена более одной сущности).
        /// </summary>
        /// <param name="primaryKey">Первичный ключ.</param>
        /// <param name="apartment">Apartment, в котором создается объект.</param>
        /// <returns>Экземпляр объекта VIOLATION_SETTING.</returns>
        public static VIOLATION_SETTING GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
        {
            // Lookup by key uses the same two-way dispatch as creation.
            if (apartment == null)
            {
                // A missing record or an object of another type makes this method return null, so
                // callers must check.
                return PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey) as VIOLATION_SETTING;
            }

            return apartment.GetInstance(_Entity, primaryKey) as VIOLATION_SETTING;
        }

        #region StepDescriptors
        /// <summary>
        /// Дескриптор атрибута <see cref="ViolationSettingID"/>.
        /// </summary>
        public static readonly StepString siaViolationSettingID = new StepString("ViolationSettingID");

        /// <summary>
        /// Дескриптор атрибута <see cref="Filter"/>.
        /// </summary>
        public static readonly StepString siaFilter = new StepString("Filter");

        /// <summary>
        /// Дескриптор атрибута <see cref="Alias"/>.
        /// </summary>
        public static readonly StepString siaAlias = new StepString("Alias");

        /// <summary>
        /// Дескриптор атрибута <see cref="OrderNum"/>.
        /// </summary>
        public static readonly StepString siaOrderNum = new StepString("OrderNum");

        /// <summary>
        /// Дескриптор свойства <see cref="ViolationsGroupSetting"/>.
        /// </summary>
        public static readonly StepString sipViolationsGroupSetting = new StepString("ViolationsGroupSetting");

        /// <summary>
        /// Дескриптор свойства <see cref="Entities"/>.
        /// </summary>
        public static readonly StepString sipEntities = new StepString("Entities");

        /// <summary>
        /// Дескриптор свойства <see cref="Violation"/>.
        /// </summary>
        public static readonly StepString sipViolation = new StepString("Violation");

        #endregion StepDescriptors
    }
}
