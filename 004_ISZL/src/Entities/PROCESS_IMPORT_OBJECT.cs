/*
 * Holds an item to import on top of PROCESS_OBJECT's process fields: a routing key, an integration
 * queue key, binary content, a file name and an outer id, plus the choice fields LoadType,
 * LoadFrom and LoadMode, whose integers are listed in the nested _LoadType, _LoadFrom and
 * _LoadMode classes. The two SetLoadModeByPackageType overloads fill LoadMode and LoadType from
 * the same table, keyed either by a package type code string or by an object's runtime type.
 * Unknown input raises ClientInformationException before either field changes. Instances are
 * created or loaded by entity name through the static GetInstance overloads.
 */
using System;
using System.Runtime.Serialization;
using PriteTra.Expression;
using VCLib.Entities;
using VCLib.Expressions.Forms;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.Handlers;
using PriteTra.Common.UI;
using PriteTra.Common.UI.Commands;
using PriteTra.Description;
using PriteTra.Service;
using VCLib.Exceptions;

namespace ISZL.Entities
{
	/// <summary>
	/// Inherits ProcessObjectID, RealProcessID, ProcessItemID and ParametersData from
	/// PROCESS_OBJECT but is named by its own _Entity, so the public constructor and GetInstance
	/// produce this type.
	/// </summary>
	[Serializable]
    public class PROCESS_IMPORT_OBJECT : PROCESS_OBJECT
    {
		public PROCESS_IMPORT_OBJECT() : base(_Entity){}
		protected PROCESS_IMPORT_OBJECT(string DataName) : base(DataName) {}
		protected PROCESS_IMPORT_OBJECT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) {}
		protected PROCESS_IMPORT_OBJECT(SerializationInfo info, StreamingContext context) : base(info, context) {}
		/// <summary>
		/// Both overrides return this subclass, so base code that creates objects through them gets
		/// a PROCESS_IMPORT_OBJECT, and the casts in GetInstance succeed.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) 
		{
			return new PROCESS_IMPORT_OBJECT(od, apartment, pkValue);
		}
		protected override BaseObject KernelGetObject()
		{
			return new PROCESS_IMPORT_OBJECT(this.DataName);
		}
		
		#region Атрибуты ---------------------------------------------------------
		public const string aRoutingKey = "RoutingKey";
		public const string aIntegrationQueueKey = "IntegrationQueueKey";
		public const string aContent = "Content";
		public const string aFilename = "Filename";
		public const string aOuterID = "OuterID";
		#endregion

		#region Поля -------------------------------------------------------------
		/// <summary>
		/// _LoadType and _LoadMode hold the integers that SetLoadModeByPackageType writes into
		/// LoadType and LoadMode; nothing in this class sets LoadFrom.
		/// </summary>
		public const string chLoadType = "LoadType";
		public const string chLoadFrom = "LoadFrom";
		public const string chLoadMode = "LoadMode";
		#endregion

		#region Коллекции --------------------------------------------------------
		#endregion

		#region Области ----------------------------------------------------------
		#endregion

		#region Группы ----------------------------------------------------------
		#endregion

		#region Параметризованный запрос -----------------------------------------
		/// <summary>
		/// Each getter casts the field stored under the matching name constant; a field of a
		/// different kind throws InvalidCastException.
		/// </summary>
		public StringField RoutingKey { get { return (StringField)this.Fields[aRoutingKey]; } }
		public GuidField IntegrationQueueKey { get { return (GuidField)this.Fields[aIntegrationQueueKey]; } }
		public ImageField Content { get { return (ImageField)this.Fields[aContent]; } }
		public StringField Filename { get { return (StringField)this.Fields[aFilename]; } }
		public StringField OuterID { get { return (StringField)this.Fields[aOuterID]; } }
		public ChoiceField LoadType { get { return (ChoiceField)this.Fields[chLoadType]; } }
		public ChoiceField LoadFrom { get { return (ChoiceField)this.Fields[chLoadFrom]; } }
		public ChoiceField LoadMode { get { return (ChoiceField)this.Fields[chLoadMode]; } }
		#endregion
		
