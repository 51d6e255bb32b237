using System;
namespace ISZL.Entities
{
	/// <summary>
	/// Факт прохождения ПМ
	/// </summary>
	[Serializable]
	public partial class DISP_DIRECT_FACT : ISZLDataObject
	{
	
	#region Имена полей
		
		/// <summary>
		/// Идентификатор атрибута "Идентификатор"
		/// </summary>
		public const string aDispDirectFactID = "DispDirectFactID";
		
		/// <summary>
		/// Идентификатор атрибута "Дата начала"
		/// </summary>
		public const string aDateBegin = "DateBegin";
		
		/// <summary>
		/// Идентификатор атрибута "Дата окончания"
		/// </summary>
		public const string aDateEnd = "DateEnd";
		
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
		/// Идентификатор атрибута "ЕНП"
		/// </summary>
		public const string aENP = "ENP";
		
		/// <summary>
		/// Идентификатор атрибута "Код МО"
		/// </summary>
		public const string aCODE_MO = "CODE_MO";
		
		/// <summary>
		/// Идентификатор атрибута "Номер счета и случая"
		/// </summary>
		public const string aNSCHET = "NSCHET";
		
		/// <summary>
		/// Идентификатор атрибута "Год"
		/// </summary>
		public const string aYEAR = "YEAR";
		
		/// <summary>
		/// Идентификатор атрибута "Комментарий"
		/// </summary>
		public const string aComments = "Comments";
		
		/// <summary>
		/// Идентификатор атрибута "Код диагноза"
		/// </summary>
		public const string aDS1 = "DS1";
		
		/// <summary>
		/// Идентификатор атрибута "Дата создания записи"
		/// </summary>
		public const string aCreationDate = "CreationDate";
		
		/// <summary>
		/// Идентификатор атрибута "Серия полиса"
		/// </summary>
		public const string aSPOLIS = "SPOLIS";
		
		/// <summary>
		/// Идентификатор атрибута "Номер полиса"
		/// </summary>
		public const string aNPOLIS = "NPOLIS";
		
		/// <summary>
		/// Идентификатор атрибута "СНИЛС"
		/// </summary>
		public const string aSNILS = "SNILS";
		
		/// <summary>
		/// Идентификатор атрибута "Признак реализации гражданином прав на получение государственных и муниципальных услуг в соответствии с законодательством об организации предоставления государственных и муниципальных услуг"
		/// </summary>
		public const string aP_OTK = "P_OTK";
		
		/// <summary>
		/// Идентификатор атрибута "Номер истории болезни"
		/// </summary>
		public const string aNHISTORY = "NHISTORY";
		
		/// <summary>
		/// Идентификатор атрибута "Признак мероприятия ПМ с подозрением на наличие  заболевания, требующего дообследования"
		/// </summary>
		public const string aDS1_PR = "DS1_PR";
		
		/// <summary>
		/// Идентификатор атрибута "Ошибка из-за неправомерного заполнения сопутствующего диагноза"
		/// </summary>
		public const string aDS_ONK = "DS_ONK";
		
	#endregion
	
	#region Имена селекторов
		
		/// <summary>
		/// Идентификатор атрибута "Месяц проведения"
		/// </summary>
		public const string chMONTH = "MONTH";
		
		/// <summary>
		/// Идентификатор атрибута "Признак проведения диспансеризации или профилактического медицинского осмотра в соответствии с порядком проведения профилактического медицинского осмотра и диспансеризации определенных групп взрослого населения, утвержденным приказом Минздрава России от  13 марта 2019 г. № 124н"
		/// </summary>
		public const string chPR_D_N = "PR_D_N";
		
	#endregion

	#region Имена связей

		/// <summary>
		/// Идентификатор связи прямой "Справочник МО"
		/// </summary>
		public const string pLpuMain = "LpuMain";

		/// <summary>
		/// Идентификатор связи прямой "Итоговый результат по результатам ПМ по перечню"
		/// </summary>
		public const string pRSLT_D = "RSLT_D";

