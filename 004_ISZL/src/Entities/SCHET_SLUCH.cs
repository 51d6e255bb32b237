using System;
using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Common.Fields;
using VCACommands = VCLib.Common.VCACommands;
using PriteTra.Common.Collections;
using PriteTra;
using PriteTra.Expression;
using PriteTra.Common.CommandParameters;
using VCLib.Common;
using VCLib.Forms;
using System.Windows;
using VCLib.Entities;
using VCLib.ExchangeOperations;
using VCLib.SDProcessing;
using VCLib.Attributes;


namespace ISZL.Entities
{
    /// <summary>
    /// Treatment case record. Scalar fields are read by the a and ch keys. References under the p
    /// and l keys are read and written through Fields[...].Value with a cast, so a stored object of
    /// another type throws on read. Collections come back as ChildList from the c keys. DISP here
    /// is a BoolField, while SCHET.DISP is a StringField under the same key text, so values cannot
    /// be copied between the two without conversion. IDCASE is a LongField and METOD_HMP is an
    /// IntField, while VID_HMP is a StringField.
    /// </summary>
    [Serializable]
	public partial class SCHET_SLUCH :
        ISZLDataObject
    {
        #region A
        /// <summary>
        /// Код
        /// </summary>
        public const string aSchetSluchID = "SchetSluchID";
        /// <summary>
        /// IDCASE
        /// </summary>
        public const string aIDCASE = "IDCASE";
        /// <summary>
        /// SL_ID
        /// </summary>
        public const string aSL_ID = "SL_ID";
        /// <summary>
        /// № истории
        /// </summary>
        public const string aNHISTORY = "NHISTORY";
        /// <summary>
        /// Дата с
        /// </summary>
        public const string aDATE_1 = "DATE_1";
        /// <summary>
        /// Дата по
        /// </summary>
        public const string aDATE_2 = "DATE_2";
        /// <summary>
        /// Диагноз предварительный основной
        /// </summary>
        public const string aDS1 = "DS1";
        /// <summary>
        /// Диагноз предварительный сопутствующий
        /// </summary>
        public const string aDS2 = "DS2";
        /// <summary>
        /// Номер МСЭ, или номер выязчи, или идентификатор СЛ КВС, выдавшего случай, или номер карты. 
        /// </summary>
        public const string aLPU = "LPU";
        /// <summary>
        /// DISP
        /// </summary>
        public const string aDISP = "DISP";
        /// <summary>
        /// Признак онкологического заболевания
        /// </summary>
        public const string aDSONK = "DSONK";
        /// <summary>
        /// Код модели сценария лечения в системе ОМС
        /// </summary>
        public const string aCODE_MES1 = "CODE_MES1";
        /// <summary>
        /// MES2
        /// </summary>
        public const string aCODE_MES2 = "CODE_MES2";
        /// <summary>
        /// Высокотехнологичная медицинская помощь
        /// </summary>
        public const string aVID_HMP = "VID_HMP";
        /// <summary>
        /// Метод высокотехнологичной медицинской помощи
        /// </summary>
        public const string aMETOD_HMP = "METOD_HMP";
        /// <summary>
        /// Цель проведения диспансеризации
        /// </summary>
        public const string aP_CEL = "P_CEL";
        /// <summary>
        /// Идентификатор врача, закрывшего талон ДВН
        /// </summary>
        public const string aIDDOKT = "IDDOKT";
        #endregion

        #region CH
        /// <summary>
        /// Результат диспансерного наблюдения
        /// </summary>
        public const string chDN = "DN";
        #endregion

        #region P
        /// <summary>
        /// RSLT
        /// </summary>
        public const string pRSLT = "RSLT";
        /// <summary>
        /// ISHOD
        /// </summary>
        public const string pISHOD = "ISHOD";
        /// <summary>
        /// Файл о счете случае
        /// </summary>
        public const string pSchetZap = "SchetZap";
        /// <summary>
        /// Диагноз основной (Мкб)
        /// </summary>
        public const string pMkb = "Mkb";
        /// <summary>
        /// Сведения об услуге
        /// </summary>
        public const string pSchetSluchAccomplished = "SchetSluchAccomplished";
        /// <summary>
        /// PROFIL_K
        /// </summary>
        public const string pPROFIL_K = "PROFIL_K";
        /// <summary>
        /// Результат диспансеризации
        /// </summary>
        public const string pRSLT_D = "RSLT_D";
        /// <summary>
        /// Характер диагноза
        /// </summary>
        public const string pC_ZAB = "C_ZAB";
        /// <summary>
        /// Медицинская специальность оказавшего медицинскую помощь по диспансеризации
        /// </summary>
        public const string pPRVS3 = "PRVS3";
        /// <summary>
        /// Вид высокотехнологичной медицнской помощи
        /// </summary>
        public const string pV018VidVmp = "V018VidVmp";
        /// <summary>
        /// Метод высокотехнологичной медицнской помощи
        /// </summary>
        public const string pV019MetodVmp = "V019MetodVmp";
        /// <summary>
        /// Способ оплаты медицинской помощи
        /// </summary>
        public const string pV025Kpc = "V025Kpc";
        /// <summary>
        /// Врач закрывший талон
        /// </summary>
        public const string pPRVS = "PRVS";
        /// <summary>
        /// Специализация медицинского работника, оказавшего медицинскую услугу
        /// </summary>
        public const string pPRVS2 = "PRVS2";
        #endregion

		#region L
        /// <summary>
        /// SCHET_SLUCH_ONK
        /// </summary>
        public const string lSchetSluchOnk = "SchetSluchOnk";
		#endregion

        // Collections
        /// <summary>
        /// USL
        /// </summary>
        public const string cSchetUsls = "SchetUsls";
        /// <summary>
        /// NAZS
        /// </summary>
        public const string cSchetSluchNazs = "SchetSluchNazs";
        /// <summary>
        /// VII.3.1	Рекомендации по назначению лекарственных препаратов, выписке рецептов на медицинские изделия и специализированные продукты лечебного питания (NAZR) 
        /// </summary>
        public const string cNAZR = "NAZR";
        /// <summary>
        /// DS_ONK
        /// </summary>
        public const string cSchetSluchDss = "SchetSluchDss";
        /// <summary>
        /// NAPR
        /// </summary>
        public const string cSchetUslNaprs = "SchetUslNaprs";
        /// <summary>
        /// Консилиум
        /// </summary>
        public const string cSchetSluchConss = "SchetSluchConss";
        /// <summary>
        /// Список актов меэ
        /// </summary>
        public const string cSchetSluchSanks = "SchetSluchSanks";
        /// <summary>
        /// Хранимый объект (описание)
        /// </summary>
        public const string ObjectDescription = "Базовые сведения о случае";
        /// <summary>
        /// Хранимый объект (класс)
        /// </summary>
        public const string _Entity = "ISZL.SCHET_SLUCH";

        /// <summary>
        /// Создает объект
        /// </summary>
        public SCHET_SLUCH() : base("ISZL.SCHET_SLUCH") { }

        /// <summary>
        /// Lets derived entities and KernelGetObject set the data name. The public constructor
        /// hardcodes the same text as _Entity, and the two must stay equal.
        /// </summary>
        protected SCHET_SLUCH(string DataName) : base(DataName) { }

        /// <summary>
        /// Used for an instance bound to a description, an apartment and a primary key. It only
        /// forwards to the base.
        /// </summary>
        protected SCHET_SLUCH(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }

        /// <summary>
        /// Needed to rebuild the object from SerializationInfo. It forwards to the base, because
        /// this class declares no instance state of its own.
        /// </summary>
        protected SCHET_SLUCH(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Returns SCHET_SLUCH so that framework-created objects expose the typed properties and
        /// child lists. A derived case entity must override both KernelGetObject methods, or it
        /// gets back a plain SCHET_SLUCH.
        /// </summary>
        protected override PriteTra.Common.BaseObject KernelGetObject(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
        {
            return new SCHET_SLUCH(od, apartment, pkValue);
        }
        /// <summary>
        /// Blank instance under the current DataName, so a name given through the protected
        /// constructor carries over.
        /// </summary>
        protected override PriteTra.Common.BaseObject KernelGetObject()
        {
            return new SCHET_SLUCH(this.DataName);
        }

        /// <summary>
        /// Код
        /// </summary>
        public GuidField SchetSluchID { get { return (GuidField)this.Fields[aSchetSluchID]; } }
        /// <summary>
        /// IDCASE
        /// </summary>
        public LongField IDCASE { get { return (LongField)this.Fields[aIDCASE]; } }
        /// <summary>
        /// SL_ID
        /// </summary>
        public StringField SL_ID { get { return (StringField)this.Fields[aSL_ID]; } }
        /// <summary>
        /// № истории
        /// </summary>
        public StringField NHISTORY { get { return (StringField)this.Fields[aNHISTORY]; } }
        /// <summary>
        /// Дата с
        /// </summary>
        public DateTimeField DATE_1 { get { return (DateTimeField)this.Fields[aDATE_1]; } }
        /// <summary>
        /// Дата по
        /// </summary>
        public DateTimeField DATE_2 { get { return (DateTimeField)this.Fields[aDATE_2]; } }
        /// <summary>
        /// Диагноз предварительный основной
        /// </summary>
        public StringField DS1 { get { return (StringField)this.Fields[aDS1]; } }
        /// <summary>
        /// Диагноз предварительный сопутствующий
        /// </summary>
        public StringField DS2 { get { return (StringField)this.Fields[aDS2]; } }
        /// <summary>
        /// Номер МСЭ, или номер выязчи, или идентификатор СЛ КВС, выдавшего случай, или номер карты. 
        /// </summary>
        public StringField LPU { get { return (StringField)this.Fields[aLPU]; } }
        /// <summary>
        /// DISP
        /// </summary>
        public BoolField DISP { get { return (BoolField)this.Fields[aDISP]; } }
        /// <summary>
        /// Признак онкологического заболевания
        /// </summary>
        public BoolField DSONK { get { return (BoolField)this.Fields[aDSONK]; } }
        /// <summary>
        /// Код модели сценария лечения в системе ОМС
        /// </summary>
        public StringField CODE_MES1 { get { return (StringField)this.Fields[aCODE_MES1]; } }
        /// <summary>
        /// MES2
        /// </summary>
        public StringField CODE_MES2 { get { return (StringField)this.Fields[aCODE_MES2]; } }
        /// <summary>
        /// Высокотехнологичная медицинская помощь
        /// </summary>
        public StringField VID_HMP { get { return (StringField)this.Fields[aVID_HMP]; } }
        /// <summary>
        /// Метод высокотехнологичной медицинской помощи
        /// </summary>
        public IntField METOD_HMP { get { return (IntField)this.Fields[aMETOD_HMP]; } }
        /// <summary>
        /// Цель проведения диспансеризации
        /// </summary>
        public StringField P_CEL { get { return (StringField)this.Fields[aP_CEL]; } }
        /// <summary>
        /// Идентификатор врача, закрывшего талон ДВН
        /// </summary>
        public StringField IDDOKT { get { return (StringField)this.Fields[aIDDOKT]; } }

        /// <summary>
        /// Результат диспансерного наблюдения
        /// </summary>
        public ChoiceField DN { get { return (ChoiceField)this.Fields[chDN]; } }

        /// <summary>
        /// RSLT
        /// </summary>
        public V009_RESULT RSLT { get { return (V009_RESULT)this.Fields[pRSLT].Value; } set { this.Fields[pRSLT].Value = value; } }
        /// <summary>
        /// ISHOD
        /// </summary>
        public V012_OUTCOME ISHOD { get { return (V012_OUTCOME)this.Fields[pISHOD].Value; } set { this.Fields[pISHOD].Value = value; } }
        /// <summary>
        /// Файл о счете случае
        /// </summary>
        public SCHET_ZAP SchetZap { get { return (SCHET_ZAP)this.Fields[pSchetZap].Value; } set { this.Fields[pSchetZap].Value = value; } }
        /// <summary>
        /// Диагноз основной (Мкб)
        /// </summary>
        public MKB Mkb { get { return (MKB)this.Fields[pMkb].Value; } set { this.Fields[pMkb].Value = value; } }
        /// <summary>
        /// Сведения об услуге
        /// </summary>
        public SCHET_SLUCH_ACCOMPLISHED SchetSluchAccomplished { get { return (SCHET_SLUCH_ACCOMPLISHED)this.Fields[pSchetSluchAccomplished].Value; } set { this.Fields[pSchetSluchAccomplished].Value = value; } }
        /// <summary>
        /// PROFIL_K
        /// </summary>
        public V020_STRUCTURE_BED PROFIL_K { get { return (V020_STRUCTURE_BED)this.Fields[pPROFIL_K].Value; } set { this.Fields[pPROFIL_K].Value = value; } }
        /// <summary>
        /// Результат диспансеризации
        /// </summary>
        public V017_DISP_RESULT RSLT_D { get { return (V017_DISP_RESULT)this.Fields[pRSLT_D].Value; } set { this.Fields[pRSLT_D].Value = value; } }
        /// <summary>
        /// Характер диагноза
        /// </summary>
        public V027_DISEASE_NATURE_CLASSIFICATION C_ZAB { get { return (V027_DISEASE_NATURE_CLASSIFICATION)this.Fields[pC_ZAB].Value; } set { this.Fields[pC_ZAB].Value = value; } }
        /// <summary>
        /// Медицинская специальность оказавшего медицинскую помощь по диспансеризации
        /// </summary>
        public V021_SPECIALITY PRVS3 { get { return (V021_SPECIALITY)this.Fields[pPRVS3].Value; } set { this.Fields[pPRVS3].Value = value; } }
        /// <summary>
        /// Врач закрывший талон
        /// </summary>
        public V004_SPECIALITY PRVS { get { return (V004_SPECIALITY)this.Fields[pPRVS].Value; } set { this.Fields[pPRVS].Value = value; } }
        /// <summary>
        /// Специализация медицинского работника, оказавшего медицинскую услугу
        /// </summary>
        public V015_MEDSPEC PRVS2 { get { return (V015_MEDSPEC)this.Fields[pPRVS2].Value; } set { this.Fields[pPRVS2].Value = value; } }

		#region ONE
		/// <summary>
		/// SCHET_SLUCH_ONK
		/// </summary>
		public SCHET_SLUCH_ONK SchetSluchOnk { get { return (SCHET_SLUCH_ONK)this.Fields[lSchetSluchOnk].Value; } set { this.Fields[lSchetSluchOnk].Value = value; } }

		#endregion

		#region MANY
		/// <summary>
		/// USL
		/// </summary>
        public ChildList SchetUsls { get { return (ChildList)this.Fields[cSchetUsls]; } }
		/// <summary>
		/// NAZS
		/// </summary>
        public ChildList SchetSluchNazs { get { return (ChildList)this.Fields[cSchetSluchNazs]; } }
        /// <summary>
        /// VII.3.1	Рекомендации по назначению лекарственных препаратов, выписке рецептов на медицинские изделия и специализированные продукты лечебного питания (NAZR) 
        /// </summary>
        public ChildList NAZR { get { return (ChildList)this.Fields[cNAZR]; } }
		/// <summary>
		/// DS_ONK
		/// </summary>
        public ChildList SchetSluchDss { get { return (ChildList)this.Fields[cSchetSluchDss]; } }
		/// <summary>
		/// NAPR
		/// </summary>
        public ChildList SchetUslNaprs { get { return (ChildList)this.Fields[cSchetUslNaprs]; } }
		/// <summary>
		/// Консилиум
		/// </summary>
        public ChildList SchetSluchConss { get { return (ChildList)this.Fields[cSchetSluchConss]; } }
		/// <summary>
		/// Список актов меэ
		/// </summary>
        public ChildList SchetSluchSanks { get { return (ChildList)this.Fields[cSchetSluchSanks]; } }
		#endregion

        #region SIA
        /// <summary>
        /// Код
        /// </summary>
        public static readonly StepString siaSchetSluchID = new StepString("SchetSluchID");
        /// <summary>
        /// IDCASE
        /// </summary>
        public static readonly StepString siaIDCASE = new StepString("IDCASE");
        /// <summary>
        /// SL_ID
        /// </summary>
        public static readonly StepString siaSL_ID = new StepString("SL_ID");
        /// <summary>
        /// № истории
        /// </summary>
        public static readonly StepString siaNHISTORY = new StepString("NHISTORY");
        /// <summary>
        /// Дата с
        /// </summary>
        public static readonly StepString siaDATE_1 = new StepString("DATE_1");
        /// <summary>
        /// Дата по
        /// </summary>
        public static readonly StepString siaDATE_2 = new StepString("DATE_2");
        /// <summary>
        /// Диагноз предварительный основной
        /// </summary>
        public static readonly StepString siaDS1 = new StepString("DS1");
        /// <summary>
        /// Диагноз предварительный сопутствующий
        /// </summary>
        public static readonly StepString siaDS2 = new StepString("DS2");
        /// <summary>
        /// Номер МСЭ, или номер выязчи, или идентификатор СЛ КВС, выдавшего случай, или номер карты. 
        /// </summary>
        public static readonly StepString siaLPU = new StepString("LPU");
        /// <summary>
        /// DISP
        /// </summary>
        public static readonly StepString siaDISP = new StepString("DISP");
        /// <summary>
        /// Признак онкологического заболевания
        /// </summary>
        public static readonly StepString siaDSONK = new StepString("DSONK");
        /// <summary>
        /// Код модели сценария лечения в системе ОМС
        /// </summary>
        public static readonly StepString siaCODE_MES1 = new StepString("CODE_MES1");
        /// <summary>
        /// MES2
        /// </summary>
        public static readonly StepString siaCODE_MES2 = new StepString("CODE_MES2");
        /// <summary>
        /// Высокотехнологичная медицинская помощь
        /// </summary>
        public static readonly StepString siaVID_HMP = new StepString("VID_HMP");
        /// <summary>
        /// Метод высокотехнологичной медицинской помощи
        /// </summary>
        public static readonly StepString siaMETOD_HMP = new StepString("METOD_HMP");
        /// <summary>
        /// Цель проведения диспансеризации
        /// </summary>
        public static readonly StepString siaP_CEL = new StepString("P_CEL");
        /// <summary>
        /// Идентификатор врача, закрывшего талон ДВН
        /// </summary>
        public static readonly StepString siaIDDOKT = new StepString("IDDOKT");

        /// <summary>
        /// Результат диспансерного наблюдения
        /// </summary>
        public static readonly StepString sichDN = new StepString("DN");

        /// <summary>
        /// RSLT
        /// </summary>
        public static readonly StepString sipRSLT = new StepString("RSLT");
        /// <summary>
        /// ISHOD
        /// </summary>
        public static readonly StepString sipISHOD = new StepString("ISHOD");
        /// <summary>
        /// Файл о счете случае
        /// </summary>
        public static readonly StepString sipSchetZap = new StepString("SchetZap");
        /// <summary>
        /// Диагноз основной (Мкб)
        /// </summary>
        public static readonly StepString sipMkb = new StepString("Mkb");
        /// <summary>
        /// Сведения об услуге
        /// </summary>
        public static readonly StepString sipSchetSluchAccomplished = new StepString("SchetSluchAccomplished");
        /// <summary>
        /// PROFIL_K
        /// </summary>
        public static readonly StepString sipPROFIL_K = new StepString("PROFIL_K");
        /// <summary>
        /// Результат диспансеризации
        /// </summary>
        public static readonly StepString sipRSLT_D = new StepString("RSLT_D");
        /// <summary>
        /// Характер диагноза
        /// </summary>
        public static readonly StepString sipC_ZAB = new StepString("C_ZAB");
        /// <summary>
        /// Медицинская специальность оказавшего медицинскую помощь по диспансеризации
        /// </summary>
        public static readonly StepString sipPRVS3 = new StepString("PRVS3");
        /// <summary>
        /// Вид высокотехнологичной медицнской помощи
        /// </summary>
        public static readonly StepString sipV018VidVmp = new StepString("V018VidVmp");
        /// <summary>
        /// Метод высокотехнологичной медицнской помощи
        /// </summary>
        public static readonly StepString sipV019MetodVmp = new StepString("V019MetodVmp");
        /// <summary>
        /// Способ оплаты медицинской помощи
        /// </summary>
        public static readonly StepString sipV025Kpc = new StepString("V025Kpc");
        /// <summary>
        /// Врач закрывший талон
        /// </summary>
        public static readonly StepString sipPRVS = new StepString("PRVS");
        /// <summary>
        /// Специализация медицинского работника, оказавшего медицинскую услугу
        /// </summary>
        public static readonly StepString sipPRVS2 = new StepString("PRVS2");

		#region SIL
		/// <summary>
		/// SCHET_SLUCH_ONK
		/// </summary>
        public static readonly StepString silSchetSluchOnk = new StepString("SchetSluchOnk");
		#endregion

		#region SIC
		/// <summary>
		/// USL
		/// </summary>
        public static readonly StepString sicSchetUsls = new StepString("SchetUsls");
		/// <summary>
		/// NAZS
		/// </summary>
        public static readonly StepString sicSchetSluchNazs = new StepString("SchetSluchNazs");
        /// <summary>
        /// VII.3.1	Рекомендации по назначению лекарственных препаратов, выписке рецептов на медицинские изделия и специализированные продукты лечебного питания (NAZR) 
        /// </summary>
        public static readonly StepString sicNAZR = new StepString("NAZR");
		/// <summary>
		/// DS_ONK
		/// </summary>
        public static readonly StepString sicSchetSluchDss = new StepString("SchetSluchDss");
		/// <summary>
		/// NAPR
		/// </summary>
        public static readonly StepString sicSchetUslNaprs = new StepString("SchetUslNaprs");
		/// <summary>
		/// Консилиум
		/// </summary>
        public static readonly StepString sicSchetSluchConss = new StepString("SchetSluchConss");
		/// <summary>
		/// Список актов меэ
		/// </summary>
        public static readonly StepString sicSchetSluchSanks = new StepString("SchetSluchSanks");
		#endregion
        #endregion

        /// <summary>
        /// Named values for the DN choice field. Each constant equals its suffix. The set skips 5:
        /// only 1, 2, 3, 4 and 6 are named.
        /// </summary>
        public static class _DN
        {
            public const int _1 = 1;
            public const int _2 = 2;
            public const int _3 = 3;
            public const int _4 = 4;
            public const int _6 = 6;
        }
        /// <summary>
        /// With no apartment, the lookup goes through the static BaseObject path; otherwise it goes
        /// through the given apartment. The cast throws InvalidCastException if _Entity resolves to
        /// a type that is not SCHET_SLUCH. GetInstance(true) binds here, while
        /// GetInstance((object)true) binds to the primary-key overload.
        /// </summary>
        public static SCHET_SLUCH GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
        {
            if (apartment == null) return (SCHET_SLUCH)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
            else return (SCHET_SLUCH)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Primary-key lookup, with the same apartment rule and cast as above.
        /// </summary>
        public static SCHET_SLUCH GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
        {
            if (apartment == null) return (SCHET_SLUCH)PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
            else return (SCHET_SLUCH)apartment.GetInstance(_Entity, primaryKey);
        }

        /// <summary>
        /// Empty and without a base call, so no commands are added for this entity here. That
        /// includes any commands the base method would add.
        /// </summary>
        public override void DefineCommands(PriteTra.Common.CommandCollection collection, PriteTra.Common.BaseObject bo, string context, PriteTra.CommandsRequestType requestType)
        {
        }
    }
}
