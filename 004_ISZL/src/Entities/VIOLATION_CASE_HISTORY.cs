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
    /// Зафиксированное нарушение - история изменений.
    /// </summary>
    [System.Serializable]
    public class VIOLATION_CASE_HISTORY : ISZL.Entities.ISZLDataObject
    {
        /// <summary>
        /// Имя атрибута HistoryID - Идентификатор истории нарушения.
        /// </summary>
        public const string aHistoryID = "HistoryID";

        /// <summary>
        /// Имя атрибута ViolationCaseID - Идентификатор нарушения.
        /// </summary>
        public const string aViolationCaseID = "ViolationCaseID";

        /// <summary>
        /// Имя объекта выбора CaseState - 
        /// 0 - <noname> - <noname>
        /// 1 - Автоматически определенно - Автоматически определенно
        /// 2 - Вручную отмечено, что требуется проверка  - Вручную отмечено, что требуется проверка 
        /// 3 - Врачом отмечено, что требуется проверка  - Врачомвручную отмечено, что требуется проверка 
        /// </summary>
        public const string chCaseState = "CaseState";

        /// <summary>
        /// Имя свойства ChangeType - Тип операции.
        /// </summary>
        public const string pChangeType = "ChangeType";

        /// <summary>
        /// Имя свойства Changeset - Опорное поле.
        /// </summary>
        public const string pChangeset = "Changeset";

        /// <summary>
        /// Описание объекта.
        /// </summary>
        public const string ObjectDescription = "Зафиксированное нарушение - история изменений";

        /// <summary>
        /// Имя сущности как объекта описания VIOLATION_CASE_HISTORY.
        /// </summary>
        public new const string _Entity = "ISZL.VIOLATION_CASE_HISTORY";

        /// <summary>
        /// Конструктор по умолчанию класса <see cref="VIOLATION_CASE_HISTORY"/>.
        /// </summary>
        public VIOLATION_CASE_HISTORY() : base(_Entity)
        {
        }

        /// <summary>
        /// Конструктор класса <see cref="VIOLATION_CASE_HISTORY"/>.
        /// </summary>
        protected VIOLATION_CASE_HISTORY(string DataName) : base(DataName)
        {
        }

        /// <summary>
        /// Конструктора создает новый экземпляр <see cref="VIOLATION_CASE_HISTORY"/>. Этот конструктор используется в специфических случаях.
        /// </summary>
        protected VIOLATION_CASE_HISTORY(IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="VIOLATION_CASE_HISTORY"/> с данными сериализации.
        /// </summary>
        protected VIOLATION_CASE_HISTORY(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
        {
            // Framework factory hook: returns this concrete type so records the framework loads by
            // description, apartment and key come back as VIOLATION_CASE_HISTORY rather than the
            // base object.
            return new VIOLATION_CASE_HISTORY(od, apartment, pkValue);
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            // Parameterless factory hook; DataName is passed on so a copy built by the framework
            // keeps the entity name of the instance it came from.
            return new VIOLATION_CASE_HISTORY(DataName);
        }

        #region Properties
        /// <summary>
        /// Возвращает поле HistoryID - Идентификатор истории нарушения.
        /// </summary>
        public IntField HistoryID
        {
            get
            {
                // The cast relies on the entity description declaring HistoryID as an integer
                // field; a differently typed field in the description makes this cast throw at run
                // time.
                return (IntField)this.Fields[aHistoryID];
            }
        }

        /// <summary>
        /// Возвращает поле ViolationCaseID - Идентификатор нарушения.
        /// </summary>
        public GuidField ViolationCaseID
        {
            get
            {
                // ViolationCaseID is a Guid field that links this history row to the violation it
                // records; several history rows can share one value.
                return (GuidField)this.Fields[aViolationCaseID];
            }
        }

        /// <summary>
        /// Возвращает выбор CaseState - 
        /// 0 - <noname> - <noname>
        /// 1 - Автоматически определенно - Автоматически определенно
        /// 2 - Вручную отмечено, что требуется проверка  - Вручную отмечено, что требуется проверка 
        /// 3 - Врачом отмечено, что требуется проверка  - Врачомвручную отмечено, что требуется проверка 
        /// </summary>
        public ChoiceField CaseState
        {
            get
            {
                // The stored value is one of the integer codes in _CaseState; the names of those
                // codes are given in the summary of chCaseState.
                return (ChoiceField)this.Fields[chCaseState];
            }
        }

        /// <summary>
        /// Возвращает или задает свойство ChangeType - Тип операции.
        /// </summary>
        public VCLib.Entities.ENUMS ChangeType
        {
            get
            {
                // The getter casts the stored field value directly, so a value of another type
                // throws; when nothing is set the cast yields null for a reference type.
                return (VCLib.Entities.ENUMS)this.Fields[pChangeType].Value;
            }

            set
            {
                // Assigning goes through the field object, so the framework's field handling
                // applies rather than a plain member write.
                this.Fields[pChangeType].Value = value;
            }
        }

        /// <summary>
        /// Возвращает или задает свойство Changeset - Опорное поле.
        /// </summary>
        public VCLib.Entities.CHANGESET Changeset
        {
            get
            {
                // Changeset is read back as the referenced CHANGESET object, not as its key.
                return (VCLib.Entities.CHANGESET)this.Fields[pChangeset].Value;
            }

            set
            {
                // Setting null clears the reference, subject to whatever the field description
                // allows.
                this.Fields[pChangeset].Value = value;
            }
        }

        #endregion Properties

        /// <summary>
        /// Создает новый экземпляр объекта VIOLATION_CASE_HISTORY (используется в случае базы, в которой определена более одной сущности).
        /// </summary>
        /// <param name="isNew">Указывает, используется ли как новый объект VIOLATION_CASE_HISTORY.</param>
        /// <param name="apartment">Apartment, в котором создается объект.</param>
        /// <returns>Новый экземпляр объекта VIOLATION_CASE_HISTORY.</returns>
        public static VIOLATION_CASE_HISTORY GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
        {
            // Without an apartment the instance is created through the framework's default
            // BaseObject path; with one, it is created inside that apartment.
            if (apartment == null)
            {
                // The "as" cast returns null instead of throwing when the framework hands back an
                // object of another type.
                return PriteTra.Common.BaseObject.GetInstance(_Entity, isNew) as VIOLATION_CASE_HISTORY;
            }

            // isNew is passed through unchanged; the framework decides what a non-new instance
            // means.
            return apartment.GetInstance(_Entity, isNew) as VIOLATION_CASE_HISTORY;
        }

        /// <summary>
        /// Получает запись сущности VIOLATION_CASE_HISTORY по указанному первичному ключу (используется в случае базы, в которой определена более одной сущности).
        /// </summary>
        /// <param name="primaryKey">Первичный ключ.</param>
        /// <param name="apartment">Apartment, в котором создается объект.</param>
        /// <returns>Экземпляр объекта VIOLATION_CASE_HISTORY.</returns>
        public static VIOLATION_CASE_HISTORY GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
        {
            // Lookup by key follows the same split: the default path when no apartment is given,
            // otherwise the given apartment.
            if (apartment == null)
            {
                // When the framework returns nothing for the key or an object of another type, the
                // "as" cast makes this method return null, so callers must check.
                return PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey) as VIOLATION_CASE_HISTORY;
            }

            return apartment.GetInstance(_Entity, primaryKey) as VIOLATION_CASE_HISTORY;
        }

        #region StepDescriptors
        /// <summary>
        /// Дескриптор атрибута <see cref="HistoryID"/>.
        /// </summary>
        public static readonly StepString siaHistoryID = new StepString("HistoryID");

        /// <summary>
        /// Дескриптор атрибута <see cref="ViolationCaseID"/>.
        /// </summary>
        public static readonly StepString siaViolationCaseID = new StepString("ViolationCaseID");

        /// <summary>
        /// Дескриптор выбора <see cref="CaseState"/>.
        /// </summary>
        public static readonly StepString sichCaseState = new StepString("CaseState");

        /// <summary>
        /// Дескриптор свойства <see cref="ChangeType"/>.
        /// </summary>
        public static readonly StepString sipChangeType = new StepString("ChangeType");

        /// <summary>
        /// Дескриптор свойства <see cref="Changeset"/>.
        /// </summary>
        public static readonly StepString sipChangeset = new StepString("Changeset");

        /// <summary>
        /// Константы выбора CaseState.
        /// </summary>
        public static class _CaseState
        {
            /// <summary>
            /// _0 is the unnamed state in the chCaseState list; it is kept as a distinct code
            /// rather than treated as "no value".
            /// </summary>
            public const int _0 = 0;
            /// <summary>
            /// 1 marks a violation found automatically.
            /// </summary>
            public const int _1 = 1;
            /// <summary>
            /// 2 and 3 both mark a check as required; they differ only in who set the mark, as
            /// listed in the chCaseState summary.
            /// </summary>
            public const int _2 = 2;
            public const int _3 = 3;
        }

        #endregion StepDescriptors
    }
}
