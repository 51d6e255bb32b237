    using System;
using System.IO;
using Path = PriteTra.Expression.Path; // not System.IO.Path
using System.Linq;
using PriteTra;
using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Common.Fields;
using ISZL.Entities;
using Insured.Common;

namespace ISZL.Entities
{
    /// <summary>
	/// Госпитализация
	/// </summary>
	[Serializable]
    public partial class HOSPITALIZATION : ISZLDataObject, IProvideInsuredInfo, IProvideOmsInfo, IProvidePersonInfo, IInitializeFromOmsInfo
    {
        #region Описание атрибутов
		public const string aHospitalizationID = "HospitalizationID";
		public const string aFORM_MEDICAL_CARE = "FORM_MEDICAL_CARE";
		public const string aREFERRAL_NUMBER = "REFERRAL_NUMBER";
		public const string aREFERRAL_DATE = "REFERRAL_DATE";
		public const string aREFERRAL_MO = "REFERRAL_MO";
		public const string aMO = "MO";
		public const string aBRANCH = "BRANCH";
		public const string aDIVISION = "DIVISION";
		public const string aHOSPITALIZATION_DATE = "HOSPITALIZATION_DATE";
		public const string aHOSPITALIZATION_TIME = "HOSPITALIZATION_TIME";
		public const string aPOLICY_TYPE = "POLICY_TYPE";
		public const string aPOLIS_SERIAL = "POLIS_SERIAL";
		public const string aPOLIS_NUMBER = "POLIS_NUMBER";
		public const string aSMO = "SMO";
		public const string aLAST_NAME = "LAST_NAME";
		public const string aFIRST_NAME = "FIRST_NAME";
		public const string aFATHER_NAME = "FATHER_NAME";
		public const string aSEX = "SEX";
		public const string aBIRTHDAY = "BIRTHDAY";
		public const string aV020_STRUCTURE_BED = "V020_STRUCTURE_BED";
		public const string aMED_CARD_NUMBER = "MED_CARD_NUMBER";
		public const string aMKB = "MKB";
		public const string aVMP_DATE = "VMP_DATE";
		public const string aVMP_NUMBER = "VMP_NUMBER";
		public const string aVID_VMP = "VID_VMP";
		public const string aMETOD_VMP = "METOD_VMP";
		public const string aCreateDateTime = "CreateDateTime";
		public const string aUSL_OK = "USL_OK";
		public const string aDiagnosis = "Diagnosis";
		public const string aCLOSING_DATE = "CLOSING_DATE";
		public const string aV002_PROFILE = "V002_PROFILE";
		public const string aProcessingResult = "ProcessingResult";
		public const string chProcessingStatus = "ProcessingStatus";
		public const string pUsers = "Users";
		public const string pInsured = "Insured";
		public const string pV014MedicalForm = "V014MedicalForm";
		public const string pReferralLpu = "ReferralLpu";
		public const string pLpuMain = "LpuMain";
		public const string pF008OmsType = "F008OmsType";
		public const string pF002Smo = "F002Smo";
		public const string pV005Sex = "V005Sex";
		public const string pV020StructureBed = "V020StructureBed";
		public const string pV018VidVmp = "V018VidVmp";
		public const string pV019MetodVmp = "V019MetodVmp";
		public const string pBranchObj = "BranchObj";
		public const string pDivisionObj = "DivisionObj";
		public const string pV002Profile = "V002Profile";
		public const string pV006MedicalTerms = "V006MedicalTerms";
		public const string lHospitalizationReferral = "HospitalizationReferral";
		public const string lCancelHospitalization = "CancelHospitalization";
		public const string lRepresentativeHospitalization = "RepresentativeHospitalization";
		public const string cMotionInHospitals = "MotionInHospitals";
		public const string cRecommendations = "Recommendations";
        public const string ObjectDescription = "Госпитализация";
		public const string _Entity = "ISZL.HOSPITALIZATION";
		/// <summary>
		///  Номер истории болезни или Номер карты стационарного больного
		///
		/// Номер истории болезни или Номер карты стационарного 
		/// больного. Идентификатор случая госпитализации в медицинской 
		/// организации (МО). Под случаем понимается период с момента поступления 
		/// пациента в стационар до выписки/перевода в другой стационар. В каждой МО 
		/// создается своя собственная нумерация (не должно быть пересечения), 
		/// обязательно используются при идентификации записи в возвращаемых 
		/// файлах об удалении (FU) и ответных файлах об ошибках при попытке 
		/// удаления (FE). 
		/// </summary>
		public static readonly StepString siaHospitalizationID = new StepString(aHospitalizationID);
		/// <summary>
		///  Форма медицинской помощи
		///
		/// Форма оказания медицинской помощи (1 – неотложная, 2 – 
		/// экстренная, 3 – плановая) 
		/// </summary>
		public static readonly StepString siaFORM_MEDICAL_CARE = new StepString(aFORM_MEDICAL_CARE);
		/// <summary>
		///  Номер направления
		///
		/// Учетный номер направления. 
		/// Если случай соответствует диагностике, по которой формируется направление, 
		/// то это поле заполняется, в противном случае – должно быть пустым
		/// Отсылка в ТФОМС
		/// </summary>
		public static readonly StepString siaREFERRAL_NUMBER = new StepString(aREFERRAL_NUMBER);
		/// <summary>
		///  Дата направления
		///
		/// Заполняется аналогично учетному номеру направления (REFERRAL_NUMBER) 
		/// Отсылка в ТФОМС
		/// </summary>
		public static readonly StepString siaREFERRAL_DATE = new StepString(aREFERRAL_DATE);
		/// <summary>
		///  Учрежедение, выдвшее направление
		///
		/// ОГРН – если направление получено из другой МО, – должен 
		/// существовать в F003 и не быть датированным 
		/// По умолчанию ставить первую МО ОМС из справочника F003
		/// </summary>
		public static readonly StepString siaREFERRAL_MO = new StepString(aREFERRAL_MO);
		/// <summary>
		///  За госпитализации какого учреждения получаем счет
		///
		/// МО, которая выдала реестр СП (ОГРН) 
		/// По умолчанию ставить первую МО ОМС из справочника F003
		/// </summary>
		public static readonly StepString siaMO = new StepString(aMO);
		/// <summary>
		///  Филиал
		///
		///Если этого поля нет, проверять в поле DIVISION
		/// Филиал МО в которой проходит госпитализация (из справочника F003 и не 
		/// датированный)
		/// </summary>
		public static readonly StepString siaBRANCH = new StepString(aBRANCH);
		/// <summary>
		///  Подразделение
		///
		/// Подразделение филиала МО, в котором проходит госпитализация
		/// </summary>
		public static readonly StepString siaDIVISION = new StepString(aDIVISION);
		/// <summary>
		///  Дата и время госпитализации
		///
		/// Дата и время госпитализации
		/// </summary>
		public static readonly StepString siaHOSPITALIZATION_DATE = new StepString(aHOSPITALIZATION_DATE);
		/// <summary>
		///  Дата и время госпитализации
		///
		/// Дата и время госпитализации
		/// </summary>
		public static readonly StepString siaHOSPITALIZATION_TIME = new StepString(aHOSPITALIZATION_TIME);
		/// <summary>
		///  Тип страхового полиса ОМС 
		///
		/// Тип страхового полиса ОМС (1 – на новом образце; 2 – на 
		/// старом образце; 3 – временное свидетельство) 
		/// </summary>
		public static readonly StepString siaPOLICY_TYPE = new StepString(aPOLICY_TYPE);
		/// <summary>
		///  Серия страхового полиса ОМС (при его наличии)
		///
		/// Серия страхового полиса ОМС (при его наличии) (OURSTRING 
		/// 10) 
		/// </summary>
		public static readonly StepString siaPOLIS_SERIAL = new StepString(aPOLIS_SERIAL);
		/// <summary>
		///  Номер страхового полиса ОМС
		///
		/// Номер страхового полиса ОМС (OURSTRING 20)
		/// </summary>
		public static readonly StepString siaPOLIS_NUMBER = new StepString(aPOLIS_NUMBER);
		/// <summary>
		///  Код СМО выдавшей полис
		///
		/// Код СМО выдавшей полис (из справочника F002)
		/// </summary>
		public static readonly StepString siaSMO = new StepString(aSMO);
		/// <summary>
		///  Фамилия пациента с заглавной буквы
		///
		/// Фамилия пациента с заглавной буквы 
		/// </summary>
		public static readonly StepString siaLAST_NAME = new StepString(aLAST_NAME);
		/// <summary>
		///  Имя пациента с заглавной буквы
		///
		/// Имя пациента с заглавной буквы 
		/// </summary>
		public static readonly StepString siaFIRST_NAME = new StepString(aFIRST_NAME);
		/// <summary>
		///  Отчество пациента с заглавной буквы
		///
		/// Отчество пациента с заглавной буквы
		/// </summary>
		public static readonly StepString siaFATHER_NAME = new StepString(aFATHER_NAME);
		/// <summary>
		///  Пол (1- муж., 2 – жен.)
		///
		/// Пол (1- муж., 2 – жен.)
		/// </summary>
		public static readonly StepString siaSEX = new StepString(aSEX);
		/// <summary>
		///  Дата рождения пациента
		///
		/// Дата рождения пациента 
		/// </summary>
		public static readonly StepString siaBIRTHDAY = new StepString(aBIRTHDAY);
		/// <summary>
		///  Тип коечного фонда
		///
		/// Тип коечного фонда
		/// </summary>
		public static readonly StepString siaV020_STRUCTURE_BED = new StepString(aV020_STRUCTURE_BED);
		/// <summary>
		///  Номер карты стационарного больного
		///
		/// Номер карты стационарного больного
		/// </summary>
		public static readonly StepString siaMED_CARD_NUMBER = new StepString(aMED_CARD_NUMBER);
		/// <summary>
		///  Диагноз из направления
		///
		/// Если госпитализация из направления: код по МКБ-9 из направления 
		/// (из МЕД. КООП. для обязательного ОМС края) 
		/// </summary>
		public static readonly StepString siaMKB = new StepString(aMKB);
		/// <summary>
		///  Дата выдачи свидетельства о смерти
		///
		/// Дата выдачи свидетельства о смерти
		/// </summary>
		public static readonly StepString siaVMP_DATE = new StepString(aVMP_DATE);
		/// <summary>
		///  Номер свидетельства о смерти
		///
		///  Номер свидетельства о смерти
		/// </summary>
		public static readonly StepString siaVMP_NUMBER = new StepString(aVMP_NUMBER);
		/// <summary>
		///  Вид высокотюхнологичного вмешательства
		///
		/// Вид высокотюхнологичного вмешательства
		/// </summary>
		public static readonly StepString siaVID_VMP = new StepString(aVID_VMP);
		/// <summary>
		///  Метод высокотюхнологичного вмешательства
		///
		/// Метод высокотюхнологичного вмешательства
		/// </summary>
		public static readonly StepString siaMETOD_VMP = new StepString(aMETOD_VMP);
		/// <summary>
		///  CreateDateTime
		/// </summary>
		public static readonly StepString siaCreateDateTime = new StepString(aCreateDateTime);
		/// <summary>
		///  Условия оказания МП
		///
		/// Условия оказания МП [USL_OK] 
		/// </summary>
		public static readonly StepString siaUSL_OK = new StepString(aUSL_OK);
		/// <summary>
		///  Диагноз при поступлении
		///
		/// Диагноз при поступлении – изначальное описание 
		/// диагноза пациента - более развернутое, чем код диагноза (MKB)
		/// </summary>
		public static readonly StepString siaDiagnosis = new StepString(aDiagnosis);
		/// <summary>
		///  Дата закрытия
		///
		/// Дата закрытия
		/// </summary>
		public static readonly StepString siaCLOSING_DATE = new StepString(aCLOSING_DATE);
		/// <summary>
		///  Профиль
		///
		/// Профиль
		/// </summary>
		public static readonly StepString siaV002_PROFILE = new StepString(aV002_PROFILE);
		/// <summary>
		///  Результат обработки
		///
		/// Результат обработки
		/// </summary>
		public static readonly StepString siaProcessingResult = new StepString(aProcessingResult);
		/// <summary>
		///  Статус обработки
		///
		/// Нет значения – включается в последний реестр ненакопительный, Загружен – включается в 
		/// последний реестр накопительный, Ненакопительный – попадает во все реестры.
		/// </summary>
		public static readonly StepString sichProcessingStatus = new StepString(chProcessingStatus);
		/// <summary>
		///  Учетная запись
		///
		/// Учетная запись
		/// </summary>
		public static readonly StepString sipUsers = new StepString(pUsers);
		/// <summary>
		///  Застрахованное лицо
		///
		/// Застрахованное лицо
		/// </summary>
		public static readonly StepString sipInsured = new StepString(pInsured);
		/// <summary>
		///  Форма медицинской помощи
		///
		/// Форма медицинской помощи
		/// </summary>
		public static readonly StepString sipV014MedicalForm = new StepString(pV014MedicalForm);
		/// <summary>
		///  Учрежедение, выдвшее направление
		///
		/// Учрежедение, выдвшее направление
		/// </summary>
		public static readonly StepString sipReferralLpu = new StepString(pReferralLpu);
		/// <summary>
		///  За госпитализации какого учреждения получаем счет
		///
		/// За госпитализации какого учреждения получаем счет
		/// </summary>
		public static readonly StepString sipLpuMain = new StepString(pLpuMain);
		/// <summary>
		///  Тип страхового полиса ОМС 
		///
		/// Тип страхового полиса ОМС 
		/// </summary>
		public static readonly StepString sipF008OmsType = new StepString(pF008OmsType);
		/// <summary>
		///  Код СМО выдавшей полис
		///
		/// Код СМО выдавшей полис
		/// </summary>
		public static readonly StepString sipF002Smo = new StepString(pF002Smo);
		/// <summary>
		///  Пол (1- муж., 2 – жен.)
		///
		/// Пол (1- муж., 2 – жен.)
		/// </summary>
		public static readonly StepString sipV005Sex = new StepString(pV005Sex);
		/// <summary>
		///  Тип коечного фонда
		///
		/// Тип коечного фонда
		/// </summary>
		public static readonly StepString sipV020StructureBed = new StepString(pV020StructureBed);
		/// <summary>
		///  Вид высокотюхнологичного вмешательства
		///
		/// Вид высокотюхнологичного вмешательства
		/// </summary>
		public static readonly StepString sipV018VidVmp = new StepString(pV018VidVmp);
		/// <summary>
		///  Метод высокотюхнологичного вмешательства
		///
		/// Метод высокотюхнологичного вмешательства
		/// </summary>
		public static readonly StepString sipV019MetodVmp = new StepString(pV019MetodVmp);
		/// <summary>
		///  Филиал
		///
		/// Филиал
		/// </summary>
		public static readonly StepString sipBranchObj = new StepString(pBranchObj);
		/// <summary>
		///  Подразделение
		///
		/// Подразделение
		/// </summary>
		public static readonly StepString sipDivisionObj = new StepString(pDivisionObj);
		/// <summary>
		///  Профиль
		///
		/// Профиль
		/// </summary>
		public static readonly StepString sipV002Profile = new StepString(pV002Profile);
		/// <summary>
		///  Основания госпитализации
		///
		/// Основания госпитализации
		/// </summary>
		public static readonly StepString sipV006MedicalTerms = new StepString(pV006MedicalTerms);
		/// <summary>
		///  Основания госпитализации
		///
		/// Основания госпитализации
		/// </summary>
		public static readonly StepString silHospitalizationReferral = new StepString(lHospitalizationReferral);
		/// <summary>
		///  Аннулирование сведений о госпитализации
		///
		/// Аннулирование сведений о госпитализации
		/// </summary>
		public static readonly StepString silCancelHospitalization = new StepString(lCancelHospitalization);
		/// <summary>
		///  Застрахованные по доверенности
		///
		/// Застрахованные по доверенности
		/// </summary>
		public static readonly StepString silRepresentativeHospitalization = new StepString(lRepresentativeHospitalization);
		/// <summary>
		///  Перевода в другое отделение
		///
		/// Перевода в другое отделение
		/// </summary>
		public static readonly StepString sicMotionInHospitals = new StepString(cMotionInHospitals);
		/// <summary>
		///  Рекомендации к дальнейшему лечению или обследованию застрахованного лица
		///
		/// Рекомендации к дальнейшему лечению или обследованию застрахованного лица
		/// </summary>
		public static readonly StepString sicRecommendations = new StepString(cRecommendations);

