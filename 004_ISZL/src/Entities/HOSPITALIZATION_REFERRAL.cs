/*
 * Defines a hospitalization referral data object on top of the PriteTra object kernel, with typed
 * properties that read named attributes, choice fields, links and a child list from the base
 * Fields collection. Initialize gives new objects defaults from LocalConfiguration.
 * InitializeFromOms fills in identity and policy data, and the same data is returned through the
 * insured-info interfaces. GetRequiredAttributes tells the kernel which paths to load for each
 * context, and those lists match what GetStyle (colour style) and InternalValidate (field rules)
 * read. The delete and new-object commands inherited from the base are removed from the command
 * set.
 */
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using Insured.Common;
using System;
using System.Runtime.Serialization;
using VCLib.Common;

namespace ISZL.Entities
{
    [Serializable]
    
	public partial class HOSPITALIZATION_REFERRAL : ISZLDataObject
        , IProvideInsuredInfo
        , IInitializeFromOmsInfo
    {
		
		/// <summary>
		/// Attribute names used as keys into Fields. Each one has a StepString twin below (sia
		/// prefix) that the path-based calls use: GetAttribute, SetAttribute and the
		/// required-attribute lists.
		/// </summary>
		public const string aHospitalizationReferralID = "HospitalizationReferralID";
		public const string aREFERRAL_NUMBER = "REFERRAL_NUMBER";
		public const string aREFERRAL_DATE = "REFERRAL_DATE";
		public const string aBRANCH_FROM = "BRANCH_FROM";
		public const string aHOSPITALIZATION_TYPE = "HOSPITALIZATION_TYPE";
		public const string aVMP_DATE = "VMP_DATE";
		public const string aVMP_NUMBER = "VMP_NUMBER";
		public const string aBRANCH_TO = "BRANCH_TO";
		public const string aDIVISION_TO = "DIVISION_TO";
		public const string aV020_STRUCTURE_BED = "V020_STRUCTURE_BED";
		public const string aMKB = "MKB";
		public const string aPLANNED_DATE = "PLANNED_DATE";
		public const string aUSL_OK = "USL_OK";
		public const string aDOC_CODE = "DOC_CODE";
		public const string aPOLICY_TYPE = "POLICY_TYPE";
		public const string aPOLIS_SERIAL = "POLIS_SERIAL";
		public const string aPOLIS_NUMBER = "POLIS_NUMBER";
		public const string aSMO = "SMO";
		public const string aLAST_NAME = "LAST_NAME";
		public const string aFIRST_NAME = "FIRST_NAME";
		public const string aFATHER_NAME = "FATHER_NAME";
		public const string aSEX = "SEX";
		public const string aBIRTHDAY = "BIRTHDAY";
		public const string aPHONE = "PHONE";
		public const string aCreateDate = "CreateDate";
		public const string aHospitalisationDate = "HospitalisationDate";
		public const string aDiagnosis = "Diagnosis";
		public const string aHospTransDate = "HospTransDate";
		public const string aTransferReasonDescr = "TransferReasonDescr";
		public const string aRegRefNumber = "RegRefNumber";
		public const string aV002_PROFILE = "V002_PROFILE";
		public const string aProcessingResult = "ProcessingResult";

		/// <summary>
		/// Names of the four choice fields. Their allowed integer codes are listed in the nested
		/// classes that follow, and each has a sich StepString twin like the attribute names.
		/// </summary>
		public const string chANOTHER_REGION = "ANOTHER_REGION";
		public const string chCreatePlace = "CreatePlace";
		public const string chTransferReason = "TransferReason";
		public const string chProcessingStatus = "ProcessingStatus";

		/// <summary>
		/// Codes of ANOTHER_REGION. Initialize sets _0, and with _0 InternalValidate requires both
		/// DIVISION_TO and V020_STRUCTURE_BED.
		/// </summary>
		public static class _ANOTHER_REGION
		{
			public const int _0 = 0;
			public const int _1 = 1;
		}
		/// <summary>
		/// Codes of CreatePlace; Initialize sets _0.
		/// </summary>
		public static class _CreatePlace
		{
			public const int _0 = 0;
			public const int _1 = 1;
			public const int _2 = 2;
		}
		/// <summary>
		/// Codes of TransferReason. InternalValidate only checks whether a value is set, not which
		/// code it holds.
		/// </summary>
		public static class _TransferReason
		{
			public const int _0 = 0;
			public const int _1 = 1;
			public const int _2 = 2;
			public const int _3 = 3;
		}
		/// <summary>
		/// Codes of ProcessingStatus. The field is among the paths loaded for
		/// CommandValidationContext.
		/// </summary>
		public static class _ProcessingStatus
		{
			public const int _0 = 0;
			public const int _1 = 1;
		}

		/// <summary>
		/// Names of link fields whose Value holds another data object. Some have typed properties
		/// below; the rest are reached only by name, for example sipPost in the validation path
		/// list.
		/// </summary>
		public const string pV020StructureBed = "V020StructureBed";
		public const string pF002Smo = "F002Smo";
		public const string pHospitalization = "Hospitalization";
		public const string pUsers = "Users";
		public const string pV006MedicalTerms = "V006MedicalTerms";
		public const string pInsured = "Insured";
		public const string pV014MedicalForm = "V014MedicalForm";
		public const string pF008OmsType = "F008OmsType";
		public const string pV005Sex = "V005Sex";
		public const string pTransferUsers = "TransferUsers";
		public const string pLpuMainFrom = "LpuMainFrom";
		public const string pPost = "Post";
		public const string pLpuMainTo = "LpuMainTo";
		public const string pBranchFrom = "BranchFrom";
		public const string pBranchTo = "BranchTo";
		public const string pDivisionTo = "DivisionTo";
		public const string pV002Profile = "V002Profile";

		
        /// <summary>
        /// Link to a cancellation object. GetStyle returns no colour once this link is non-null.
        /// </summary>
        public const string lCancelHospitalizationReferral = "CancelHospitalizationReferral";
		

		/// <summary>
		/// Name of the child list returned by DirectionMedicalDocumentations.
		/// </summary>
		public const string cDirectionMedicalDocumentations = "DirectionMedicalDocumentations";

		/// <summary>
		/// These wrappers are built once when the type initializes and are shared by every
		/// instance. The required-attribute lists and the GetAttribute/SetAttribute calls use them
		/// instead of the raw strings.
		/// </summary>
		public static readonly StepString siaHospitalizationReferralID = new StepString(aHospitalizationReferralID);
		public static readonly StepString siaREFERRAL_NUMBER = new StepString(aREFERRAL_NUMBER);
		public static readonly StepString siaREFERRAL_DATE = new StepString(aREFERRAL_DATE);
		public static readonly StepString siaBRANCH_FROM = new StepString(aBRANCH_FROM);
		public static readonly StepString siaHOSPITALIZATION_TYPE = new StepString(aHOSPITALIZATION_TYPE);
		public static readonly StepString siaVMP_DATE = new StepString(aVMP_DATE);
		public static readonly StepString siaVMP_NUMBER = new StepString(aVMP_NUMBER);
		public static readonly StepString siaBRANCH_TO = new StepString(aBRANCH_TO);
		public static readonly StepString siaDIVISION_TO = new StepString(aDIVISION_TO);
		public static readonly StepString siaV020_STRUCTURE_BED = new StepString(aV020_STRUCTURE_BED);
		public static readonly StepString siaMKB = new StepString(aMKB);
		public static readonly StepString siaPLANNED_DATE = new StepString(aPLANNED_DATE);
		public static readonly StepString siaUSL_OK = new StepString(aUSL_OK);
		public static readonly StepString siaDOC_CODE = new StepString(aDOC_CODE);
		public static readonly StepString siaPOLICY_TYPE = new StepString(aPOLICY_TYPE);
		public static readonly StepString siaPOLIS_SERIAL = new StepString(aPOLIS_SERIAL);
		public static readonly StepString siaPOLIS_NUMBER = new StepString(aPOLIS_NUMBER);
		public static readonly StepString siaSMO = new StepString(aSMO);
		public static readonly StepString siaLAST_NAME = new StepString(aLAST_NAME);
		public static readonly StepString siaFIRST_NAME = new StepString(aFIRST_NAME);
		public static readonly StepString siaFATHER_NAME = new StepString(aFATHER_NAME);
		public static readonly StepString siaSEX = new StepString(aSEX);
		public static readonly StepString siaBIRTHDAY = new StepString(aBIRTHDAY);
		public static readonly StepString siaPHONE = new StepString(aPHONE);
		public static readonly StepString siaCreateDate = new StepString(aCreateDate);
		public static readonly StepString siaHospitalisationDate = new StepString(aHospitalisationDate);
		public static readonly StepString siaDiagnosis = new StepString(aDiagnosis);
		public static readonly StepString siaHospTransDate = new StepString(aHospTransDate);
		public static readonly StepString siaTransferReasonDescr = new StepString(aTransferReasonDescr);
		public static readonly StepString siaRegRefNumber = new StepString(aRegRefNumber);
		public static readonly StepString siaV002_PROFILE = new StepString(aV002_PROFILE);
		public static readonly StepString siaProcessingResult = new StepString(aProcessingResult);

		public static readonly StepString sichANOTHER_REGION = new StepString(chANOTHER_REGION);
		public static readonly StepString sichCreatePlace = new StepString(chCreatePlace);
		public static readonly StepString sichTransferReason = new StepString(chTransferReason);
		public static readonly StepString sichProcessingStatus = new StepString(chProcessingStatus);

		public static readonly StepString sipV020StructureBed = new StepString(pV020StructureBed);
		public static readonly StepString sipF002Smo = new StepString(pF002Smo);
		public static readonly StepString sipHospitalization = new StepString(pHospitalization);
		public static readonly StepString sipUsers = new StepString(pUsers);
		public static readonly StepString sipV006MedicalTerms = new StepString(pV006MedicalTerms);
		public static readonly StepString sipInsured = new StepString(pInsured);
		public static readonly StepString sipV014MedicalForm = new StepString(pV014MedicalForm);
		public static readonly StepString sipF008OmsType = new StepString(pF008OmsType);
		public static readonly StepString sipV005Sex = new StepString(pV005Sex);
		public static readonly StepString sipTransferUsers = new StepString(pTransferUsers);
		public static readonly StepString sipLpuMainFrom = new StepString(pLpuMainFrom);
		public static readonly StepString sipPost = new StepString(pPost);
		public static readonly StepString sipLpuMainTo = new StepString(pLpuMainTo);
		public static readonly StepString sipBranchFrom = new StepString(pBranchFrom);
		public static readonly StepString sipBranchTo = new StepString(pBranchTo);
		public static readonly StepString sipDivisionTo = new StepString(pDivisionTo);
		public static readonly StepString sipV002Profile = new StepString(pV002Profile);

		
		public static readonly StepString silCancelHospitalizationReferral = new StepString(lCancelHospitalizationReferral);
		

		public static readonly StepString sicDirectionMedicalDocumentations = new StepString(cDirectionMedicalDocumentations);

		/// <summary>
		/// Human-readable entity title, in Russian for "hospitalization referral".
		/// </summary>
		public const string ObjectDescription = @"Направление на госпитализацию";
		/// <summary>
		/// Binds the object to the entity name, the same text as _Entity.
		/// </summary>
		public HOSPITALIZATION_REFERRAL()
            : base("ISZL.HOSPITALIZATION_REFERRAL")
        { }
        /// <summary>
        /// Lets derived types pass their own data name. KernelGetObject() reuses this constructor
        /// with the current DataName.
        /// </summary>
        protected HOSPITALIZATION_REFERRAL(string DataName)
            : base(DataName)
        { }
        /// <summary>
        /// Used by KernelGetObject when the kernel builds an instance for a description, apartment
        /// and primary key.
        /// </summary>
        protected HOSPITALIZATION_REFERRAL(IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
            : base(od, apartment, pkValue)
        { }
        /// <summary>
        /// Forwards to the base serialization constructor so the [Serializable] type can be
        /// deserialized.
        /// </summary>
        protected HOSPITALIZATION_REFERRAL(SerializationInfo info, StreamingContext context) : base(info, context)
        { }

        /// <summary>
        /// Factory override so the kernel gets this concrete type rather than the base when it
        /// builds an object by description. The arguments are passed straight through.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new HOSPITALIZATION_REFERRAL(od, apartment, pkValue);
        }

        /// <summary>
        /// Creates an unbound instance with the same DataName, so a derived data name is kept.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            return new HOSPITALIZATION_REFERRAL(DataName);
        }

