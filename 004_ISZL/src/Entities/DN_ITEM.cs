using System;
using PriteTra;
using PriteTra.Attributes;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Common.Types;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.IntervalAttributes;
using PriteTra.Linq.Expression;
using PriteTra.Linq.Queryable;
using System.Runtime.Serialization;

namespace ISZL.Entities
{

    /// <summary>
    /// <%Description%>
    /// </summary>
    [Serializable]
    public partial class DN_ITEM: ISZLDataObject
    {

		#region Получение экземпляра объекта

		/// <summary>
		/// Создание экземпляра объекта
		/// </summary>
		/// <param name="isNew">Признак добавления нового объекта. Используется для всех необходимых перекрываемых методов </param>
		/// /// <param name="apartment">приложение. Если значение null, то используется по-умолчанию текущее</param>
		public static DN_ITEM GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
		{
			// With no apartment given, the instance comes from the default current application;
			// otherwise from the given apartment, so the object belongs to that apartment's
			// context.
			if (apartment == null)
			    return (DN_ITEM)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
			else
				return (DN_ITEM)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Получение экземпляра объекта по заранее определенному значению первичного ключа
		/// </summary>
		/// <param name="primaryKey">Значение первичного ключа</param>
		/// <param name="apartment">приложение. Если значение null, то используется по-умолчанию текущее</param>
		public static DN_ITEM GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
		{
			// Same apartment choice as the isNew overload, but the object is looked up by its
			// primary key instead of created blank.
			if (apartment == null)
			    return (DN_ITEM) PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
			else
			    return (DN_ITEM)apartment.GetInstance(_Entity, primaryKey);
		}

        #endregion

		/// <inheritdoc/>
		public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            // The base set is extended, not replaced, so every attribute the base class asks for
            // in any context is still loaded.
            PathsCollection attributes = base.GetRequiredAttributes(context);
            
            // The extra attribute is requested only when styles are being computed, so ordinary
            // loads do not pay for the calculated DispDirectRegDays value.
            if (context is StyleContext)
            {
                // GetStyle reads this attribute; if it is not loaded here, the colour check below
                // finds no int and falls through to the base style.
                attributes.Add(siaDispDirectRegDays);
            }
            
            // The same collection is returned for every context; for non-style contexts it is
            // exactly what the base produced.
            return attributes;
        }

		/// <inheritdoc/>
		public override string GetStyle(string styleType, string context)
		{
			// Only the COLOR_TYPE style is decided here; every other style type goes straight to
			// the base implementation.
			if (styleType == "COLOR_TYPE")
			{
				// The pattern match succeeds only for a boxed int, so a null or non-integer value
				// skips the colouring and the base style is used.
				if (GetAttribute(siaDispDirectRegDays) is int day)
				{
					// The day count is split into two bands: more than three days is red, anything
					// else, including zero and negatives, is green.
					switch (day)
					{
						// For example, 4 days gives RED, while exactly 3 days still gives GREEN
						// because the pattern is strictly greater than 3.
						case >3: return "RED";
						// Every integer not above 3 lands here, so any loaded integer value yields
						// a colour.
						default: return "GREEN";
					}
				}
			}

			// Reached when the style type differs or the day count is not an int, leaving the
			// decision to the base class.
			return base.GetStyle(styleType, context);
		}

		/// <inheritdoc/>
		public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
		{
			// A single open-form command is added to every command set, with the properties icon
			// taken from the VCLib.Client assembly resources; the bo, context and requestType
			// arguments do not change it.
			collection.AddToAll(ProcessCommand.CreateForObjectDefault(OpenFormCommandName, "COMMAND_OPEN_FORM", ProcessCommandPurpose.Modifier), "VCLib.Client", "VCLib.Client.DbControls.Icons.Properties.ico");
		}

		/// <inheritdoc/>
		protected override ValidateErrorsCollection InternalValidate(ValidationContext context)
		{
			// No rules are added to the base validation; the override keeps a place for
			// entity-specific checks.
			ValidateErrorsCollection errors = base.InternalValidate(context);

			// The base error collection is returned unchanged, so validation results match the
			// base class.
			return errors;
		}

