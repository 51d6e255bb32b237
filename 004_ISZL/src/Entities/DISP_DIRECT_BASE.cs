using System;
namespace ISZL.Entities
{
	/// <summary>
	/// Базовая сущность профилактических мероприятий
	/// </summary>
	[Serializable]
	public class DISP_DIRECT_BASE : ISZLDataObject
	{
	
	#region Имена полей
		
		/// <summary>
		/// Идентификатор атрибута "Идентификатор"
		/// </summary>
		public const string aDispDirectID = "DispDirectID";
		
		/// <summary>
		/// Идентификатор атрибута "Фамилия"
		/// </summary>
		public const string aFAM = "FAM";
		
		/// <summary>
		/// Идентификатор атрибута "Имя"
		/// </summary>
		public const string aIM = "IM";
		
		/// <summary>
		/// Идентификатор атрибута "Отчество"
		/// </summary>
		public const string aOT = "OT";
		
		/// <summary>
		/// Идентификатор атрибута "Дата рождения"
		/// </summary>
		public const string aDR = "DR";
		
		/// <summary>
		/// Идентификатор атрибута "Серия полиса"
		/// </summary>
		public const string aSPOLIS = "SPOLIS";
		
		/// <summary>
		/// Идентификатор атрибута "Номер полиса"
		/// </summary>
		public const string aNPOLIS = "NPOLIS";
		
		/// <summary>
		/// Идентификатор атрибута "Серия документа"
		/// </summary>
		public const string aDOCSER = "DOCSER";
		
		/// <summary>
		/// Идентификатор атрибута "Номер документа"
		/// </summary>
		public const string aDOCNUM = "DOCNUM";
		
		/// <summary>
		/// Идентификатор атрибута "Комментарий"
		/// </summary>
		public const string aCOMENTP = "COMENTP";
		
		/// <summary>
		/// Идентификатор атрибута "Код МО"
		/// </summary>
		public const string aMR = "MR";
		
		/// <summary>
		/// Идентификатор атрибута "Год"
		/// </summary>
		public const string aYEAR = "YEAR";
		
		/// <summary>
		/// Идентификатор атрибута "ЕНП"
		/// </summary>
		public const string aENP = "ENP";
		
		/// <summary>
		/// Идентификатор атрибута "Подразделение МО"
		/// </summary>
		public const string aPODR = "PODR";
		
		/// <summary>
		/// Идентификатор атрибута "Участок"
		/// </summary>
		public const string aUCH = "UCH";
		
		/// <summary>
		/// Идентификатор атрибута "Номер квартала"
		/// </summary>
		public const string aQuarter = "Quarter";
		
		/// <summary>
		/// Идентификатор атрибута "Идентификатор пациента"
		/// </summary>
		public const string aID_PAC = "ID_PAC";
		
		/// <summary>
		/// Идентификатор атрибута "Идентификатор"
		/// </summary>
		public const string aID = "ID";
		
		/// <summary>
		/// Идентификатор атрибута "СНИЛС пациента"
		/// </summary>
		public const string aSNILS_P = "SNILS_P";
		
		/// <summary>
		/// Идентификатор атрибута "СНИЛС врача проводившего анкетирование"
		/// </summary>
		public const string aSNILS_D = "SNILS_D";
		
		/// <summary>
		/// Идентификатор атрибута "Дата создания записи"
		/// </summary>
		public const string aCreationDate = "CreationDate";
		
		/// <summary>
		/// Идентификатор атрибута "Имя файла в котором была создана запись"
		/// </summary>
		public const string aFileName = "FileName";
		
		/// <summary>
		/// Идентификатор атрибута "Ид. входящего сообщения"
		/// </summary>
		public const string aIntegrationMessageLogID = "IntegrationMessageLogID";
		
	#endregion
	
	#region Имена селекторов
		
		/// <summary>
		/// Идентификатор атрибута "Тип полиса"
		/// </summary>
		public const string chVPOLIS = "VPOLIS";
		
