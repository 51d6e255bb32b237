using PriteTra;
using PriteTra.Description;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using PriteTra.Common.Collections;
using System;
using System.Runtime.Serialization;

namespace ISZL.Entities
{
    /// <summary>
    /// Класс описывает сущность "Заголовок акта МЭКа (МЭЭ)".
    /// </summary>
    [Serializable]
    public partial class SMO_EXPERTISE_ACT : ISZLDataObject
    {
        /// <summary>
        /// Идентификатор акта экспертизы
        /// </summary>
        public const string aSmoexpertiseactID = "SmoexpertiseactID";
        /// <summary>
        /// These attribute name constants are the keys for the Fields lookups below and for the
        /// StepString paths at the end of the class. Renaming one changes both, so the name must
        /// still match the entity description.
        /// </summary>
        public const string aVESRION = "VESRION";
        public const string aDATA = "DATA";
        public const string aYEAR = "YEAR";
        public const string aFILENAME = "FILENAME";
        /// <summary>
        /// Дата получения информации
        /// </summary>
        public const string aReceivedDate = "ReceivedDate";
        /// <summary>
        /// Время получения информации
        /// </summary>
        public const string aReceivedTime = "ReceivedTime";
        public const string aIsFromTFOMS = "IsFromTFOMS";
        public const string chMONTH = "MONTH";
        /// <summary>
        /// Реестр счетов
        /// </summary>
        public const string pSchet = "Schet";
        /// <summary>
        /// СМО
        /// </summary>
        public const string pF002Smo = "F002Smo";
        /// <summary>
        /// Сотрудник, проводивший экспертизу
        /// </summary>
        public const string pWorker = "Worker";
        /// <summary>
        /// Дополнительные данные акта
        /// </summary>
        public const string cSmoActs = "SmoActs";

        /// <summary>
        /// Описание объекта
        /// </summary>
        public const string ObjectDescription = "Заголовок акта экспертизы.";
        /// <summary>
        /// Имя типа сущности
        /// </summary>
        public new const string _Entity = "ISZL.SMO_EXPERTISE_ACT";

        /// <summary>
        /// Инициализирует новый экземляр класса "SMO_EXPERTISE_ACT" с определенным именем.
        /// </summary>
        public SMO_EXPERTISE_ACT() : base("ISZL.SMO_EXPERTISE_ACT") { }
        /// <summary>
        /// Инициализирует новый экземляр класса "SMO_EXPERTISE_ACT" с определенным именем.
        /// </summary>
        /// <param name="DataName">Имя сущности</param>
        protected SMO_EXPERTISE_ACT(string DataName) : base(DataName) { }
        /// <summary>
        /// Инициализирует новый экземляр класса "SMO_EXPERTISE_ACT" с заданными параметрами.
        /// </summary>
        /// <param name="od">Описание объекта</param>
        /// <param name="apartment">Область видимости объекта</param>
        /// <param name="pkValue">Значение первичного ключа объекта</param>
        protected SMO_EXPERTISE_ACT(IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue) {}
        /// <summary>
        /// Инициализирует новый экземляр класса "SMO_EXPERTISE_ACT" с параметрами сериализации.
        /// </summary>
        protected SMO_EXPERTISE_ACT(SerializationInfo info, StreamingContext context) : base(info, context) {}
        /// <summary>
        /// Создает новый экземппляр объекта на основе формальных параметров
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
        {
            // This is the framework's factory hook. Returning this class here keeps objects
            // created by the framework typed as SMO_EXPERTISE_ACT, so the casts in GetInstance
            // succeed. A subclass must override it again to keep its own type.
            return new SMO_EXPERTISE_ACT(od, apartment, pkValue);
        }
        /// <summary>
        /// Создает новый экземпляр объекта
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            // Passing DataName on instead of the fixed entity name lets a subclass built through
            // the protected name constructor keep its own entity name.
            return new SMO_EXPERTISE_ACT(DataName);
        }

