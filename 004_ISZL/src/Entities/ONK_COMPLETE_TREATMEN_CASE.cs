using System;
using System.Runtime.Serialization;

using PriteTra;
using PriteTra.Common;
using PriteTra.SD;
using PriteTra.Common.Fields;
using PriteTra.Common.Collections;
using PriteTra.Expression;
using PriteTra.SD.Descriptions;
using PriteTra.Source;

using ISZL;
using ISZL.Entities;
using ISZLD;
using ISZLD.Entities;
using ISZLD.Descriptions.Entities;

using ZENDEZO.Entities;
using PriteTra.Description;

using PriteTra.SD.Processing;

namespace ISZL.Entities
{
    /// <summary>
    /// Сведения о законченном случае
    /// </summary>
    [Serializable]
    public partial class ONK_COMPLETE_TREATMEN_CASE : ISZLDataObject
    {

		/// <summary>
        /// Имя атрибута уникального идентификатора
        /// </summary>
        public const string aOnkCompleteTreatmenCaseID = "OnkCompleteTreatmenCaseID";

		/// <summary>
        /// Имя атрибута NSCHET
        /// </summary>
        public const string aNSCHET = "NSCHET";

		/// <summary>
        /// Имя атрибута CODE
        /// </summary>
        public const string aCODE = "CODE";

		/// <summary>
        /// Имя атрибута YEAR
        /// </summary>
        public const string aYEAR = "YEAR";

		/// <summary>
        /// Имя атрибута MONTH
        /// </summary>
        public const string aMONTH = "MONTH";

		/// <summary>
        /// Имя атрибута N_ZAP
        /// </summary>
        public const string aN_ZAP = "N_ZAP";

		/// <summary>
        /// Имя атрибута IDCASE
        /// </summary>
        public const string aIDCASE = "IDCASE";

		/// <summary>
        /// Имя атрибута NPR_DATE
        /// </summary>
        public const string aNPR_DATE = "NPR_DATE";

		/// <summary>
        /// Имя атрибута NPR_N
        /// </summary>
        public const string aNPR_N = "NPR_N";

		/// <summary>
        /// Имя атрибута DATE_Z_1
        /// </summary>
        public const string aDATE_Z_1 = "DATE_Z_1";

		/// <summary>
        /// Имя атрибута DATE_Z_2
        /// </summary>
        public const string aDATE_Z_2 = "DATE_Z_2";

		/// <summary>
        /// Имя атрибута ID_PAC
        /// </summary>
        public const string aID_PAC = "ID_PAC";

		/// <summary>
        /// Имя атрибута SPOLIS
        /// </summary>
        public const string aSPOLIS = "SPOLIS";

		/// <summary>
        /// Имя атрибута NPOLIS
        /// </summary>
        public const string aNPOLIS = "NPOLIS";

		/// <summary>
        /// Имя атрибута Перезаписан
        /// </summary>
        public const string aOverwritten = "Overwritten";
		
		/// <summary>
        /// Имя атрибута объекта USL_OK
        /// </summary>
		public const string pUSL_OK = "USL_OK";
		
		/// <summary>
        /// Имя атрибута объекта VIDPOM
        /// </summary>
		public const string pVIDPOM = "VIDPOM";
		
		/// <summary>
        /// Имя атрибута объекта FOR_POM
        /// </summary>
		public const string pFOR_POM = "FOR_POM";
		
		/// <summary>
        /// Имя атрибута объекта NPR_MO
        /// </summary>
		public const string pNPR_MO = "NPR_MO";
		
		/// <summary>
        /// Имя атрибута объекта MO
        /// </summary>
		public const string pMO = "MO";
		
		/// <summary>
        /// Имя атрибута объекта RSLT
        /// </summary>
		public const string pRSLT = "RSLT";
		
		/// <summary>
        /// Имя атрибута объекта ISHOD
        /// </summary>
		public const string pISHOD = "ISHOD";
		
		/// <summary>
        /// Имя атрибута объекта Insured
        /// </summary>
		public const string pInsured = "Insured";
		
		/// <summary>
        /// Имя атрибута объекта F002Smo
        /// </summary>
		public const string pF002Smo = "F002Smo";
		
		/// <summary>
        /// Имя атрибута объекта VPOLIS
        /// </summary>
		public const string pVPOLIS = "VPOLIS";
		
		/// <summary>
        /// Имя атрибута объекта OnkInsuredInfo
        /// </summary>
		public const string pOnkInsuredInfo = "OnkInsuredInfo";
		
		/// <summary>
        /// Имя атрибута дочерней коллекции OnkSanks
        /// </summary>
		public const string cOnkSanks = "OnkSanks";
		
		/// <summary>
        /// Имя атрибута дочерней коллекции OnkTreatmenCases
        /// </summary>
		public const string cOnkTreatmenCases = "OnkTreatmenCases";

		/// <summary>
        /// Описание объекта
        /// </summary>
        public const string ObjectDescription = "Сведения о законченном случае";
        /// <summary>
        /// Registered entity name. The public constructor and both GetInstance overloads pass it
        /// on, so it must match the name this entity is registered under, or lookups will find a
        /// different or missing description.
        /// </summary>
        public const string _Entity = "ISZL.ONK_COMPLETE_TREATMEN_CASE";

        /// <summary>
        /// Creates a detached instance under the default entity name. Code that wants an instance
        /// tied to an apartment or loaded by key should use GetInstance.
        /// </summary>
        public ONK_COMPLETE_TREATMEN_CASE() : base(_Entity) 
        { 
        }