		/// <summary>
		/// Идентификатор атрибута "Месяц в квартале"
		/// </summary>
		public const string chMONTH_Q = "MONTH_Q";
		
		/// <summary>
		/// Идентификатор атрибута "Состояние записи"
		/// </summary>
		public const string chDispStatus = "DispStatus";
		
	#endregion

	#region Имена связей

		/// <summary>
		/// Идентификатор связи обратной "Файл направлений на ПМ"
		/// </summary>
		public const string pDispDirectFile = "DispDirectFile";

		/// <summary>
		/// Идентификатор связи прямой "Врачебная специализация"
		/// </summary>
		public const string pF011DocumentType = "F011DocumentType";

		/// <summary>
		/// Идентификатор связи прямой "Ссылка на факт ПМ"
		/// </summary>
		public const string pDispDirect = "DispDirect";

		/// <summary>
		/// Идентификатор связи прямой "Типы диспансеризации"
		/// </summary>
		public const string pV016Dispt = "V016Dispt";

		/// <summary>
		/// Идентификатор связи обратной "Файл с фактом прохождения диспансеризации по перечню"
		/// </summary>
		public const string pDispDirectFactFile = "DispDirectFactFile";

		/// <summary>
		/// Идентификатор связи прямой "Застрахованный"
		/// </summary>
		public const string pInsured = "Insured";

		/// <summary>
		/// Идентификатор связи прямой "Сведения по страхованию"
		/// </summary>
		public const string pInsuredPolicyRecord = "InsuredPolicyRecord";

		/// <summary>
		/// Идентификатор связи прямой "Пол"
		/// </summary>
		public const string pSex = "Sex";

		/// <summary>
		/// Идентификатор связи прямой "Схет и случай"
		/// </summary>
		public const string pSchetSluch = "SchetSluch";

		/// <summary>
		/// Идентификатор связи прямой "F003 - Справочник МО"
		/// </summary>
		public const string pF003Mo = "F003Mo";

		/// <summary>
		/// Идентификатор связи прямой "F002 - ТФОМС и СМО"
		/// </summary>
		public const string pF002Smo = "F002Smo";

		/// <summary>
		/// Идентификатор связи прямой "Протоколы работы с интеграционными сообщениями"
		/// </summary>
		public const string pIntegrationMessageLog = "IntegrationMessageLog";
	#endregion

	#region Имена ссылок

		/// <summary>
		/// Идентификатор ссылочного указателя "Ссылка на факт ПМ"
		/// </summary>
		public const string lDispDirectLink = "DispDirectLink";

		/// <summary>
		/// Идентификатор ссылочного указателя "DISP_DIRECT_FACT"
		/// </summary>
		public const string lDispDirectFactLink = "DispDirectFactLink";
	#endregion
	
	#region Имена коллекций
			
		/// <summary>
		/// Идентификатор атрибута "Сведения ПМ по направлению"
		/// </summary>
		public const string cDispDirectInfos = "DispDirectInfos";
			
		/// <summary>
		/// Идентификатор атрибута "Приглашения о приеме"
		/// </summary>
		public const string cDispDirectInterviews = "DispDirectInterviews";
			
		/// <summary>
		/// Идентификатор атрибута "Cостояния записи"
		/// </summary>
		public const string cDispDirectStatus = "DispDirectStatus";
			
		/// <summary>
		/// Идентификатор атрибута "Контактные данные застрахованного"
		/// </summary>
		public const string cPatientContacts = "PatientContacts";
			
		/// <summary>
		/// Идентификатор атрибута "Результаты анкетирования при проведении ПМ"
		/// </summary>
		public const string cDispDirectQuestionings = "DispDirectQuestionings";
		
		#region Имена степов
		
		/// <summary>
		/// Ссылка на атрибут "Идентификатор"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaDispDirectID = new(aDispDirectID);
		
		/// <summary>
		/// Ссылка на атрибут "Фамилия"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaFAM = new(aFAM);
		
		/// <summary>
		/// Ссылка на атрибут "Имя"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaIM = new(aIM);
		