        /// <summary>
        /// Идентификатор акта экспертизы
        /// </summary>
        public GuidField SmoexpertiseactID => (GuidField)Fields[aSmoexpertiseactID];
        /// <summary>
        /// Each accessor casts the stored field to its field type. If the description gives the
        /// attribute a different field kind, the cast throws when the property is read.
        /// </summary>
        public StringField VESRION => (StringField)Fields[aVESRION];
        public DateTimeField DATA => (DateTimeField)Fields[aDATA];
        public IntField YEAR => (IntField)Fields[aYEAR];
        public StringField FILENAME => (StringField)Fields[aFILENAME];
        /// <summary>
        /// Дата получения информации
        /// </summary>
        public DateTimeField ReceivedDate => (DateTimeField)Fields[aReceivedDate];
        /// <summary>
        /// Время получения информации
        /// </summary>
        public DateTimeField ReceivedTime => (DateTimeField)Fields[aReceivedTime];
        public BoolField IsFromTFOMS => (BoolField)Fields[aIsFromTFOMS];
        /// <summary>
        /// MONTH is a choice field. Its allowed values are listed in _MONTH below.
        /// </summary>
        public ChoiceField MONTH => (ChoiceField)Fields[chMONTH];
        /// <summary>
        /// Реестр счетов
        /// </summary>
        public SCHET Schet
        {
            get
            {
                // This returns the linked object held in the field value. When no link is set, the
                // value is null, and casting a null reference yields null rather than throwing.
                return (SCHET)Fields[pSchet].Value;
            }
            set
            {
                // The assigned object replaces the link. Null is passed through to the field as
                // is.
                Fields[pSchet].Value = value;
            }
        }
        /// <summary>
        /// СМО
        /// </summary>
        public F002_SMO F002Smo
        {
            get
            {
                return (F002_SMO)Fields[pF002Smo].Value;
            }
            set
            {
                Fields[pF002Smo].Value = value;
            }
        }
        /// <summary>
        /// Сотрудник, проводивший экспертизу
        /// </summary>
        public WORKER Worker
        {
            get
            {
                return (WORKER)Fields[pWorker].Value;
            }
            set
            {
                Fields[pWorker].Value = value;
            }
        }
        /// <summary>
        /// Дополнительные данные акта
        /// </summary>
        public ChildList SmoActs => (ChildList)Fields[cSmoActs];

        /// <summary>
        /// Without an apartment the instance comes from the global BaseObject store; with one, from
        /// that apartment's scope. The explicit cast throws if the entity name resolves to another
        /// type.
        /// </summary>
        public static SMO_EXPERTISE_ACT GetInstance(bool isNew = true, Apartment apartment = null)
        {
            return apartment == null ? (SMO_EXPERTISE_ACT)BaseObject.GetInstance(_Entity, isNew) : (SMO_EXPERTISE_ACT)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// This looks up an existing object by primary key, in the same scope rules as the overload
        /// above.
        /// </summary>
        public static SMO_EXPERTISE_ACT GetInstance(object primaryKey, Apartment apartment = null)
        {
            return apartment == null ? (SMO_EXPERTISE_ACT)BaseObject.GetInstance(_Entity, primaryKey) : (SMO_EXPERTISE_ACT)apartment.GetInstance(_Entity, primaryKey);
        }

        /// <summary>
        /// Идентификатор акта экспертизы
        /// </summary>
        public static readonly StepString siaSmoexpertiseactID = new StepString(aSmoexpertiseactID);
        /// <summary>
        /// StepString paths are built from the same name constants as the fields, so expression
        /// paths and field lookups always agree.
        /// </summary>
        public static readonly StepString siaVESRION = new StepString(aVESRION);
        public static readonly StepString siaDATA = new StepString(aDATA);
        public static readonly StepString siaYEAR = new StepString(aYEAR);
        public static readonly StepString siaFILENAME = new StepString(aFILENAME);
        /// <summary>
        /// Дата получения информации
        /// </summary>
        public static readonly StepString siaReceivedDate = new StepString(aReceivedDate);
        /// <summary>
        /// Время получения информации
        /// </summary>
        public static readonly StepString siaReceivedTime = new StepString(aReceivedTime);
        public static readonly StepString siaIsFromTFOMS = new StepString(aIsFromTFOMS);
        public static readonly StepString sichMONTH = new StepString(chMONTH);
        /// <summary>
        /// Реестр счетов
        /// </summary>
        public static readonly StepString sipSchet = new StepString(pSchet);
        /// <summary>
        /// СМО
        /// </summary>
        public static readonly StepString sipF002Smo = new StepString(pF002Smo);
        /// <summary>
        /// Сотрудник, проводивший экспертизу
        /// </summary>
        public static readonly StepString sipWorker = new StepString(pWorker);
        /// <summary>
        /// Дополнительные данные акта
        /// </summary>
        public static readonly StepString sicSmoActs = new StepString(cSmoActs);
        
        /// <summary>
        /// These are the allowed values of the MONTH choice field, 1 through 12, one per calendar
        /// month number.
        /// </summary>
        public static class _MONTH
        {
            public const int _1 = 1;
            public const int _2 = 2;
            public const int _3 = 3;
            public const int _4 = 4;
            public const int _5 = 5;
            public const int _6 = 6;
            public const int _7 = 7;
            public const int _8 = 8;
            public const int _9 = 9;
            public const int _10 = 10;
            public const int _11 = 11;
            public const int _12 = 12;
        }
        
    }
}