        /// <summary>
        /// Keeps whatever data name the caller supplies, so an instance created through the
        /// parameterless KernelGetObject keeps this object's DataName rather than falling back to
        /// _Entity.
        /// </summary>
        protected ONK_COMPLETE_TREATMEN_CASE(string DataName) : base(DataName)
        {
        }

        /// <summary>
        /// Used by the factory override below, so an object the base class builds for a
        /// description, apartment and key is typed as this class.
        /// </summary>
        protected ONK_COMPLETE_TREATMEN_CASE(IObjectDescription od, Apartment apartment, object pkValue)
            : base(od, apartment, pkValue)
        {        
        }


        /// <summary>
        /// Deserialization constructor required by the [Serializable] pattern. Removing it breaks
        /// restoring instances from a serialized stream.
        /// </summary>
        protected ONK_COMPLETE_TREATMEN_CASE(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        //---------------------------------------------------------------------
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            // Factory hook for the base class. It must return this exact type, because the casts
            // in GetInstance assume it and would throw InvalidCastException otherwise.
            return new ONK_COMPLETE_TREATMEN_CASE(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            // Passes DataName on, so the new instance carries the same data name as the one it was
            // created from.
            return new ONK_COMPLETE_TREATMEN_CASE(DataName);
        }

        /// <summary>
        /// Атрибут уникального идентификатора
        /// </summary>
        public GuidField OnkCompleteTreatmenCaseID
        {
            // Each field getter looks up the field by the matching attribute-name constant and
            // casts it. If the registered field kind changes, the cast throws at access time.
            get { return (GuidField)Fields[aOnkCompleteTreatmenCaseID]; }
        }

        /// <summary>
        /// Атрибут NSCHET
        /// </summary>
        public StringField NSCHET
        {
            get { return (StringField)Fields[aNSCHET]; }
        }

        /// <summary>
        /// Атрибут CODE
        /// </summary>
        public StringField CODE
        {
            get { return (StringField)Fields[aCODE]; }
        }

        /// <summary>
        /// Атрибут YEAR
        /// </summary>
        public IntField YEAR
        {
            get { return (IntField)Fields[aYEAR]; }
        }

        /// <summary>
        /// Атрибут MONTH
        /// </summary>
        public IntField MONTH
        {
            get { return (IntField)Fields[aMONTH]; }
        }

        /// <summary>
        /// Атрибут N_ZAP
        /// </summary>
        public IntField N_ZAP
        {
            get { return (IntField)Fields[aN_ZAP]; }
        }

        /// <summary>
        /// Атрибут IDCASE
        /// </summary>
        public StringField IDCASE
        {
            get { return (StringField)Fields[aIDCASE]; }
        }

        /// <summary>
        /// Атрибут NPR_DATE
        /// </summary>
        public DateTimeField NPR_DATE
        {
            get { return (DateTimeField)Fields[aNPR_DATE]; }
        }

        /// <summary>
        /// Атрибут NPR_N
        /// </summary>
        public StringField NPR_N
        {
            get { return (StringField)Fields[aNPR_N]; }
        }

        /// <summary>
        /// Атрибут DATE_Z_1
        /// </summary>
        public DateTimeField DATE_Z_1
        {
            get { return (DateTimeField)Fields[aDATE_Z_1]; }
        }

        /// <summary>
        /// Атрибут DATE_Z_2
        /// </summary>
        public DateTimeField DATE_Z_2
        {
            get { return (DateTimeField)Fields[aDATE_Z_2]; }
        }

        /// <summary>
        /// Атрибут ID_PAC
        /// </summary>
        public StringField ID_PAC
        {
            get { return (StringField)Fields[aID_PAC]; }
        }

        /// <summary>
        /// Атрибут SPOLIS
        /// </summary>
        public StringField SPOLIS
        {
            get { return (StringField)Fields[aSPOLIS]; }
        }

        /// <summary>
        /// Атрибут NPOLIS
        /// </summary>
        public StringField NPOLIS
        {
            get { return (StringField)Fields[aNPOLIS]; }
        }

        /// <summary>
        /// Атрибут Перезаписан
        /// </summary>
        public BoolField Overwritten
        {
            get { return (BoolField)Fields[aOverwritten]; }
        }

        /// <summary>
        /// Объект USL_OK
        /// </summary>
        public V006_MEDICAL_TERMS USL_OK
        {
			// Reference properties read and write the referenced object through the field's Value.
			// The getter casts, so a stored value of another type throws, and an unset reference
			// yields null.
			get { return (V006_MEDICAL_TERMS)Fields[pUSL_OK].Value; }
            set { Fields[pUSL_OK].Value = value; }
        }

        /// <summary>
        /// Объект VIDPOM
        /// </summary>
        public V008_MEDICAL_TYPE VIDPOM
        {
			get { return (V008_MEDICAL_TYPE)Fields[pVIDPOM].Value; }
            set { Fields[pVIDPOM].Value = value; }
        }

        /// <summary>
        /// Объект FOR_POM
        /// </summary>
        public V014_MEDICAL_FORM FOR_POM
        {
			get { return (V014_MEDICAL_FORM)Fields[pFOR_POM].Value; }
            set { Fields[pFOR_POM].Value = value; }
        }

        /// <summary>
        /// Объект NPR_MO
        /// </summary>
        public F003_MO NPR_MO
        {
			// NPR_MO and MO both refer to F003_MO entries, but through separate fields, so setting
			// one leaves the other unchanged.
			get { return (F003_MO)Fields[pNPR_MO].Value; }
            set { Fields[pNPR_MO].Value = value; }
        }

        /// <summary>
        /// Объект MO
        /// </summary>
        public F003_MO MO
        {
			get { return (F003_MO)Fields[pMO].Value; }
            set { Fields[pMO].Value = value; }
        }

        /// <summary>
        /// Объект RSLT
        /// </summary>
        public V009_RESULT RSLT
        {
			get { return (V009_RESULT)Fields[pRSLT].Value; }
            set { Fields[pRSLT].Value = value; }
        }

        /// <summary>
        /// Объект ISHOD
        /// </summary>
        public V012_OUTCOME ISHOD
        {
			get { return (V012_OUTCOME)Fields[pISHOD].Value; }
            set { Fields[pISHOD].Value = value; }
        }

        /// <summary>
        /// Объект Insured
        /// </summary>
        public INSURED Insured
        {
			// Setting Insured changes only this reference. It does not touch ID_PAC, SPOLIS or
			// NPOLIS, which are kept as separate string fields.
			get { return (INSURED)Fields[pInsured].Value; }
            set { Fields[pInsured].Value = value; }
        }

        /// <summary>
        /// Объект F002Smo
        /// </summary>
        public F002_SMO F002Smo
        {
			get { return (F002_SMO)Fields[pF002Smo].Value; }
            set { Fields[pF002Smo].Value = value; }
        }

        /// <summary>
        /// Объект VPOLIS
        /// </summary>
        public F008_OMS_TYPE VPOLIS
        {
			get { return (F008_OMS_TYPE)Fields[pVPOLIS].Value; }
            set { Fields[pVPOLIS].Value = value; }
        }


        /// <summary>
        /// Дочерняя коллекция OnkSanks
        /// </summary>
        public ChildList OnkSanks
        {
            // Child collections are exposed as ChildList fields with no setter, so callers add to
            // and remove from the existing list rather than replacing it.
            get { return (ChildList)Fields[cOnkSanks]; }
        }

        /// <summary>
        /// Дочерняя коллекция OnkTreatmenCases
        /// </summary>
        public ChildList OnkTreatmenCases
        {
            get { return (ChildList)Fields[cOnkTreatmenCases]; }
        }

        # region "Steps"
        /// <summary>
        /// Expression steps. Each string must match the attribute-name constant of the same suffix,
        /// because a step and a field access are expected to resolve to the same attribute.
        /// </summary>
        public static readonly StepString siaOnkCompleteTreatmenCaseID = new StepString("OnkCompleteTreatmenCaseID");
        public static readonly StepString siaNSCHET = new StepString("NSCHET");
        public static readonly StepString siaCODE = new StepString("CODE");
        public static readonly StepString siaYEAR = new StepString("YEAR");
        public static readonly StepString siaMONTH = new StepString("MONTH");
        public static readonly StepString siaN_ZAP = new StepString("N_ZAP");
        public static readonly StepString siaIDCASE = new StepString("IDCASE");
        public static readonly StepString siaNPR_DATE = new StepString("NPR_DATE");
        public static readonly StepString siaNPR_N = new StepString("NPR_N");
        public static readonly StepString siaDATE_Z_1 = new StepString("DATE_Z_1");
        public static readonly StepString siaDATE_Z_2 = new StepString("DATE_Z_2");
        public static readonly StepString siaID_PAC = new StepString("ID_PAC");
        public static readonly StepString siaSPOLIS = new StepString("SPOLIS");
        public static readonly StepString siaNPOLIS = new StepString("NPOLIS");
        public static readonly StepString siaOverwritten = new StepString("Overwritten");
        
        public static readonly StepString sipUSL_OK = new StepString("USL_OK");
        public static readonly StepString sipVIDPOM = new StepString("VIDPOM");
        public static readonly StepString sipFOR_POM = new StepString("FOR_POM");
        public static readonly StepString sipNPR_MO = new StepString("NPR_MO");
        public static readonly StepString sipMO = new StepString("MO");
        public static readonly StepString sipRSLT = new StepString("RSLT");
        public static readonly StepString sipISHOD = new StepString("ISHOD");
        public static readonly StepString sipInsured = new StepString("Insured");
        public static readonly StepString sipF002Smo = new StepString("F002Smo");
        public static readonly StepString sipVPOLIS = new StepString("VPOLIS");
        /// <summary>
        /// Step for the OnkInsuredInfo reference. It uses the same name as pOnkInsuredInfo.
        /// </summary>
        public static readonly StepString sipOnkInsuredInfo = new StepString("OnkInsuredInfo");
        
        /// <summary>
        /// Steps for the child collections. Their names match cOnkSanks and cOnkTreatmenCases.
        /// </summary>
        public static readonly StepString sicOnkSanks = new StepString("OnkSanks");
        public static readonly StepString sicOnkTreatmenCases = new StepString("OnkTreatmenCases");
        # endregion

        /// <summary>
        /// Возвращает экземпляр объекта "Сведения о законченном случае"
        /// </summary>
        public static ONK_COMPLETE_TREATMEN_CASE GetInstance(bool isNew = true, Apartment apartment = null)
        {
            // With no apartment the base class supplies the instance; otherwise the given
            // apartment does. The result is cast, so the entity registered under _Entity must
            // produce this class.
            if (apartment == null)
                return (ONK_COMPLETE_TREATMEN_CASE)BaseObject.GetInstance(_Entity, isNew);
            else
                return (ONK_COMPLETE_TREATMEN_CASE)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Возвращает экземпляр объекта "Сведения о законченном случае" с данными
        /// </summary>
        public static ONK_COMPLETE_TREATMEN_CASE GetInstance(object primaryKey, Apartment apartment = null)
        {
            // Same routing as above, but loads the instance by primary key. The cast throws if the
            // registered entity produces another type.
            if (apartment == null)
                return (ONK_COMPLETE_TREATMEN_CASE)BaseObject.GetInstance(_Entity, primaryKey);
            else
                return (ONK_COMPLETE_TREATMEN_CASE)apartment.GetInstance(_Entity, primaryKey);
        }

		#region Реализация ICommandSet
	        /// <summary>
	        /// Runs when a new object is initialized.
	        /// </summary>
	        protected override void Initialize()
	        {
	            // The base initialization runs first, so the default set below is not overwritten
	            // by it.
	            base.Initialize();
	            // New cases start as not overwritten, so Overwritten holds false instead of an
	            // empty value until set explicitly.
	            Overwritten.Value = false;
	        }

        /// <summary>
        /// Adds no commands for this entity. The collection is left as the caller passed it,
        /// whatever the context or request type.
        /// </summary>
        public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
        }
		#endregion


	}