        #endregion
            

        #region Описание классификаторов
		/// <summary>
		/// Статус обработки
		/// </summary>
		public static class _ProcessingStatus
		{
            /// <summary>
            /// На обработке
            /// </summary>
            public const int _0 = 0;
            /// <summary>
            /// Обработано
            /// </summary>
            public const int _1 = 1;
        }

        #endregion
        

        #region Поля
		/// <summary>
		///  Номер истории болезни или Номер карты стационарного больного
		/// </summary>
	    public GuidField HospitalizationID
		{
			get
			{
				return (GuidField)Fields[aHospitalizationID];
			}
		}
	    /// <summary>
		///  Форма медицинской помощи
		/// </summary>
	    public IntField FORM_MEDICAL_CARE
		{
			get
			{
				return (IntField)Fields[aFORM_MEDICAL_CARE];
			}
		}
	    /// <summary>
		///  Номер направления
		///
		/// Учетный номер направления. 
		/// Если случай соответствует диагностике, по которой формируется направление, 
		/// то это поле заполняется, в противном случае – должно быть пустым
		/// Отсылка в ТФОМС
		/// </summary>
	    public StringField REFERRAL_NUMBER
		{
			get
			{
				return (StringField)Fields[aREFERRAL_NUMBER];
			}
		}
	    /// <summary>
		///  Дата направления
		///
		/// Заполняется аналогично учетному номеру направления (REFERRAL_NUMBER) 
		/// Отсылка в ТФОМС
		/// </summary>
	    public DateTimeField REFERRAL_DATE
		{
			get
			{
				return (DateTimeField)Fields[aREFERRAL_DATE];
			}
		}
	    /// <summary>
		///  Учрежедение, выдвшее направление
		///
		/// ОГРН – если направление получено из другой МО, – должен 
		/// существовать в F003 и не быть датированным 
		/// По умолчанию ставить первую МО ОМС из справочника F003
		/// </summary>
	    public StringField REFERRAL_MO
		{
			get
			{
				return (StringField)Fields[aREFERRAL_MO];
			}
		}
	    /// <summary>
		///  За госпитализации какого учреждения получаем счет
		///
		/// МО, которая выдала реестр СП (ОГРН) 
		/// По умолчанию ставить первую МО ОМС из справочника F003
		/// </summary>
	    public StringField MO
		{
			get
			{
				return (StringField)Fields[aMO];
			}
		}
	    /// <summary>
		///  Филиал
		///
		///Если этого поля нет, проверять в поле DIVISION
		/// Филиал МО в которой проходит госпитализация (из справочника F003 и не 
		/// датированный)
		/// </summary>
	    public StringField BRANCH
		{
			get
			{
				return (StringField)Fields[aBRANCH];
			}
		}
	    /// <summary>
		///  Подразделение
		///
		/// Подразделение филиала МО, в котором проходит госпитализация
		/// </summary>
	    public StringField DIVISION
		{
			get
			{
				return (StringField)Fields[aDIVISION];
			}
		}
	    /// <summary>
		///  Дата и время госпитализации
		///
		/// Дата и время госпитализации
		/// </summary>
	    public DateTimeField HOSPITALIZATION_DATE
		{
			get
			{
				return (DateTimeField)Fields[aHOSPITALIZATION_DATE];
			}
		}
	    /// <summary>
		///  Дата и время госпитализации
		///
		/// Дата и время госпитализации
		/// </summary>
	    public DateTimeField HOSPITALIZATION_TIME
		{
			get
			{
				return (DateTimeField)Fields[aHOSPITALIZATION_TIME];
			}
		}
	    /// <summary>
		///  Тип страхового полиса ОМС 
		///
		/// Тип страхового полиса ОМС (1 – на новом образце; 2 – на 
		/// старом образце; 3 – временное свидетельство) 
		/// </summary>
	    public IntField POLICY_TYPE
		{
			get
			{
				return (IntField)Fields[aPOLICY_TYPE];
			}
		}
	    /// <summary>
		///  Серия страхового полиса ОМС (при его наличии)
		///
		/// Серия страхового полиса ОМС (при его наличии) (OURSTRING 
		/// 10) 
		/// </summary>
	    public StringField POLIS_SERIAL
		{
			get
			{
				return (StringField)Fields[aPOLIS_SERIAL];
			}
		}
	    /// <summary>
		///  Номер страхового полиса ОМС
		///
		/// Номер страхового полиса ОМС (OURSTRING 20)
		/// </summary>
	    public StringField POLIS_NUMBER
		{
			get
			{
				return (StringField)Fields[aPOLIS_NUMBER];
			}
		}
	    /// <summary>
		///  Код СМО выдавшей полис
		///
		/// Код СМО выдавшей полис (из справочника F002)
		/// </summary>
	    public StringField SMO
		{
			get
			{
				return (StringField)Fields[aSMO];
			}
		}
	    /// <summary>
		///  Фамилия пациента с заглавной буквы
		///
		/// Фамилия пациента с заглавной буквы 
		/// </summary>
	    public StringField LAST_NAME
		{
			get
			{
				return (StringField)Fields[aLAST_NAME];
			}
		}
	    /// <summary>
		///  Имя пациента с заглавной буквы
		///
		/// Имя пациента с заглавной буквы 
		/// </summary>
	    public StringField FIRST_NAME
		{
			get
			{
				return (StringField)Fields[aFIRST_NAME];
			}
		}
	    /// <summary>
		///  Отчество пациента с заглавной буквы
		///
		/// Отчество пациента с заглавной буквы
		/// </summary>
	    public StringField FATHER_NAME
		{
			get
			{
				return (StringField)Fields[aFATHER_NAME];
			}
		}
	    /// <summary>
		///  Пол (1- муж., 2 – жен.)
		///
		/// Пол (1- муж., 2 – жен.)
		/// </summary>
	    public IntField SEX
		{
			get
			{
				return (IntField)Fields[aSEX];
			}
		}
	    /// <summary>
		///  Дата рождения пациента
		///
		/// Дата рождения пациента 
		/// </summary>
	    public DateTimeField BIRTHDAY
		{
			get
			{
				return (DateTimeField)Fields[aBIRTHDAY];
			}
		}
	    /// <summary>
		///  Тип коечного фонда
		///
		/// Тип коечного фонда
		/// </summary>
	    public IntField V020_STRUCTURE_BED
		{
			get
			{
				return (IntField)Fields[aV020_STRUCTURE_BED];
			}
		}
	    /// <summary>
		///  Номер карты стационарного больного
		///
		/// Номер карты стационарного больного
		/// </summary>
	    public StringField MED_CARD_NUMBER
		{
			get
			{
				return (StringField)Fields[aMED_CARD_NUMBER];
			}
		}
	    /// <summary>
		///  Диагноз из направления
		///
		/// Если госпитализация из направления: код по МКБ-9 из направления 
		/// (из МЕД. КООП. для обязательного ОМС края) 
		/// </summary>
	    public StringField MKB
		{
			get
			{
				return (StringField)Fields[aMKB];
			}
		}
	    /// <summary>
		///  Дата выдачи свидетельства о смерти
		///
		/// Дата выдачи свидетельства о смерти
		/// </summary>
	    public DateTimeField VMP_DATE
		{
			get
			{
				return (DateTimeField)Fields[aVMP_DATE];
			}
		}
	    /// <summary>
		///  Номер свидетельства о смерти
		///
		///  Номер свидетельства о смерти
		/// </summary>
	    public StringField VMP_NUMBER
		{
			get
			{
				return (StringField)Fields[aVMP_NUMBER];
			}
		}
	    /// <summary>
		///  Вид высокотюхнологичного вмешательства
		///
		/// Вид высокотюхнологичного вмешательства
		/// </summary>
	    public StringField VID_VMP
		{
			get
			{
				return (StringField)Fields[aVID_VMP];
			}
		}
	    /// <summary>
		///  Метод высокотюхнологичного вмешательства
		///
		/// Метод высокотюхнологичного вмешательства
		/// </summary>
	    public IntField METOD_VMP
		{
			get
			{
				return (IntField)Fields[aMETOD_VMP];
			}
		}
	    /// <summary>
		///  CreateDateTime
		/// </summary>
	    public DateTimeField CreateDateTime
		{
			get
			{
				return (DateTimeField)Fields[aCreateDateTime];
			}
		}
	    /// <summary>
		///  Условия оказания МП
		///
		/// Условия оказания МП [USL_OK] 
		/// </summary>
	    public IntField USL_OK
		{
			get
			{
				return (IntField)Fields[aUSL_OK];
			}
		}
	    /// <summary>
		///  Диагноз при поступлении
		///
		/// Диагноз при поступлении – изначальное описание 
		/// диагноза пациента - более развернутое, чем код диагноза (MKB)
		/// </summary>
	    public StringField Diagnosis
		{
			get
			{
				return (StringField)Fields[aDiagnosis];
			}
		}
	    /// <summary>
		///  Профиль
		///
		/// Профиль
		/// </summary>
	    public IntField V002_PROFILE
		{
			get
			{
				return (IntField)Fields[aV002_PROFILE];
			}
		}
	    /// <summary>
		///  Результат обработки
		///
		/// Результат обработки
		/// </summary>
	    public StringField ProcessingResult
		{
			get
			{
				return (StringField)Fields[aProcessingResult];
			}
		}
	    /// <summary>
		///  Статус обработки
		///
		/// Нет значения – включается в последний реестр ненакопительный, Загружен – включается в 
		/// последний реестр накопительный, Ненакопительный – попадает во все реестры.
		/// </summary>
	    public ChoiceField ProcessingStatus
		{
			get
			{
				return (ChoiceField)Fields[chProcessingStatus];
			}
		}
	    /// <summary>
		///  Учетная запись
		///
		/// Учетная запись
		/// </summary>
	    public ISZL.Entities.USERS Users
		{
			get
			{
				return (ISZL.Entities.USERS)  Fields[pUsers].Value;
			}
			set
			{
				Fields[pUsers].Value = value;
			}
		}
	    /// <summary>
		///  Застрахованное лицо
		///
		/// Застрахованное лицо
		/// </summary>
	    public ISZL.Entities.INSURED Insured
		{
			get
			{
				return (ISZL.Entities.INSURED)  Fields[pInsured].Value;
			}
			set
			{
				Fields[pInsured].Value = value;
			}
		}
	    /// <summary>
		///  Форма медицинской помощи
		///
		/// Форма медицинской помощи
		/// </summary>
	    public ISZL.Entities.V014_MEDICAL_FORM V014MedicalForm
		{
			get
			{
				return (ISZL.Entities.V014_MEDICAL_FORM)  Fields[pV014MedicalForm].Value;
			}
			set
			{
				Fields[pV014MedicalForm].Value = value;
			}
		}
	    /// <summary>
		///  Учрежедение, выдвшее направление
		///
		/// Учрежедение, выдвшее направление
		/// </summary>
	    public ISZL.Entities.F003_MO ReferralLpu
		{
			get
			{
				return (ISZL.Entities.F003_MO)  Fields[pReferralLpu].Value;
			}
			set
			{
				Fields[pReferralLpu].Value = value;
			}
		}
	    /// <summary>
		///  За госпитализации какого учреждения получаем счет
		///
		/// За госпитализации какого учреждения получаем счет
		/// </summary>
	    public ISZL.Entities.F003_MO LpuMain
		{
			get
			{
				return (ISZL.Entities.F003_MO)  Fields[pLpuMain].Value;
			}
			set
			{
				Fields[pLpuMain].Value = value;
			}
		}
	    /// <summary>
		///  Тип страхового полиса ОМС 
		///
		/// Тип страхового полиса ОМС 
		/// </summary>
	    public ISZL.Entities.F008_OMS_TYPE F008OmsType
		{
			get
			{
				return (ISZL.Entities.F008_OMS_TYPE)  Fields[pF008OmsType].Value;
			}
			set
			{
				Fields[pF008OmsType].Value = value;
			}
		}
	    /// <summary>
		///  Код СМО выдавшей полис
		///
		/// Код СМО выдавшей полис
		/// </summary>
	    public ISZL.Entities.F002_SMO F002Smo
		{
			get
			{
				return (ISZL.Entities.F002_SMO)  Fields[pF002Smo].Value;
			}
			set
			{
				Fields[pF002Smo].Value = value;
			}
		}
	    /// <summary>
		///  Пол (1- муж., 2 – жен.)
		///
		/// Пол (1- муж., 2 – жен.)
		/// </summary>
	    public ISZL.Entities.V005_SEX V005Sex
		{
			get
			{
				return (ISZL.Entities.V005_SEX)  Fields[pV005Sex].Value;
			}
			set
			{
				Fields[pV005Sex].Value = value;
			}
		}
	    /// <summary>
		///  Тип коечного фонда
		///
		/// Тип коечного фонда
		/// </summary>
	    public ISZL.Entities.V020_STRUCTURE_BED V020StructureBed
		{
			get
			{
				return (ISZL.Entities.V020_STRUCTURE_BED)  Fields[pV020StructureBed].Value;
			}
			set
			{
				Fields[pV020StructureBed].Value = value;
			}
		}
	    /// <summary>
		///  Профиль
		///
		/// Профиль
		/// </summary>
	    public ISZL.Entities.V002_PROFILE V002Profile
		{
			get
			{
				return (ISZL.Entities.V002_PROFILE)  Fields[pV002Profile].Value;
			}
			set
			{
				Fields[pV002Profile].Value = value;
			}
		}
	    /// <summary>
		///  Основания госпитализации
		///
		/// Основания госпитализации
		/// </summary>
	    public ISZL.Entities.V006_MEDICAL_TERMS V006MedicalTerms
		{
			get
			{
				return (ISZL.Entities.V006_MEDICAL_TERMS)  Fields[pV006MedicalTerms].Value;
			}
			set
			{
				Fields[pV006MedicalTerms].Value = value;
			}
		}
	    /// <summary>
		///  Основания госпитализации
		///
		/// Основания госпитализации
		/// </summary>
	    public ISZL.Entities.HOSPITALIZATION_REFERRAL HospitalizationReferral
		{
			get
			{
				return (ISZL.Entities.HOSPITALIZATION_REFERRAL)  Fields[lHospitalizationReferral].Value;
			}
			set
			{
				Fields[lHospitalizationReferral].Value = value;
			}
		}
	    /// <summary>
		///  Аннулирование сведений о госпитализации
		///
		/// Аннулирование сведений о госпитализации
		/// </summary>
	    public ISZL.Entities.CANCEL_HOSPITALIZATION CancelHospitalization
		{
			get
			{
				return (ISZL.Entities.CANCEL_HOSPITALIZATION)  Fields[lCancelHospitalization].Value;
			}
			set
			{
				Fields[lCancelHospitalization].Value = value;
			}
		}
	    /// <summary>
		///  Застрахованные по доверенности
		///
		/// Застрахованные по доверенности
		/// </summary>
	    public ISZL.Entities.REPRESENTATIVE_HOSPITALIZATION RepresentativeHospitalization
		{
			get
			{
				return (ISZL.Entities.REPRESENTATIVE_HOSPITALIZATION)  Fields[lRepresentativeHospitalization].Value;
			}
			set
			{
				Fields[lRepresentativeHospitalization].Value = value;
			}
		}
	    /// <summary>
		///  Перевода в другое отделение
		///
		/// Перевода в другое отделение
		/// </summary>
	    public PriteTra.Common.Collections.ChildList MotionInHospitals
		{
			get
			{
				return (PriteTra.Common.Collections.ChildList)Fields[cMotionInHospitals];
			}
		}
	    /// <summary>
		///  Рекомендации к дальнейшему лечению или обследованию застрахованного лица
		///
		/// Рекомендации к дальнейшему лечению или обследованию застрахованного лица
		/// </summary>
	    public PriteTra.Common.Collections.ChildList Recommendations
		{
			get
			{
				return (PriteTra.Common.Collections.ChildList)Fields[cRecommendations];
			}
		}

