/*
 * Holds one interview record as a typed data object. Its scalar values (a Guid identifier, three
 * dates, a result string, ENP and a choice field) and its links to related entities are each
 * looked up in the inherited Fields collection by a name constant. Initialize fills the Smo link
 * from the local organisation when that organisation is an SMO and sets Date to the current time.
 * InternalValidate then reports an error when Date or Result is empty, keyed by the StepString
 * fields built from the same name constants. The DispDirectInterviewFile link points at the
 * interview file type that also appears in this document.
 */
using System;
using PriteTra.Expression;
using VCLib.Entities;
using PriteTra.Designtime.BusinessObject;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Designtime.BusinessObject.Validation;

namespace ISZL.Entities
{
    /// <summary>
    /// Опрос
    /// </summary>
    [Serializable()]
    public class DISP_DIRECT_INTERVIEW : ISZLDataObject
    {
        /// <summary>
        /// 
        /// </summary>
        public const string aDispDirectInterviewID = "DispDirectInterviewID";
        /// <summary>
        /// 
        /// </summary>
        public const string aDate = "Date";
        /// <summary>
        /// 
        /// </summary>
        public const string aResult = "Result";
        /// <summary>
        /// 
        /// </summary>
        public const string aENP = "ENP";
        /// <summary>
        /// 
        /// </summary>
        public const string aQUESTION_DATE = "QUESTION_DATE";
        /// <summary>
        /// 
        /// </summary>
        public const string aCreationDate = "CreationDate";
        /// <summary>
        /// 
        /// </summary>
        public const string chQUESTION_RSLT = "QUESTION_RSLT";
        /// <summary>
        /// 
        /// </summary>
        public const string pSmo = "Smo";
        /// <summary>
        /// 
        /// </summary>
        public const string pDispDirect = "DispDirect";
        /// <summary>
        /// 
        /// </summary>
        public const string pDispDirectInterviewFile = "DispDirectInterviewFile";
        /// <summary>
        /// 
        /// </summary>
        public const string pMo = "Mo";
        /// <summary>
        /// 
        /// </summary>
        public const string pDispInterviewDictonary = "DispInterviewDictonary";
        /// <summary>
        /// 
        /// </summary>
        public const string pV016Dispt = "V016Dispt";
        /// <summary>
        /// 
        /// </summary>
        public const string pInsured = "Insured";
        /// <summary>
        /// 
        /// </summary>
        public const string pDispReasonForRefusal = "DispReasonForRefusal";

        /// <summary>
        /// 
        /// </summary>
        public static class _QUESTION_RSLT
        {
            /// <summary>
            /// 
            /// </summary>
            public const int _1 = 1;
            /// <summary>
            /// 
            /// </summary>
            public const int _2 = 2;
            /// <summary>
            /// 
            /// </summary>
            public const int _3 = 3;
            /// <summary>
            /// 
            /// </summary>
            public const int _4 = 4;
            /// <summary>
            /// 
            /// </summary>
            public const int _5 = 5;
            /// <summary>
            /// 
            /// </summary>
            public const int _6 = 6;
        }

        /// <summary>
        /// 
        /// </summary>
        public const string ObjectDescription = "Опрос";
        /// <summary>
        /// 
        /// </summary>
        public new const string _Entity = "ISZL.DISP_DIRECT_INTERVIEW";