        /// <summary>
        /// Entity key used by the GetInstance lookups below. It must match the name given to the
        /// base constructor.
        /// </summary>
        public const string _Entity = "ISZL.HOSPITALIZATION_REFERRAL";
        
		/// <summary>
		/// Each property casts the Fields entry of the same name, so a field of another runtime
		/// type throws InvalidCastException on access. The new modifier hides an inherited member
		/// of the same name behind this GuidField-typed one.
		/// </summary>
		public new GuidField HospitalizationReferralID => (GuidField)Fields[aHospitalizationReferralID];
		public StringField REFERRAL_NUMBER => (StringField)Fields[aREFERRAL_NUMBER];
		public DateTimeField REFERRAL_DATE => (DateTimeField)Fields[aREFERRAL_DATE];
		public StringField BRANCH_FROM => (StringField)Fields[aBRANCH_FROM];
		public IntField HOSPITALIZATION_TYPE => (IntField)Fields[aHOSPITALIZATION_TYPE];
		public DateTimeField VMP_DATE => (DateTimeField)Fields[aVMP_DATE];
		public StringField VMP_NUMBER => (StringField)Fields[aVMP_NUMBER];
		public StringField BRANCH_TO => (StringField)Fields[aBRANCH_TO];
		public StringField DIVISION_TO => (StringField)Fields[aDIVISION_TO];
		public IntField V020_STRUCTURE_BED => (IntField)Fields[aV020_STRUCTURE_BED];
		public StringField MKB => (StringField)Fields[aMKB];
		public DateTimeField PLANNED_DATE => (DateTimeField)Fields[aPLANNED_DATE];
		public IntField USL_OK => (IntField)Fields[aUSL_OK];
		public StringField DOC_CODE => (StringField)Fields[aDOC_CODE];
		public IntField POLICY_TYPE => (IntField)Fields[aPOLICY_TYPE];
		public StringField POLIS_SERIAL => (StringField)Fields[aPOLIS_SERIAL];
		public StringField POLIS_NUMBER => (StringField)Fields[aPOLIS_NUMBER];
		public StringField SMO => (StringField)Fields[aSMO];
		public StringField LAST_NAME => (StringField)Fields[aLAST_NAME];
		public StringField FIRST_NAME => (StringField)Fields[aFIRST_NAME];
		public StringField FATHER_NAME => (StringField)Fields[aFATHER_NAME];
		public IntField SEX => (IntField)Fields[aSEX];
		public DateTimeField BIRTHDAY => (DateTimeField)Fields[aBIRTHDAY];
		public StringField PHONE => (StringField)Fields[aPHONE];
		public DateTimeField CreateDate => (DateTimeField)Fields[aCreateDate];
		public DateTimeField HospitalisationDate => (DateTimeField)Fields[aHospitalisationDate];
		public StringField Diagnosis => (StringField)Fields[aDiagnosis];
		public DateTimeField HospTransDate => (DateTimeField)Fields[aHospTransDate];
		public StringField TransferReasonDescr => (StringField)Fields[aTransferReasonDescr];
		public StringField RegRefNumber => (StringField)Fields[aRegRefNumber];
		public IntField V002_PROFILE => (IntField)Fields[aV002_PROFILE];
		public StringField ProcessingResult => (StringField)Fields[aProcessingResult];