		/// <inheritdoc/>
		protected override void Initialize()
		{
			// The medical organisation is preset from the local configuration before base
			// initialisation runs, so new records start attached to the local organisation.
			MO_IN = LocalConfiguration.Mo;
			// Base initialisation runs after MO_IN is set; anything the base does during
			// initialisation already sees the preset organisation.
			base.Initialize();
		}

		/// <inheritdoc/>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			// The framework calls this factory to build an instance bound to a description,
			// apartment and key, so loaded objects keep the DN_ITEM type.
			return new DN_ITEM(od, apartment, pkValue);
		}

		/// <inheritdoc/>
		protected override BaseObject KernelGetObject()
		{
			// Builds an empty instance under the current DataName, keeping the concrete type when
			// the framework clones or creates objects.
			return new DN_ITEM(DataName);
		}

		#region Конструкторы класса

		/// <summary>
		/// Конструктор объекта
		/// </summary>
		public DN_ITEM() : base(_Entity)
		{ }

		/// <summary>
		/// Конструктор объекта
		/// </summary>
		protected DN_ITEM(string DataName) : base(DataName)
		{ }

		/// <summary>
		/// Конструктор объекта
		/// </summary>
		protected DN_ITEM(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue)
		{ }

		/// <summary>
		/// Конструктор объекта.
		/// Необходим для реализации сериализации объекта
		/// </summary>
		/// <param name="info">Объект, содержащий сериализованные данные о типе объекта</param>
		/// <param name="context">Объект, содержащий контекстные сериализованные данные об источнике сериализованного объекта</param>
		protected DN_ITEM(SerializationInfo info, StreamingContext context) : base(info, context)
		{ }

		#endregion

		#region Поля, скрипты, подписи и параметры для доступа к ним

		#region Скрипты для работы с фильтрами

		/// <summary>
		/// Описание класса,отображаемое в пользовательском интерфейсе
		/// </summary>
		public new const string ObjectDescription = "Сведения о диспансерном наблюдении";

		/// <summary>
		/// Внутреннее имя класса
		/// </summary>
		public const string _Entity = "ISZL.DN_ITEM";

		#endregion

		#region Поля объекта

		/// <summary>
		/// Свойство для доступа к полю "DnItemID"
		/// </summary>
		public GuidField DnItemID => (GuidField)Fields[aDnItemID];

		/// <summary>
		/// Свойство для доступа к полю "DATE_IN"
		/// </summary>
		public DateTimeField DATE_IN => (DateTimeField)Fields[aDATE_IN];

		/// <summary>
		/// Свойство для доступа к полю "SNILS_VR"
		/// </summary>
		public StringField SNILS_VR => (StringField)Fields[aSNILS_VR];

		/// <summary>
		/// Свойство для доступа к полю "ID_PAC"
		/// </summary>
		public StringField ID_PAC => (StringField)Fields[aID_PAC];

		/// <summary>
		/// Свойство для доступа к полю "FAM"
		/// </summary>
		public StringField FAM => (StringField)Fields[aFAM];

		/// <summary>
		/// Свойство для доступа к полю "IM"
		/// </summary>
		public StringField IM => (StringField)Fields[aIM];

		/// <summary>
		/// Свойство для доступа к полю "OT"
		/// </summary>
		public StringField OT => (StringField)Fields[aOT];

		/// <summary>
		/// Свойство для доступа к полю "DR"
		/// </summary>
		public DateTimeField DR => (DateTimeField)Fields[aDR];

		/// <summary>
		/// Свойство для доступа к полю "VPOLIS"
		/// </summary>
		public StringField VPOLIS => (StringField)Fields[aVPOLIS];

		/// <summary>
		/// Свойство для доступа к полю "SPOLIS"
		/// </summary>
		public StringField SPOLIS => (StringField)Fields[aSPOLIS];