		#endregion


        #region Конструкторы / Фабрики
		/// <summary>
		/// Конструктор класса HOSPITALIZATION
		/// </summary>
		public HOSPITALIZATION() : base(_Entity)
		{
		}
		
		/// <summary>
		/// Конструктор класса HOSPITALIZATION
		/// </summary>
		protected HOSPITALIZATION(string DataName) : base(DataName)
		{
		}
		
		/// <summary>
		/// Конструктор, используемый кэшем
		/// </summary>
		protected HOSPITALIZATION(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}
		
		/// <summary>
		/// Конструктор для сериализации
		/// </summary>
		protected HOSPITALIZATION(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		
		protected override PriteTra.Common.BaseObject KernelGetObject(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) 
		{
			return new ISZL.Entities.HOSPITALIZATION(od, apartment, pkValue);
		}
		
		protected override PriteTra.Common.BaseObject KernelGetObject() 
		{
			return new ISZL.Entities.HOSPITALIZATION(this.DataName);
		}

		#endregion


        #region Методы
		/// <summary>
		/// Создать экземпляр объекта HOSPITALIZATION
		/// </summary>
		/// <param name="isNew">Новый объект?</param>
		/// <param name="apartment">Квартира, в которой должен размещаться объект</param>
		/// <returns>Объект</returns>
		public static ISZL.Entities.HOSPITALIZATION GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null) 
		{
			if(apartment == null)
				return (ISZL.Entities.HOSPITALIZATION)PriteTra.Common.BaseObject.GetInstance((string)_Entity, isNew);
			else
				return (ISZL.Entities.HOSPITALIZATION)apartment.GetInstance((string)_Entity, isNew);
		}
		