		/// <summary>
		/// Ссылка на атрибут "Отчество"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaOT = new(aOT);
		
		/// <summary>
		/// Ссылка на атрибут "Дата рождения"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaDR = new(aDR);
		
		/// <summary>
		/// Ссылка на атрибут "Серия полиса"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaSPOLIS = new(aSPOLIS);
		
		/// <summary>
		/// Ссылка на атрибут "Номер полиса"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaNPOLIS = new(aNPOLIS);
		
		/// <summary>
		/// Ссылка на атрибут "Серия документа"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaDOCSER = new(aDOCSER);
		
		/// <summary>
		/// Ссылка на атрибут "Номер документа"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaDOCNUM = new(aDOCNUM);
		
		/// <summary>
		/// Ссылка на атрибут "Комментарий"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaCOMENTP = new(aCOMENTP);
		
		/// <summary>
		/// Ссылка на атрибут "Код МО"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaMR = new(aMR);
		
		/// <summary>
		/// Ссылка на атрибут "Год"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaYEAR = new(aYEAR);
		
		/// <summary>
		/// Ссылка на атрибут "ЕНП"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaENP = new(aENP);
		
		/// <summary>
		/// Ссылка на атрибут "Подразделение МО"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaPODR = new(aPODR);
		
		/// <summary>
		/// Ссылка на атрибут "Участок"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaUCH = new(aUCH);
		
		/// <summary>
		/// Ссылка на атрибут "Номер квартала"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaQuarter = new(aQuarter);
		
		/// <summary>
		/// Ссылка на атрибут "Идентификатор пациента"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaID_PAC = new(aID_PAC);
		
		/// <summary>
		/// Ссылка на атрибут "Идентификатор"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaID = new(aID);
		
		/// <summary>
		/// Ссылка на атрибут "СНИЛС пациента"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaSNILS_P = new(aSNILS_P);
		
		/// <summary>
		/// Ссылка на атрибут "СНИЛС врача проводившего анкетирование"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaSNILS_D = new(aSNILS_D);
		
		/// <summary>
		/// Ссылка на атрибут "Дата создания записи"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaCreationDate = new(aCreationDate);
		
		/// <summary>
		/// Ссылка на атрибут "Имя файла в котором была создана запись"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaFileName = new(aFileName);
		
		/// <summary>
		/// Ссылка на атрибут "Ид. входящего сообщения"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaIntegrationMessageLogID = new(aIntegrationMessageLogID);
		
		/// <summary>
		/// Ссылка на атрибут "Тип полиса"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sichVPOLIS = new(chVPOLIS);
		
		/// <summary>
		/// Ссылка на атрибут "Месяц в квартале"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sichMONTH_Q = new(chMONTH_Q);
		
		/// <summary>
		/// Ссылка на атрибут "Состояние записи"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sichDispStatus = new(chDispStatus);
		
		/// <summary>
		/// Ссылка на связь обратную "Файл направлений на ПМ"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipDispDirectFile = new(pDispDirectFile);
		
		/// <summary>
		/// Ссылка на связь прямую "Врачебная специализация"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipF011DocumentType = new(pF011DocumentType);
		
		/// <summary>
		/// Ссылка на связь прямую "Ссылка на факт ПМ"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipDispDirect = new(pDispDirect);
		
		/// <summary>
		/// Ссылка на связь прямую "Типы диспансеризации"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipV016Dispt = new(pV016Dispt);
		
		/// <summary>
		/// Ссылка на связь обратную "Файл с фактом прохождения диспансеризации по перечню"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipDispDirectFactFile = new(pDispDirectFactFile);
		
		/// <summary>
		/// Ссылка на связь прямую "Застрахованный"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipInsured = new(pInsured);
		
		/// <summary>
		/// Ссылка на связь прямую "Сведения по страхованию"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipInsuredPolicyRecord = new(pInsuredPolicyRecord);
		
		/// <summary>
		/// Ссылка на связь прямую "Пол"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipSex = new(pSex);
		