		/// <summary>
		/// Свойство для доступа к полю "NPOLIS"
		/// </summary>
		public StringField NPOLIS => (StringField)Fields[aNPOLIS];

		/// <summary>
		/// Свойство для доступа к полю "PHONE"
		/// </summary>
		public StringField PHONE => (StringField)Fields[aPHONE];

		/// <summary>
		/// Свойство для доступа к полю "DATE_OUT"
		/// </summary>
		public DateTimeField DATE_OUT => (DateTimeField)Fields[aDATE_OUT];

		/// <summary>
		/// Свойство для доступа к полю "ENP"
		/// </summary>
		public StringField ENP => (StringField)Fields[aENP];

		/// <summary>
		/// Свойство для доступа к полю "DATE_BEGIN"
		/// </summary>
		public DateTimeField DATE_BEGIN => (DateTimeField)Fields[aDATE_BEGIN];

		/// <summary>
		/// Свойство для доступа к полю "DN_ID"
		/// </summary>
		public StringField DN_ID => (StringField)Fields[aDN_ID];

		/// <summary>
		/// Свойство для доступа к полю "CreationDate"
		/// </summary>
		public DateTimeField CreationDate => (DateTimeField)Fields[aCreationDate];

		/// <summary>
		/// Свойство для доступа к полю "FileName"
		/// </summary>
		public StringField FileName => (StringField)Fields[aFileName];

		/// <summary>
		/// Свойство для доступа к полю "DATE_GR"
		/// </summary>
		public DateTimeField DATE_GR => (DateTimeField)Fields[aDATE_GR];

		/// <summary>
		/// Свойство для доступа к полю "DATE_P"
		/// </summary>
		public DateTimeField DATE_P => (DateTimeField)Fields[aDATE_P];

		/// <summary>
		/// Свойство для доступа к полю "DN_PLACE"
		/// </summary>
		public ChoiceField DN_PLACE => (ChoiceField)Fields[chDN_PLACE];

		/// <summary>
		/// Свойство для доступа к полю "RESULT_OUT"
		/// </summary>
		public ChoiceField RESULT_OUT => (ChoiceField)Fields[chRESULT_OUT];

		/// <summary>
		/// Свойство для доступа к полю "GROUP_DN"
		/// </summary>
		public ChoiceField GROUP_DN => (ChoiceField)Fields[chGROUP_DN];

		/// <summary>
		/// Свойство для доступа к полю "Sex". 
		/// </summary>
		public V005_SEX Sex
		{
			// The pointer value is cast directly, so a stored object of another type throws on
			// read; a null pointer reads as null.
			get => (V005_SEX)Fields[pSex].Value;
			set => Fields[pSex].Value = value;
		}

		/// <summary>
		/// Свойство для доступа к полю "DnFileIn". 
		/// Файл прикрепления
		/// </summary>
		public DN_FILE DnFileIn
		{
			// Pointer to the attachment file; distinct from DnFileOut and DnFile, which point to
			// other files of the same type.
			get => (DN_FILE)Fields[pDnFileIn].Value;
			set => Fields[pDnFileIn].Value = value;
		}

		/// <summary>
		/// Свойство для доступа к полю "DnFileOut". 
		/// Файл открепления
		/// </summary>
		public DN_FILE DnFileOut
		{
			// Pointer to the detachment file, set separately from the attachment file.
			get => (DN_FILE)Fields[pDnFileOut].Value;
			set => Fields[pDnFileOut].Value = value;
		}

		/// <summary>
		/// Свойство для доступа к полю "DS_DISP". 
		/// Диагноз на момент взятия на ДН
		/// </summary>
		public MKB DS_DISP
		{
			// Diagnosis recorded at the moment the patient was taken under observation; later
			// changes to the diagnosis are not reflected here.
			get => (MKB)Fields[pDS_DISP].Value;
			set => Fields[pDS_DISP].Value = value;
		}