		/// <summary>
		/// Создать экземпляр объекта HOSPITALIZATION
		/// </summary>
		/// <param name="primaryKey">ПК искомого объекта</param>
		/// <param name="apartment">Квартира, в которой должен размещаться объект</param>
		/// <returns>Объект</returns>
		public static ISZL.Entities.HOSPITALIZATION GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null) 
		{
			if(apartment == null)
				return (ISZL.Entities.HOSPITALIZATION)PriteTra.Common.BaseObject.GetInstance((string)_Entity, primaryKey);
			else
				return (ISZL.Entities.HOSPITALIZATION)apartment.GetInstance((string)_Entity, primaryKey);
		}
		/// <summary>
		/// Инициализация атрибутов при создании экземпляра объекта
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize();
			// The current user is stored so the record counts as created through the web
			// interface; DefineCommands relies on this to keep the delete button.
			this.Users = LocalConfiguration.CurrentUser;
			// Only the date part of the current time is kept, so a new record is admitted at
			// midnight of today until the date is changed.
			HOSPITALIZATION_DATE.Value = LocalConfiguration.GetDateTime().Date;
			// The care form defaults to the directory entry with key 1, and FORM_MEDICAL_CARE
			// copies that entry's code so the number and the linked entry agree.
			V014MedicalForm = (V014_MEDICAL_FORM)this.Apartment.GetInstance("ISZL.V014_MEDICAL_FORM", 1);
			FORM_MEDICAL_CARE.Value = V014MedicalForm.IDFRMMP.Value;
			LpuMain = LocalConfiguration.LpuMain;
			// The admission basis defaults to the directory entry with key 1.
			V006MedicalTerms = (V006_MEDICAL_TERMS) PriteTra.Common.BaseObject.GetInstance("ISZL.V006_MEDICAL_TERMS", 1);
			// MO always mirrors the billing facility's key; if no facility is configured, MO is
			// set to null.
			SetAttribute(siaMO, LpuMain?.PrimaryKey);
		}
		/// <summary>
		/// Управляет кнопками, которые выводятся при редактировании данных
		/// </summary>
		/// <param name="collection">Коллекция кнопок</param>
		/// <param name="bo">Редактируемый объект</param>
		/// <param name="context">Передаваемый контекст</param>
		/// <param name="requestType">Тип запроса на подбор кнопок</param>
		public override void DefineCommands(PriteTra.Common.CommandCollection collection, PriteTra.Common.BaseObject bo, string context, PriteTra.CommandsRequestType requestType)
		{
			base.DefineCommands(collection, bo, context, requestType);

			// Deletion is hidden only on a single-object request for a record with no user
			// account, which is how records not created through the web interface look here.
			if (requestType == PriteTra.CommandsRequestType.Single && Users == null)
			{
				//для объектов который были созданы не в WEB – удалить кнопку нельзя! Т.к. данные объекты не выгружаются в ТФОМС.
				//Следовательно, в случае удаления, она останется на стороне СМО ОМС, но удалится на стороне МЕД. КООП WEB.
				collection.RemoveByName("Удалить");
			}

			// The "Новый" button is always removed, so records are never created from this list
			// through the standard button.
			collection.RemoveByName("Новый");
		}
		/// <summary>
		/// Обновление записи перемещения по умолчанию
		/// </summary>
		public void UpdateDefaultMotion()
		{
			//обновляем запись перемещения по умолчанию
			MOTION_IN_HOSPITAL mih = null;
			// With no transfers yet, the default transfer is created here; with exactly one it is
			// overwritten from this record; with two or more the record is left alone, so
			// hand-entered transfers are never changed.
			if (MotionInHospitals.Count == 0)
			{
				mih = (MOTION_IN_HOSPITAL)MotionInHospitals.AddNewChild();
			}
			else if (MotionInHospitals.Count == 1)
			{
				mih = (MOTION_IN_HOSPITAL)MotionInHospitals[0];
			}
			else
			{
				//перемещений больше одного - не обновляем более
				return;
			}
			
			// The admission date is written into both HOSPITALIZATION_DATE and DATE_IN of the
			// transfer, so the default transfer always starts on the day of admission.
			mih.HOSPITALIZATION_DATE.Value = HOSPITALIZATION_DATE.Value;
			mih.MED_CARD_NUMBER.Value = MED_CARD_NUMBER.Value;
			// The facility and branch codes go through the same fallback chains used elsewhere, so
			// the transfer gets a code even when only the division object is set.
			mih.MO.Value = GetF003MoCode();
			mih.BRANCH.Value = GetBranchCode();
			// The division is copied as the raw code stored on this record, not taken from the
			// division object.
			mih.DIVISION.Value = GetAttributeAsString(siaDIVISION);
			mih.V020StructureBed = V020StructureBed;
			mih.V006MedicalTerms = V006MedicalTerms;
			mih.DATE_IN.Value = HOSPITALIZATION_DATE.Value;
		}
		/// <summary>
		/// Переопредляется для возвращения подробного перечня атрибутов и наборов, необходимых 
		/// для успешной валидации или сохранения.
		/// </summary>
		/// <remarks>
		/// При обработке нескольких объектов загружаются все типы зависимых атрибутов и наборов, перечисленных 
		/// в коллекциях для всех обрабатываемых объектов.
		/// При обработке данных из WEB - интерфейса загружаются перечисленные атрибуты и наборы независимо от типа запроса.
		/// </remarks>
		/// <param name="context">Контекст валидации</param>
		public override PriteTra.Expression.PathsCollection GetRequiredAttributes(PriteTra.RequiredAttributeContext context)
		{
			PathsCollection pc = base.GetRequiredAttributes(context);

			// For the web portal every referral field that InitializeFrom copies is requested up
			// front, so filling from a referral reads loaded values.
			if (context is WebAppRequiredContext)
			{
				//запрос на веб-портал
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.sipLpuMainFrom));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.siaREFERRAL_NUMBER));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.siaREFERRAL_DATE));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.sipV006MedicalTerms));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.sipLpuMainTo));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.siaBRANCH_TO));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.siaDIVISION_TO));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.siaPOLICY_TYPE));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.siaPOLIS_SERIAL));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.siaPOLIS_NUMBER));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.siaHospitalisationDate));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.siaHOSPITALIZATION_TYPE));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.sipF008OmsType));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.sipF002Smo));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.siaSEX));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.sipV005Sex));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.sipInsured));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.sipV020StructureBed));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.siaMKB));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.siaDiagnosis));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.siaV020_STRUCTURE_BED));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.siaBIRTHDAY));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.siaFATHER_NAME));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.siaFIRST_NAME));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.siaLAST_NAME));
				pc.Add(new Path(silHospitalizationReferral, HOSPITALIZATION_REFERRAL.sipV014MedicalForm));
			}

			// The OMS context asks only for the person and policy fields that the person and
			// policy properties read.
			if (context is OmsInfoContext)
			{
				pc.Add(siaLAST_NAME);
				pc.Add(siaFIRST_NAME);
				pc.Add(siaFATHER_NAME);
				pc.Add(siaBIRTHDAY);
				pc.Add(siaPOLIS_SERIAL);
				pc.Add(siaPOLIS_NUMBER);
				pc.Add(siaPOLICY_TYPE);

				pc.Add(sipV005Sex);
				pc.Add(sipInsured);
				pc.Add(siaSMO);
			}
			else if (context is PriteTra.ValidationContext)
			{
				pc.Add(new Path(sipV014MedicalForm, V014_MEDICAL_FORM.siaIDFRMMP));
				
				// если госпитализируется представитель, то мы должны показать для выбора его НПЗ и данные по госпитализации из направления,
				// т.к. они должны совпадать.
				pc.Add(silHospitalizationReferral);

				// если указана доверенность, то пациент оформляется по полям доверенности и
				// по этим полям производим его проверку
				pc.Add(siaLAST_NAME);
				pc.Add(siaFIRST_NAME);
				pc.Add(siaBIRTHDAY);
				pc.Add(siaSEX);
				// Whatever a representative record needs for its own validation is requested under
				// the representative link, because InternalValidate validates it when one is set.
				pc.GetCollection(silRepresentativeHospitalization).Add(BaseObject.GetRequiredAttributes("ISZL.REPRESENTATIVE", context));
			}
			else if (context is PriteTra.CommandValidationContext)
			{
				// Command checks load the user account and processing status, which the command
				// logic for this record depends on.
				pc.Add(sipUsers);
				pc.Add(sichProcessingStatus);
			}
			return pc;
		}
		/// <summary>
		/// Внутренний метод для проверки значений атрибутов
		/// </summary>
		protected override PriteTra.Common.ValidateErrorsCollection InternalValidate(PriteTra.ValidationContext context)
		{
			// This empty collection is kept only for the "ReferralValidation" context; in every
			// other context it is replaced by the base result.
			ValidateErrorsCollection ves = new ValidateErrorsCollection();

			// When the context is "ReferralValidation", both the base checks and the planned-care
			// rule are skipped, and only the patient or representative checks below run.
			if (context.Context != "ReferralValidation")
			{
				ves = base.InternalValidate(context);

				// Care form 3 is planned care, and a planned admission is accepted only when it is
				// linked to a referral.
				if (V014MedicalForm != null && V014MedicalForm.IDFRMMP.Value == 3 && HospitalizationReferral == null)
				{
					ves[this, sipV014MedicalForm] = "Плановая госпитализация создается из направления";
				}
			}

			// The patient's name, birth date and sex are required only when there is no
			// representative; when there is one, the representative's own validation errors are
			// merged in instead.
			if (RepresentativeHospitalization == null)
			{
				// проверка произодится только в этом случае, иначе необходимо делать проверки на совпадение с
				// аналогичными полями доверенности
				if (LAST_NAME.IsNull) ves[this, siaLAST_NAME] = "Обязательное поле";
				if (FIRST_NAME.IsNull) ves[this, siaFIRST_NAME] = "Обязательное поле";
				if (BIRTHDAY.IsNull) ves[this, siaBIRTHDAY] = "Обязательное поле";
				if (SEX.IsNull) ves[this, siaSEX] = "Обязательное поле";
			}
			else
			{
				// необходимо валидировать доверенности Госпитализации для нормального хранения истории
				ves.Join(RepresentativeHospitalization.Validate(context));
			}
			
			return ves;
		}
		/// <summary>
		/// Получить направление по данным этой госпитализации
		/// </summary>
		/// <param name="h">Госпитализация</param>
		/// <returns>Направление</returns>
		public static HOSPITALIZATION_REFERRAL GetReferral(HOSPITALIZATION h)
		{
			// This replaces whatever FetchAttributes the caller had set on the record, so after
			// this call only the referral fields and the division, branch and facility paths below
			// are guaranteed to be loaded.
			h.FetchAttributes = new PathsCollection();
			h.FetchAttributes.Add(siaREFERRAL_DATE);
			h.FetchAttributes.Add(sipReferralLpu);
			h.FetchAttributes.Add(siaREFERRAL_NUMBER);
			h.FetchAttributes.Add(new Path(sipDivisionObj, ISZL.Entities.DIVISION.sipBranch, ISZL.Entities.BRANCH.sipF003Mo));
			h.FetchAttributes.Add(new Path(sipDivisionObj, ISZL.Entities.DIVISION.sipF003Mo));
			
			// The fetch has to come before the checks and GetF003MoCode below, because both read
			// the referral fields and the division chain that were just listed.
			h.Fetch(false);

			HOSPITALIZATION_REFERRAL hr = null;
			// The referral is searched for only when its number, its date and the issuing facility
			// are all set; with any of them missing the method returns null without running a
			// query, so callers must treat null as both "not found" and "not enough data".
			if (!h.REFERRAL_NUMBER.IsNull && !h.REFERRAL_DATE.IsNull && h.ReferralLpu != null)
			{
				Query q = new Query("ISZL.HOSPITALIZATION_REFERRAL");
				// Only the first matching referral is taken; if several referrals share the same
				// date, number, issuing facility and receiving facility, which one is returned
				// depends on the query's order.
				q.Top = 1;
				q.ReturnAttributes = new PathsCollection(HOSPITALIZATION_REFERRAL.siaREFERRAL_DATE);

				Criteria c = new Criteria();
				//дата направления
				c.Add(new Criterion(
					new Path(HOSPITALIZATION_REFERRAL.siaREFERRAL_DATE),
					new ConstOperand(h.REFERRAL_DATE.Value)));

				//фильтр по ОМС-ному филиалу, выдавшему направление 
				c.Add(new Criterion(
					new Path(HOSPITALIZATION_REFERRAL.sipBranchFrom, ISZL.Entities.BRANCH.sipF003Mo),
					new BaseObjectOperand(h.ReferralLpu, null)));

				//номер направления
				c.Add(new Criterion(
					new Path(HOSPITALIZATION_REFERRAL.siaREFERRAL_NUMBER),
					new ConstOperand(h.REFERRAL_NUMBER.Value)));

				//учреждение-получатель
				string hMOcode = h.GetF003MoCode();

				// The receiving facility may be reached through the division's branch or directly
				// through the division, so either path matching the facility code of this record
				// accepts the referral.
				Criteria c2 = new Criteria(ConditionType.Or);
				c2.Add(new Criterion(
						new Path(HOSPITALIZATION_REFERRAL.sipDivisionTo, ISZL.Entities.DIVISION.sipBranch, ISZL.Entities.BRANCH.sipF003Mo),
						new ConstOperand(hMOcode)));
				c2.Add(new Criterion(
						new Path(HOSPITALIZATION_REFERRAL.sipDivisionTo, ISZL.Entities.DIVISION.sipF003Mo),
						new ConstOperand(hMOcode)));
				c.Add(c2);
				
				q.Condition = c;

				QueryResult qres = q.Run();

				// An empty result leaves hr null, the same result as when the search was skipped.
				if (qres.Count > 0)
				{
					hr = (HOSPITALIZATION_REFERRAL)qres[0];
				}
			}
			return hr;
		}
		/// <summary>
		/// Инициализация данных госпитализации из направления
		/// </summary>
		/// <param name="hr">Направление</param>
		public void InitializeFrom(HOSPITALIZATION_REFERRAL hr)
		{
			// The referral is linked before anything else, so the admission date fallback below
			// reads from the referral just assigned.
			HospitalizationReferral = hr;

			// если еще не проставлена дата госпитализации
			if (HOSPITALIZATION_DATE.IsNull)
			{
				HOSPITALIZATION_DATE.Value = HospitalizationReferral.HospitalisationDate.Value;
			}

			// The birth date is overwritten only when the referral has one; the name and policy
			// fields below are always overwritten, so an empty referral value clears them.
			if (!(hr.BIRTHDAY).IsNull)
			{
				BIRTHDAY.Value = hr.BIRTHDAY.Value;
			}

			FATHER_NAME.Value = (hr.FATHER_NAME).IsNull ? null : hr.FATHER_NAME.Value;
			FIRST_NAME.Value = (hr.FIRST_NAME).IsNull ? null : hr.FIRST_NAME.Value;
			LAST_NAME.Value = (hr.LAST_NAME).IsNull ? null : hr.LAST_NAME.Value;
			POLIS_NUMBER.Value = (hr.POLIS_NUMBER).IsNull ? null : hr.POLIS_NUMBER.Value;
			// Unlike the other fields, the policy series and referral number are copied without a
			// null check.
			POLIS_SERIAL.Value = hr.POLIS_SERIAL.Value;
			REFERRAL_NUMBER.Value = hr.REFERRAL_NUMBER.Value;

			// The care form number comes from the referral's hospitalization type, while the
			// linked care form is replaced only when the referral has one, so the two can end up
			// out of step.
			SetAttribute(siaFORM_MEDICAL_CARE, hr.GetAttribute(HOSPITALIZATION_REFERRAL.siaHOSPITALIZATION_TYPE));

			// The care form, policy type, insurance company, sex and insured person from the
			// referral replace the current values only when the referral has them; otherwise
			// existing values stay.
			if (hr.V014MedicalForm != null)
			{
				V014MedicalForm = hr.V014MedicalForm;
			}

			if (hr.F008OmsType != null)
			{
				F008OmsType = hr.F008OmsType;
			}

			if (hr.F002Smo != null)
			{
				F002Smo = hr.F002Smo;
			}

			SetAttribute(siaSEX, hr.GetAttribute(HOSPITALIZATION_REFERRAL.siaSEX));

			if (hr.V005Sex != null)
			{
				V005Sex = hr.V005Sex;
			}

			if (hr.Insured != null)
			{
				Insured = hr.Insured;
			}

			// The bed type object and code are always overwritten, even with null.
			V020StructureBed = hr.V020StructureBed;
			SetAttribute(siaV020_STRUCTURE_BED, hr.GetAttribute(HOSPITALIZATION_REFERRAL.siaV020_STRUCTURE_BED));

			// подразделение и филиал берутся из направления
			DIVISION.Value = hr.DIVISION_TO.Value;
			BRANCH.Value = hr.BRANCH_TO.Value;
			
			// The receiving facility of the referral becomes the billing facility, and MO is set
			// again so it keeps mirroring LpuMain.
			LpuMain = hr.LpuMainTo;
			SetAttribute(siaMO, LpuMain?.PrimaryKey);

			MKB.Value = (hr.MKB).IsNull ? null : hr.MKB.Value;
			Diagnosis.Value = (hr.Diagnosis).IsNull ? null : hr.Diagnosis.Value;
			REFERRAL_DATE.Value = hr.REFERRAL_DATE.Value;
			// The issuing facility of the referral becomes ReferralLpu, which GetReferral later
			// matches against the issuing branch's facility.
			ReferralLpu = hr.LpuMainFrom;
			SetAttribute(siaREFERRAL_MO, ReferralLpu?.PrimaryKey);
		}
		/// <summary>
		/// Проверка наличия выписки или другого документа 
		/// </summary>
		/// <returns>Есть ли в госпитализации выписка или другой документ</returns>
		public bool HasOutcome()
		{
			bool hasOutcome = false;

			foreach (MOTION_IN_HOSPITAL mih in this.MotionInHospitals)
			{
				// The record counts as having an outcome as soon as any transfer has a non-empty
				// OUTCOME; with no transfers it has none.
				if (!mih.OUTCOME.IsNull)
				{
					hasOutcome = true;
					break;
				}
			}

			return hasOutcome;
		}
		/// <summary>
		/// Получить полный код ОГРН учреждения на основе ОГРН подразделения или филиала.
		/// </summary>
		/// <returns>ОГРН учреждения</returns>
		/// <remarks>
		/// Иногда мы заполняем из филиалов и подразделений F003_MO.MCOD. Сам ОГРН является необязательным,
		/// если есть его составляющие и если их достаточно для восстановления полного кода учреждения.
		/// </remarks>
		public string GetF003MoCode()
		{
			// The facility code is taken from the first source that gives a value: the billing
			// facility, then the branch's facility, then the division's facility, then the
			// facility of the division's branch; null only if all four are empty.
			return GetAttributeAsString(new Path(sipLpuMain, F003_MO.siaMCOD)) ??
				GetAttributeAsString(new Path(sipBranchObj, ISZL.Entities.BRANCH.sipF003Mo, F003_MO.siaMCOD)) ??
				GetAttributeAsString(new Path(sipDivisionObj, ISZL.Entities.DIVISION.sipF003Mo, F003_MO.siaMCOD)) ??
				GetAttributeAsString(new Path(sipDivisionObj, ISZL.Entities.DIVISION.sipBranch, ISZL.Entities.BRANCH.sipF003Mo, F003_MO.siaMCOD));
		}
		/// <summary>
		/// Код филиала, где оказывается медицинская помощь
		/// </summary>
		/// <returns>Код филиала, где оказывается медицинская помощь</returns>
		public string GetBranchCode()
		{
			// The branch code comes from the stored BRANCH code first, then from the division's
			// own branch code, then from the code of the division's branch.
			return GetAttributeAsString(siaBRANCH) ??
				GetAttributeAsString(new Path(sipDivisionObj, ISZL.Entities.DIVISION.siaBR_CODE)) ??
				GetAttributeAsString(new Path(sipDivisionObj, ISZL.Entities.DIVISION.sipBranch, ISZL.Entities.BRANCH.siaBR_CODE));
		}
		/// <summary>
		/// Инициализация учетной записи OMS на основе бизнес-объекта полиса
		/// </summary>
		/// <param name="poi">Полис</param>
		public void InitializeFromOms(IProvideOmsInfo poi)
		{
			// A null source changes nothing; with a source, the names, policy number and series
			// are always overwritten, even with null.
			if (poi != null)
			{
				// The birth date is kept unless the source gives one.
				if (poi.Birthday.HasValue)				BIRTHDAY.Value = poi.Birthday.Value;
				FIRST_NAME.Value						= poi.FirstName;
				LAST_NAME.Value							= poi.LastName;
				FATHER_NAME.Value						= poi.Patronymic;
				POLIS_NUMBER.Value						= poi.PolicyNumber;
				POLIS_SERIAL.Value						= poi.PolicySeries;
				// The policy type number and the linked policy type entry are set together, and
				// only when the source gives a type.
				if (poi.PolicyType != null)
				{
					POLICY_TYPE.Value					= poi.PolicyType.Value;
					F008OmsType							= (F008_OMS_TYPE)PriteTra.Common.BaseObject.GetInstance("ISZL.F008_OMS_TYPE", poi.PolicyType);
				}
				// The insurance company code and entry change only for a non-empty code, so an
				// empty code from the source keeps the current company.
				if (!string.IsNullOrEmpty(poi.SmoCode))
				{
					SMO.Value							= poi.SmoCode;
					F002Smo								= (F002_SMO)PriteTra.Common.BaseObject.GetInstance("ISZL.F002_SMO", poi.SmoCode);
				}
				if (poi.Gender.HasValue)
				{
					// The sex entry is looked up by the numeric value of the gender, and SEX gets
					// the same number, so both stay consistent.
					V005Sex								= (V005_SEX)PriteTra.Common.BaseObject.GetInstance("ISZL.V005_SEX", poi.Gender.Value);
					SEX.Value							= (int)poi.Gender.Value;
				}
			}
		}
		/// <summary>
		/// Филиал, в котором оказывается медицинская помощь
		/// </summary>
		public BRANCH BranchObj
		{
			get { return GetAttribute(sipBranchObj) as BRANCH; }
			set
			{
				// The code and the object are set together so the stored BRANCH code never lags
				// behind the chosen branch; assigning null clears both.
				SetAttribute(siaBRANCH, value?.BR_CODE?.Value);
				SetAttribute(sipBranchObj, value);
			}
		}
		/// <summary>
		/// Подразделение филиала, в котором оказывается медицинская помощь
		/// </summary>
		public DIVISION DivisionObj
		{
			get { return GetAttribute(sipDivisionObj) as DIVISION; }
			set
			{
				// The division code is taken from the division's BR_CODE attribute, the same
				// attribute name used for branches; assigning null clears both the code and the
				// object.
				SetAttribute(siaDIVISION, value?.BR_CODE?.Value);
				SetAttribute(sipDivisionObj, value);
			}
		}
		#endregion

		#region IProvidePersonInfo
		string IProvidePersonInfo.LastName						{ get { return LAST_NAME.Value; } }
		string IProvidePersonInfo.FirstName						{ get { return FIRST_NAME.Value; } }
		string IProvidePersonInfo.Patronymic					{ get { return FATHER_NAME.Value; } }
		DateTime? IProvidePersonInfo.Birthday					{ get { return (DateTime?)GetAttribute(siaBIRTHDAY); } }
		string IProvideOmsInfo.PolicySeries						{ get { return POLIS_SERIAL.Value; } }
		string IProvideOmsInfo.PolicyNumber						{ get { return POLIS_NUMBER.Value; } }
		/// <summary>
		/// Gender is read from the linked sex entry, not from the SEX number, so a record with SEX
		/// set but no linked entry reports no gender.
		/// </summary>
		Gender? IProvidePersonInfo.Gender						{ get { return (Gender?)(int?)GetAttribute(new Path(sipV005Sex, V005_SEX.siaIDPOL)); } }
		
		#endregion

		#region IProvideOmsInfo
		public int? PolicyType									{ get { return (int?)GetAttribute(siaPOLICY_TYPE); } }
		/// <summary>
		/// The insurance company code is read through the linked entry, not from the SMO field, so
		/// it is null when F002Smo is not set.
		/// </summary>
		public string SmoCode									{ get { return (string)GetAttribute(new Path(sipF002Smo, F002_SMO.siaSMOCOD)); } }
		#endregion
    }
}
