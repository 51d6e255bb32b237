/*
 * Extends the ZENDEZO PERSON_INFO_IN entity with links to an insured person, a policy record, a
 * document type, an SMO and an MO. Validation requires either a policy record or a surname (FAM).
 * GetRequiredAttributes tells the framework which paths to load for copy-on-redirect, match-change
 * and validation contexts, including the fields that validation reads. InitializeFromOms copies
 * name, birthday and ENP from an OMS info source. PolicyType reads a value from the policy record
 * through the same path that the redirect context preloads.
 */
namespace ISZL.Entities
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using PriteTra;
    using PriteTra.Common;
    using PriteTra.Common.Fields;
    using PriteTra.Description;
    using PriteTra.Expression;
    using Insured.Common;

    /// <summary>
    /// The base type shares this class's short name, so it is fully qualified. The interfaces let
    /// the same object serve as a source of insured, OMS and person data and as a target for
    /// InitializeFromOms.
    /// </summary>
    [Serializable]
    public class PERSON_INFO_IN : ZENDEZO.Entities.PERSON_INFO_IN, IProvideInsuredInfo, IProvideOmsInfo, IProvidePersonInfo, IInitializeFromOmsInfo
    {
        /// <summary>
        /// "p" constants are Fields keys for reference attributes. The "sip" StepString twins are
        /// used to build Paths in GetRequiredAttributes and PolicyType, so both spellings must stay
        /// in step.
        /// </summary>
        public const string pInsuredPolicyRecord = "InsuredPolicyRecord";
        public static readonly StepString sipInsuredPolicyRecord = new StepString("InsuredPolicyRecord");
        public const string pDOCTYPE = "DOCTYPE";
        public static readonly StepString sipDOCTYPE = new StepString("DOCTYPE");
        public const string pSMO = "SMO";
        public static readonly StepString sipSMO = new StepString("SMO");
        public const string pMO = "MO";
        public static readonly StepString sipMO = new StepString("MO");
        public const string pInsured = "Insured";
        public static readonly StepString sipInsured = new StepString("Insured");
        public const string ObjectDescription = "Информация о лице в отношении которого подано заявление";
        public const string _Entity = "ISZL.PERSON_INFO_IN";
        /// <summary>
        /// The entity name passed to base equals _Entity, which the GetInstance overloads use to
        /// resolve this class.
        /// </summary>
        public PERSON_INFO_IN() : base("ISZL.PERSON_INFO_IN") { }

        protected PERSON_INFO_IN(string DataName) : base(DataName) { }

        protected PERSON_INFO_IN(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }

        protected PERSON_INFO_IN(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) { return new PERSON_INFO_IN(od, apartment, pkValue); }

        protected override BaseObject KernelGetObject() { return new PERSON_INFO_IN(this.DataName); }

        /// <summary>
        /// Reads and writes the linked record through Fields[...].Value. A null link yields null,
        /// and that null is what InternalValidate tests.
        /// </summary>
        public INSURED_POLICY_RECORD InsuredPolicyRecord
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (INSURED_POLICY_RECORD)this.Fields[pInsuredPolicyRecord].Value;
            }

            [DebuggerNonUserCode, DebuggerStepThrough]
            set
            {
                this.Fields[pInsuredPolicyRecord].Value = value;
            }
        }

        public INSURED Insured
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (INSURED)this.Fields[pInsured].Value;
            }

            [DebuggerNonUserCode, DebuggerStepThrough]
            set
            {
                this.Fields[pInsured].Value = value;
            }
        }
        /// <summary>
        /// Hides the base factory to return this derived type. Without an apartment the global
        /// BaseObject registry is used, and otherwise the given Apartment creates the object.
        /// </summary>
        public static new PERSON_INFO_IN GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (PERSON_INFO_IN)BaseObject.GetInstance(_Entity, isNew);
            }
            else
                return (PERSON_INFO_IN)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Loads by key under the same apartment rule. The cast throws if _Entity maps to another
        /// class.
        /// </summary>
        public static new PERSON_INFO_IN GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (PERSON_INFO_IN)BaseObject.GetInstance(_Entity, primaryKey);
            }
            else
                return (PERSON_INFO_IN)apartment.GetInstance(_Entity, primaryKey);
        }

        protected override ValidateErrorsCollection InternalValidate(ValidationContext context)
        {
            // Base errors are collected first, and the check below only adds to them.
            var result = base.InternalValidate(context);
            // Example: with no policy record and FAM empty, an error is attached to FAM. With a
            // policy record present, no error is added even when FAM is empty.
            if (this.InsuredPolicyRecord == null && this.FAM.IsNull)
            {
                result[this, ZENDEZO.Entities.PERSON_INFO.siaFAM] = "Необходимо заполнить либо полис, либо фамилию лица в отношении которого подано заявление";
            }
            return result;
        }

        public F011_DOCUMENT_TYPE DOCTYPE
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                // This property and the two after it index Fields by the StepString rather than by
                // the string constant. Both carry the same name.
                return (F011_DOCUMENT_TYPE)this.Fields[sipDOCTYPE].Value;
            }

            [DebuggerNonUserCode, DebuggerStepThrough]
            set
            {
                this.Fields[sipDOCTYPE].Value = value;
            }
        }

        public F002_SMO SMO
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (F002_SMO)this.Fields[sipSMO].Value;
            }

            [DebuggerNonUserCode, DebuggerStepThrough]
            set
            {
                this.Fields[sipSMO].Value = value;
            }
        }

        public F003_MO MO
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (F003_MO)this.Fields[sipMO].Value;
            }

            [DebuggerNonUserCode, DebuggerStepThrough]
            set
            {
                this.Fields[sipMO].Value = value;
            }
        }

        public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            // Paths are added on top of the base set. The branches are tested in order, so a
            // CopyFieldsContext for the redirect copy takes precedence over the other checks.
            var result = base.GetRequiredAttributes(context);
            var copyContext = context as VCLib.Common.CopyFieldsContext;
            // On a copy for redirect, the Insured link, the policy record and the IDDOC value that
            // PolicyType reads are all requested, so the copy carries them.
            if (copyContext != null && copyContext.Context == ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.SendCopyOnRedirectContext)
            {
                result.Add(sipInsured);
                result.Add(sipInsuredPolicyRecord);
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.sipPolicy, POLICY.sipOmsType, F008_OMS_TYPE.siaIDDOC));
            }
            else if (context is ZENDEZO.Entities.MatchesChangedContext)
            {
                // For a match change, the paths reach through the policy record to the person's
                // names and birthday, SMO details, ENP, MO attachment name and code, and identity
                // document fields.
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.siaBirthday));
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.siaLastName));
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.siaFirstName));
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.siaPatronymic));
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.sipInsured));
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.siaLastName));
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.siaFirstName));
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.siaPatronymic));
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.siaBirthday));
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo, ISZL.Entities.SMO.sipF_002_Smo, F002_SMO.siaNAM_SMOK));
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo, ISZL.Entities.SMO.sipF_002_Smo, F002_SMO.siaLocal));
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo, ISZL.Entities.SMO.sipF_002_Smo, F002_SMO.siaSMOCOD));
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.sipInsured, INSURED.siaENP));
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.sipInsured, INSURED.sipActualMoAttachment, MO_ATTACHMENT.sipMo, ORGANIZATION.siaName));
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.sipInsured, INSURED.sipActualMoAttachment, MO_ATTACHMENT.sipMo, ORGANIZATION.siaCode));
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.silIdentityDocument, IDENTITY_DOCUMENT.sipF011DocumentType, F011_DOCUMENT_TYPE.siaDOCNAME));
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.silIdentityDocument, IDENTITY_DOCUMENT.siaDocSeries));
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.silIdentityDocument, IDENTITY_DOCUMENT.siaDocNumber));
            }
            else if (context is ValidationContext)
            {
                // These are exactly the two attributes that InternalValidate tests, so both are
                // loaded before the check runs.
                result.Add(sipInsuredPolicyRecord);
                result.Add(ZENDEZO.Entities.PERSON_INFO.siaFAM);
            }
            return result;
        }

        public void InitializeFromOms(IProvideOmsInfo poi)
        {
            // A null source leaves every field unchanged.
            if (poi != null)
            {
                // Birthday is copied only when present, so an existing DR value survives a source
                // without a birthday.
                if (poi.Birthday != null) this.DR.Value = poi.Birthday.Value;
                // The name fields are assigned without a null check, so a null name in the source
                // clears the current value.
                this.IM.Value = poi.FirstName;
                this.FAM.Value = poi.LastName;
                this.OT.Value = poi.Patronymic;
                // ENP is copied only when the source is an INSURED object. It is read through
                // GetAttribute and cast to string.
                var insured = poi as INSURED;
                if (insured != null)
                {
                    this.ENP.Value = (string)insured.GetAttribute(INSURED.siaENP);
                }
            }
        }

        /// <summary>
        /// The explicit interface member delegates to the public Insured property, so both write
        /// the same field.
        /// </summary>
        INSURED IProvideInsuredInfo.Insured
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return this.Insured;
            }

            [DebuggerNonUserCode, DebuggerStepThrough]
            set
            {
                this.Insured = value;
            }
        }

        public override int? PolicyType
        {
            get
            {
                // Follows the policy record to its policy, then its OMS type, then IDDOC. A null
                // result gives null, and a boxed int is unboxed. Any other type makes the cast
                // throw.
                return (int?)this.GetAttribute(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.sipPolicy, POLICY.sipOmsType, F008_OMS_TYPE.siaIDDOC));
            }
        }
    }

}