		/// <summary>
		/// Идентификатор связи прямой "Ссылка на факт ПМ"
		/// </summary>
		public const string pDispDirect = "DispDirect";

		/// <summary>
		/// Идентификатор связи прямой "Результат ПМ"
		/// </summary>
		public const string pISHOD = "ISHOD";

		/// <summary>
		/// Идентификатор связи прямой "Типы диспансеризации"
		/// </summary>
		public const string pV016Dispt = "V016Dispt";

		/// <summary>
		/// Идентификатор связи обратной "DISP_DIRECT_FACT_FILE"
		/// </summary>
		public const string pDispDirectFactFile = "DispDirectFactFile";

		/// <summary>
		/// Идентификатор связи прямой "Данные пациента"
		/// </summary>
		public const string pInsured = "Insured";

		/// <summary>
		/// Идентификатор связи прямой "Сведения о законченном случае оказания медицинской помощи в системе обязательного медицинского страхования (ZL)"
		/// </summary>
		public const string pSchetSluch = "SchetSluch";

		/// <summary>
		/// Идентификатор связи прямой "V008 - Виды полиса ОМС"
		/// </summary>
		public const string pVPOLIS = "VPOLIS";
	#endregion

	#region Имена ссылок

	#endregion
	
	#region Имена коллекций
			
		/// <summary>
		/// Идентификатор атрибута "Таблица с классификаторами направлений"
		/// </summary>
		public const string cNAZR = "NAZR";
			
		/// <summary>
		/// Идентификатор атрибута "Услуга, оказанная  при проведении профилактических мероприятий по перечню"
		/// </summary>
		public const string cDispDirectFactUsls = "DispDirectFactUsls";
		
		#region Имена степов
		
		/// <summary>
		/// Ссылка на атрибут "Идентификатор"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaDispDirectFactID = new(aDispDirectFactID);
		
		/// <summary>
		/// Ссылка на атрибут "Дата начала"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaDateBegin = new(aDateBegin);
		
		/// <summary>
		/// Ссылка на атрибут "Дата окончания"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaDateEnd = new(aDateEnd);
		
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
		/// Ссылка на атрибут "ЕНП"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaENP = new(aENP);
		
		/// <summary>
		/// Ссылка на атрибут "Код МО"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaCODE_MO = new(aCODE_MO);
		
		/// <summary>
		/// Ссылка на атрибут "Номер счета и случая"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaNSCHET = new(aNSCHET);
		
		/// <summary>
		/// Ссылка на атрибут "Год"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaYEAR = new(aYEAR);
		
		/// <summary>
		/// Ссылка на атрибут "Комментарий"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaComments = new(aComments);
		
		/// <summary>
		/// Ссылка на атрибут "Код диагноза"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaDS1 = new(aDS1);
		
		/// <summary>
		/// Ссылка на атрибут "Дата создания записи"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaCreationDate = new(aCreationDate);
		
		/// <summary>
		/// Ссылка на атрибут "Серия полиса"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaSPOLIS = new(aSPOLIS);
		
		/// <summary>
		/// Ссылка на атрибут "Номер полиса"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaNPOLIS = new(aNPOLIS);
		
		/// <summary>
		/// Ссылка на атрибут "СНИЛС"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaSNILS = new(aSNILS);
		
		/// <summary>
		/// Ссылка на атрибут "Признак реализации гражданином прав на получение государственных и муниципальных услуг в соответствии с законодательством об организации предоставления государственных и муниципальных услуг"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaP_OTK = new(aP_OTK);
		
		/// <summary>
		/// Ссылка на атрибут "Номер истории болезни"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaNHISTORY = new(aNHISTORY);
		
		/// <summary>
		/// Ссылка на атрибут "Признак мероприятия ПМ с подозрением на наличие  заболевания, требующего дообследования"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaDS1_PR = new(aDS1_PR);
		
		/// <summary>
		/// Ссылка на атрибут "Ошибка из-за неправомерного заполнения сопутствующего диагноза"
		/// </summary>
		public readonly static PriteTra.Expression.StepString siaDS_ONK = new(aDS_ONK);
		