		/// <summary>
		/// Свойство для доступа к полю "MO_IN". 
		/// Медицинская организация
		/// </summary>
		public F003_MO MO_IN
		{
			// Preset in Initialize from the local configuration; assigning here overrides that
			// default.
			get => (F003_MO)Fields[pMO_IN].Value;
			set => Fields[pMO_IN].Value = value;
		}

		/// <summary>
		/// Свойство для доступа к полю "Insured". 
		/// Пациент
		/// </summary>
		public INSURED Insured
		{
			// Patient the record belongs to, stored as a pointer rather than copied into the name
			// and policy fields above.
			get => (INSURED)Fields[pInsured].Value;
			set => Fields[pInsured].Value = value;
		}

		/// <summary>
		/// Свойство для доступа к полю "V021Speciality". 
		/// Специальности медицинских работников
		/// </summary>
		public V021_SPECIALITY V021Speciality
		{
			// Specialty is held as a pointer to the V021 reference entity.
			get => (V021_SPECIALITY)Fields[pV021Speciality].Value;
			set => Fields[pV021Speciality].Value = value;
		}

		/// <summary>
		/// Свойство для доступа к полю "DnFile". 
		/// Файл
		/// </summary>
		public DN_FILE DnFile
		{
			// Generic file pointer kept alongside the separate attachment and detachment file
			// pointers.
			get => (DN_FILE)Fields[pDnFile].Value;
			set => Fields[pDnFile].Value = value;
		}

		/// <summary>
		/// Коллекция для доступа к фактам диспансеризации
		/// </summary>
		public ChildList DnFacts => (ChildList)Fields[cDnFacts];

		/// <summary>
		/// Коллекция для доступа к плановым посещениям
		/// </summary>
		public ChildList Presences => (ChildList)Fields[cPresences];

		#endregion

		#region Значения выбора "DN_PLACE"
		/// <summary>
		/// Внутрикадровые константы для доступа к значениям выбора "DN_PLACE"
		/// </summary>
		public static class _DN_PLACE
		{
			/// <summary>
			/// поликлиника
			/// </summary>
			public const int _1 = 1;

			/// <summary>
			/// передвижная МБ (ФАП, ФП, отдалённые труднодоступные населённые пункты)
			/// </summary>
			public const int _2 = 2;
		}

		#endregion

		#region Значения выбора "RESULT_OUT"
		/// <summary>
		/// Внутрикадровые константы для доступа к значениям выбора "RESULT_OUT"
		/// </summary>
		public static class _RESULT_OUT
		{
			/// <summary>
			/// 1 - закончен этап диспансеризации
			/// </summary>
			public const int _1 = 1;

			/// <summary>
			/// 2 - снятие с «Д»-учёта в связи с выбытием
			/// </summary>
			public const int _2 = 2;

			/// <summary>
			/// 3 - снятие с «Д»-учёта в связи со смертью
			/// </summary>
			public const int _3 = 3;

			/// <summary>
			/// 4 - снятие с «Д»-учета по выздоровлению
			/// </summary>
			public const int _4 = 4;

			/// <summary>
			/// Снятие с «Д»-учета в связи с уходом из страховой (устаревшее)
			/// 5 - без права на получение услуги иногородние
			/// </summary>
			public const int _5 = 5;

			/// <summary>
			/// Снятие с «Д»-учета в связи с уходом из страховой
			/// 6 - иногородних категорий обязывающих направление на ВМП места жительства
			/// </summary>
			public const int _6 = 6;

			/// <summary>
			/// Снятие с «Д»-учета в связи с уходом из страховой
			/// 7 - отказ от ДН
			/// </summary>
			public const int _7 = 7;

			/// <summary>
			/// Внесены сведения о проведенном ДН детей-сирот, с 2025г
			/// 8 - дети-сироты и дети, оставшиеся без попечения родителей, «опека», которым проведен ДВ (профосмотр)
			/// </summary>
			public const int _8 = 8;
		}

		#endregion

