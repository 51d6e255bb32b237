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
    /// Отбор.
    /// </summary>
    [System.Serializable]
    public partial class SELECTION : ISZL.Entities.ISZLDataObject
    {
        /// <summary>
        /// Имя атрибута SelectionID - Идентификатор.
        /// </summary>
        public const string aSelectionID = "SelectionID";

        /// <summary>
        /// Имя атрибута DateAndTimeOfSelection - Дата и время проведения.
        /// </summary>
        public const string aDateAndTimeOfSelection = "DateAndTimeOfSelection";

        /// <summary>
        /// Имя атрибута SelectionCriteria - Критерии отбора.
        /// </summary>
        public const string aSelectionCriteria = "SelectionCriteria";

        /// <summary>
        /// Имя атрибута Year - Год отбора.
        /// </summary>
        public const string aYear = "Year";

        /// <summary>
        /// Имя свойства V016Dispt - Ссылка на вид диспансеризации.
        /// </summary>
        public const string pV016Dispt = "V016Dispt";

        /// <summary>
        /// Имя свойства Users - Ссылка на пользователя.
        /// </summary>
        public const string pUsers = "Users";

        /// <summary>
        /// Имя свойства SelectionControl - Ссылка на контроль отбора.
        /// </summary>
        public const string pSelectionControl = "SelectionControl";

        /// <summary>
        /// Имя свойства MO - Ссылка на МО.
        /// </summary>
        public const string pMO = "MO";

        /// <summary>
        /// Имя свойства Branch - Ссылка на филиал.
        /// </summary>
        public const string pBranch = "Branch";

        /// <summary>
        /// Дочернии коллекции элементов DispDirectLinks - Ссылка на направление/рапределение.
        /// </summary>
        public const string cDispDirectLinks = "DispDirectLinks";

        /// <summary>
        /// Описание объекта.
        /// </summary>
        public const string ObjectDescription = "Отбор";

        /// <summary>
        /// Имя сущности как объекта описания SELECTION.
        /// </summary>
        public new const string _Entity = "ISZL.SELECTION";

        /// <summary>
        /// Конструктор по умолчанию класса <see cref="SELECTION"/>.
        /// </summary>
        public SELECTION() : base(_Entity)
        {
        }

        /// <summary>
        /// Конструктор класса <see cref="SELECTION"/>.
        /// </summary>
        protected SELECTION(string DataName) : base(DataName)
        {
        }

        /// <summary>
        /// Конструктора создает новый экземпляр <see cref="SELECTION"/>. Этот конструктор используется в специфических случаях.
        /// </summary>
        protected SELECTION(IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="SELECTION"/> с данными сериализации.
        /// </summary>
        protected SELECTION(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
        {
            // Framework factory hook: keeps the concrete SELECTION type when a record is loaded.
            return new SELECTION(od, apartment, pkValue);
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            // Copies keep the DataName of this instance.
            return new SELECTION(DataName);
        }

        #region Properties
        /// <summary>
        /// Возвращает поле SelectionID - Идентификатор.
        /// </summary>
        public GuidField SelectionID
        {
            get
            {
                // Guid primary key of the selection.
                return (GuidField)this.Fields[aSelectionID];
            }
        }

        /// <summary>
        /// Возвращает поле DateAndTimeOfSelection - Дата и время проведения.
        /// </summary>
        public DateTimeField DateAndTimeOfSelection
        {
            get
            {
                // Set by Initialize to the time the object is created.
                return (DateTimeField)this.Fields[aDateAndTimeOfSelection];
            }
        }

        /// <summary>
        /// Возвращает поле SelectionCriteria - Критерии отбора.
        /// </summary>
        public StringField SelectionCriteria
        {
            get
            {
                // The selection criteria are kept as one string; nothing here parses them.
                return (StringField)this.Fields[aSelectionCriteria];
            }
        }

        /// <summary>
        /// Возвращает поле Year - Год отбора.
        /// </summary>
        public IntField Year
        {
            get
            {
                // Year of the selection; it takes part in the key built by GetDictPlanPmKey.
                return (IntField)this.Fields[aYear];
            }
        }

        /// <summary>
        /// Возвращает или задает свойство V016Dispt - Ссылка на вид диспансеризации.
        /// </summary>
        public V016_DISPT V016Dispt
        {
            get
            {
                // Reference to the kind of check-up; GetDictPlanPmKey reads it without a null
                // check, so that method needs this reference set.
                return (V016_DISPT)this.Fields[pV016Dispt].Value;
            }

            set
            {
                this.Fields[pV016Dispt].Value = value;
            }
        }

        /// <summary>
        /// Возвращает или задает свойство Users - Ссылка на пользователя.
        /// </summary>
        public USERS Users
        {
            get
            {
                // Set by Initialize to the current user from LocalConfiguration.
                return (USERS)this.Fields[pUsers].Value;
            }

            set
            {
                this.Fields[pUsers].Value = value;
            }
        }

        /// <summary>
        /// Возвращает или задает свойство SelectionControl - Ссылка на контроль отбора.
        /// </summary>
        public SELECTION_CONTROL SelectionControl
        {
            get
            {
                // Reference to the selection control record; it may be empty.
                return (SELECTION_CONTROL)this.Fields[pSelectionControl].Value;
            }

            set
            {
                this.Fields[pSelectionControl].Value = value;
            }
        }

        /// <summary>
        /// Возвращает или задает свойство MO - Ссылка на МО.
        /// </summary>
        public MO MO
        {
            get
            {
                // MO may be empty; GetDictPlanPmKey then contributes an empty segment for it.
                return (MO)this.Fields[pMO].Value;
            }

            set
            {
                this.Fields[pMO].Value = value;
            }
        }

        /// <summary>
        /// Возвращает или задает свойство Branch - Ссылка на филиал.
        /// </summary>
        public BRANCH Branch
        {
            get
            {
                // Branch may be empty; GetDictPlanPmKey then contributes an empty segment for it.
                return (BRANCH)this.Fields[pBranch].Value;
            }

            set
            {
                this.Fields[pBranch].Value = value;
            }
        }

        /// <summary>
        /// Возвращает дочернюю коллекцию DispDirectLinks - Ссылка на направление/рапределение.
        /// </summary>
        public ChildList DispDirectLinks
        {
            get
            {
                // Child collection of links to referrals and distributions; it is reached through
                // the framework field, not held in a separate member.
                return (ChildList)this.Fields[cDispDirectLinks];
            }
        }

        #endregion Properties

        /// <summary>
        /// Создает новый экземпляр объекта SELECTION (используется в случае базы, в которой определена более одной сущности).
        /// </summary>
        /// <param name="isNew">Указывает, используется ли как новый объект SELECTION.</param>
        /// <param name="apartment">Apartment, в котором создается объект.</param>
        /// <returns>Новый экземпляр объекта SELECTION.</returns>
        public static SELECTION GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
        {
            // Creation goes through the default path when no apartment is given, otherwise through
            // the apartment.
            if (apartment == null)
            {
                // The "as" cast returns null on a type mismatch.
                return PriteTra.Common.BaseObject.GetInstance(_Entity, isNew) as SELECTION;
            }

            return apartment.GetInstance(_Entity, isNew) as SELECTION;
        }

        /// <summary>
        /// Получает запись сущности SELECTION по указанному первичному ключу (используется в случае базы, в которой определена более одной сущности).
        /// </summary>
        /// <param name="primaryKey">Первичный ключ.</param>
        /// <param name="apartment">Apartment, в котором создается объект.</param>
        /// <returns>Экземпляр объекта SELECTION.</returns>
        public static SELECTION GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
        {
            // Lookup by key uses the same split as creation.
            if (apartment == null)
            {
                // A missing record gives null, so callers must check.
                return PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey) as SELECTION;
            }

            return apartment.GetInstance(_Entity, primaryKey) as SELECTION;
        }
    
        /// <summary>
        /// Builds a dictionary key by joining MO code, branch ID, check-up kind ID and year with no
        /// separator between them. For example, MCOD "ABC", branch 7, kind 3 and year 2024 give
        /// "ABC732024". An empty MO or Branch adds nothing, because string interpolation turns null
        /// into an empty string.
        /// </summary>
        public string GetDictPlanPmKey()
        {
            return $"{this.MO?.F003Mo?.MCOD?.Value}{Branch?.BranchID?.Value}{V016Dispt.V016DisptID.Value}{Year.Value}";
        }

        /// <summary>
        /// Выполняет логику, котрая обычно размещается в конструкторе.
        /// </summary>
        protected override void Initialize()
        {
            // The base call comes first so the fields exist before the defaults are written.
            base.Initialize();
            // The selection time is taken from LocalConfiguration when the object is created, not
            // when it is saved.
            DateAndTimeOfSelection.Value = LocalConfiguration.GetDateTime();
            // The current user from LocalConfiguration is recorded as the one who made the
            // selection; if that is null, the reference stays empty.
            Users = LocalConfiguration.CurrentUser;
        }

        #region StepDescriptors
        /// <summary>
        /// Дескриптор атрибута <see cref="SelectionID"/>.
        /// </summary>
        public static readonly StepString siaSelectionID = new StepString("SelectionID");

        /// <summary>
        /// Дескриптор атрибута <see cref="DateAndTimeOfSelection"/>.
        /// </summary>
        public static readonly StepString siaDateAndTimeOfSelection = new StepString("DateAndTimeOfSelection");

        /// <summary>
        /// Дескриптор атрибута <see cref="SelectionCriteria"/>.
        /// </summary>
        public static readonly StepString siaSelectionCriteria = new StepString("SelectionCriteria");

        /// <summary>
        /// Дескриптор атрибута <see cref="Year"/>.
        /// </summary>
        public static readonly StepString siaYear = new StepString("Year");

        /// <summary>
        /// Дескриптор свойства <see cref="V016Dispt"/>.
        /// </summary>
        public static readonly StepString sipV016Dispt = new StepString("V016Dispt");

        /// <summary>
        /// Дескриптор свойства <see cref="Users"/>.
        /// </summary>
        public static readonly StepString sipUsers = new StepString("Users");

        /// <summary>
        /// Дескриптор свойства <see cref="SelectionControl"/>.
        /// </summary>
        public static readonly StepString sipSelectionControl = new StepString("SelectionControl");

        /// <summary>
        /// Дескриптор свойства <see cref="MO"/>.
        /// </summary>
        public static readonly StepString sipMO = new StepString("MO");

        /// <summary>
        /// Дескриптор свойства <see cref="Branch"/>.
        /// </summary>
        public static readonly StepString sipBranch = new StepString("Branch");

        /// <summary>
        /// Дескриптор дочерних коллекций <see cref="DispDirectLinks"/>.
        /// </summary>
        public static readonly StepString sicDispDirectLinks = new StepString("DispDirectLinks");

        #endregion StepDescriptors
    }
}