		/// <summary>
		/// Ссылка на атрибут "Месяц проведения"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sichMONTH = new(chMONTH);
		
		/// <summary>
		/// Ссылка на атрибут "Признак проведения диспансеризации или профилактического медицинского осмотра в соответствии с порядком проведения профилактического медицинского осмотра и диспансеризации определенных групп взрослого населения, утвержденным приказом Минздрава России от  13 марта 2019 г. № 124н"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sichPR_D_N = new(chPR_D_N);
		
		/// <summary>
		/// Ссылка на связь прямую "Справочник МО"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipLpuMain = new(pLpuMain);
		
		/// <summary>
		/// Ссылка на связь прямую "Итоговый результат по результатам ПМ по перечню"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipRSLT_D = new(pRSLT_D);
		
		/// <summary>
		/// Ссылка на связь прямую "Ссылка на факт ПМ"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipDispDirect = new(pDispDirect);
		
		/// <summary>
		/// Ссылка на связь прямую "Результат ПМ"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipISHOD = new(pISHOD);
		
		/// <summary>
		/// Ссылка на связь прямую "Типы диспансеризации"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipV016Dispt = new(pV016Dispt);
		
		/// <summary>
		/// Ссылка на связь обратную "DISP_DIRECT_FACT_FILE"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipDispDirectFactFile = new(pDispDirectFactFile);
		
		/// <summary>
		/// Ссылка на связь прямую "Данные пациента"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipInsured = new(pInsured);
		
		/// <summary>
		/// Ссылка на связь прямую "Сведения о законченном случае оказания медицинской помощи в системе обязательного медицинского страхования (ZL)"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipSchetSluch = new(pSchetSluch);
		
		/// <summary>
		/// Ссылка на связь прямую "V008 - Виды полиса ОМС"
		/// </summary>
		public readonly static PriteTra.Expression.StepString sipVPOLIS = new(pVPOLIS);
		
		/// <summary>		
		/// Ссылка на коллекцию 'Таблица с классификаторами направлений'		
		/// </summary>
		public readonly static PriteTra.Expression.StepString sicNAZR = new(cNAZR);
		
		/// <summary>		
		/// Ссылка на коллекцию 'Услуга, оказанная  при проведении профилактических мероприятий по перечню'		
		/// </summary>
		public readonly static PriteTra.Expression.StepString sicDispDirectFactUsls = new(cDispDirectFactUsls);
		
		/// <summary>
		/// Codes for the "Месяц проведения" choice field (chMONTH). Twelve values, 1 to 12, are
		/// declared. Calendar month numbers map directly, for example March is code 3. There is no
		/// code 0.
		/// </summary>
		public static class _MONTH {
		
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
		/// Code 12 is the highest declared MONTH value. Month numbers outside 1 to 12 have no
		/// constant here.
		/// </summary>
		public const int _12 = 12;
		}
		
		/// <summary>
		/// Codes for the PR_D_N choice field. The declared values are 0, 1 and 2. The order in
		/// which they are declared has no effect, because each constant is looked up by name.
		/// </summary>
		public static class _PR_D_N {
		
		public const int _1 = 1;
		
		public const int _2 = 2;
		
		/// <summary>
		/// Code 0 is declared last but is a valid value of the same choice field.
		/// </summary>
		public const int _0 = 0;
		}
	
	#endregion
	
	#endregion
	
	#region Описание сущности
		
		/// <summary>
		/// Описание сущности
		/// </summary>
		public const string ObjectDescription = "Факт прохождения ПМ";
		
		/// <summary>
		/// Имя описания сущности
		/// </summary>
		public const string _Entity = "ISZL.DISP_DIRECT_FACT";

		/// <summary>
		/// Создает новый объект класса DISP_DIRECT_FACT
		/// </summary>
		public DISP_DIRECT_FACT()
			: base(_Entity)
		{
		}
		
