/*
 * Defines a stored record type whose attributes, references and child lists are all reached by
 * string key through the inherited Fields collection. Each name has a const string and a
 * StepString twin, and the twins build the Paths used by GetAttribute and GetRequiredAttributes.
 * The static GetInstance factories hand out instances, KernelGetObject builds the concrete type,
 * and Initialize stamps creation dates and default references. InitializeFromOms copies person and
 * policy data in from any IProvideOmsInfo, and the interface members read it back, partly through
 * reference paths that GetRequiredAttributes asks to load under OmsInfoContext.
 */
using System;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.Collections;
using PriteTra.Entity;
using PriteTra.Expression;
using PriteTra.Description;
using PriteTra.Exceptions;
using VCLib.Common;
using System.Data.Common;
using PriteTra.DataAccess;
using PriteTra.EntityCache;
using PriteTra.Expression.Functions;
using VCLib.Processes.UI;
using PriteTra.Processes.UI;
using System.Runtime.Serialization;
using VCLib.Expressions;
using VCLib.SDProcessing;
using PriteTra.DataAccessProviders.ODBC;
using PriteTra.EntityCache.Caches;
using ZENDEZO.Entities.ISZL;
using System.Security.AccessControl;
using System.Web;
using System.IO;
using Path = PriteTra.Expression.Path; // not System.IO.Path
using OpenFormProcess = VCLib.Processes.UI.OpenFormProcess; // the stand-in holds the client's PriteTra.Processes.UI one in the same assembly
using Insured.Common;

using ZENDEZO.Entities;