    /// <summary>
    /// Сведения о проведении консилиума
    /// </summary>
    [Serializable]
    public partial class ONK_CONS : ISZLDataObject
    {

		/// <summary>
        /// Имя атрибута уникального идентификатора
        /// </summary>
        public const string aOnkConsID = "OnkConsID";

		/// <summary>
        /// Имя атрибута Дата проведения консилиума
        /// </summary>
        public const string aDT_CONS = "DT_CONS";

		/// <summary>
        /// Имя атрибута Характер взаимодействия медицинских работников в ходе проведения консилиума
        /// </summary>
        public const string aPR_CONS = "PR_CONS";
		
		/// <summary>
        /// Имя атрибута объекта N019OnkCons
        /// </summary>
		public const string pN019OnkCons = "N019OnkCons";
		
		/// <summary>
        /// Имя атрибута объекта OnkTreatmenCase
        /// </summary>
		public const string pOnkTreatmenCase = "OnkTreatmenCase";

		/// <summary>
        /// Описание объекта
        /// </summary>
        public const string ObjectDescription = "Сведения о проведении консилиума";
        /// <summary>
        /// Registered entity name for consultation records. It must match the registration used by
        /// GetInstance and the public constructor.
        /// </summary>
        public const string _Entity = "ISZL.ONK_CONS";