		/// <summary>
		/// Ссылка на связь прямую "Схет и случай"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipSchetSluch = new(pSchetSluch);
		
		/// <summary>
		/// Ссылка на связь прямую "F003 - Справочник МО"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipF003Mo = new(pF003Mo);
		
		/// <summary>
		/// Ссылка на связь прямую "F002 - ТФОМС и СМО"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipF002Smo = new(pF002Smo);
		
		/// <summary>
		/// Ссылка на связь прямую "Протоколы работы с интеграционными сообщениями"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipIntegrationMessageLog = new(pIntegrationMessageLog);
		
		/// <summary>
		/// Ссылка на ссылочный объект "Ссылка на факт ПМ"
		/// </summary>
		public readonly static PriteTra.Expression.StepString silDispDirectLink = new(lDispDirectLink);
		
		/// <summary>
		/// Ссылка на ссылочный объект "DISP_DIRECT_FACT"
		/// </summary>
		public readonly static PriteTra.Expression.StepString silDispDirectFactLink = new(lDispDirectFactLink);
		
		/// <summary>		
		/// Ссылка на коллекцию 'Сведения ПМ по направлению'		
		/// </summary>
		public readonly static PriteTra.Expression.StepString sicDispDirectInfos = new(cDispDirectInfos);
		
		/// <summary>		
		/// Ссылка на коллекцию 'Приглашения о приеме'		
		/// </summary>
		public readonly static PriteTra.Expression.StepString sicDispDirectInterviews = new(cDispDirectInterviews);
		
		/// <summary>		
		/// Ссылка на коллекцию 'Cостояния записи'		
		/// </summary>
		public readonly static PriteTra.Expression.StepString sicDispDirectStatus = new(cDispDirectStatus);
		
		/// <summary>		
		/// Ссылка на коллекцию 'Контактные данные застрахованного'		
		/// </summary>
		public readonly static PriteTra.Expression.StepString sicPatientContacts = new(cPatientContacts);
		
		/// <summary>		
		/// Ссылка на коллекцию 'Результаты анкетирования при проведении ПМ'		
		/// </summary>
		public readonly static PriteTra.Expression.StepString sicDispDirectQuestionings = new(cDispDirectQuestionings);
		
		/// <summary>
		/// Numeric codes stored in the "Состояние записи" choice field (chDispStatus). Only the
		/// values 0, 1 and 2 are declared here. Code that compares or sets the status should use
		/// these constants rather than bare numbers, so every use can be found from one place.
		/// </summary>
		public static class _DispStatus {
		
		/// <summary>
		/// Status code 0. It is the first of the three declared status values.
		/// </summary>
		public const int _0 = 0;
		
		public const int _1 = 1;
		
		public const int _2 = 2;
		}
		
		/// <summary>
		/// Codes for the "Месяц в квартале" choice field (chMONTH_Q). Twelve values, 1 to 12, are
		/// declared. Any code written to the field should stay within this range.
		/// </summary>
		public static class _MONTH_Q {
		
		/// <summary>
		/// The codes start at 1, not 0. A zero-based month index has to be shifted by one before it
		/// is stored, so index 0 becomes code _1.
		/// </summary>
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
		
		/// <summary>
		/// Code 12 is the highest value declared for MONTH_Q.
		/// </summary>
		public const int _12 = 12;
		}
		
		/// <summary>
		/// Codes for the "Тип полиса" choice field (chVPOLIS), from 1 to 5. This is a choice value
		/// on this entity. On DISP_DIRECT_FACT the same name "VPOLIS" is instead a link to the
		/// F008_OMS_TYPE reference book, so the two must not be read or set the same way.
		/// </summary>
		public static class _VPOLIS {
		
		public const int _1 = 1;
		
		public const int _2 = 2;
		
		public const int _3 = 3;
		
		public const int _4 = 4;
		
		public const int _5 = 5;
		}
	
	#endregion
	
	#endregion
	
	#region Описание сущности
		