		#region Значения выбора "GROUP_DN"
		/// <summary>
		/// Внутрикадровые константы для доступа к значениям выбора "GROUP_DN"
		/// </summary>
		public static class _GROUP_DN
		{
			/// <summary>
			/// первого этапа диспансеризации
			/// </summary>
			public const int _1 = 1;

			/// <summary>
			/// второго этапа диспансеризации
			/// </summary>
			public const int _2 = 2;

			/// <summary>
			/// Для граждан старше трудоспособного возраста (с 2025г)
			/// </summary>
			public const int _3 = 3;

			/// <summary>
			/// Установление факта медицинского работника или фармацевческого работника (с 2025г)
			/// </summary>
			public const int _4 = 4;
		}

		#endregion

		#region Статусные значения 

		/// <summary>
		/// Сведения о выполнении Диспансеризации/профилактического медицинского осмотра.
		/// </summary>
		public static class _Status
		{
			/// <summary>
			/// Нет сведений о выполнении Диспансеризации/профилактического медицинского осмотра
			/// </summary>
			public const int _0 = 0;
			/// <summary>
			/// Информация о проведении Диспансеризации/профилактического медицинского осмотра для гражданина может храниться в ИРМ
			/// </summary>
			public const int _1 = 1;

			/// <summary>
			/// Информация о проведении Диспансеризации/профилактического медицинского осмотра для гражданина, 
			/// может храниться в кэше СМО, и не попадает в ИРМ до того, пока не будет оплачена
			/// Сведения о выполнении Диспансеризации/профилактического медицинского осмотра.
			/// </summary>
			public const int _2 = 2;
		}

		#endregion

		#region Названия полей 

		/// <summary>
		/// Внутреннее имя поля "DnItemID"
		/// </summary>
		public const string aDnItemID = "DnItemID";
		
		/// <summary>
		/// Внутреннее имя поля "DATE_IN"
		/// </summary>
		public const string aDATE_IN = "DATE_IN";
		
		/// <summary>
		/// Внутреннее имя поля "SNILS_VR"
		/// </summary>
		public const string aSNILS_VR = "SNILS_VR";
		
		/// <summary>
		/// Внутреннее имя поля "ID_PAC"
		/// </summary>
		public const string aID_PAC = "ID_PAC";
		
		/// <summary>
		/// Внутреннее имя поля "FAM"
		/// </summary>
		public const string aFAM = "FAM";
		
		/// <summary>
		/// Внутреннее имя поля "IM"
		/// </summary>
		public const string aIM = "IM";
		
		/// <summary>
		/// Внутреннее имя поля "OT"
		/// </summary>
		public const string aOT = "OT";
		
		/// <summary>
		/// Внутреннее имя поля "DR"
		/// </summary>
		public const string aDR = "DR";
		
		/// <summary>
		/// Внутреннее имя поля "VPOLIS"
		/// </summary>
		public const string aVPOLIS = "VPOLIS";
		
		/// <summary>
		/// Внутреннее имя поля "SPOLIS"
		/// </summary>
		public const string aSPOLIS = "SPOLIS";
		
		/// <summary>
		/// Внутреннее имя поля "NPOLIS"
		/// </summary>
		public const string aNPOLIS = "NPOLIS";
		
		/// <summary>
		/// Внутреннее имя поля "PHONE"
		/// </summary>
		public const string aPHONE = "PHONE";
		
		/// <summary>
		/// Внутреннее имя поля "DATE_OUT"
		/// </summary>
		public const string aDATE_OUT = "DATE_OUT";

		/// <summary>
		/// Внутреннее имя поля "Quarter"
		/// Внутренне поле рассчитанных ключей. Отвечает за квартал в котором пациент получил ДН диагноз в году
		/// </summary>
		public const string aQuarter = "Quarter";

		/// <summary>
		/// Внутреннее имя поля "ENP"
		/// </summary>
		public const string aENP = "ENP";

		/// <summary>
		/// Внутреннее имя поля "Diagnosis"
		/// </summary>
		public const string aDiagnosis = "Diagnosis";