        /// <summary>
        /// Creates a detached consultation instance under the default entity name.
        /// </summary>
        public ONK_CONS() : base(_Entity) 
        { 
        }

        /// <summary>
        /// Keeps the supplied data name, which lets the parameterless KernelGetObject preserve it.
        /// </summary>
        protected ONK_CONS(string DataName) : base(DataName)
        {
        }

        /// <summary>
        /// Used by the factory override so instances the base class builds are typed as ONK_CONS.
        /// </summary>
        protected ONK_CONS(IObjectDescription od, Apartment apartment, object pkValue)
            : base(od, apartment, pkValue)
        {        
        }


        /// <summary>
        /// Deserialization constructor required by the [Serializable] pattern.
        /// </summary>
        protected ONK_CONS(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        //---------------------------------------------------------------------
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            // Must return ONK_CONS, or the casts in GetInstance fail.
            return new ONK_CONS(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            // Preserves DataName for the new instance.
            return new ONK_CONS(DataName);
        }

        /// <summary>
        /// Атрибут уникального идентификатора
        /// </summary>
        public GuidField OnkConsID
        {
            // Field getters cast by attribute name. A change in the registered field kind throws
            // here.
            get { return (GuidField)Fields[aOnkConsID]; }
        }

        /// <summary>
        /// Атрибут Дата проведения консилиума
        /// </summary>
        public DateTimeField DT_CONS
        {
            get { return (DateTimeField)Fields[aDT_CONS]; }
        }

        /// <summary>
        /// Атрибут Характер взаимодействия медицинских работников в ходе проведения консилиума
        /// </summary>
        public IntField PR_CONS
        {
            // PR_CONS is stored as a plain integer, not as a reference. Any code mapping is left
            // to the caller.
            get { return (IntField)Fields[aPR_CONS]; }
        }

        /// <summary>
        /// Объект OnkTreatmenCase
        /// </summary>
        public ONK_TREATMEN_CASE OnkTreatmenCase
        {
			// Parent case reference. A consultation belongs to an ONK_TREATMEN_CASE, not directly
			// to the completed case.
			get { return (ONK_TREATMEN_CASE)Fields[pOnkTreatmenCase].Value; }
            set { Fields[pOnkTreatmenCase].Value = value; }
        }

        # region "Steps"
        /// <summary>
        /// Step names must equal the attribute-name constants above.
        /// </summary>
        public static readonly StepString siaOnkConsID = new StepString("OnkConsID");
        public static readonly StepString siaDT_CONS = new StepString("DT_CONS");
        public static readonly StepString siaPR_CONS = new StepString("PR_CONS");
        
        /// <summary>
        /// Step for the N019OnkCons reference. It uses the name held in pN019OnkCons.
        /// </summary>
        public static readonly StepString sipN019OnkCons = new StepString("N019OnkCons");
        public static readonly StepString sipOnkTreatmenCase = new StepString("OnkTreatmenCase");

        # endregion

        /// <summary>
        /// Возвращает экземпляр объекта "Сведения о проведении консилиума"
        /// </summary>
        public static ONK_CONS GetInstance(bool isNew = true, Apartment apartment = null)
        {
            // The apartment decides the source of the instance. Null uses the base class directly.
            if (apartment == null)
                return (ONK_CONS)BaseObject.GetInstance(_Entity, isNew);
            else
                return (ONK_CONS)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Возвращает экземпляр объекта "Сведения о проведении консилиума" с данными
        /// </summary>
        public static ONK_CONS GetInstance(object primaryKey, Apartment apartment = null)
        {
            // Loads by primary key through the apartment or the base class. The cast requires the
            // registered entity to produce ONK_CONS.
            if (apartment == null)
                return (ONK_CONS)BaseObject.GetInstance(_Entity, primaryKey);
            else
                return (ONK_CONS)apartment.GetInstance(_Entity, primaryKey);
        }

	}

    /// <summary>
    /// Сведения о проведенных исследованиях и их результатах
    /// </summary>
    [Serializable]
    public class ONK_DISG : ISZLDataObject
    {

		/// <summary>
        /// Имя атрибута уникального идентификатора
        /// </summary>
        public const string aOnkDisgID = "OnkDisgID";

		/// <summary>
        /// Имя атрибута Дата проведения диагностического исследования
        /// </summary>
        public const string aDIAG_DATE = "DIAG_DATE";

		/// <summary>
        /// Имя атрибута Код диагностического исследования из классификатора typeDiag
        /// </summary>
        public const string aDIAG_CODE = "DIAG_CODE";

		/// <summary>
        /// Имя атрибута Результат диагностического исследования из классификатора RsltDiag
        /// </summary>
        public const string aDIAG_RSLT = "DIAG_RSLT";

		/// <summary>
        /// Имя атрибута Получены данные, необходимые для расчета интегральной оценки
        /// </summary>
        public const string aREC_RSLT = "REC_RSLT";
		
		/// <summary>
        /// Имя дискриминаторного атрибута
        /// </summary>
        public const string chDIAG_TIP = "DIAG_TIP";
		
		/// <summary>
        /// Имя атрибута объекта N007OnkMrf
        /// </summary>
		public const string pN007OnkMrf = "N007OnkMrf";
		
		/// <summary>
        /// Имя атрибута объекта N010OnkIgh
        /// </summary>
		public const string pN010OnkIgh = "N010OnkIgh";
		
		/// <summary>
        /// Имя атрибута объекта N008OnkMrfRt
        /// </summary>
		public const string pN008OnkMrfRt = "N008OnkMrfRt";
		
		/// <summary>
        /// Имя атрибута объекта N011OnkIghRt
        /// </summary>
		public const string pN011OnkIghRt = "N011OnkIghRt";
		
		/// <summary>
        /// Имя атрибута объекта OnkTreatmenCase
        /// </summary>
		public const string pOnkTreatmenCase = "OnkTreatmenCase";

		/// <summary>
        /// Описание объекта
        /// </summary>
        public const string ObjectDescription = "Сведения о проведенных исследованиях и их результатах";
        /// <summary>
        /// Registered entity name for diagnostic test records. GetInstance and the public
        /// constructor depend on it.
        /// </summary>
        public const string _Entity = "ISZL.ONK_DISG";

        /// <summary>
        /// Creates a detached diagnostic test instance.
        /// </summary>
        public ONK_DISG() : base(_Entity) 
        { 
        }

        /// <summary>
        /// Keeps the supplied data name, used by the parameterless factory.
        /// </summary>
        protected ONK_DISG(string DataName) : base(DataName)
        {
        }

        /// <summary>
        /// Used by the factory override so base-built instances are ONK_DISG.
        /// </summary>
        protected ONK_DISG(IObjectDescription od, Apartment apartment, object pkValue)
            : base(od, apartment, pkValue)
        {        
        }


        /// <summary>
        /// Deserialization constructor required by the [Serializable] pattern.
        /// </summary>
        protected ONK_DISG(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        //---------------------------------------------------------------------
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            // Must return ONK_DISG for the GetInstance casts to succeed.
            return new ONK_DISG(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            // Preserves DataName for the new instance.
            return new ONK_DISG(DataName);
        }

        /// <summary>
        /// Атрибут уникального идентификатора
        /// </summary>
        public GuidField OnkDisgID
        {
            // Field getters cast by attribute name and throw if the registered kind differs.
            get { return (GuidField)Fields[aOnkDisgID]; }
        }

        /// <summary>
        /// Атрибут Дата проведения диагностического исследования
        /// </summary>
        public DateTimeField DIAG_DATE
        {
            get { return (DateTimeField)Fields[aDIAG_DATE]; }
        }

        /// <summary>
        /// Атрибут Код диагностического исследования из классификатора typeDiag
        /// </summary>
        public IntField DIAG_CODE
        {
            // DIAG_CODE and DIAG_RSLT are stored as integers alongside the N007–N011 references.
            // They are separate fields, so setting one does not update the others.
            get { return (IntField)Fields[aDIAG_CODE]; }
        }

        /// <summary>
        /// Атрибут Результат диагностического исследования из классификатора RsltDiag
        /// </summary>
        public IntField DIAG_RSLT
        {
            get { return (IntField)Fields[aDIAG_RSLT]; }
        }

        /// <summary>
        /// Атрибут Получены данные, необходимые для расчета интегральной оценки
        /// </summary>
        public BoolField REC_RSLT
        {
            // Defaults to false on new objects; see Initialize.
            get { return (BoolField)Fields[aREC_RSLT]; }
        }

        /// <summary>
        /// Атрибут DIAG_TIP
        /// </summary>
        public ChoiceField DIAG_TIP
        {
            // Discriminator field. Its value is expected to be one of the _DIAG_TIP constants
            // below.
            get { return (ChoiceField)Fields[chDIAG_TIP]; }
        }

        /// <summary>
        /// Объект OnkTreatmenCase
        /// </summary>
        public ONK_TREATMEN_CASE OnkTreatmenCase
        {
			// Parent case reference for the test record.
			get { return (ONK_TREATMEN_CASE)Fields[pOnkTreatmenCase].Value; }
            set { Fields[pOnkTreatmenCase].Value = value; }
        }

        # region "Steps"
        /// <summary>
        /// Step names must equal the attribute-name constants.
        /// </summary>
        public static readonly StepString siaOnkDisgID = new StepString("OnkDisgID");
        public static readonly StepString siaDIAG_DATE = new StepString("DIAG_DATE");
        public static readonly StepString siaDIAG_CODE = new StepString("DIAG_CODE");
        public static readonly StepString siaDIAG_RSLT = new StepString("DIAG_RSLT");
        public static readonly StepString siaREC_RSLT = new StepString("REC_RSLT");
        
        /// <summary>
        /// Step for the discriminator. It matches chDIAG_TIP.
        /// </summary>
        public static readonly StepString sichDIAG_TIP = new StepString("DIAG_TIP");
        
        /// <summary>
        /// Steps for the classifier references. Their names match the p-constants, even though no
        /// typed properties are exposed for them.
        /// </summary>
        public static readonly StepString sipN007OnkMrf = new StepString("N007OnkMrf");
        public static readonly StepString sipN010OnkIgh = new StepString("N010OnkIgh");
        public static readonly StepString sipN008OnkMrfRt = new StepString("N008OnkMrfRt");
        public static readonly StepString sipN011OnkIghRt = new StepString("N011OnkIghRt");
        public static readonly StepString sipOnkTreatmenCase = new StepString("OnkTreatmenCase");
        #region "Константы дискриминатора"

        /// <summary>
        /// Allowed discriminator values for DIAG_TIP. Code that compares or stores the
        /// discriminator should use these constants rather than literal numbers.
        /// </summary>
        public static class _DIAG_TIP
        {
            public const int _1 = 1;
            public const int _2 = 2;
        }

		#endregion
        # endregion

        /// <summary>
        /// Возвращает экземпляр объекта "Сведения о проведенных исследованиях и их результатах"
        /// </summary>
        public static ONK_DISG GetInstance(bool isNew = true, Apartment apartment = null)
        {
            // The apartment decides the source. Null uses the base class directly.
            if (apartment == null)
                return (ONK_DISG)BaseObject.GetInstance(_Entity, isNew);
            else
                return (ONK_DISG)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Возвращает экземпляр объекта "Сведения о проведенных исследованиях и их результатах" с данными
        /// </summary>
        public static ONK_DISG GetInstance(object primaryKey, Apartment apartment = null)
        {
            // Loads by key through the apartment or the base class. The cast requires ONK_DISG.
            if (apartment == null)
                return (ONK_DISG)BaseObject.GetInstance(_Entity, primaryKey);
            else
                return (ONK_DISG)apartment.GetInstance(_Entity, primaryKey);
        }

		#region Реализация ICommandSet
	        /// <summary>
	        /// Runs when a new object is initialized.
	        /// </summary>
	        protected override void Initialize()
	        {
	            // The base initialization runs first, so the default below wins.
	            base.Initialize();
	            // New test records start with REC_RSLT false, not empty.
	            REC_RSLT.Value = false;
	        }
		#endregion


	}

    /// <summary>
    /// Персональные данные по случаю онкологического заболевания
    /// </summary>
    [Serializable]
    public class ONK_INSURED_INFO : ISZLDataObject
    {

		/// <summary>
        /// Имя атрибута уникального идентификатора
        /// </summary>
        public const string aOnkInsuredInfoID = "OnkInsuredInfoID";

		/// <summary>
        /// Имя атрибута Идентификатор пациента
        /// </summary>
        public const string aID_PAC = "ID_PAC";

		/// <summary>
        /// Имя атрибута Фамилия
        /// </summary>
        public const string aFAM = "FAM";

		/// <summary>
        /// Имя атрибута Имя
        /// </summary>
        public const string aIM = "IM";

		/// <summary>
        /// Имя атрибута Отчество
        /// </summary>
        public const string aOT = "OT";

		/// <summary>
        /// Имя атрибута Дата рождения
        /// </summary>
        public const string aDR = "DR";

		/// <summary>
        /// Имя атрибута DOCSER
        /// </summary>
        public const string aDOCSER = "DOCSER";

		/// <summary>
        /// Имя атрибута DOCNUM
        /// </summary>
        public const string aDOCNUM = "DOCNUM";

		/// <summary>
        /// Имя атрибута SNILS
        /// </summary>
        public const string aSNILS = "SNILS";
		
		/// <summary>
        /// Имя атрибута объекта W
        /// </summary>
		public const string pW = "W";
		
		/// <summary>
        /// Имя атрибута объекта DOCTYPE
        /// </summary>
		public const string pDOCTYPE = "DOCTYPE";

		/// <summary>
        /// Описание объекта
        /// </summary>
        public const string ObjectDescription = "Персональные данные по случаю онкологического заболевания";
        /// <summary>
        /// Registered entity name for the patient's personal data. GetInstance and the public
        /// constructor depend on it.
        /// </summary>
        public const string _Entity = "ISZL.ONK_INSURED_INFO";

        /// <summary>
        /// Creates a detached personal-data instance.
        /// </summary>
        public ONK_INSURED_INFO() : base(_Entity) 
        { 
        }

        /// <summary>
        /// Keeps the supplied data name for the parameterless factory.
        /// </summary>
        protected ONK_INSURED_INFO(string DataName) : base(DataName)
        {
        }

        /// <summary>
        /// Used by the factory override so base-built instances are ONK_INSURED_INFO.
        /// </summary>
        protected ONK_INSURED_INFO(IObjectDescription od, Apartment apartment, object pkValue)
            : base(od, apartment, pkValue)
        {        
        }


        /// <summary>
        /// Deserialization constructor required by the [Serializable] pattern.
        /// </summary>
        protected ONK_INSURED_INFO(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        //---------------------------------------------------------------------
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            // Must return ONK_INSURED_INFO for the GetInstance casts to succeed.
            return new ONK_INSURED_INFO(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            // Preserves DataName for the new instance.
            return new ONK_INSURED_INFO(DataName);
        }

        /// <summary>
        /// Атрибут уникального идентификатора
        /// </summary>
        public GuidField OnkInsuredInfoID
        {
            get { return (GuidField)Fields[aOnkInsuredInfoID]; }
        }

        /// <summary>
        /// Атрибут Идентификатор пациента
        /// </summary>
        public StringField ID_PAC
        {
            // ID_PAC here is a separate field from ONK_COMPLETE_TREATMEN_CASE.ID_PAC. Nothing in
            // this class keeps the two in step.
            get { return (StringField)Fields[aID_PAC]; }
        }

        /// <summary>
        /// Атрибут Фамилия
        /// </summary>
        public StringField FAM
        {
            get { return (StringField)Fields[aFAM]; }
        }

        /// <summary>
        /// Атрибут Имя
        /// </summary>
        public StringField IM
        {
            get { return (StringField)Fields[aIM]; }
        }

        /// <summary>
        /// Атрибут Отчество
        /// </summary>
        public StringField OT
        {
            get { return (StringField)Fields[aOT]; }
        }

        /// <summary>
        /// Атрибут Дата рождения
        /// </summary>
        public DateTimeField DR
        {
            // Birth date, stored as a DateTimeField.
            get { return (DateTimeField)Fields[aDR]; }
        }

        /// <summary>
        /// Атрибут DOCSER
        /// </summary>
        public StringField DOCSER
        {
            // DOCSER and DOCNUM are plain strings. The document kind is held separately in the
            // DOCTYPE reference.
            get { return (StringField)Fields[aDOCSER]; }
        }

        /// <summary>
        /// Атрибут DOCNUM
        /// </summary>
        public StringField DOCNUM
        {
            get { return (StringField)Fields[aDOCNUM]; }
        }

        /// <summary>
        /// Атрибут SNILS
        /// </summary>
        public StringField SNILS
        {
            get { return (StringField)Fields[aSNILS]; }
        }

        /// <summary>
        /// Объект W
        /// </summary>
        public V005_SEX W
        {
			// Sex reference to a V005_SEX entry. An unset reference returns null.
			get { return (V005_SEX)Fields[pW].Value; }
            set { Fields[pW].Value = value; }
        }

        /// <summary>
        /// Объект DOCTYPE
        /// </summary>
        public F011_DOCUMENT_TYPE DOCTYPE
        {
			get { return (F011_DOCUMENT_TYPE)Fields[pDOCTYPE].Value; }
            set { Fields[pDOCTYPE].Value = value; }
        }

        # region "Steps"
        /// <summary>
        /// Step names must equal the attribute-name constants.
        /// </summary>
        public static readonly StepString siaOnkInsuredInfoID = new StepString("OnkInsuredInfoID");
        public static readonly StepString siaID_PAC = new StepString("ID_PAC");
        public static readonly StepString siaFAM = new StepString("FAM");
        public static readonly StepString siaIM = new StepString("IM");
        public static readonly StepString siaOT = new StepString("OT");
        public static readonly StepString siaDR = new StepString("DR");
        public static readonly StepString siaDOCSER = new StepString("DOCSER");
        public static readonly StepString siaDOCNUM = new StepString("DOCNUM");
        public static readonly StepString siaSNILS = new StepString("SNILS");
        
        public static readonly StepString sipW = new StepString("W");
        public static readonly StepString sipDOCTYPE = new StepString("DOCTYPE");
        # endregion

        /// <summary>
        /// Возвращает экземпляр объекта "Персональные данные по случаю онкологического заболевания"
        /// </summary>
        public static ONK_INSURED_INFO GetInstance(bool isNew = true, Apartment apartment = null)
        {
            // The apartment decides the source. Null uses the base class directly.
            if (apartment == null)
                return (ONK_INSURED_INFO)BaseObject.GetInstance(_Entity, isNew);
            else
                return (ONK_INSURED_INFO)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Возвращает экземпляр объекта "Персональные данные по случаю онкологического заболевания" с данными
        /// </summary>
        public static ONK_INSURED_INFO GetInstance(object primaryKey, Apartment apartment = null)
        {
            // Loads by key through the apartment or the base class. The cast requires
            // ONK_INSURED_INFO.
            if (apartment == null)
                return (ONK_INSURED_INFO)BaseObject.GetInstance(_Entity, primaryKey);
            else
                return (ONK_INSURED_INFO)apartment.GetInstance(_Entity, primaryKey);
        }

	}

    /// <summary>
    /// Сведения о введенном противоопухолевом лекарственном препарате
    /// </summary>
    [Serializable]
    public partial class ONK_LEK_PR : ISZLDataObject
    {

		/// <summary>
        /// Имя атрибута уникального идентификатора
        /// </summary>
        public const string aOnkLekPrID = "OnkLekPrID";

		/// <summary>
        /// Имя атрибута Дата проведения противоопухолевой лекарственной терапии
        /// </summary>
        public const string aDATE_INJ = "DATE_INJ";

		/// <summary>
        /// Имя атрибута Код Международного непатентованного наименования (МНН) из N020
        /// </summary>
        public const string aREGNUM = "REGNUM";

		/// <summary>
        /// Имя атрибута Код схемы лекарственной терапии
        /// </summary>
        public const string aCODE_SH = "CODE_SH";
		
		/// <summary>
        /// Имя атрибута объекта N020OnkLekp
        /// </summary>
		public const string pN020OnkLekp = "N020OnkLekp";
		
		/// <summary>
        /// Имя атрибута объекта V024DoprKr
        /// </summary>
		public const string pV024DoprKr = "V024DoprKr";
		
		/// <summary>
        /// Имя атрибута объекта OnkTreatment
        /// </summary>
		public const string pOnkTreatment = "OnkTreatment";

		/// <summary>
        /// Описание объекта
        /// </summary>
        public const string ObjectDescription = "Сведения о введенном противоопухолевом лекарственном препарате";
        /// <summary>
        /// Registered entity name for administered drug records. GetInstance and the public
        /// constructor depend on it.
        /// </summary>
        public const string _Entity = "ISZL.ONK_LEK_PR";

        /// <summary>
        /// Creates a detached drug record instance.
        /// </summary>
        public ONK_LEK_PR() : base(_Entity) 
        { 
        }

        /// <summary>
        /// Keeps the supplied data name for the parameterless factory.
        /// </summary>
        protected ONK_LEK_PR(string DataName) : base(DataName)
        {
        }

        /// <summary>
        /// Used by the factory override so base-built instances are ONK_LEK_PR.
        /// </summary>
        protected ONK_LEK_PR(IObjectDescription od, Apartment apartment, object pkValue)
            : base(od, apartment, pkValue)
        {        
        }


        /// <summary>
        /// Deserialization constructor required by the [Serializable] pattern.
        /// </summary>
        protected ONK_LEK_PR(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        //---------------------------------------------------------------------
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            // Must return ONK_LEK_PR for the GetInstance casts to succeed.
            return new ONK_LEK_PR(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            // Preserves DataName for the new instance.
            return new ONK_LEK_PR(DataName);
        }

        /// <summary>
        /// Атрибут уникального идентификатора
        /// </summary>
        public GuidField OnkLekPrID
        {
            get { return (GuidField)Fields[aOnkLekPrID]; }
        }

        /// <summary>
        /// Атрибут Дата проведения противоопухолевой лекарственной терапии
        /// </summary>
        public DateTimeField DATE_INJ
        {
            get { return (DateTimeField)Fields[aDATE_INJ]; }
        }

        /// <summary>
        /// Атрибут Код Международного непатентованного наименования (МНН) из N020
        /// </summary>
        public StringField REGNUM
        {
            // REGNUM is stored as a string beside the N020OnkLekp reference. The two fields are
            // independent, so setting one leaves the other unchanged.
            get { return (StringField)Fields[aREGNUM]; }
        }

        /// <summary>
        /// Атрибут Код схемы лекарственной терапии
        /// </summary>
        public StringField CODE_SH
        {
            get { return (StringField)Fields[aCODE_SH]; }
        }

        /// <summary>
        /// Объект OnkTreatment
        /// </summary>
        public ONK_TREATMENT OnkTreatment
        {
			// Parent reference. A drug record belongs to an ONK_TREATMENT, not to a treatment
			// case.
			get { return (ONK_TREATMENT)Fields[pOnkTreatment].Value; }
            set { Fields[pOnkTreatment].Value = value; }
        }

        # region "Steps"
        /// <summary>
        /// Step names must equal the attribute-name constants.
        /// </summary>
        public static readonly StepString siaOnkLekPrID = new StepString("OnkLekPrID");
        public static readonly StepString siaDATE_INJ = new StepString("DATE_INJ");
        public static readonly StepString siaREGNUM = new StepString("REGNUM");
        public static readonly StepString siaCODE_SH = new StepString("CODE_SH");
        
        /// <summary>
        /// Steps for the classifier references. Their names match pN020OnkLekp and pV024DoprKr.
        /// </summary>
        public static readonly StepString sipN020OnkLekp = new StepString("N020OnkLekp");
        public static readonly StepString sipV024DoprKr = new StepString("V024DoprKr");
        public static readonly StepString sipOnkTreatment = new StepString("OnkTreatment");
        # endregion

        /// <summary>
        /// Возвращает экземпляр объекта "Сведения о введенном противоопухолевом лекарственном препарате"
        /// </summary>
        public static ONK_LEK_PR GetInstance(bool isNew = true, Apartment apartment = null)
        {
            // The apartment decides the source. Null uses the base class directly.
            if (apartment == null)
                return (ONK_LEK_PR)BaseObject.GetInstance(_Entity, isNew);
            else
                return (ONK_LEK_PR)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Возвращает экземпляр объекта "Сведения о введенном противоопухолевом лекарственном препарате" с данными
        /// </summary>
        public static ONK_LEK_PR GetInstance(object primaryKey, Apartment apartment = null)
        {
            // Loads by key through the apartment or the base class. The cast requires ONK_LEK_PR.
            if (apartment == null)
                return (ONK_LEK_PR)BaseObject.GetInstance(_Entity, primaryKey);
            else
                return (ONK_LEK_PR)apartment.GetInstance(_Entity, primaryKey);
        }

	}
}