		/// <summary>
		/// Описание сущности
		/// </summary>
		public const string ObjectDescription = "Базовая сущность профилактических мероприятий";
		
		/// <summary>
		/// Имя описания сущности
		/// </summary>
		public const string _Entity = "ISZL.DISP_DIRECT_BASE";

		/// <summary>
		/// Создает новый объект класса DISP_DIRECT_BASE
		/// </summary>
		public DISP_DIRECT_BASE()
			: base(_Entity)
		{
		}
		
		/// <summary>
		/// Создает новый объект класса DISP_DIRECT_BASE
		/// </summary>
		/// <param name="DataName">Имя описания данных</param>
		protected DISP_DIRECT_BASE(string DataName)
			: base(DataName)
		{
		}
		
		/// <summary>
		/// Создает новый объект класса DISP_DIRECT_BASE
		/// </summary>
		/// <param name="od">Описание данных</param>
		/// <param name="apartment">Сокет</param>
		/// <param name="pkValue">Значение первичного ключа</param>
		protected DISP_DIRECT_BASE(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
			: base(od, apartment, pkValue)
		{
		}

		/// <summary>
		/// Deserialization constructor used with [Serializable]. It passes the serialized state to
		/// the base class. Without it, instances of this class could not be rebuilt from a
		/// serialized stream. Derived classes need their own constructor of this form that chains
		/// to this one.
		/// </summary>
		protected DISP_DIRECT_BASE(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Возвращает новый экземпляр объекта.
		/// Используется исключительно для технологических целей.
		/// </summary>
		/// <param name="od">Описание данных</param>
		/// <param name="apartment">Сокет</param>
		/// <param name="pkValue">Значение первичного ключа</param>
		/// <returns>Объект данных</returns>
		protected override PriteTra.Common.BaseObject KernelGetObject(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
		{
			// The framework factory calls this override to create an instance bound to a
			// description, an apartment and a key. It must return this exact class. If it returned
			// the base type, the casts in GetInstance below would fail. A subclass that does not
			// override it gets DISP_DIRECT_BASE objects, not its own type.
			return new DISP_DIRECT_BASE(od, apartment, pkValue);
		}
		
		/// <summary>
		/// Возвращает новый экземпляр объекта.
		/// Используется исключительно для технологических целей.
		/// </summary>
		/// <returns>Объект данных</returns>
		protected override PriteTra.Common.BaseObject KernelGetObject()
		{
			// Passes on the current DataName, not _Entity. A subclass that was created under its
			// own description name therefore keeps that name when the framework asks for a fresh
			// object.
			return new DISP_DIRECT_BASE(DataName);
		}
	#endregion
		
	#region Свойства
			
		/// <summary>
		/// Идентификатор атрибута "Идентификатор"
		/// </summary>
		public PriteTra.Common.Fields.GuidField DispDirectID
		{
			// Every typed getter looks up Fields by the matching "a…"/"ch…"/"c…" constant and
			// casts the result. If a constant is renamed without changing the entity description,
			// or the description gives the field a different kind, the cast throws
			// InvalidCastException when the property is read.
			get { return (PriteTra.Common.Fields.GuidField)Fields[aDispDirectID]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Фамилия"
		/// </summary>
		public PriteTra.Common.Fields.StringField FAM
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aFAM]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Имя"
		/// </summary>
		public PriteTra.Common.Fields.StringField IM
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aIM]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Отчество"
		/// </summary>
		public PriteTra.Common.Fields.StringField OT
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aOT]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Дата рождения"
		/// </summary>
		public PriteTra.Common.Fields.DateTimeField DR
		{
			get { return (PriteTra.Common.Fields.DateTimeField)Fields[aDR]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Серия полиса"
		/// </summary>
		public PriteTra.Common.Fields.StringField SPOLIS
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aSPOLIS]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Номер полиса"
		/// </summary>
		public PriteTra.Common.Fields.StringField NPOLIS
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aNPOLIS]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Серия документа"
		/// </summary>
		public PriteTra.Common.Fields.StringField DOCSER
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aDOCSER]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Номер документа"
		/// </summary>
		public PriteTra.Common.Fields.StringField DOCNUM
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aDOCNUM]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Комментарий"
		/// </summary>
		public PriteTra.Common.Fields.StringField COMENTP
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aCOMENTP]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Код МО"
		/// </summary>
		public PriteTra.Common.Fields.StringField MR
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aMR]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Год"
		/// </summary>
		public PriteTra.Common.Fields.IntField YEAR
		{
			// YEAR is an IntField, unlike the string fields around it. Comparisons and filters on
			// it work on numbers, not text.
			get { return (PriteTra.Common.Fields.IntField)Fields[aYEAR]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "ЕНП"
		/// </summary>
		public PriteTra.Common.Fields.StringField ENP
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aENP]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Подразделение МО"
		/// </summary>
		public PriteTra.Common.Fields.StringField PODR
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aPODR]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Участок"
		/// </summary>
		public PriteTra.Common.Fields.StringField UCH
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aUCH]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Идентификатор пациента"
		/// </summary>
		public PriteTra.Common.Fields.StringField ID_PAC
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aID_PAC]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Идентификатор"
		/// </summary>
		public PriteTra.Common.Fields.StringField ID
		{
			// ID is a StringField. DispDirectID, the Guid field, is the one used as the record
			// identifier. The two are separate attributes, and one is never derived from the other
			// here.
			get { return (PriteTra.Common.Fields.StringField)Fields[aID]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "СНИЛС пациента"
		/// </summary>
		public PriteTra.Common.Fields.StringField SNILS_P
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aSNILS_P]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "СНИЛС врача проводившего анкетирование"
		/// </summary>
		public PriteTra.Common.Fields.StringField SNILS_D
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aSNILS_D]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Дата создания записи"
		/// </summary>
		public PriteTra.Common.Fields.DateTimeField CreationDate
		{
			get { return (PriteTra.Common.Fields.DateTimeField)Fields[aCreationDate]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Имя файла в котором была создана запись"
		/// </summary>
		public PriteTra.Common.Fields.StringField FileName
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aFileName]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Ид. входящего сообщения"
		/// </summary>
		public PriteTra.Common.Fields.GuidField IntegrationMessageLogID
		{
			// Holds the identifier of the incoming message as a Guid. The IntegrationMessageLog
			// link below refers to the same log entity as an object.
			get { return (PriteTra.Common.Fields.GuidField)Fields[aIntegrationMessageLogID]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Тип полиса"
		/// </summary>
		public PriteTra.Common.Fields.ChoiceField VPOLIS
		{
			// VPOLIS here is a choice field. Its values are the _VPOLIS codes 1 to 5.
			get { return (PriteTra.Common.Fields.ChoiceField)Fields[chVPOLIS]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Месяц в квартале"
		/// </summary>
		public PriteTra.Common.Fields.ChoiceField MONTH_Q
		{
			// MONTH_Q is a choice field holding the _MONTH_Q codes.
			get { return (PriteTra.Common.Fields.ChoiceField)Fields[chMONTH_Q]; }
		}

		/// <summary>
		/// Идентификатор связи обратной "Файл направлений на ПМ"
		/// </summary>
		public DISP_DIRECT_FILE DispDirectFile
		{
			// Link getters return Fields[...].Value cast to the target entity. When the value is
			// null the cast gives null without throwing. When the value is an object of another
			// type, it throws. Callers should check for null before dereferencing.
			get { return (DISP_DIRECT_FILE)Fields[pDispDirectFile].Value; }
			// The setter stores the object reference directly in the field. Assigning null clears
			// the link.
			set { Fields[pDispDirectFile].Value = value; }
		}

		/// <summary>
		/// Идентификатор связи прямой "Врачебная специализация"
		/// </summary>
		public F011_DOCUMENT_TYPE F011DocumentType
		{
			get { return (F011_DOCUMENT_TYPE)Fields[pF011DocumentType].Value; }
			set { Fields[pF011DocumentType].Value = value; }
		}

		/// <summary>
		/// Идентификатор связи прямой "Ссылка на факт ПМ"
		/// </summary>
		public DISP_DIRECT DispDirect
		{
			// DispDirect and DispDirectLink (below) are both typed DISP_DIRECT but use different
			// keys, "DispDirect" and "DispDirectLink". Setting one does not change the other.
			get { return (DISP_DIRECT)Fields[pDispDirect].Value; }
			set { Fields[pDispDirect].Value = value; }
		}

		/// <summary>
		/// Идентификатор связи прямой "Типы диспансеризации"
		/// </summary>
		public V016_DISPT V016Dispt
		{
			get { return (V016_DISPT)Fields[pV016Dispt].Value; }
			set { Fields[pV016Dispt].Value = value; }
		}

		/// <summary>
		/// Идентификатор связи обратной "Файл с фактом прохождения диспансеризации по перечню"
		/// </summary>
		public DISP_DIRECT_FACT_FILE DispDirectFactFile
		{
			// This is the reverse link to the fact file, stored in the "DispDirectFactFile" field.
			// DISP_DIRECT_FACT has a field with the same key.
			get { return (DISP_DIRECT_FACT_FILE)Fields[pDispDirectFactFile].Value; }
			set { Fields[pDispDirectFactFile].Value = value; }
		}

		/// <summary>
		/// Идентификатор связи прямой "Застрахованный"
		/// </summary>
		public INSURED Insured
		{
			get { return (INSURED)Fields[pInsured].Value; }
			set { Fields[pInsured].Value = value; }
		}

		/// <summary>
		/// Идентификатор связи прямой "Сведения по страхованию"
		/// </summary>
		public INSURED_POLICY_RECORD InsuredPolicyRecord
		{
			get { return (INSURED_POLICY_RECORD)Fields[pInsuredPolicyRecord].Value; }
			set { Fields[pInsuredPolicyRecord].Value = value; }
		}

		/// <summary>
		/// Идентификатор связи прямой "Пол"
		/// </summary>
		public V005_SEX Sex
		{
			get { return (V005_SEX)Fields[pSex].Value; }
			set { Fields[pSex].Value = value; }
		}

		/// <summary>
		/// Идентификатор связи прямой "Схет и случай"
		/// </summary>
		public SCHET_SLUCH SchetSluch
		{
			get { return (SCHET_SLUCH)Fields[pSchetSluch].Value; }
			set { Fields[pSchetSluch].Value = value; }
		}

		/// <summary>
		/// Идентификатор связи прямой "F003 - Справочник МО"
		/// </summary>
		public F003_MO F003Mo
		{
			get { return (F003_MO)Fields[pF003Mo].Value; }
			set { Fields[pF003Mo].Value = value; }
		}

		/// <summary>
		/// Идентификатор связи прямой "F002 - ТФОМС и СМО"
		/// </summary>
		public F002_SMO F002Smo
		{
			get { return (F002_SMO)Fields[pF002Smo].Value; }
			set { Fields[pF002Smo].Value = value; }
		}

		/// <summary>
		/// Идентификатор связи прямой "Протоколы работы с интеграционными сообщениями"
		/// </summary>
		public INTEGRATION_MESSAGE_LOG IntegrationMessageLog
		{
			get { return (INTEGRATION_MESSAGE_LOG)Fields[pIntegrationMessageLog].Value; }
			set { Fields[pIntegrationMessageLog].Value = value; }
		}

		/// <summary>
		/// Идентификатор ссылочного указателя "Ссылка на факт ПМ"
		/// </summary>
		public DISP_DIRECT DispDirectLink
		{
			// Reference pointer stored under lDispDirectLink. It is a separate field from the
			// pDispDirect link, even though the type is the same.
			get { return (DISP_DIRECT)Fields[lDispDirectLink].Value; }
			set { Fields[lDispDirectLink].Value = value; }
		}

		/// <summary>
		/// Идентификатор ссылочного указателя "DISP_DIRECT_FACT"
		/// </summary>
		public DISP_DIRECT_FACT DispDirectFactLink
		{
			// Reference pointer to the related DISP_DIRECT_FACT record, stored under
			// "DispDirectFactLink".
			get { return (DISP_DIRECT_FACT)Fields[lDispDirectFactLink].Value; }
			set { Fields[lDispDirectFactLink].Value = value; }
		}

		/// <summary>
		/// Идентификатор атрибута "Сведения ПМ по направлению"
		/// </summary>
		public PriteTra.Common.Collections.ChildList DispDirectInfos
		{
			// Collection getters return the ChildList field itself, not a copy. Adding or removing
			// items changes this object's child set directly.
			get { return (PriteTra.Common.Collections.ChildList)Fields[cDispDirectInfos]; }
		}

		/// <summary>
		/// Идентификатор атрибута "Приглашения о приеме"
		/// </summary>
		public PriteTra.Common.Collections.ChildList DispDirectInterviews
		{
			get { return (PriteTra.Common.Collections.ChildList)Fields[cDispDirectInterviews]; }
		}

		/// <summary>
		/// Идентификатор атрибута "Cостояния записи"
		/// </summary>
		public PriteTra.Common.Collections.ChildList DispDirectStatus
		{
			// DispDirectStatus is a collection of status records. It is separate from the
			// single-value chDispStatus choice, whose codes are in _DispStatus.
			get { return (PriteTra.Common.Collections.ChildList)Fields[cDispDirectStatus]; }
		}

		/// <summary>
		/// Идентификатор атрибута "Контактные данные застрахованного"
		/// </summary>
		public PriteTra.Common.Collections.ChildList PatientContacts
		{
			get { return (PriteTra.Common.Collections.ChildList)Fields[cPatientContacts]; }
		}

		/// <summary>
		/// Идентификатор атрибута "Результаты анкетирования при проведении ПМ"
		/// </summary>
		public PriteTra.Common.Collections.ChildList DispDirectQuestionings
		{
			get { return (PriteTra.Common.Collections.ChildList)Fields[cDispDirectQuestionings]; }
		}

	#endregion
	
	#region Методы
		/// <summary>
		/// Возвращает копию экземпляра DISP_DIRECT_BASE или
		/// создает новый в зависимости от значения параметра isNew.
		/// </summary>
		/// <param name="isNew">Признак нового экземпляра</param>
		/// <param name="apartment">Сокет; если не задан, используется
		/// общий для данного приложения.</param>
		/// <returns>Экземпляр объекта с именем DISP_DIRECT_BASE</returns>
		public static DISP_DIRECT_BASE GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
		{
			// With no apartment given, the shared static factory is used. Otherwise the object
			// comes from the given apartment, so instances created against different apartments
			// are not mixed. The cast throws if the factory returns a different type for _Entity.
			if (apartment == null)
				return (DISP_DIRECT_BASE)GetInstance(_Entity, isNew);
			else
				return (DISP_DIRECT_BASE)apartment.GetInstance(_Entity, isNew);
		}
		
		/// <summary>
		/// Возвращает экземпляр DISP_DIRECT_BASE
		/// по значению первичного ключа.
		/// </summary>
		/// <param name="primaryKey">Первичный ключ</param>
		/// <param name="apartment">Сокет; если не задан, используется
		/// общий для данного приложения.</param>
		/// <returns>Экземпляр объекта с именем DISP_DIRECT_BASE</returns>
		public static DISP_DIRECT_BASE GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
		{
			// Lookup by primary key through the same apartment rule as above. A call with no
			// arguments, or with a bool, binds to the isNew overload. A key therefore has to be
			// passed as a value that is not a bool; for example, the DispDirectID Guid selects
			// this overload.
			if (apartment == null)
				return (DISP_DIRECT_BASE)GetInstance(_Entity, primaryKey);
			else
				return (DISP_DIRECT_BASE)apartment.GetInstance(_Entity, primaryKey);
		}
	#endregion 
	}
}