namespace ISZL.Entities
{
	[Serializable]  public partial class RECOMMENDATION : ISZLDataObject, IProvideInsuredInfo, IProvideOmsInfo, IProvidePersonInfo, IInitializeFromOmsInfo
	{
		
		/// <summary>
		/// Attribute names, prefixed 'a', are the keys into Fields that the typed accessors below
		/// use; changing a value changes which stored attribute every accessor and path reads.
		/// </summary>
		public const string aID = "ID";
		public const string aDateRec = "DateRec";
		public const string aDateFact = "DateFact";
		public const string aResult = "Result";
		public const string aMedicalRecommendation = "MedicalRecommendation";
		public const string aNumberOfPatient = "NumberOfPatient";
		public const string aMKB = "MKB";
		public const string aDiagnosis = "Diagnosis";
		public const string aDate_Z = "Date_Z";
		public const string aTime_Z = "Time_Z";
		public const string aDin = "Din";
		public const string aDout = "Dout";
		public const string aDate_p = "Date_p";
		public const string aCode_TMK = "Code_TMK";
		public const string aFileId = "FileId";
		public const string aFam = "Fam";
		public const string aIm = "Im";
		public const string aOt = "Ot";
		public const string aDr = "Dr";
		public const string aSS = "SS";
		public const string aDocser = "Docser";
		public const string aDocnum = "Docnum";
		public const string aENP = "ENP";
		public const string aSpolis = "Spolis";
		public const string aNpolis = "Npolis";
		public const string aMED_CARD_NUMBER = "MED_CARD_NUMBER";
		public const string aDateTimeCreate = "DateTimeCreate";
		public const string aComment = "Comment";
		public const string aUSL_OK = "USL_OK";
		public const string aW = "W";
		public const string aDocType = "DocType";
		public const string aTPOL = "TPOL";
		public const string aF002Smo = "F002Smo";
		public const string aTypesOfConsultations = "TypesOfConsultations";
		public const string aConsultationPurposes = "ConsultationPurposes";
		public const string aREFERRAL_MO = "REFERRAL_MO";

		/// <summary>
		/// StepString twins of the attribute names are built once in static initializers and shared
		/// as path steps by GetRequiredAttributes and the interface getters.
		/// </summary>
		public static readonly PriteTra.Expression.StepString siaID = new PriteTra.Expression.StepString(aID);
		public static readonly PriteTra.Expression.StepString siaDateRec = new PriteTra.Expression.StepString(aDateRec);
		public static readonly PriteTra.Expression.StepString siaDateFact = new PriteTra.Expression.StepString(aDateFact);
		public static readonly PriteTra.Expression.StepString siaResult = new PriteTra.Expression.StepString(aResult);
		public static readonly PriteTra.Expression.StepString siaMedicalRecommendation = new PriteTra.Expression.StepString(aMedicalRecommendation);
		public static readonly PriteTra.Expression.StepString siaNumberOfPatient = new PriteTra.Expression.StepString(aNumberOfPatient);
		public static readonly PriteTra.Expression.StepString siaMKB = new PriteTra.Expression.StepString(aMKB);
		public static readonly PriteTra.Expression.StepString siaDiagnosis = new PriteTra.Expression.StepString(aDiagnosis);
		public static readonly PriteTra.Expression.StepString siaDate_Z = new PriteTra.Expression.StepString(aDate_Z);
		public static readonly PriteTra.Expression.StepString siaTime_Z = new PriteTra.Expression.StepString(aTime_Z);
		public static readonly PriteTra.Expression.StepString siaDin = new PriteTra.Expression.StepString(aDin);
		public static readonly PriteTra.Expression.StepString siaDout = new PriteTra.Expression.StepString(aDout);
		public static readonly PriteTra.Expression.StepString siaDate_p = new PriteTra.Expression.StepString(aDate_p);
		public static readonly PriteTra.Expression.StepString siaCode_TMK = new PriteTra.Expression.StepString(aCode_TMK);
		public static readonly PriteTra.Expression.StepString siaFileId = new PriteTra.Expression.StepString(aFileId);
		public static readonly PriteTra.Expression.StepString siaFam = new PriteTra.Expression.StepString(aFam);
		public static readonly PriteTra.Expression.StepString siaIm = new PriteTra.Expression.StepString(aIm);
		public static readonly PriteTra.Expression.StepString siaOt = new PriteTra.Expression.StepString(aOt);
		public static readonly PriteTra.Expression.StepString siaDr = new PriteTra.Expression.StepString(aDr);
		public static readonly PriteTra.Expression.StepString siaSS = new PriteTra.Expression.StepString(aSS);
		public static readonly PriteTra.Expression.StepString siaDocser = new PriteTra.Expression.StepString(aDocser);
		public static readonly PriteTra.Expression.StepString siaDocnum = new PriteTra.Expression.StepString(aDocnum);
		public static readonly PriteTra.Expression.StepString siaENP = new PriteTra.Expression.StepString(aENP);
		public static readonly PriteTra.Expression.StepString siaSpolis = new PriteTra.Expression.StepString(aSpolis);
		public static readonly PriteTra.Expression.StepString siaNpolis = new PriteTra.Expression.StepString(aNpolis);
		public static readonly PriteTra.Expression.StepString siaMED_CARD_NUMBER = new PriteTra.Expression.StepString(aMED_CARD_NUMBER);
		public static readonly PriteTra.Expression.StepString siaDateTimeCreate = new PriteTra.Expression.StepString(aDateTimeCreate);
		public static readonly PriteTra.Expression.StepString siaComment = new PriteTra.Expression.StepString(aComment);
		public static readonly PriteTra.Expression.StepString siaUSL_OK = new PriteTra.Expression.StepString(aUSL_OK);
		public static readonly PriteTra.Expression.StepString siaW = new PriteTra.Expression.StepString(aW);
		public static readonly PriteTra.Expression.StepString siaDocType = new PriteTra.Expression.StepString(aDocType);
		public static readonly PriteTra.Expression.StepString siaTPOL = new PriteTra.Expression.StepString(aTPOL);
		public static readonly PriteTra.Expression.StepString siaF002Smo = new PriteTra.Expression.StepString(aF002Smo);
		public static readonly PriteTra.Expression.StepString siaTypesOfConsultations = new PriteTra.Expression.StepString(aTypesOfConsultations);
		public static readonly PriteTra.Expression.StepString siaConsultationPurposes = new PriteTra.Expression.StepString(aConsultationPurposes);
		public static readonly PriteTra.Expression.StepString siaREFERRAL_MO = new PriteTra.Expression.StepString(aREFERRAL_MO);

		/// <summary>
		/// Names prefixed 'p' are reference attributes: their field's Value holds another entity
		/// object, which the typed get/set properties further down cast and assign.
		/// </summary>
		public const string pHospitalization = "Hospitalization";
		public const string pTypesOfConsultatiosObject = "TypesOfConsultatiosObject";
		public const string pMedicalResearchCenters = "MedicalResearchCenters";
		public const string pConsultationPurposesObject = "ConsultationPurposesObject";
		public const string pInsured = "Insured";
		public const string pReferralMoObject = "ReferralMoObject";
		public const string pUslOkObject = "UslOkObject";
		public const string pWObject = "WObject";
		public const string pDocTypeObject = "DocTypeObject";
		public const string pTPOLObject = "TPOLObject";
		public const string pF002SmoObject = "F002SmoObject";

		public static readonly PriteTra.Expression.StepString sipHospitalization = new PriteTra.Expression.StepString(pHospitalization);
		public static readonly PriteTra.Expression.StepString sipTypesOfConsultatiosObject = new PriteTra.Expression.StepString(pTypesOfConsultatiosObject);
		public static readonly PriteTra.Expression.StepString sipMedicalResearchCenters = new PriteTra.Expression.StepString(pMedicalResearchCenters);
		public static readonly PriteTra.Expression.StepString sipConsultationPurposesObject = new PriteTra.Expression.StepString(pConsultationPurposesObject);
		public static readonly PriteTra.Expression.StepString sipInsured = new PriteTra.Expression.StepString(pInsured);
		public static readonly PriteTra.Expression.StepString sipReferralMoObject = new PriteTra.Expression.StepString(pReferralMoObject);
		public static readonly PriteTra.Expression.StepString sipUslOkObject = new PriteTra.Expression.StepString(pUslOkObject);
		public static readonly PriteTra.Expression.StepString sipWObject = new PriteTra.Expression.StepString(pWObject);
		public static readonly PriteTra.Expression.StepString sipDocTypeObject = new PriteTra.Expression.StepString(pDocTypeObject);
		public static readonly PriteTra.Expression.StepString sipTPOLObject = new PriteTra.Expression.StepString(pTPOLObject);
		public static readonly PriteTra.Expression.StepString sipF002SmoObject = new PriteTra.Expression.StepString(pF002SmoObject);

		/// <summary>
		/// Names prefixed 'c' are child collections exposed as ChildList; the ActOfExpertise count
		/// decides the colour returned by GetStyle.
		/// </summary>
		public const string cRecommendationFiles = "RecommendationFiles";
		public const string cActOfExpertise = "ActOfExpertise";

		public static readonly PriteTra.Expression.StepString sicRecommendationFiles = new PriteTra.Expression.StepString(cRecommendationFiles);
		public static readonly PriteTra.Expression.StepString sicActOfExpertise = new PriteTra.Expression.StepString(cActOfExpertise);


		/// <summary>
		/// The 'new' modifier hides the base constants of the same name, so RECOMMENDATION._Entity
		/// is this entity's key; it is passed to the base constructor and to every GetInstance call
		/// below.
		/// </summary>
		public new const string ObjectDescription = "Рекомендация";
		public new const string _Entity = "ISZL.RECOMMENDATION";

		/// <summary>
		/// The public constructor binds to _Entity; the protected ones let the framework build an
		/// instance for a given DataName, for a description, apartment and key, or from serialized
		/// data, since the class is [Serializable].
		/// </summary>
		public RECOMMENDATION() : base(_Entity) { }
		protected RECOMMENDATION(string DataName) : base(DataName) { }
		protected RECOMMENDATION(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected RECOMMENDATION(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

		/// <summary>
		/// Construction hook overridden so that objects loaded by description, apartment and key
		/// come back as RECOMMENDATION rather than the base type.
		/// </summary>
		protected override PriteTra.Common.BaseObject KernelGetObject(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
		{
			return new RECOMMENDATION(od, apartment, pkValue);
		}

		/// <summary>
		/// Passes the current DataName on, so an instance created under another DataName produces
		/// copies under that same name.
		/// </summary>
		protected override PriteTra.Common.BaseObject KernelGetObject()
		{
			return new RECOMMENDATION(DataName);
		}

		/// <summary>
		/// Typed views over Fields; each is a direct cast, so if the described attribute uses
		/// another field class (for example ID not being a GuidField), the access throws
		/// InvalidCastException.
		/// </summary>
		public GuidField ID => (GuidField)Fields[aID];
		public DateTimeField DateRec => (DateTimeField)Fields[aDateRec];
		public DateTimeField DateFact => (DateTimeField)Fields[aDateFact];
		public StringField Result => (StringField)Fields[aResult];
		public StringField MedicalRecommendation => (StringField)Fields[aMedicalRecommendation];
		public StringField NumberOfPatient => (StringField)Fields[aNumberOfPatient];
		public StringField MKB => (StringField)Fields[aMKB];
		public StringField Diagnosis => (StringField)Fields[aDiagnosis];
		public DateTimeField Date_Z => (DateTimeField)Fields[aDate_Z];
		public StringField Time_Z => (StringField)Fields[aTime_Z];
		public DateTimeField Din => (DateTimeField)Fields[aDin];
		public DateTimeField Dout => (DateTimeField)Fields[aDout];
		public DateTimeField Date_p => (DateTimeField)Fields[aDate_p];
		public StringField Code_TMK => (StringField)Fields[aCode_TMK];
		public StringField FileId => (StringField)Fields[aFileId];
		public StringField Fam => (StringField)Fields[aFam];
		public StringField Im => (StringField)Fields[aIm];
		public StringField Ot => (StringField)Fields[aOt];
		public DateTimeField Dr => (DateTimeField)Fields[aDr];
		public StringField SS => (StringField)Fields[aSS];
		public StringField Docser => (StringField)Fields[aDocser];
		public StringField Docnum => (StringField)Fields[aDocnum];
		public StringField ENP => (StringField)Fields[aENP];
		public StringField Spolis => (StringField)Fields[aSpolis];
		public StringField Npolis => (StringField)Fields[aNpolis];
		public StringField MED_CARD_NUMBER => (StringField)Fields[aMED_CARD_NUMBER];
		public DateTimeField DateTimeCreate => (DateTimeField)Fields[aDateTimeCreate];
		public StringField Comment => (StringField)Fields[aComment];
		public IntField USL_OK => (IntField)Fields[aUSL_OK];
		public IntField W => (IntField)Fields[aW];
		public StringField DocType => (StringField)Fields[aDocType];
		public IntField TPOL => (IntField)Fields[aTPOL];
		public StringField F002Smo => (StringField)Fields[aF002Smo];
		public IntField TypesOfConsultations => (IntField)Fields[aTypesOfConsultations];
		public IntField ConsultationPurposes => (IntField)Fields[aConsultationPurposes];
		public StringField REFERRAL_MO => (StringField)Fields[aREFERRAL_MO];

		/// <summary>
		/// Each reference getter casts the field's Value to the expected entity type and throws if
		/// another type is stored; the setter writes the object straight into the field.
		/// </summary>
		public HOSPITALIZATION Hospitalization
		{
			get { return (HOSPITALIZATION)Fields[pHospitalization].Value; }
			set { Fields[pHospitalization].Value = value; }
		}
	
		public TYPES_OF_CONSULTATIONS TypesOfConsultatiosObject
		{
			get { return (TYPES_OF_CONSULTATIONS)Fields[pTypesOfConsultatiosObject].Value; }
			set { Fields[pTypesOfConsultatiosObject].Value = value; }
		}
	
		public MEDICAL_RESEARCH_CENTERS MedicalResearchCenters
		{
			get { return (MEDICAL_RESEARCH_CENTERS)Fields[pMedicalResearchCenters].Value; }
			set { Fields[pMedicalResearchCenters].Value = value; }
		}
	
		public CONSULTATION_PURPOSES ConsultationPurposesObject
		{
			get { return (CONSULTATION_PURPOSES)Fields[pConsultationPurposesObject].Value; }
			set { Fields[pConsultationPurposesObject].Value = value; }
		}
	
		public INSURED Insured
		{
			get { return (INSURED)Fields[pInsured].Value; }
			set { Fields[pInsured].Value = value; }
		}
	
		public F003_MO ReferralMoObject
		{
			get { return (F003_MO)Fields[pReferralMoObject].Value; }
			set { Fields[pReferralMoObject].Value = value; }
		}
	
		public V006_MEDICAL_TERMS UslOkObject
		{
			get { return (V006_MEDICAL_TERMS)Fields[pUslOkObject].Value; }
			set { Fields[pUslOkObject].Value = value; }
		}
	
		public V005_SEX WObject
		{
			get { return (V005_SEX)Fields[pWObject].Value; }
			set { Fields[pWObject].Value = value; }
		}
	
		public F011_DOCUMENT_TYPE DocTypeObject
		{
			get { return (F011_DOCUMENT_TYPE)Fields[pDocTypeObject].Value; }
			set { Fields[pDocTypeObject].Value = value; }
		}
	
		public F008_OMS_TYPE TPOLObject
		{
			get { return (F008_OMS_TYPE)Fields[pTPOLObject].Value; }
			set { Fields[pTPOLObject].Value = value; }
		}
	
		public F002_SMO F002SmoObject
		{
			get { return (F002_SMO)Fields[pF002SmoObject].Value; }
			set { Fields[pF002SmoObject].Value = value; }
		}
	



		/// <summary>
		/// The cast returns the field object itself, so adding to or removing from these lists
		/// changes this record's collection directly.
		/// </summary>
		public ChildList RecommendationFiles => (ChildList)Fields[cRecommendationFiles];
		public ChildList ActOfExpertise => (ChildList)Fields[cActOfExpertise];


		/// <summary>
		/// With no apartment the global BaseObject store supplies the object, otherwise that
		/// apartment does; isNew is passed through unchanged and the cast throws if the store
		/// yields another type.
		/// </summary>
		public static RECOMMENDATION GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
		{
			if (apartment == null)
				return (RECOMMENDATION)BaseObject.GetInstance(_Entity, isNew);
			else
				return (RECOMMENDATION)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Lookup by primary key; since the other overload takes bool, a bool argument always binds
		/// there, so a boolean can never be passed as a key through this method.
		/// </summary>
		public static RECOMMENDATION GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
		{
			if (apartment == null)
				return (RECOMMENDATION)BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (RECOMMENDATION)apartment.GetInstance(_Entity, primaryKey);
		}
	
		/// <summary>
		/// Base setup runs first, and the defaults below then overwrite whatever values it left in
		/// these fields.
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize();
			
			// Both creation stamps come from LocalConfiguration's clock, not from the machine's
			// DateTime.Now.
			DateRec.Value = LocalConfiguration.GetDateTime();
			DateTimeCreate.Value = LocalConfiguration.GetDateTime();

			// ReferralMoObject is set only when a current user exists and their organization is an
			// MO; a null user skips the block through the null-conditional, and the 'as' cast
			// leaves the reference null if the MO's F003Mo attribute holds another type.
			if (LocalConfiguration.CurrentUser?.Organization is MO medicalOrganization)
			{
				ReferralMoObject = medicalOrganization.GetAttribute(MO.sipF003Mo) as F003_MO;
			}
		
			// UslOkObject is defaulted on every new record to the V006_MEDICAL_TERMS instance
			// whose key is 2, boxed to object as the key argument.
			UslOkObject = (V006_MEDICAL_TERMS)PriteTra.Common.BaseObject.GetInstance("ISZL.V006_MEDICAL_TERMS", (object)2);
		}
	
		/// <summary>
		/// The base DefineCommands is not called, so only commands added here exist. Example:
		/// context "recommendationAdmin" yields delete plus open, "blockHospButton" yields create
		/// plus open when the configured organization is an MO, and any other context, including
		/// null, yields only open.
		/// </summary>
		public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
		{
			switch (context)
			{
				case "blockHospButton":
					// This test uses LocalConfiguration.Organization, whereas Initialize reads
					// CurrentUser?.Organization.
					if (LocalConfiguration.Organization is MO)
						collection.AddToAll(ProcessCommand.CreateForEntity(NewObjectCommandName, ListCreateProcess.Create(DataName, false, context)), "VCLib.Client", "VCLib.Client.DbControls.Icons.Add.ico");
					break;

				case "recommendationAdmin":
					collection.AddToAll(ProcessCommand.CreateForObject(DeleteObjectCommandName, "COMMAND_DELETE", ProcessCommandPurpose.ListAction), @"VCLib.Client", @"VCLib.Client.DbControls.Icons.Remove.ico", true);
					break;
			}
			// Added after the switch, so every context gets the default open command;
			// OpenFormProcess here resolves to the VCLib alias imported at the top of the file.
			collection.AddToAll(ProcessCommand.CreateForObjectDefault(OpenFormCommandName, OpenFormProcess.Create(this, false, context), ProcessCommandPurpose.Open), @"VCLib.Client", @"VCLib.Client.DbControls.Icons.Properties.ico");
		}

		/// <summary>
		/// Extends the base list with the paths to load for a given context; the two 'is' tests are
		/// independent, so a context matching both types receives both sets.
		/// </summary>
		public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
		{
			var ret = base.GetRequiredAttributes(context);
			
			if (context is StyleContext)
			{
				// GetStyle counts ActOfExpertise, so that child list must be loaded whenever
				// styles are computed.
				ret.Add(new Path(sicActOfExpertise));
			}

			if (context is OmsInfoContext)
			{
				// Covers the attributes the interface members read, including the nested steps
				// through WObject to IDPOL, TPOLObject to IDDOC and F002SmoObject to SMOCOD that
				// Gender, PolicyType and SmoCode follow.
				ret.Add(siaFam);
				ret.Add(sipWObject);
				ret.Add(new Path(sipWObject, V005_SEX.siaIDPOL));
				ret.Add(siaIm);
				ret.Add(siaOt);
				ret.Add(siaDr);
				ret.Add(siaSpolis);
				ret.Add(siaNpolis);
				ret.Add(sipInsured);
				ret.Add(new Path(sipTPOLObject, F008_OMS_TYPE.siaIDDOC));
				ret.Add(new Path(new Path(sipF002SmoObject, F002_SMO.siaSMOCOD)));
			}

			return ret;
		}
	
		/// <summary>
		/// Only style type "COLOR_TYPE" with at least one ActOfExpertise child gives "BLUE"; with
		/// zero children, or any other style type, the result is null, and context is ignored.
		/// </summary>
		public override string GetStyle(string styleType, string context)
		{
			if (styleType == "COLOR_TYPE")
			{
				if (ActOfExpertise.Count > 0)
				{
					return "BLUE";
				}
			}
			return null;
		}

		/// <summary>
		/// A null poi leaves the record untouched. Names and policy series and number are always
		/// overwritten, even with null, while birthday, policy type, SMO code and gender change
		/// only when poi supplies a value, so existing ones otherwise survive.
		/// </summary>
		public void InitializeFromOms(IProvideOmsInfo poi)
		{
			if (poi != null)
			{
				if (poi.Birthday.HasValue)
					Dr.Value = poi.Birthday.Value;
				Im.Value = poi.FirstName;
				Fam.Value = poi.LastName;
				Ot.Value = poi.Patronymic;
				Npolis.Value = poi.PolicyNumber;
				Spolis.Value = poi.PolicySeries;
				if (poi.PolicyType != null)
				{
					// The nullable policy type is boxed and passed as the key; SmoCode below is a
					// string, so it is skipped when empty as well as when null.
					TPOLObject = (F008_OMS_TYPE)PriteTra.Common.BaseObject.GetInstance("ISZL.F008_OMS_TYPE", poi.PolicyType);
				}

				if (!string.IsNullOrEmpty(poi.SmoCode))
				{
					F002SmoObject = (F002_SMO)PriteTra.Common.BaseObject.GetInstance("ISZL.F002_SMO", poi.SmoCode);
				}

				if (poi.Gender != null)
				{
					// Only the underlying value of the nullable gender is passed as the key.
					WObject = (V005_SEX)PriteTra.Common.BaseObject.GetInstance("ISZL.V005_SEX", poi.Gender.Value);
				}
			}
		}

		/// <summary>
		/// Explicit implementations, visible only through the interface types; Birthday goes
		/// through GetAttribute with a nullable cast, which throws if the stored value is neither
		/// null nor a DateTime.
		/// </summary>
		string IProvidePersonInfo.LastName => Fam.Value;
		string IProvidePersonInfo.FirstName => Im.Value;
		string IProvidePersonInfo.Patronymic => Ot.Value;
		DateTime? IProvidePersonInfo.Birthday => (DateTime?)GetAttribute(siaDr);
		string IProvideOmsInfo.PolicySeries => Spolis.Value;
		string IProvideOmsInfo.PolicyNumber => Npolis.Value;

		/// <summary>
		/// The path value is unboxed to int? and then converted to Gender?, so a null value gives
		/// null and a boxed 1 gives (Gender)1.
		/// </summary>
		Gender? IProvidePersonInfo.Gender => (Gender?)(int?)GetAttribute(new Path(sipWObject, V005_SEX.siaIDPOL));
		
		/// <summary>
		/// Public members that read through the TPOLObject and F002SmoObject references, using the
		/// same paths that GetRequiredAttributes preloads for OmsInfoContext.
		/// </summary>
		public int? PolicyType => (int?)GetAttribute(new Path(sipTPOLObject, F008_OMS_TYPE.siaIDDOC));
		public string SmoCode => (string)GetAttribute(new Path(sipF002SmoObject, F002_SMO.siaSMOCOD));
	}
}