		#region Внешние ключи ---------------------------------------------------
		#endregion

		#region Описание объекта -------------------------------------------------
		public const string ObjectDescription = "Объект для загрузки";
		public const string _Entity = "ISZL.PROCESS_IMPORT_OBJECT";
		/// <summary>
		/// A null apartment routes to the static BaseObject factory, otherwise the apartment's
		/// factory is used; the cast throws if the object returned for _Entity is not this type.
		/// </summary>
		public static PROCESS_IMPORT_OBJECT GetInstance(bool isNew = true, Apartment apartment = null)
{
			if( apartment == null )
				return (PROCESS_IMPORT_OBJECT) BaseObject.GetInstance(_Entity, isNew);
			return (PROCESS_IMPORT_OBJECT) apartment.GetInstance(_Entity, isNew);
		}
		public static PROCESS_IMPORT_OBJECT GetInstance(object primaryKey, Apartment apartment = null)
{
			if( apartment == null )
				return (PROCESS_IMPORT_OBJECT) BaseObject.GetInstance(_Entity, primaryKey);
			return (PROCESS_IMPORT_OBJECT) apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion

		#region Шаги для обращения к полям объекта -------------------------------
		/// <summary>
		/// Steps wrap the same name constants as the properties above, including the choice fields,
		/// so expressions use exactly the names found in Fields.
		/// </summary>
		public static readonly StepString siaRoutingKey = new StepString(aRoutingKey);
		public static readonly StepString siaIntegrationQueueKey = new StepString(aIntegrationQueueKey);
		public static readonly StepString siaContent = new StepString(aContent);
		public static readonly StepString siaFilename = new StepString(aFilename);
		public static readonly StepString siaOuterID = new StepString(aOuterID);
		public static readonly StepString sichLoadType = new StepString(chLoadType);
		public static readonly StepString sichLoadFrom = new StepString(chLoadFrom);
		public static readonly StepString sichLoadMode = new StepString(chLoadMode);
		#endregion

        /// <summary>
        /// Перечисление LoadMode.
        /// </summary>
		public static class _LoadMode
		{
			/// <summary>
			/// Прямые: объекты.
			/// </summary>
			public const int _0 = 0;
			/// <summary>
			/// Прямые: информирование.
			/// </summary>
			public const int _1 = 1;
			/// <summary>
			/// Прямые: вызов для интервью.
			/// </summary>
			public const int _2 = 2;
			/// <summary>
			/// Прямые: разбор услуг.
			/// </summary>
			public const int _3 = 3;
			/// <summary>
			/// Прямые: взыскание начислений.
			/// </summary>
			public const int _4 = 4;
			/// <summary>
			/// ДН: объекты ЛС и АРМ ПП.
			/// </summary>
			public const int _6 = 6;
			/// <summary>
			/// ДН: взыскание начислений.
			/// </summary>
			public const int _7 = 7;
			/// <summary>
			/// ДН: плательщики.
			/// </summary>
			public const int _8 = 8;
			/// <summary>
			/// ДН: группы услуг.
			/// </summary>
			public const int _9 = 9;
			/// <summary>
			/// СЧЕТА: данные.
			/// </summary>
			public const int _11 = 11;
			/// <summary>
			/// Values 12 through 23 carry no description in this class, and neither
			/// SetLoadModeByPackageType overload assigns them; the sequence also skips 5 and 10.
			/// </summary>
			public const int _12 = 12;
			public const int _13 = 13;
			public const int _14 = 14;
			public const int _15 = 15;
			public const int _16 = 16;
			public const int _17 = 17;
			public const int _18 = 18;
			public const int _19 = 19;
			public const int _20 = 20;
			public const int _21 = 21;
			public const int _22 = 22;
			public const int _23 = 23;
			/// <summary>
			/// Прямые: ГИС.
			/// </summary>
			public const int _24 = 24;
			/// <summary>
			/// Values 25 to 27 are likewise undescribed and never assigned here; from 24 on, only
			/// 24 and 28 come out of the package type mapping.
			/// </summary>
			public const int _25 = 25;
			public const int _26 = 26;
			public const int _27 = 27;
			/// <summary>
			/// ВЦОН: обращение в форме ВЦОН.
			/// </summary>
			public const int _28 = 28;
		}

        /// <summary>
        /// Перечисление LoadType.
        /// </summary>
		public static class _LoadType
		{
			/// <summary>
			/// Обычная.
			/// </summary>
			public const int _0 = 0;
			/// <summary>
			/// Удаление.
			/// </summary>
			public const int _1 = 1;
			/// <summary>
			/// Идентификация.
			/// </summary>
			public const int _2 = 2;
		}

        /// <summary>
        /// Перечисление LoadFrom.
        /// </summary>
		public static class _LoadFrom
		{
			/// <summary>
			/// Парсинг файла.
			/// </summary>
			public const int _0 = 0;
			/// <summary>
			/// Из пакета DB_EXCHANGE.
			/// </summary>
			public const int _1 = 1;
			/// <summary>
			/// По обращению в ВЦОН.
			/// </summary>
			public const int _2 = 2;
			/// <summary>
			/// По обращению5.
			/// </summary>
			public const int _3 = 3;
		}

		#region Методы -----------------------------------------------------------

        /// <summary>
        /// Установить режим загрузки по типу пакета файла интеграции
        /// </summary>
        /// <param name="packageType">Тип пакета в БД ISZL</param>
        public void SetLoadModeByPackageType(string packageType)
        {
            // Maps a package type code to a LoadMode and LoadType pair by exact, case-sensitive
            // string match. Most codes give LoadType _0 with their own mode, and several codes
            // share one mode. A null or unlisted code matches no case and lands in default.
            switch (packageType)
            {
                case "DISP_DIRECT_FILE":
                    this.LoadMode.Value = _LoadMode._0;
                    this.LoadType.Value = _LoadType._0;
                    break;
                case "DISP_DIRECT_INFO_FILE":
					this.LoadMode.Value = _LoadMode._1;
					this.LoadType.Value = _LoadType._0;
					break;
                case "DISP_DIRECT_INTERVIEW_FILE":
					this.LoadMode.Value = _LoadMode._2;
					this.LoadType.Value = _LoadType._0;
					break;
                case "DISP_DIRECT":
                    this.LoadMode.Value = _LoadMode._3;
                    this.LoadType.Value = _LoadType._0;
                    break;
                // DISP_DIRECT_IDENT keeps DISP_DIRECT's mode 3 and differs only in LoadType:
                // DISP_DIRECT gives (3, 0), DISP_DIRECT_IDENT gives (3, 2). It is the only code
                // here with a LoadType other than _0.
                case "DISP_DIRECT_IDENT":
                    this.LoadMode.Value = _LoadMode._3;
                    this.LoadType.Value = _LoadType._2;
                    break;
                // Stacked labels send both the plain code and its _FILE code to one branch, so
                // DISP_DIRECT_FACT and DISP_DIRECT_FACT_FILE both give mode 4, type 0; DN_FACT and
                // DN_FACT_FILE below share mode 7 the same way.
                case "DISP_DIRECT_FACT":
                case "DISP_DIRECT_FACT_FILE":
                    this.LoadMode.Value = _LoadMode._4;
                    this.LoadType.Value = _LoadType._0;
                    break;
                case "DN_INFO_FILE":
					this.LoadMode.Value = _LoadMode._6;
					this.LoadType.Value = _LoadType._0;
					break;
                case "DN_FACT":
                case "DN_FACT_FILE":
					this.LoadMode.Value = _LoadMode._7;
					this.LoadType.Value = _LoadType._0;
					break;
                case "DN_FILE":
                    this.LoadMode.Value = _LoadMode._8;
                    this.LoadType.Value = _LoadType._0;
                    break;
                case "DN_ITEM":
                    this.LoadMode.Value = _LoadMode._9;
                    this.LoadType.Value = _LoadType._0;
                    break;
                case "SCHET_FILE":
                    this.LoadMode.Value = _LoadMode._11;
                    this.LoadType.Value = _LoadType._0;
                    break;
                case "DISP_DIRECT_GIS":
                    this.LoadMode.Value = _LoadMode._24;
                    this.LoadType.Value = _LoadType._0;
                    break;
                case "APPEAL_TO_CALL_CENTER":
                    this.LoadMode.Value = _LoadMode._28;
                    this.LoadType.Value = _LoadType._0;
                    break;
                // The throw comes before any assignment, so LoadMode and LoadType keep their old
                // values for an unknown code; for a null code the concatenation puts an empty name
                // in the message.
                default:
                    throw new ClientInformationException("Неизвестный тип пакета файла интеграции: " + packageType + "!");
            }
        }

        /// <summary>
        /// Установить режим загрузки по типу пакета файла интеграции
        /// </summary>
        /// <param name="bo">Полиморфический объект BaseObject</param>
        public void SetLoadModeByPackageType(BaseObject bo)
        {
            // Applies the same table as the string overload, but selects the branch by the runtime
            // type of bo through type patterns. Cases are tried top to bottom and the first type
            // bo is an instance of wins, so an object of a subclass of a listed type takes that
            // type's mapping. A null bo matches no type pattern and falls to default.
            switch (bo)
            {
                case DISP_DIRECT_FILE:
                    this.LoadMode.Value = _LoadMode._0;
                    this.LoadType.Value = _LoadType._0;
                    break;
                // This branch also accepts DISP_DIRECT_INFO objects. The string overload has no
                // DISP_DIRECT_INFO case and sends that code to its default, so the two overloads
                // have to be edited together whenever the table changes.
                case DISP_DIRECT_INFO_FILE or DISP_DIRECT_INFO:
                    this.LoadMode.Value = _LoadMode._1;
                    this.LoadType.Value = _LoadType._0;
                    break;
                case DISP_DIRECT_INTERVIEW_FILE:
                    this.LoadMode.Value = _LoadMode._2;
                    this.LoadType.Value = _LoadType._0;
                    break;
                case DISP_DIRECT:
                    this.LoadMode.Value = _LoadMode._3;
                    this.LoadType.Value = _LoadType._0;
                    break;
                // Example: a DISP_DIRECT_IDENT object gives mode 3 with LoadType _2, matching the
                // string overload's pair for the same code.
                case DISP_DIRECT_IDENT:
                    this.LoadMode.Value = _LoadMode._3;
                    this.LoadType.Value = _LoadType._2;
                    break;
                case DISP_DIRECT_FACT or DISP_DIRECT_FACT_FILE:
                    this.LoadMode.Value = _LoadMode._4;
                    this.LoadType.Value = _LoadType._0;
                    break;
                case DN_INFO_FILE:
                    this.LoadMode.Value = _LoadMode._6;
                    this.LoadType.Value = _LoadType._0;
                    break;
                case DN_FACT or DN_FACT_FILE:
                    this.LoadMode.Value = _LoadMode._7;
                    this.LoadType.Value = _LoadType._0;
                    break;
                case DN_FILE:
                    this.LoadMode.Value = _LoadMode._8;
                    this.LoadType.Value = _LoadType._0;
                    break;
                case DN_ITEM:
                    this.LoadMode.Value = _LoadMode._9;
                    this.LoadType.Value = _LoadType._0;
                    break;
                case SCHET_FILE:
                    this.LoadMode.Value = _LoadMode._11;
                    this.LoadType.Value = _LoadType._0;
                    break;
                case DISP_DIRECT_GIS:
                    this.LoadMode.Value = _LoadMode._24;
                    this.LoadType.Value = _LoadType._0;
                    break;
                case APPEAL_TO_CALL_CENTER:
                    this.LoadMode.Value = _LoadMode._28;
                    this.LoadType.Value = _LoadType._0;
                    break;
                // Reached by any unlisted type. With a null bo, reading bo.DisplayName here throws
                // NullReferenceException before the ClientInformationException is built.
                default:
                    throw new ClientInformationException("Неизвестный тип пакета файла интеграции: " + bo.DisplayName + "!");
            }
        }

        #endregion
    }
}