		/// <summary>
		/// Внутреннее имя поля "DATE_BEGIN"
		/// </summary>
		public const string aDATE_BEGIN = "DATE_BEGIN";
		
		/// <summary>
		/// Внутреннее имя поля "DN_ID"
		/// </summary>
		public const string aDN_ID = "DN_ID";

		/// <summary>
		/// Внутреннее имя поля "CreationDate"
		/// Дата сохранения сведений о выполнении диспансеризации в ИР ЕИИС
		/// </summary>
		public const string aCreationDate = "CreationDate";

		/// <summary>
		/// Внутреннее имя поля "DnPeriodicity"
		/// Периодичность в месяцах следующего диспансерного осмотра
		/// </summary>
		public const string aDnPeriodicity = "DnPeriodicity";

		/// <summary>
		/// Внутреннее имя поля "FileName"
		/// Имя файла
		/// </summary>
		public const string aFileName = "FileName";

		/// <summary>
		/// Внутреннее имя поля "DATE_GR"
		/// Дата постановки на диспансерное наблюдение
		/// </summary>
		public const string aDATE_GR = "DATE_GR";

		/// <summary>
		/// Внутреннее имя поля "DATE_P"
		/// Дата плановой явки на очередное динамическое наблюдение
		/// </summary>
		public const string aDATE_P = "DATE_P";

		/// <summary>
		/// Внутреннее имя поля "DispDirectRegDays"
		/// Внутренне поле рассчитанных ключей. Отвечает за количество дней между SN_POS и DATE_1
		/// </summary>
		public const string aDispDirectRegDays = "DispDirectRegDays";

		#endregion

		#region Названия выбора 

		/// <summary>
		/// Внутреннее имя поля "DN_PLACE"
		/// Место проведения обследования
		/// </summary>
		public const string chDN_PLACE = "DN_PLACE";

		/// <summary>
		/// Внутреннее имя поля "RESULT_OUT"
		/// Результат обследования / Причина снятия с учета
		/// </summary>
		public const string chRESULT_OUT = "RESULT_OUT";

		/// <summary>
		/// Внутреннее имя поля "Status"
		/// Статус записи о ходе диспансеризации
		/// </summary>
		public const string chStatus = "Status";

		/// <summary>
		/// Внутреннее имя поля "GROUP_DN"
		/// Группа диспансерного наблюдения
		/// </summary>
		public const string chGROUP_DN = "GROUP_DN";

		#endregion

		#region Названия указателей 

		/// <summary>
		/// Внутреннее имя указателя "Sex"
		/// </summary>
		public const string pSex = "Sex";

		/// <summary>
		/// Внутреннее имя указателя "DnFileIn"
		/// </summary>
		public const string pDnFileIn = "DnFileIn";

		/// <summary>
		/// Внутреннее имя указателя "DnFileOut"
		/// </summary>
		public const string pDnFileOut = "DnFileOut";

		/// <summary>
		/// Внутреннее имя указателя "DS_DISP"
		/// </summary>
		public const string pDS_DISP = "DS_DISP";

		/// <summary>
		/// Внутреннее имя указателя "MO_IN"
		/// </summary>
		public const string pMO_IN = "MO_IN";

		/// <summary>
		/// Внутреннее имя указателя "Insured"
		/// </summary>
		public const string pInsured = "Insured";

		/// <summary>
		/// Внутреннее имя указателя "V021Speciality"
		/// </summary>
		public const string pV021Speciality = "V021Speciality";

		/// <summary>
		/// Внутреннее имя указателя "DnFile"
		/// </summary>
		public const string pDnFile = "DnFile";

		/// <summary>
		/// Внутреннее имя указателя "Post"
		/// </summary>
		public const string pPost = "Post";

		#endregion

		#region Названия детейлов 

		/// <summary>
		/// Внутреннее имя коллекции детейла "DnFacts"
		/// Факты диспансеризации
		/// </summary>
		public const string cDnFacts = "DnFacts";

		/// <summary>
		/// Внутреннее имя коллекции детейла "Presences"
		/// Уточненый график явок
		/// </summary>
		public const string cPresences = "Presences";

