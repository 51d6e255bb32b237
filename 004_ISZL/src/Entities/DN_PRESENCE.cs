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
    public partial class DN_PRESENCE: ISZLDataObject
    {

		#region Получение экземпляра объекта

		/// <summary>
		/// Создание экземпляра объекта
		/// </summary>
		/// <param name="isNew">Признак добавления нового объекта. Используется для всех необходимых перекрываемых методов </param>
		/// /// <param name="apartment">приложение. Если значение null, то используется по-умолчанию текущее</param>
		public static DN_PRESENCE GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
		{
			// With no apartment given, the default current application creates the instance;
			// otherwise the given apartment does.
			if (apartment == null)
			    return (DN_PRESENCE)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
			else
				return (DN_PRESENCE)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Получение экземпляра объекта по заранее определенному значению первичного ключа
		/// </summary>
		/// <param name="primaryKey">Значение первичного ключа</param>
		/// <param name="apartment">приложение. Если значение null, то используется по-умолчанию текущее</param>
		public static DN_PRESENCE GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
		{
			// Lookup by primary key, using the given apartment or the default current one when
			// null.
			if (apartment == null)
			    return (DN_PRESENCE) PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
			else
			    return (DN_PRESENCE)apartment.GetInstance(_Entity, primaryKey);
		}

        #endregion

		/// <inheritdoc/>
		protected override void Initialize()
		{
			// Every new visit starts as a planned visit (value 0); PLACE is set before base
			// initialisation so the base already sees it.
			PLACE.Value = _PLACE._0;
			// Base initialisation runs after the PLACE default is assigned.
			base.Initialize();
		}

		/// <inheritdoc/>
		public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
		{
			// Same open-form command and icon as the observation record, added to every command
			// set regardless of the arguments.
			collection.AddToAll(ProcessCommand.CreateForObjectDefault(OpenFormCommandName, "COMMAND_OPEN_FORM", ProcessCommandPurpose.Modifier), "VCLib.Client", "VCLib.Client.DbControls.Icons.Properties.ico");
		}

		/// <inheritdoc/>
		public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
		{
			// The base set is extended rather than replaced, so base requirements still load in
			// every context.
			PathsCollection attributes = base.GetRequiredAttributes(context);

			// DnStatus is requested only for style computation, since GetStyle is the reader of it
			// here.
			if (context is StyleContext)
			{
				// GetStyle reads this choice; it must be loaded for the colour lookup to have a
				// value.
				attributes.Add(sichDnStatus);
			}

			return attributes;
		}

		/// <inheritdoc/>
		public override string GetStyle(string styleType, string context)
		{
			// Only the COLOR_TYPE style is decided by the status; other style types get no style
			// from this override.
			if (styleType == "COLOR_TYPE")
			{
				// The attribute is unboxed to a nullable int, since it is not filled on first
				// save; an empty value gets no colour.
				var status = (int?) GetAttribute(new Path(sichDnStatus));
				// Status 1, case not closed, shows blue; status 2, paid or closed positively,
				// shows green.
				switch (status)
				{
					// Status 0 means no special status, so no colour is assigned and the method
					// returns null below.
					case _DnStatus._0: break;
					// Unclosed insurance case or no result yet from the fund or insurer.
					case _DnStatus._1: return "BLUE"; 
					// Case paid or closed with a positive result.
					case _DnStatus._2: return "GREEN"; 
				}
			}

			// Reached for status 0, any status outside 0 to 2, and any style type other than
			// COLOR_TYPE; the base style is not consulted.
			return null;
		}

		/// <inheritdoc/>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			// Framework factory that keeps the DN_PRESENCE type for objects bound to a
			// description, apartment and key.
			return new DN_PRESENCE(od, apartment, pkValue);
		}

		/// <inheritdoc/>
		protected override BaseObject KernelGetObject()
		{
			// Framework factory for an empty instance under the current DataName.
			return new DN_PRESENCE(DataName);
		}

		/// <summary>
		/// Конструктор объекта
		/// </summary>
		public DN_PRESENCE() : base(_Entity)
		{ }

		/// <summary>
		/// Конструктор объекта
		/// </summary>
		protected DN_PRESENCE(string DataName) : base(DataName)
		{ }

		/// <summary>
		/// Конструктор объекта
		/// </summary>
		protected DN_PRESENCE(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue)
		{ }

		/// <summary>
		/// Конструктор объекта.
		/// Необходим для реализации сериализации объекта
		/// </summary>
		/// <param name="info">Объект, содержащий сериализованные данные о типе объекта</param>
		/// <param name="context">Объект, содержащий контекстные сериализованные данные об источнике сериализованного объекта</param>
		protected DN_PRESENCE(SerializationInfo info, StreamingContext context) : base(info, context)
		{ }

		#region Поля, скрипты, подписи и параметры для доступа к ним

		#region Скрипты для работы с фильтрами

		/// <summary>
		/// Описание класса,отображаемое в пользовательском интерфейсе
		/// </summary>
		public new const string ObjectDescription = "Плановые посещения";

		/// <summary>
		/// Внутреннее имя класса
		/// </summary>
		public const string _Entity = "ISZL.DN_PRESENCE";

		#endregion

		#region Поля объекта

		/// <summary>
		/// Свойство для доступа к полю "DnPresenceID"
		/// </summary>
		public GuidField DnPresenceID => (GuidField)Fields[aDnPresenceID];

		/// <summary>
		/// Свойство для доступа к полю "DATE_PLAN"
		/// </summary>
		public DateTimeField DATE_PLAN => (DateTimeField)Fields[aDATE_PLAN];

		/// <summary>
		/// Свойство для доступа к полю "SNILS_VR1"
		/// </summary>
		public StringField SNILS_VR1 => (StringField)Fields[aSNILS_VR1];

		/// <summary>
		/// Свойство для доступа к полю "CreationDate"
		/// Дата поставноки явки
		/// </summary>
		public DateTimeField CreationDate => (DateTimeField)Fields[aCreationDate];

		/// <summary>
		/// Свойство для доступа к полю "PRESENCE_ID"
		/// </summary>
		public StringField PRESENCE_ID => (StringField)Fields[aPRESENCE_ID];

		/// <summary>
		/// Свойство для доступа к полю "PLACE"
		/// </summary>
		public ChoiceField PLACE => (ChoiceField)Fields[chPLACE];

		/// <summary>
		/// Свойство для доступа к полю "MO_P". 
		/// </summary>
		public F003_MO MO_P
		{
			// Medical organisation where the visit is planned, held as a pointer to the F003
			// reference entity.
			get => (F003_MO)Fields[pMO_P].Value;
			set => Fields[pMO_P].Value = value;
		}

		/// <summary>
		/// Свойство для доступа к полю "DnItem". 
		/// </summary>
		public DN_ITEM DnItem
		{
			// Parent observation record; its Presences collection lists visits like this one.
			get => (DN_ITEM)Fields[pDnItem].Value;
			set => Fields[pDnItem].Value = value;
		}

		/// <summary>
		/// Свойство для доступа к полю "DnFact". 
		/// </summary>
		public DN_FACT DnFact
		{
			// Actual visit fact matching this plan; read through the lDnFact name, separate from
			// the calculated DnFactCalc pointer.
			get => (DN_FACT)Fields[lDnFact].Value;
			set => Fields[lDnFact].Value = value;
		}

		#endregion

		#region Значения выбора "PLACE"
		/// <summary>
		/// Внутрикадровые константы для доступа к значениям выбора "PLACE"
		/// </summary>
		public static class _PLACE
		{
			/// <summary>
			/// 0 - плановая явка
			/// Почему 0, потому что так исторически сложилось 
			/// </summary>
			public const int _0 = 0;

			/// <summary>
			/// 1 - по месту жительства
			/// Аналогично выше, требуется 0, 
			/// поэтому в этом выборе это значеие больше 
			/// не используется
			/// </summary>
			public const int _1 = 1;
		}

		#endregion

		#region Статусные значения 

		/// <summary>
		/// Значения специального статуса фактов/явок
		/// </summary>
		public static class _DnStatus
		{
			/// <summary>
			/// Нет специального статуса
			/// </summary>
			public const int _0 = 0;
			/// <summary>
			/// Страховой случай не закрыт или нет результата со стороны ТФОМС/СМО
			/// </summary>
			public const int _1 = 1;

			/// <summary>
			/// Страховой случай оплачен/закрыт с положительным результатом 
			/// </summary>
			public const int _2 = 2;
		}

		#endregion

		#region Названия полей 

		/// <summary>
		/// Внутреннее имя поля "DnPresenceID"
		/// </summary>
		public const string aDnPresenceID = "DnPresenceID";
		
		/// <summary>
		/// Внутреннее имя поля "DATE_PLAN"
		/// </summary>
		public const string aDATE_PLAN = "DATE_PLAN";
		
		/// <summary>
		/// Внутреннее имя поля "SNILS_VR1"
		/// </summary>
		public const string aSNILS_VR1 = "SNILS_VR1";

		/// <summary>
		/// Внутреннее имя поля "CreationDate"
		/// Дата поставноки явки
		/// </summary>
		public const string aCreationDate = "CreationDate";

		/// <summary>
		/// Внутреннее имя поля "PRESENCE_ID"
		/// </summary>
		public const string aPRESENCE_ID = "PRESENCE_ID";
		
		#endregion


		#region Названия выбора 

		/// <summary>
		/// Внутреннее имя поля "PLACE"
		/// Место
		/// </summary>
		public const string chPLACE = "PLACE";

		/// <summary>
		/// Внутреннее имя выбора "DnStatus"
		/// Специальный статус факта/явки заполняется в процессе обработки файлов в части сведений об ОСАГО, ОСМС. 
		/// При первичном сохранении факта/явки не заполняется
		/// </summary>
		public const string chDnStatus = "DnStatus";

		
		#endregion


		#region Названия указателей 

		/// <summary>
		/// Внутреннее имя указателя "MO_P"
		/// </summary>
		public const string pMO_P = "MO_P";

		/// <summary>
		/// Внутреннее имя указателя "DnItem"
		/// </summary>
		public const string pDnItem = "DnItem";

		/// <summary>
		/// Внутреннее имя указателя "DnFactCalc"
		/// Расчетный плановый факт
		/// Если факт плана является фактом выполнения другого плана, то указатель на план хранится в расчетном / техническом поле - DnFactCalc
		/// </summary>
		public const string pDnFactCalc = "DnFactCalc";

		/// <summary>
		/// Внутреннее имя указателя "DnFact"
		/// Непосредственный факт явки
		/// </summary>
		public const string lDnFact = "DnFact";

		#endregion


        #region Объявления StepAttribute

        /// <summary>
        /// Объявление для доступа к атрибуту "DnPresenceID"
        /// </summary>
        public static readonly StepString siaDnPresenceID = new StepString(aDnPresenceID);
        
        /// <summary>
        /// Объявление для доступа к атрибуту "DATE_PLAN"
        /// </summary>
        public static readonly StepString siaDATE_PLAN = new StepString(aDATE_PLAN);
        
        /// <summary>
        /// Объявление для доступа к атрибуту "SNILS_VR1"
        /// </summary>
        public static readonly StepString siaSNILS_VR1 = new StepString(aSNILS_VR1);

		/// <summary>
		/// Объявление для доступа к атрибуту "CreationDate"
		/// Дата поставноки явки
		/// </summary>
		public static readonly StepString siaCreationDate = new StepString(aCreationDate);

		/// <summary>
		/// Объявление для доступа к атрибуту "PRESENCE_ID"
		/// </summary>
		public static readonly StepString siaPRESENCE_ID = new StepString(aPRESENCE_ID);
        
        #endregion

		#region Объявления StepChoice

		/// <summary>
		/// Объявление для доступа к выбору "PLACE"
		/// </summary>
		public static readonly StepString sichPLACE = new StepString(chPLACE);

		/// <summary>
		/// Объявление для доступа к выбору "DnStatus"
		/// Специальный статус факта/явки заполняется в процессе обработки файлов в части сведений об ОСАГО, ОСМС. 
		/// При первичном сохранении факта/явки не заполняется
		/// </summary>
		public static readonly StepString sichDnStatus = new StepString(chDnStatus);

		#endregion
		
		#region Объявления StepPointer

		/// <summary>
		/// Объявление для доступа к указателю "MO_P"
		/// </summary>
		public static readonly StepString sipMO_P = new StepString(pMO_P);

		/// <summary>
		/// Объявление для доступа к указателю "DnItem"
		/// </summary>
		public static readonly StepString sipDnItem = new StepString(pDnItem);

		/// <summary>
		/// Объявление для доступа к указателю "DnFactCalc"
		/// Расчетный плановый факт
		/// Если факт плана является фактом выполнения другого плана, то указатель на план хранится в расчетном / техническом поле - DnFactCalc
		/// </summary>
		public static readonly StepString sipDnFactCalc = new StepString(pDnFactCalc);

		/// <summary>
		/// Объявление для доступа к указателю "DnFact"
		/// Непосредственный факт явки
		/// </summary>
		public static readonly StepString silDnFact = new StepString(lDnFact);
		
		#endregion
						
        #endregion

    }
}