		/// <summary>
		/// Создает новый объект класса DISP_DIRECT_FACT
		/// </summary>
		/// <param name="DataName">Имя описания данных</param>
		protected DISP_DIRECT_FACT(string DataName)
			: base(DataName)
		{
		}
		
		/// <summary>
		/// Создает новый объект класса DISP_DIRECT_FACT
		/// </summary>
		/// <param name="od">Описание данных</param>
		/// <param name="apartment">Сокет</param>
		/// <param name="pkValue">Значение первичного ключа</param>
		protected DISP_DIRECT_FACT(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
			: base(od, apartment, pkValue)
		{
		}

		/// <summary>
		/// Deserialization constructor required for [Serializable]. It passes the state to the base
		/// class. Without it, serialized DISP_DIRECT_FACT objects cannot be restored.
		/// </summary>
		protected DISP_DIRECT_FACT(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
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
			// The framework factory calls this override. It must return DISP_DIRECT_FACT so that
			// the casts in GetInstance succeed.
			return new DISP_DIRECT_FACT(od, apartment, pkValue);
		}
		
		/// <summary>
		/// Возвращает новый экземпляр объекта.
		/// Используется исключительно для технологических целей.
		/// </summary>
		/// <returns>Объект данных</returns>
		protected override PriteTra.Common.BaseObject KernelGetObject()
		{
			// Passes on the current DataName, so an object created under a derived description
			// name keeps that name.
			return new DISP_DIRECT_FACT(DataName);
		}
	#endregion
		
	#region Свойства
			
		/// <summary>
		/// Идентификатор атрибута "Идентификатор"
		/// </summary>
		public PriteTra.Common.Fields.GuidField DispDirectFactID
		{
			// The getters cast Fields[key] to the field kind shown. If the key constant or the
			// field kind no longer matches the entity description, reading the property throws
			// InvalidCastException.
			get { return (PriteTra.Common.Fields.GuidField)Fields[aDispDirectFactID]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Дата начала"
		/// </summary>
		public PriteTra.Common.Fields.DateTimeField DateBegin
		{
			// DateBegin and DateEnd are separate DateTime fields. No ordering between them is
			// enforced here.
			get { return (PriteTra.Common.Fields.DateTimeField)Fields[aDateBegin]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Дата окончания"
		/// </summary>
		public PriteTra.Common.Fields.DateTimeField DateEnd
		{
			get { return (PriteTra.Common.Fields.DateTimeField)Fields[aDateEnd]; }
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
		/// Идентификатор атрибута "ЕНП"
		/// </summary>
		public PriteTra.Common.Fields.StringField ENP
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aENP]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Код МО"
		/// </summary>
		public PriteTra.Common.Fields.StringField CODE_MO
		{
			// This entity stores the medical organisation code as CODE_MO. DISP_DIRECT_BASE uses
			// MR for the same caption "Код МО", so queries have to use the correct key for each
			// entity.
			get { return (PriteTra.Common.Fields.StringField)Fields[aCODE_MO]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Номер счета и случая"
		/// </summary>
		public PriteTra.Common.Fields.StringField NSCHET
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aNSCHET]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Год"
		/// </summary>
		public PriteTra.Common.Fields.IntField YEAR
		{
			// YEAR is an IntField, so comparisons on it are numeric.
			get { return (PriteTra.Common.Fields.IntField)Fields[aYEAR]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Комментарий"
		/// </summary>
		public PriteTra.Common.Fields.StringField Comments
		{
			// The comment attribute is "Comments" here, not "COMENTP" as on DISP_DIRECT_BASE.
			get { return (PriteTra.Common.Fields.StringField)Fields[aComments]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Код диагноза"
		/// </summary>
		public PriteTra.Common.Fields.StringField DS1
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aDS1]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Дата создания записи"
		/// </summary>
		public PriteTra.Common.Fields.DateTimeField CreationDate
		{
			get { return (PriteTra.Common.Fields.DateTimeField)Fields[aCreationDate]; }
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
		/// Идентификатор атрибута "СНИЛС"
		/// </summary>
		public PriteTra.Common.Fields.StringField SNILS
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aSNILS]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Признак реализации гражданином прав на получение государственных и муниципальных услуг в соответствии с законодательством об организации предоставления государственных и муниципальных услуг"
		/// </summary>
		public PriteTra.Common.Fields.BoolField P_OTK
		{
			// P_OTK, DS1_PR and DS_ONK are BoolFields. They hold flags, not codes.
			get { return (PriteTra.Common.Fields.BoolField)Fields[aP_OTK]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Номер истории болезни"
		/// </summary>
		public PriteTra.Common.Fields.StringField NHISTORY
		{
			get { return (PriteTra.Common.Fields.StringField)Fields[aNHISTORY]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Признак мероприятия ПМ с подозрением на наличие  заболевания, требующего дообследования"
		/// </summary>
		public PriteTra.Common.Fields.BoolField DS1_PR
		{
			get { return (PriteTra.Common.Fields.BoolField)Fields[aDS1_PR]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Ошибка из-за неправомерного заполнения сопутствующего диагноза"
		/// </summary>
		public PriteTra.Common.Fields.BoolField DS_ONK
		{
			get { return (PriteTra.Common.Fields.BoolField)Fields[aDS_ONK]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Месяц проведения"
		/// </summary>
		public PriteTra.Common.Fields.ChoiceField MONTH
		{
			// MONTH holds the _MONTH codes 1 to 12.
			get { return (PriteTra.Common.Fields.ChoiceField)Fields[chMONTH]; }
		}
		
		/// <summary>
		/// Идентификатор атрибута "Признак проведения диспансеризации или профилактического медицинского осмотра в соответствии с порядком проведения профилактического медицинского осмотра и диспансеризации определенных групп взрослого населения, утвержденным приказом Минздрава России от  13 марта 2019 г. № 124н"
		/// </summary>
		public PriteTra.Common.Fields.ChoiceField PR_D_N
		{
			// PR_D_N holds one of the _PR_D_N codes 0, 1 or 2.
			get { return (PriteTra.Common.Fields.ChoiceField)Fields[chPR_D_N]; }
		}

		/// <summary>
		/// Идентификатор связи прямой "Справочник МО"
		/// </summary>
		public F003_MO LpuMain
		{
			// LpuMain links to F003_MO, the same reference book that DISP_DIRECT_BASE reaches
			// through F003Mo. The field key here is "LpuMain".
			get { return (F003_MO)Fields[pLpuMain].Value; }
			// Assigning null clears the link. Reading an empty link returns null, because a null
			// reference casts without throwing.
			set { Fields[pLpuMain].Value = value; }
		}

		/// <summary>
		/// Идентификатор связи прямой "Итоговый результат по результатам ПМ по перечню"
		/// </summary>
		public V017_DISP_RESULT RSLT_D
		{
			// RSLT_D and ISHOD (below) point to different reference books: V017_DISP_RESULT and
			// V012_OUTCOME. The two results are stored independently.
			get { return (V017_DISP_RESULT)Fields[pRSLT_D].Value; }
			set { Fields[pRSLT_D].Value = value; }
		}

		/// <summary>
		/// Идентификатор связи прямой "Ссылка на факт ПМ"
		/// </summary>
		public DISP_DIRECT DispDirect
		{
			// Link to the DISP_DIRECT record, stored under the key "DispDirect".
			get { return (DISP_DIRECT)Fields[pDispDirect].Value; }
			set { Fields[pDispDirect].Value = value; }
		}

		/// <summary>
		/// Идентификатор связи прямой "Результат ПМ"
		/// </summary>
		public V012_OUTCOME ISHOD
		{
			get { return (V012_OUTCOME)Fields[pISHOD].Value; }
			set { Fields[pISHOD].Value = value; }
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
		/// Идентификатор связи обратной "DISP_DIRECT_FACT_FILE"
		/// </summary>
		public DISP_DIRECT_FACT_FILE DispDirectFactFile
		{
			get { return (DISP_DIRECT_FACT_FILE)Fields[pDispDirectFactFile].Value; }
			set { Fields[pDispDirectFactFile].Value = value; }
		}

		/// <summary>
		/// Идентификатор связи прямой "Данные пациента"
		/// </summary>
		public INSURED Insured
		{
			get { return (INSURED)Fields[pInsured].Value; }
			set { Fields[pInsured].Value = value; }
		}

		/// <summary>
		/// Идентификатор связи прямой "Сведения о законченном случае оказания медицинской помощи в системе обязательного медицинского страхования (ZL)"
		/// </summary>
		public SCHET_SLUCH SchetSluch
		{
			get { return (SCHET_SLUCH)Fields[pSchetSluch].Value; }
			set { Fields[pSchetSluch].Value = value; }
		}

		/// <summary>
		/// Идентификатор связи прямой "V008 - Виды полиса ОМС"
		/// </summary>
		public F008_OMS_TYPE VPOLIS
		{
			// VPOLIS here is a link to the F008_OMS_TYPE entity, not a choice code. Code that
			// copies the policy type from DISP_DIRECT_BASE, where VPOLIS is a ChoiceField, cannot
			// assign the value directly.
			get { return (F008_OMS_TYPE)Fields[pVPOLIS].Value; }
			set { Fields[pVPOLIS].Value = value; }
		}

		/// <summary>
		/// Идентификатор атрибута "Таблица с классификаторами направлений"
		/// </summary>
		public PriteTra.Common.Collections.ChildList NAZR
		{
			// NAZR returns the live ChildList. Changes made to it apply to this fact record.
			get { return (PriteTra.Common.Collections.ChildList)Fields[cNAZR]; }
		}

		/// <summary>
		/// Идентификатор атрибута "Услуга, оказанная  при проведении профилактических мероприятий по перечню"
		/// </summary>
		public PriteTra.Common.Collections.ChildList DispDirectFactUsls
		{
			// DispDirectFactUsls also returns the live ChildList of services rendered. The list is
			// not copied.
			get { return (PriteTra.Common.Collections.ChildList)Fields[cDispDirectFactUsls]; }
		}

	#endregion
	
	#region Методы
		/// <summary>
		/// Возвращает копию экземпляра DISP_DIRECT_FACT или
		/// создает новый в зависимости от значения параметра isNew.
		/// </summary>
		/// <param name="isNew">Признак нового экземпляра</param>
		/// <param name="apartment">Сокет; если не задан, используется
		/// общий для данного приложения.</param>
		/// <returns>Экземпляр объекта с именем DISP_DIRECT_FACT</returns>
		public static DISP_DIRECT_FACT GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
		{
			// With no apartment given, the shared factory is used. Otherwise the given apartment
			// supplies the object. The cast throws if the factory returns another type for
			// _Entity.
			if (apartment == null)
				return (DISP_DIRECT_FACT)GetInstance(_Entity, isNew);
			else
				return (DISP_DIRECT_FACT)apartment.GetInstance(_Entity, isNew);
		}
		
		/// <summary>
		/// Возвращает экземпляр DISP_DIRECT_FACT
		/// по значению первичного ключа.
		/// </summary>
		/// <param name="primaryKey">Первичный ключ</param>
		/// <param name="apartment">Сокет; если не задан, используется
		/// общий для данного приложения.</param>
		/// <returns>Экземпляр объекта с именем DISP_DIRECT_FACT</returns>
		public static DISP_DIRECT_FACT GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
		{
			// Lookup by primary key. Calling GetInstance() with no arguments or with a bool binds
			// to the isNew overload instead. The key should be passed as a value that is not a
			// bool, such as the DispDirectFactID Guid.
			if (apartment == null)
				return (DISP_DIRECT_FACT)GetInstance(_Entity, primaryKey);
			else
				return (DISP_DIRECT_FACT)apartment.GetInstance(_Entity, primaryKey);
		}
	#endregion 
	}
}