		/// <summary>
		/// A choice field holds one of the integer codes from the nested classes; compare its Value
		/// with those constants.
		/// </summary>
		public ChoiceField ANOTHER_REGION => (ChoiceField)Fields[chANOTHER_REGION];
		public ChoiceField CreatePlace => (ChoiceField)Fields[chCreatePlace];
		public ChoiceField TransferReason => (ChoiceField)Fields[chTransferReason];
		public ChoiceField ProcessingStatus => (ChoiceField)Fields[chProcessingStatus];
		/// <summary>
		/// Unlike the other links, setting this one also rewrites the matching plain attribute.
		/// Assigning null therefore clears V020_STRUCTURE_BED as well.
		/// </summary>
		public V020_STRUCTURE_BED V020StructureBed
		{
			get => (V020_STRUCTURE_BED)Fields[pV020StructureBed].Value;

			set
			{
				// The stored code follows the link (as AMOUNT_BED's), e.g. when the bed row picked on the form sets it.
				SetAttribute(siaV020_STRUCTURE_BED, value?.PrimaryKey);
				Fields[pV020StructureBed].Value = value;
			}
		}
		/// <summary>
		/// Setting this link does not touch the SMO string. InitializeFromOms writes both together.
		/// </summary>
		public F002_SMO F002Smo
		{
			get => (F002_SMO)Fields[pF002Smo].Value;

			set => Fields[pF002Smo].Value = value;
		}
		/// <summary>
		/// GetStyle only colours referrals whose Hospitalization link is still null.
		/// </summary>
		public HOSPITALIZATION Hospitalization
		{
			get => (HOSPITALIZATION)Fields[pHospitalization].Value;

			set => Fields[pHospitalization].Value = value;
		}
		/// <summary>
		/// Initialize sets this to LocalConfiguration.CurrentUser. It is also loaded for command
		/// validation.
		/// </summary>
		public USERS Users
		{
			get => (USERS)Fields[pUsers].Value;

			set => Fields[pUsers].Value = value;
		}
		/// <summary>
		/// Initialize loads the V006_MEDICAL_TERMS record with key 1 into this link.
		/// </summary>
		public V006_MEDICAL_TERMS V006MedicalTerms
		{
			get => (V006_MEDICAL_TERMS)Fields[pV006MedicalTerms].Value;

			set => Fields[pV006MedicalTerms].Value = value;
		}
		public INSURED Insured
		{
			get => (INSURED)Fields[pInsured].Value;

			set => Fields[pInsured].Value = value;
		}
		/// <summary>
		/// Initialize loads record 3 here and copies its IDFRMMP into HOSPITALIZATION_TYPE.
		/// Changing this link later does not update that field.
		/// </summary>
		public V014_MEDICAL_FORM V014MedicalForm
		{
			get => (V014_MEDICAL_FORM)Fields[pV014MedicalForm].Value;

			set => Fields[pV014MedicalForm].Value = value;
		}
		/// <summary>
		/// As with F002Smo, POLICY_TYPE is not updated by this setter, only by InitializeFromOms.
		/// </summary>
		public F008_OMS_TYPE F008OmsType
		{
			get => (F008_OMS_TYPE)Fields[pF008OmsType].Value;

			set => Fields[pF008OmsType].Value = value;
		}
		/// <summary>
		/// SEX is not updated by this setter; InitializeFromOms copies IDPOL into SEX right after
		/// setting the link. The IProvidePersonInfo.Gender getter reads through this link rather
		/// than through SEX.
		/// </summary>
		public V005_SEX V005Sex
		{
			get => (V005_SEX)Fields[pV005Sex].Value;

			set => Fields[pV005Sex].Value = value;
		}
		public USERS TransferUsers
		{
			get => (USERS)Fields[pTransferUsers].Value;

			set => Fields[pTransferUsers].Value = value;
		}
		/// <summary>
		/// Initialize fills this link from LocalConfiguration.LpuMain.
		/// </summary>
		public F003_MO LpuMainFrom
		{
			get => (F003_MO)Fields[pLpuMainFrom].Value;

			set => Fields[pLpuMainFrom].Value = value;
		}
		public F003_MO LpuMainTo
		{
			get => (F003_MO)Fields[pLpuMainTo].Value;

			set => Fields[pLpuMainTo].Value = value;
		}
		public V002_PROFILE V002Profile
		{
			get => (V002_PROFILE)Fields[pV002Profile].Value;

			set => Fields[pV002Profile].Value = value;
		}

		
		