        /// <summary>
        /// 
        /// </summary>
        public DISP_DIRECT_INTERVIEW()
            : base(_Entity)
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="DataName"></param>
        protected DISP_DIRECT_INTERVIEW(string DataName)
            : base(DataName)
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="od"></param>
        /// <param name="apartment"></param>
        /// <param name="pkValue"></param>
        protected DISP_DIRECT_INTERVIEW(PriteTra.Description.IObjectDescription od, Apartment apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected DISP_DIRECT_INTERVIEW(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="od"></param>
        /// <param name="apartment"></param>
        /// <param name="pkValue"></param>
        /// <returns></returns>
        protected override BaseObject KernelGetObject(PriteTra.Description.IObjectDescription od, Apartment apartment, object pkValue)
        {
            // Returns this concrete type, so objects made through the base hook with description,
            // apartment and key carry the interview fields, Initialize and InternalValidate.
            return new DISP_DIRECT_INTERVIEW(od, apartment, pkValue);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        protected override BaseObject KernelGetObject()
        {
            // Passes this object's DataName, so the new object is created under the same data name
            // as the current one rather than under _Entity.
            return new DISP_DIRECT_INTERVIEW(DataName);
        }
        /// <summary>
        /// 
        /// </summary>
        public GuidField DispDirectInterviewID
        {
            get
            {
                // The Guid identifier is only exposed here; nothing in this class assigns it.
                return (GuidField)this.Fields[aDispDirectInterviewID];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public DateTimeField Date
        {
            get
            {
                // Date is pre-filled by Initialize and must be non-null to pass InternalValidate.
                // QUESTION_DATE and CreationDate below are separate fields that neither method
                // touches.
                return (DateTimeField)this.Fields[aDate];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public StringField Result
        {
            get
            {
                // Result is a free string and the second field InternalValidate requires. Nothing
                // here ties it to the QUESTION_RSLT choice.
                return (StringField)this.Fields[aResult];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public StringField ENP
        {
            get
            {
                // ENP is stored as a plain string. This class makes no format or length check on
                // it and does not require it in InternalValidate.
                return (StringField)this.Fields[aENP];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public DateTimeField QUESTION_DATE
        {
            get
            {
                return (DateTimeField)this.Fields[aQUESTION_DATE];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public DateTimeField CreationDate
        {
            get
            {
                return (DateTimeField)this.Fields[aCreationDate];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public ChoiceField QUESTION_RSLT
        {
            get
            {
                // Read as a ChoiceField. The nested _QUESTION_RSLT class names the integers 1 to 6
                // as constants, and nothing in this class maps them to meanings or checks the
                // field against them.
                return (ChoiceField)this.Fields[chQUESTION_RSLT];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public SMO Smo
        {
            get
            {
                // Initialize sets this link only when the local organisation is an SMO. Otherwise
                // the value left by the base initialisation stays.
                return (SMO)(Fields[pSmo].Value);
            }
            set
            {
                Fields[pSmo].Value = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public DISP_DIRECT DispDirect
        {
            get
            {
                // Same link type and field name as DispDirect in DISP_DIRECT_LINK, so both
                // entities can refer to the same DISP_DIRECT object.
                return (DISP_DIRECT)(Fields[pDispDirect].Value);
            }
            set
            {
                Fields[pDispDirect].Value = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public DISP_DIRECT_INTERVIEW_FILE DispDirectInterviewFile
        {
            get
            {
                // Refers to the DISP_DIRECT_INTERVIEW_FILE entity, which holds a
                // DispDirectInterviews child list.
                return (DISP_DIRECT_INTERVIEW_FILE)(Fields[pDispDirectInterviewFile].Value);
            }
            set
            {
                Fields[pDispDirectInterviewFile].Value = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public MO Mo
        {
            get
            {
                return (MO)(Fields[pMo].Value);
            }
            set
            {
                Fields[pMo].Value = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public DISP_INTERVIEW_DICTONARY DispInterviewDictonary
        {
            get
            {
                return (DISP_INTERVIEW_DICTONARY)(Fields[pDispInterviewDictonary].Value);
            }
            set
            {
                Fields[pDispInterviewDictonary].Value = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public V016_DISPT V016Dispt
        {
            get
            {
                return (V016_DISPT)(Fields[pV016Dispt].Value);
            }
            set
            {
                Fields[pV016Dispt].Value = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public INSURED Insured
        {
            get
            {
                return (INSURED)(Fields[pInsured].Value);
            }
            set
            {
                Fields[pInsured].Value = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public DISP_REASON_FOR_REFUSAL DispReasonForRefusal
        {
            get
            {
                // Like every link in this class, the setter stores the object in the field's Value
                // without checking it against Result or QUESTION_RSLT.
                return (DISP_REASON_FOR_REFUSAL)(Fields[pDispReasonForRefusal].Value);
            }
            set
            {
                Fields[pDispReasonForRefusal].Value = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public static DISP_DIRECT_INTERVIEW GetInstance
        (bool isNew = true
        , Apartment apartment = null)
        {
            // A null apartment uses the static BaseObject.GetInstance; otherwise the apartment
            // creates the object. GetInstance() with no arguments binds here with isNew = true.
            if (apartment == null)
            {
                return (DISP_DIRECT_INTERVIEW)BaseObject.GetInstance(_Entity, isNew);
            }
            return (DISP_DIRECT_INTERVIEW)apartment.GetInstance(_Entity, isNew);
        }
        /// <summary>
        /// 
        /// </summary>
        public static DISP_DIRECT_INTERVIEW GetInstance
        (object primaryKey
        , Apartment apartment = null)
        {
            // Loads by key. A bool argument would bind to the isNew overload instead, so a key
            // held as bool must be passed as object.
            if (apartment == null)
            {
                return (DISP_DIRECT_INTERVIEW)BaseObject.GetInstance(_Entity, primaryKey);
            }
            return (DISP_DIRECT_INTERVIEW)apartment.GetInstance(_Entity, primaryKey);
        }

        /// <summary>
        /// 
        /// </summary>
        protected override void Initialize()
        {
            // The base runs first, so Smo and Date below are written after whatever the base sets
            // and take precedence over it.
            base.Initialize();

            // The is test guards the as cast, so Smo only ever receives a non-null SMO. For any
            // other organisation, including null, Smo is left unchanged.
            if (LocalConfiguration.Organization is SMO)
                Smo = LocalConfiguration.Organization as SMO;

            // DateTime.Now is local time including the time of day, so a record initialised at
            // 14:30 gets 14:30 and not midnight. This pre-fills the Date that InternalValidate
            // requires.
            Date.Value = DateTime.Now;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        protected override PriteTra.Common.ValidateErrorsCollection InternalValidate(PriteTra.ValidationContext context)
        {
            // Starts from the errors the base class found, so inherited checks are kept and this
            // class only adds to them.
            PriteTra.Common.ValidateErrorsCollection result = base.InternalValidate(context);
            // The message is keyed by this object and the StepString built from the field name,
            // which ties it to the Date field. A Date cleared after Initialize fails here.
            if (Date.IsNull)
                result[this, siaDate] = "Введите дату!";
            // Result has no default, so a freshly initialised interview still fails here until
            // Result is set, even though Date is already filled.
            if (Result.IsNull)
                result[this, siaResult] = "Введите результат!";
            // The two checks are independent, so with both Date and Result null both messages are
            // added to the base errors before returning.
            return result;
        }

        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString siaDispDirectInterviewID = new StepString(aDispDirectInterviewID);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString siaDate = new StepString(aDate);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString siaResult = new StepString(aResult);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString siaENP = new StepString(aENP);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString siaQUESTION_DATE = new StepString(aQUESTION_DATE);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString siaCreationDate = new StepString(aCreationDate);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString sichQUESTION_RSLT = new StepString(chQUESTION_RSLT);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString sipSmo = new StepString(pSmo);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString sipDispDirect = new StepString(pDispDirect);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString sipDispDirectInterviewFile = new StepString(pDispDirectInterviewFile);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString sipMo = new StepString(pMo);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString sipDispInterviewDictonary = new StepString(pDispInterviewDictonary);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString sipV016Dispt = new StepString(pV016Dispt);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString sipInsured = new StepString(pInsured);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString sipDispReasonForRefusal = new StepString(pDispReasonForRefusal);
    }
}