		#endregion




		#region Объявления StepAttribute

		/// <summary>
		/// Объявление для доступа к атрибуту "DnItemID"
		/// </summary>
		public static readonly StepString siaDnItemID = new StepString(aDnItemID);

		/// <summary>
		/// Объявление для доступа к атрибуту "DATE_IN"
		/// </summary>
		public static readonly StepString siaDATE_IN = new StepString(aDATE_IN);

		/// <summary>
		/// Объявление для доступа к атрибуту "SNILS_VR"
		/// </summary>
		public static readonly StepString siaSNILS_VR = new StepString(aSNILS_VR);

		/// <summary>
		/// Объявление для доступа к атрибуту "ID_PAC"
		/// </summary>
		public static readonly StepString siaID_PAC = new StepString(aID_PAC);

		/// <summary>
		/// Объявление для доступа к атрибуту "FAM"
		/// </summary>
		public static readonly StepString siaFAM = new StepString(aFAM);

		/// <summary>
		/// Объявление для доступа к атрибуту "IM"
		/// </summary>
		public static readonly StepString siaIM = new StepString(aIM);

		/// <summary>
		/// Объявление для доступа к атрибуту "OT"
		/// </summary>
		public static readonly StepString siaOT = new StepString(aOT);

		/// <summary>
		/// Объявление для доступа к атрибуту "DR"
		/// </summary>
		public static readonly StepString siaDR = new StepString(aDR);

		/// <summary>
		/// Объявление для доступа к атрибуту "VPOLIS"
		/// </summary>
		public static readonly StepString siaVPOLIS = new StepString(aVPOLIS);

		/// <summary>
		/// Объявление для доступа к атрибуту "SPOLIS"
		/// </summary>
		public static readonly StepString siaSPOLIS = new StepString(aSPOLIS);

		/// <summary>
		/// Объявление для доступа к атрибуту "NPOLIS"
		/// </summary>
		public static readonly StepString siaNPOLIS = new StepString(aNPOLIS);

		/// <summary>
		/// Объявление для доступа к атрибуту "PHONE"
		/// </summary>
		public static readonly StepString siaPHONE = new StepString(aPHONE);

		/// <summary>
		/// Объявление для доступа к атрибуту "DATE_OUT"
		/// </summary>
		public static readonly StepString siaDATE_OUT = new StepString(aDATE_OUT);

		/// <summary>
		/// Объявление для доступа к атрибуту "Quarter"
		/// Внутренне поле рассчитанных ключей. Отвечает за квартал в котором пациент получил ДН диагноз в году
		/// </summary>
		public static readonly StepString siaQuarter = new StepString(aQuarter);

		/// <summary>
		/// Объявление для доступа к атрибуту "ENP"
		/// </summary>
		public static readonly StepString siaENP = new StepString(aENP);

		/// <summary>
		/// Объявление для доступа к атрибуту "Diagnosis"
		/// </summary>
		public static readonly StepString siaDiagnosis = new StepString(aDiagnosis);

		/// <summary>
		/// Объявление для доступа к атрибуту "DATE_BEGIN"
		/// </summary>
		public static readonly StepString siaDATE_BEGIN = new StepString(aDATE_BEGIN);

		/// <summary>
		/// Объявление для доступа к атрибуту "DN_ID"
		/// </summary>
		public static readonly StepString siaDN_ID = new StepString(aDN_ID);

		/// <summary>
		/// Объявление для доступа к атрибуту "CreationDate"
		/// Дата сохранения сведений о выполнении диспансеризации в ИР ЕИИС
		/// </summary>
		public static readonly StepString siaCreationDate = new StepString(aCreationDate);

		/// <summary>
		/// Объявление для доступа к атрибуту "DnPeriodicity"
		/// Периодичность в месяцах следующего диспансерного осмотра
		/// </summary>
		public static readonly StepString siaDnPeriodicity = new StepString(aDnPeriodicity);