		/// <summary>
		/// A non-null cancellation stops GetStyle from returning any colour.
		/// </summary>
		public CANCEL_HOSPITALIZATION_REFERRAL CancelHospitalizationReferral
		{
			get => (CANCEL_HOSPITALIZATION_REFERRAL)Fields[lCancelHospitalizationReferral].Value;

			set => Fields[lCancelHospitalizationReferral].Value = value;
		}
		

		
		/// <summary>
		/// Returns the field itself, so callers work on the list directly; there is no setter.
		/// </summary>
		public ChildList DirectionMedicalDocumentations => (ChildList)Fields[cDirectionMedicalDocumentations];
		

		

        /// <summary>
        /// Uses the base's global lookup when no apartment is given, otherwise the given apartment.
        /// isNew is passed through unchanged.
        /// </summary>
        public static HOSPITALIZATION_REFERRAL GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (HOSPITALIZATION_REFERRAL)BaseObject.GetInstance(_Entity, isNew);
            }
            else
                return (HOSPITALIZATION_REFERRAL)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Loads by primary key, from the given apartment when one is passed. The cast throws if
        /// the lookup returns an object of another type.
        /// </summary>
        public static HOSPITALIZATION_REFERRAL GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (HOSPITALIZATION_REFERRAL)BaseObject.GetInstance(_Entity, primaryKey);
            }
            else
                return (HOSPITALIZATION_REFERRAL)apartment.GetInstance(_Entity, primaryKey);
        }

        /// <summary>
        /// Sets defaults for a new referral. base.Initialize runs first, and the values below are
        /// applied on top of whatever it set.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            this.Users = LocalConfiguration.CurrentUser;
            // If LocalConfiguration has no branch, or the branch has no code, BRANCH_FROM gets
            // null instead of throwing.
            this.BRANCH_FROM.Value = LocalConfiguration.Branch?.BR_CODE?.Value;
            this.LpuMainFrom = LocalConfiguration.LpuMain;
            // .Date drops the time part, so the whole-day comparisons in GetStyle start from
            // midnight.
            this.REFERRAL_DATE.Value = LocalConfiguration.GetDateTime().Date;
            // The record must be set before the next line reads its IDFRMMP. If the lookup returns
            // null, that read throws.
            this.V014MedicalForm = (V014_MEDICAL_FORM)Apartment.GetInstance("ISZL.V014_MEDICAL_FORM", 3);
            this.HOSPITALIZATION_TYPE.Value = V014MedicalForm.IDFRMMP.Value;
            // _0 makes DIVISION_TO and V020_STRUCTURE_BED required in InternalValidate until the
            // value is changed.
            this.ANOTHER_REGION.Value = _ANOTHER_REGION._0;
            this.V006MedicalTerms = (V006_MEDICAL_TERMS)Apartment.GetInstance("ISZL.V006_MEDICAL_TERMS", 1);
            this.CreatePlace.Value = _CreatePlace._0;
        }

        /// <summary>
        /// Adds context-specific paths to the base list so the kernel loads what later code reads,
        /// with one branch per consumer. Any other context gets only the base list.
        /// </summary>
        public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            var result = base.GetRequiredAttributes(context);
            // OmsInfoContext: the identity and policy values that the interface members at the end
            // return, plus the Insured link.
            if (context is OmsInfoContext)
            {
                result.Add(siaLAST_NAME);
                result.Add(siaFIRST_NAME);
                result.Add(siaFATHER_NAME);
                result.Add(siaBIRTHDAY);
                result.Add(siaPOLIS_SERIAL);
                result.Add(siaPOLIS_NUMBER);
                result.Add(sipV005Sex);
                result.Add(siaPOLICY_TYPE);
                result.Add(siaSMO);
                result.Add(sipInsured);
            }
            else if (context is StyleContext)
            {
                // StyleContext: exactly the six values GetStyle reads. These are wrapped in Path,
                // while the other branches add the StepStrings directly.
                result.Add(new Path(siaPLANNED_DATE));
                result.Add(new Path(siaREFERRAL_DATE));
                result.Add(new Path(silCancelHospitalizationReferral));
                result.Add(new Path(sipHospitalization));
                result.Add(new Path(siaVMP_DATE));
                result.Add(new Path(siaVMP_NUMBER));
            }
            else if (context is ValidationContext)
            {
                // ValidationContext: the inputs of InternalValidate, plus the Post link.
                result.Add(siaHospTransDate);
                result.Add(sichTransferReason);
                result.Add(siaTransferReasonDescr);
                result.Add(siaDIVISION_TO);
                result.Add(sichANOTHER_REGION);
                result.Add(sipPost);
                result.Add(siaREFERRAL_DATE);
                result.Add(siaDOC_CODE);
                result.Add(siaPLANNED_DATE);
                result.Add(siaV020_STRUCTURE_BED);
            }
            else if (context is CommandValidationContext)
            {
                // CommandValidationContext: the creating user and the processing status.
                result.Add(sipUsers);
                result.Add(sichProcessingStatus);
            }
            return result;
        }

        /// <summary>
        /// Keeps the base command set but removes the delete and new-object commands by name.
        /// Neither is offered for this entity, whatever the context or request type.
        /// </summary>
        public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
            base.DefineCommands(collection, bo, context, requestType);
            collection.RemoveByName(DeleteObjectCommandName);
            collection.RemoveByName(NewObjectCommandName);
        }

        /// <summary>
        /// Only the COLOR_TYPE style is handled. Any other style type, and any case not matched
        /// below, returns null.
        /// </summary>
        public override string GetStyle(string styleType, string context)
        {
           
            if (styleType == "COLOR_TYPE")
            {
                DateTime today = LocalConfiguration.GetDateTime().Date;
                // Colouring applies only when a planned date exists and the referral has neither a
                // hospitalization nor a cancellation linked.
                if (!PLANNED_DATE.IsNull && Hospitalization == null && CancelHospitalizationReferral == null)
                {
                    // Checks run in order: a planned date of today gives GREEN and a future one
                    // gives GRAY. A past planned date falls through to the overdue checks.
                    if (PLANNED_DATE.Value == today)
                    {
                        return "GREEN";
                    }
                    if (PLANNED_DATE.Value > today)
                    {
                        return "GRAY";
                    }
                    // Without VMP_DATE and VMP_NUMBER, a referral is overdue 14 days after
                    // REFERRAL_DATE. A referral on day 1 stays uncoloured on day 15 (1 + 14 is not
                    // less than 15) and turns RED on day 16.
                    if (VMP_DATE.IsNull && VMP_NUMBER.IsNull && REFERRAL_DATE.Value.Date.AddDays(14) < today)
                    {
                        return "RED";
                    }
                    // With either VMP value the limit is 30 days, so a referral on day 1 turns RED
                    // on day 32. A past planned date still within its limit returns null.
                    if ((!VMP_DATE.IsNull || !VMP_NUMBER.IsNull) && REFERRAL_DATE.Value.Date.AddDays(30) < today)
                    {
                        return "RED";
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Adds rule errors to the base result, keyed by object and path. Every rule is checked, so
        /// several fields can be flagged at once; most messages say the field is required.
        /// </summary>
        protected override ValidateErrorsCollection InternalValidate(ValidationContext context)
        {
            var ret = base.InternalValidate(context);
            
            // Transfer date and reason go together. A reason code or description without a date
            // flags the date, and a date without a reason code flags the reason; a description
            // alone does not count as a reason.
            if (HospTransDate.IsNull && (!TransferReason.IsNull || !TransferReasonDescr.IsNull))
            {
                ret[this, siaHospTransDate] = "Обязательное поле";
            }
            if (!HospTransDate.IsNull && TransferReason.IsNull)
            {
                ret[this, sichTransferReason] = "Обязательное поле";
            }
            // Only referrals with ANOTHER_REGION code _0 need a destination division, and the bed
            // check below uses the same condition.
            if (ANOTHER_REGION.Value == _ANOTHER_REGION._0 && DIVISION_TO.IsEmpty)
            {
                ret[this, siaDIVISION_TO] = "Обязательное поле";
            }
            // Compares the full values and puts the error on PLANNED_DATE. A referral on day 10
            // with a planned day 9 fails; the same day passes.
            if (!REFERRAL_DATE.IsNull && !PLANNED_DATE.IsNull && REFERRAL_DATE.Value > PLANNED_DATE.Value)
            {
                ret[this, siaPLANNED_DATE] = "Дата направления не может быть больше плановой даты госпитализации!";
            }
            // DOC_CODE is required in every case.
            if (DOC_CODE.IsEmpty)
            {
                ret[this, siaDOC_CODE] = "Обязательное поле";
            }
            if (ANOTHER_REGION.Value == _ANOTHER_REGION._0 && V020_STRUCTURE_BED.IsNull)
            {
                ret[this, siaV020_STRUCTURE_BED] = "Обязательное поле";
            }
            return ret;
        }

        /// <summary>
        /// Copies identity and policy data from another provider; a null provider leaves the object
        /// unchanged. Names and policy series and number are always assigned, so null values there
        /// clear what was stored. Birthday, policy type, SMO and gender are written only when
        /// present.
        /// </summary>
        public void InitializeFromOms(IProvideOmsInfo poi)
        {
            if (poi != null)
            {
                if (poi.Birthday.HasValue)
                    this.BIRTHDAY.Value = poi.Birthday.Value;
                this.FIRST_NAME.Value = poi.FirstName;
                this.LAST_NAME.Value = poi.LastName;
                this.FATHER_NAME.Value = poi.Patronymic;
                this.POLIS_NUMBER.Value = poi.PolicyNumber;
                this.POLIS_SERIAL.Value = poi.PolicySeries;
                if (poi.PolicyType.HasValue)
                {
                    this.POLICY_TYPE.Value = poi.PolicyType.Value;
                    // The policy type is stored both as the integer code and as the F008_OMS_TYPE
                    // record loaded by that code, because the link setter does not write
                    // POLICY_TYPE.
                    this.F008OmsType = (F008_OMS_TYPE)BaseObject.GetInstance("ISZL.F008_OMS_TYPE", poi.PolicyType);
                }
                if (!string.IsNullOrEmpty(poi.SmoCode))
                {
                    // A null or empty SMO code leaves both SMO and F002Smo as they were.
                    this.SMO.Value = poi.SmoCode;
                    this.F002Smo = (F002_SMO)BaseObject.GetInstance("ISZL.F002_SMO", poi.SmoCode);
                }
                if (poi.Gender.HasValue)
                {
                    // The link is set first, then SEX copies the record's IDPOL. If the lookup
                    // returns null, reading IDPOL throws.
                    this.V005Sex = (V005_SEX)BaseObject.GetInstance("ISZL.V005_SEX", poi.Gender.Value);
                    this.SEX.Value = this.V005Sex.IDPOL.Value;
                }
            }
        }

        /// <summary>
        /// These explicit interface members return the stored fields. Because the class implements
        /// IProvideOmsInfo, a referral can itself be passed to InitializeFromOms.
        /// </summary>
        string IProvidePersonInfo.LastName => LAST_NAME.Value;

        string IProvidePersonInfo.FirstName => FIRST_NAME.Value;

        string IProvidePersonInfo.Patronymic => FATHER_NAME.Value;

        /// <summary>
        /// Read through GetAttribute and a nullable cast, so an unset birthday comes back as null
        /// rather than a default date.
        /// </summary>
        DateTime? IProvidePersonInfo.Birthday => (DateTime?) GetAttribute(siaBIRTHDAY);

        string IProvideOmsInfo.PolicySeries => POLIS_SERIAL.Value;

        string IProvideOmsInfo.PolicyNumber => POLIS_NUMBER.Value;

        /// <summary>
        /// Gender comes from the linked V005_SEX record's IDPOL, not from SEX. The cast through
        /// int? turns a null attribute into null.
        /// </summary>
        Gender? IProvidePersonInfo.Gender => (Gender?)(int?) GetAttribute(new Path(sipV005Sex, V005_SEX.siaIDPOL));

        /// <summary>
        /// Public rather than explicit, and read through GetAttribute, so an unset POLICY_TYPE
        /// yields null.
        /// </summary>
        public int? PolicyType => (int?) GetAttribute(siaPOLICY_TYPE);

        /// <summary>
        /// Returns the SMO string field, not the F002Smo link.
        /// </summary>
        public string SmoCode => SMO.Value;
    }
}
