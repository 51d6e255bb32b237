/*
 * Extends the ZENDEZO PERSON_INFO_Z entity with links to an insured person, a policy record, a
 * document type and an SMO. Validation accepts the record when either the policy record or the
 * surname (FAM) is filled. GetRequiredAttributes lists the paths that must be loaded for redirect
 * copies, match changes and validation, including both attributes that the validation check reads.
 * InitializeFromOms fills name, birthday and ENP from an OMS source, and PolicyType reads IDDOC
 * through the policy record.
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
    /// The fully qualified base shares this class's short name. The interfaces let callers read
    /// insured, OMS and person data from this object and push OMS data into it.
    /// </summary>
    [Serializable]
    public class PERSON_INFO_Z : ZENDEZO.Entities.PERSON_INFO_Z, IProvideInsuredInfo, IProvideOmsInfo, IProvidePersonInfo, IInitializeFromOmsInfo
    {
        /// <summary>
        /// Each "p" constant is a Fields key for a reference attribute. Its "sip" StepString twin
        /// is used in Paths and in the DOCTYPE and SMO accessors, so the two must be renamed
        /// together.
        /// </summary>
        public const string pInsuredPolicyRecord = "InsuredPolicyRecord";
        public static readonly StepString sipInsuredPolicyRecord = new StepString("InsuredPolicyRecord");
        public const string pDOCTYPE = "DOCTYPE";
        public static readonly StepString sipDOCTYPE = new StepString("DOCTYPE");
        public const string pSMO = "SMO";
        public static readonly StepString sipSMO = new StepString("SMO");
        public const string pInsured = "Insured";
        public static readonly StepString sipInsured = new StepString("Insured");
        public const string ObjectDescription = "Информация о заявителе";
        public const string _Entity = "ISZL.PERSON_INFO_Z";
        /// <summary>
        /// The name passed to base must equal _Entity, because GetInstance resolves the class from
        /// that string.
        /// </summary>
        public PERSON_INFO_Z() : base("ISZL.PERSON_INFO_Z") { }

        protected PERSON_INFO_Z(string DataName) : base(DataName) { }

        protected PERSON_INFO_Z(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }

        protected PERSON_INFO_Z(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) { return new PERSON_INFO_Z(od, apartment, pkValue); }

        protected override BaseObject KernelGetObject() { return new PERSON_INFO_Z(this.DataName); }

        /// <summary>
        /// A null link returns null. InternalValidate treats that as "no policy" when it decides
        /// whether FAM is required.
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
        /// Returns the derived type. A null apartment uses the global BaseObject registry, and
        /// otherwise the given Apartment creates the object.
        /// </summary>
        public static new PERSON_INFO_Z GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (PERSON_INFO_Z)BaseObject.GetInstance(_Entity, isNew);
            }
            else
                return (PERSON_INFO_Z)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Loads by primary key under the same rule. The cast throws if the loaded object is not
        /// PERSON_INFO_Z.
        /// </summary>
        public static new PERSON_INFO_Z GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (PERSON_INFO_Z)BaseObject.GetInstance(_Entity, primaryKey);
            }
            else
                return (PERSON_INFO_Z)apartment.GetInstance(_Entity, primaryKey);
        }

        protected override ValidateErrorsCollection InternalValidate(ValidationContext context)
        {
            // The base errors are kept, and this method only appends to them.
            var result = base.InternalValidate(context);
            // Example: with no policy record and no FAM, one error is set on FAM. Filling either
            // of them clears the condition.
            if (this.InsuredPolicyRecord == null && this.FAM.IsNull)
            {
                result[this, ZENDEZO.Entities.PERSON_INFO.siaFAM] = "Необходимо заполнить либо полис, либо фамилию заявителя";
            }
            return result;
        }

        /// <summary>
        /// DOCTYPE and SMO index Fields by the StepString key. It carries the same name as the
        /// string constant.
        /// </summary>
        public F011_DOCUMENT_TYPE DOCTYPE
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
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

        public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            // Starts from the base paths and adds to them. The redirect-copy test comes first, so
            // it wins over the type checks that follow.
            var result = base.GetRequiredAttributes(context);
            var copyContext = context as VCLib.Common.CopyFieldsContext;
            // A copy for redirect requests the Insured link, the policy record and the IDDOC path
            // that PolicyType reads.
            if (copyContext != null && copyContext.Context == ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.SendCopyOnRedirectContext)
            {
                result.Add(sipInsured);
                result.Add(sipInsuredPolicyRecord);
                result.Add(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.sipPolicy, POLICY.sipOmsType, F008_OMS_TYPE.siaIDDOC));
            }
            else if (context is ZENDEZO.Entities.MatchesChangedContext)
            {
                // A match change loads, through the policy record, the names, birthday, SMO
                // details, ENP, MO attachment name and code, and identity document data.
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
                // These are the policy record and FAM, the two inputs of the InternalValidate
                // check, so both are loaded before it runs.
                result.Add(sipInsuredPolicyRecord);
                result.Add(ZENDEZO.Entities.PERSON_INFO.siaFAM);
            }
            return result;
        }

        public void InitializeFromOms(IProvideOmsInfo poi)
        {
            // A null source changes nothing.
            if (poi != null)
            {
                // DR is assigned only when Birthday is present, so an existing value is kept
                // otherwise.
                if (poi.Birthday != null) this.DR.Value = poi.Birthday.Value;
                // IM, FAM and OT are overwritten unconditionally, so a null in the source clears
                // the current value.
                this.IM.Value = poi.FirstName;
                this.FAM.Value = poi.LastName;
                this.OT.Value = poi.Patronymic;
                // ENP comes only from an INSURED source, through GetAttribute with a string cast.
                var insured = poi as INSURED;
                if (insured != null)
                {
                    this.ENP.Value = (string)insured.GetAttribute(INSURED.siaENP);
                }
            }
        }

        /// <summary>
        /// Delegates to the public Insured property, so reads and writes through the interface
        /// reach the same field.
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
                // Walks policy record, then policy, then OMS type, then IDDOC. A null result stays
                // null, and a stored value of a non-int type makes the cast throw.
                return (int?)this.GetAttribute(new Path(sipInsuredPolicyRecord, INSURED_POLICY_RECORD.sipPolicy, POLICY.sipOmsType, F008_OMS_TYPE.siaIDDOC));
            }
        }
    }

}