		/// <summary>
		/// Объявление для доступа к атрибуту "FileName"
		/// Имя файла
		/// </summary>
		public static readonly StepString siaFileName = new StepString(aFileName);

		/// <summary>
		/// Объявление для доступа к атрибуту "DATE_GR"
		/// Дата постановки на диспансерное наблюдение
		/// </summary>
		public static readonly StepString siaDATE_GR = new StepString(aDATE_GR);

		/// <summary>
		/// Объявление для доступа к атрибуту "DATE_P"
		/// Дата плановой явки на очередное динамическое наблюдение
		/// </summary>
		public static readonly StepString siaDATE_P = new StepString(aDATE_P);

		/// <summary>
		/// Объявление для доступа к атрибуту "DispDirectRegDays"
		/// Внутренне поле рассчитанных ключей. Отвечает за количество дней между SN_POS и DATE_1
		/// </summary>
		public static readonly StepString siaDispDirectRegDays = new StepString(aDispDirectRegDays);

		#endregion

		#region Объявления StepChoice

		/// <summary>
		/// Объявление для доступа к выбору "DN_PLACE"
		/// Место проведения обследования
		/// </summary>
		public static readonly StepString sichDN_PLACE = new StepString(chDN_PLACE);

		/// <summary>
		/// Объявление для доступа к выбору "RESULT_OUT"
		/// Результат обследования / Причина снятия с учета
		/// </summary>
		public static readonly StepString sichRESULT_OUT = new StepString(chRESULT_OUT);

		/// <summary>
		/// Объявление для доступа к выбору "Status"
		/// Статус записи о ходе диспансеризации
		/// </summary>
		public static readonly StepString sichStatus = new StepString(chStatus);

		/// <summary>
		/// Объявление для доступа к выбору "GROUP_DN"
		/// Группа диспансерного наблюдения
		/// </summary>
		public static readonly StepString sichGROUP_DN = new StepString(chGROUP_DN);

		#endregion

		#region Объявления StepPointer

		/// <summary>
		/// Объявление для доступа к указателю "Sex"
		/// </summary>
		public static readonly StepString sipSex = new StepString(pSex);

		/// <summary>
		/// Объявление для доступа к указателю "DnFileIn"
		/// </summary>
		public static readonly StepString sipDnFileIn = new StepString(pDnFileIn);

		/// <summary>
		/// Объявление для доступа к указателю "DnFileOut"
		/// </summary>
		public static readonly StepString sipDnFileOut = new StepString(pDnFileOut);

		/// <summary>
		/// Объявление для доступа к указателю "DS_DISP"
		/// </summary>
		public static readonly StepString sipDS_DISP = new StepString(pDS_DISP);

		/// <summary>
		/// Объявление для доступа к указателю "MO_IN"
		/// </summary>
		public static readonly StepString sipMO_IN = new StepString(pMO_IN);

		/// <summary>
		/// Объявление для доступа к указателю "Insured"
		/// </summary>
		public static readonly StepString sipInsured = new StepString(pInsured);

		/// <summary>
		/// Объявление для доступа к указателю "V021Speciality"
		/// </summary>
		public static readonly StepString sipV021Speciality = new StepString(pV021Speciality);

		/// <summary>
		/// Объявление для доступа к указателю "DnFile"
		/// </summary>
		public static readonly StepString sipDnFile = new StepString(pDnFile);

		/// <summary>
		/// Объявление для доступа к указателю "Post"
		/// </summary>
		public static readonly StepString sipPost = new StepString(pPost);

		#endregion

		#region Объявления StepChildList

		/// <summary>
		/// Объявление для доступа к коллекции "DnFacts"
		/// Факты диспансеризации
		/// </summary>
		public static readonly StepString sicDnFacts = new StepString(cDnFacts);

		/// <summary>
		/// Объявление для доступа к коллекции "Presences"
		/// Уточненый график явок
		/// </summary>
		public static readonly StepString sicPresences = new StepString(cPresences);

        #endregion

        #endregion

    }
}
