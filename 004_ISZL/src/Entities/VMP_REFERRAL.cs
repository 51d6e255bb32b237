/*
 * Models a referral record whose patient, policy, insurer and medical-organization data sit in
 * scalar attributes plus references to dictionary entities. Initialize fills a record with the
 * current date and the configured organization. InitializeFromOms then copies person and policy
 * data from an IProvideOmsInfo source and looks up the matching dictionary records by key. The
 * same data flows back out through the explicit IProvidePersonInfo and IProvideOmsInfo members.
 * GetRequiredAttributes, when asked with an OmsInfoContext, lists the attributes those members
 * read plus Insured, and DefineCommands supplies delete and open-form commands.
 */
using System;
using System.Runtime.Serialization;
using PriteTra.Description;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Common.Fields;
using PriteTra;
using PriteTra.Sql;
using VCLib.Common;
using VCLib.Expressions;
using Insured.Common;
using VCLib.Processes.UI;
using OpenFormProcess = VCLib.Processes.UI.OpenFormProcess; // not the client's PriteTra.Processes.UI.OpenFormProcess


namespace ISZL.Entities
{
    [Serializable]
    public partial class VMP_REFERRAL : ISZLDataObject, IProvideInsuredInfo, IProvideOmsInfo, IProvidePersonInfo, IInitializeFromOmsInfo
    {
        /// <summary>
        /// Attribute names for the scalar fields; each has a matching si StepString below and a
        /// typed property further down that indexes Fields by the same name.
        /// </summary>
        public const string aVmpReferralID = "VmpReferralID";
        public const string aDATA = "DATA";
        public const string aCODE_MO = "CODE_MO";
        public const string aCODE_MO_TO = "CODE_MO_TO";
        public const string aHTMC_ID = "HTMC_ID";
        public const string aFAM = "FAM";
        public const string aIM = "IM";
        public const string aOT = "OT";
        public const string aDR = "DR";
        public const string aW = "W";
        public const string aVPOLIS = "VPOLIS";
        public const string aSPOLIS = "SPOLIS";
        public const string aNPOLIS = "NPOLIS";
        public const string aPACIENT_PHONE = "PACIENT_PHONE";
        public const string aD_TER_OKATO = "D_TER_OKATO";
        public const string aREFERRAL_PLAN_DATE = "REFERRAL_PLAN_DATE";
        public const string aREFERRAL_DSI = "REFERRAL_DSI";
        public const string aREFERRAL_VMP_PROFIL = "REFERRAL_VMP_PROFIL";
        public const string aREFERRAL_ID = "REFERRAL_ID";
        public const string aREFERRAL_NUMBER = "REFERRAL_NUMBER";
        public const string aREFERRAL_DATE = "REFERRAL_DATE";
        public const string aTALON_NUMBER = "TALON_NUMBER";
        public const string aTALON_DATE = "TALON_DATE";
        public const string aDOC_CODE = "DOC_CODE";
        public const string aHTCVID = "HTCVID";
        public const string aHTCCLASS = "HTCCLASS";
        public const string aPROTNUM = "PROTNUM";
        public const string aPROTDATE = "PROTDATE";
        public const string aPROTCOMMENT = "PROTCOMMENT";
        public const string aHTMCCOMMENT = "HTMCCOMMENT";
        public const string aSMO = "SMO";
        public static readonly StepString siaVmpReferralID = new StepString(aVmpReferralID);
        public static readonly StepString siaDATA = new StepString(aDATA);
        public static readonly StepString siaCODE_MO = new StepString(aCODE_MO);
        public static readonly StepString siaCODE_MO_TO = new StepString(aCODE_MO_TO);
        public static readonly StepString siaHTMC_ID = new StepString(aHTMC_ID);
        public static readonly StepString siaFAM = new StepString(aFAM);
        public static readonly StepString siaIM = new StepString(aIM);
        public static readonly StepString siaOT = new StepString(aOT);
        public static readonly StepString siaDR = new StepString(aDR);
        public static readonly StepString siaW = new StepString(aW);
        public static readonly StepString siaVPOLIS = new StepString(aVPOLIS);
        public static readonly StepString siaSPOLIS = new StepString(aSPOLIS);
        public static readonly StepString siaNPOLIS = new StepString(aNPOLIS);
        public static readonly StepString siaPACIENT_PHONE = new StepString(aPACIENT_PHONE);
        public static readonly StepString siaD_TER_OKATO = new StepString(aD_TER_OKATO);
        public static readonly StepString siaREFERRAL_PLAN_DATE = new StepString(aREFERRAL_PLAN_DATE);
        public static readonly StepString siaREFERRAL_DSI = new StepString(aREFERRAL_DSI);
        public static readonly StepString siaREFERRAL_VMP_PROFIL = new StepString(aREFERRAL_VMP_PROFIL);
        public static readonly StepString siaREFERRAL_ID = new StepString(aREFERRAL_ID);
        public static readonly StepString siaREFERRAL_NUMBER = new StepString(aREFERRAL_NUMBER);
        public static readonly StepString siaREFERRAL_DATE = new StepString(aREFERRAL_DATE);
        public static readonly StepString siaTALON_NUMBER = new StepString(aTALON_NUMBER);
        public static readonly StepString siaTALON_DATE = new StepString(aTALON_DATE);
        public static readonly StepString siaDOC_CODE = new StepString(aDOC_CODE);
        public static readonly StepString siaHTCVID = new StepString(aHTCVID);
        public static readonly StepString siaHTCCLASS = new StepString(aHTCCLASS);
        public static readonly StepString siaPROTNUM = new StepString(aPROTNUM);
        public static readonly StepString siaPROTDATE = new StepString(aPROTDATE);
        public static readonly StepString siaPROTCOMMENT = new StepString(aPROTCOMMENT);
        public static readonly StepString siaHTMCCOMMENT = new StepString(aHTMCCOMMENT);
        public static readonly StepString siaSMO = new StepString(aSMO);
        /// <summary>
        /// Reference names; the reference properties below cast Fields[name].Value to the related
        /// entity type, so the stored object must be of that type or the getter throws.
        /// </summary>
        public const string pV018VidVmp = "V018VidVmp";
        public static readonly StepString sipV018VidVmp = new StepString(pV018VidVmp);
        public const string pV019MetodVmp = "V019MetodVmp";
        public static readonly StepString sipV019MetodVmp = new StepString(pV019MetodVmp);
        public const string pInsured = "Insured";
        public static readonly StepString sipInsured = new StepString(pInsured);
        public const string pPost = "Post";
        public static readonly StepString sipPost = new StepString(pPost);
        public const string pV005Sex = "V005Sex";
        public static readonly StepString sipV005Sex = new StepString(pV005Sex);
        public const string pV020StructureBed = "V020StructureBed";
        public static readonly StepString sipV020StructureBed = new StepString(pV020StructureBed);
        public const string pLpuMain = "LpuMain";
        public static readonly StepString sipLpuMain = new StepString(pLpuMain);
        public const string pLpuMainTo = "LpuMainTo";
        public static readonly StepString sipLpuMainTo = new StepString(pLpuMainTo);
        public const string pF002Smo = "F002Smo";
        public static readonly StepString sipF002Smo = new StepString(pF002Smo);
        public const string pF008OmsType = "F008OmsType";
        public static readonly StepString sipF008OmsType = new StepString(pF008OmsType);

        public VMP_REFERRAL() : base(_Entity) { }
        protected VMP_REFERRAL(string DataName) : base(DataName) { }
        protected VMP_REFERRAL(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected VMP_REFERRAL(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Framework factory hooks; both return VMP_REFERRAL, so records the framework creates
        /// through them keep the behaviour defined in this class.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new VMP_REFERRAL(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new VMP_REFERRAL(DataName);
        }

        /// <summary>
        /// Each getter returns the Field object itself, so callers read and write through .Value;
        /// the cast throws if the field registered under that name has a different Field type.
        /// </summary>
        public GuidField VmpReferralID { get { return (GuidField)Fields[aVmpReferralID]; } }
        public DateTimeField DATA { get { return (DateTimeField)Fields[aDATA]; } }
        public StringField CODE_MO { get { return (StringField)Fields[aCODE_MO]; } }
        public StringField CODE_MO_TO { get { return (StringField)Fields[aCODE_MO_TO]; } }
        public GuidField HTMC_ID { get { return (GuidField)Fields[aHTMC_ID]; } }
        public StringField FAM { get { return (StringField)Fields[aFAM]; } }
        public StringField IM { get { return (StringField)Fields[aIM]; } }
        public StringField OT { get { return (StringField)Fields[aOT]; } }
        public DateTimeField DR { get { return (DateTimeField)Fields[aDR]; } }
        public IntField W { get { return (IntField)Fields["W"]; } }
        public IntField VPOLIS { get { return (IntField)Fields[aVPOLIS]; } }
        public StringField SPOLIS { get { return (StringField)Fields[aSPOLIS]; } }
        public StringField NPOLIS { get { return (StringField)Fields[aNPOLIS]; } }
        public StringField PACIENT_PHONE { get { return (StringField)Fields[aPACIENT_PHONE]; } }
        public IntField D_TER_OKATO { get { return (IntField)Fields[aD_TER_OKATO]; } }
        public DateTimeField REFERRAL_PLAN_DATE { get { return (DateTimeField)Fields[aREFERRAL_PLAN_DATE]; } }
        public StringField REFERRAL_DSI { get { return (StringField)Fields[aREFERRAL_DSI]; } }
        public IntField REFERRAL_VMP_PROFIL { get { return (IntField)Fields[aREFERRAL_VMP_PROFIL]; } }
        public StringField REFERRAL_ID { get { return (StringField)Fields[aREFERRAL_ID]; } }
        public StringField REFERRAL_NUMBER { get { return (StringField)Fields[aREFERRAL_NUMBER]; } }
        public DateTimeField REFERRAL_DATE { get { return (DateTimeField)Fields[aREFERRAL_DATE]; } }
        public StringField TALON_NUMBER { get { return (StringField)Fields[aTALON_NUMBER]; } }
        public DateTimeField TALON_DATE { get { return (DateTimeField)Fields[aTALON_DATE]; } }
        public StringField DOC_CODE { get { return (StringField)Fields[aDOC_CODE]; } }
        public StringField HTCVID { get { return (StringField)Fields[aHTCVID]; } }
        public StringField HTCCLASS { get { return (StringField)Fields[aHTCCLASS]; } }
        public StringField PROTNUM { get { return (StringField)Fields[aPROTNUM]; } }
        public DateTimeField PROTDATE { get { return (DateTimeField)Fields[aPROTDATE]; } }
        public StringField PROTCOMMENT { get { return (StringField)Fields[aPROTCOMMENT]; } }
        public StringField HTMCCOMMENT { get { return (StringField)Fields[aHTMCCOMMENT]; } }
        public StringField SMO { get { return (StringField)Fields[aSMO]; } }

        public INSURED Insured
        {
            get { return (INSURED)Fields[pInsured].Value; }
            set { Fields[pInsured].Value = value; }
        }
        public V005_SEX V005Sex
        {
            get { return (V005_SEX)Fields[pV005Sex].Value; }
            set { Fields[pV005Sex].Value = value; }
        }
        public V020_STRUCTURE_BED V020StructureBed
        {
            get { return (V020_STRUCTURE_BED)Fields[pV020StructureBed].Value; }
            set { Fields[pV020StructureBed].Value = value; }
        }
        public F003_MO LpuMain
        {
            get { return (F003_MO)Fields[pLpuMain].Value; }
            set { Fields[pLpuMain].Value = value; }
        }
        public F003_MO LpuMainTo
        {
            get { return (F003_MO)Fields[pLpuMainTo].Value; }
            set { Fields[pLpuMainTo].Value = value; }
        }
        public F002_SMO F002Smo
        {
            get { return (F002_SMO)Fields[pF002Smo].Value; }
            set { Fields[pF002Smo].Value = value; }
        }
        public F008_OMS_TYPE F008OmsType
        {
            get { return (F008_OMS_TYPE)Fields[pF008OmsType].Value; }
            set { Fields[pF008OmsType].Value = value; }
        }
        public const string ObjectDescription = "Направление на ВМП";
        public const string _Entity = "ISZL.VMP_REFERRAL";

        /// <summary>
        /// With a null apartment the lookup uses the inherited static GetInstance, otherwise the
        /// given Apartment; a bool picks this overload, any other argument is taken as a primary
        /// key by the next one.
        /// </summary>
        public static VMP_REFERRAL GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
                return (VMP_REFERRAL)GetInstance(_Entity, isNew);
            else return (VMP_REFERRAL)apartment.GetInstance(_Entity, isNew);
        }

        public static VMP_REFERRAL GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
                return (VMP_REFERRAL)GetInstance(_Entity, primaryKey);
            else return (VMP_REFERRAL)apartment.GetInstance(_Entity, primaryKey);
        }

        protected override void Initialize()
        {
            base.Initialize();

            // Only the date part is kept, so DATA holds midnight of the day the configured clock
            // reports.
            DATA.Value = LocalConfiguration.GetDateTime().Date;
            // This copies DATA after DATA is set, so both dates start equal; swapping the two
            // lines would copy whatever DATA held before.
            REFERRAL_DATE.Value = DATA.Value;
            // Assigns a Clone of the configured organization and not the configured instance
            // itself; when none is configured, the null-conditional leaves LpuMain null.
            LpuMain = (F003_MO)LocalConfiguration.LpuMain?.Clone();
            // CODE_MO is filled from LpuMain's primary key only after LpuMain is assigned, and it
            // becomes null when LpuMain is null.
            SetAttribute(siaCODE_MO, LpuMain?.PrimaryKey);
            // REFERRAL_ID takes the text form of VmpReferralID as it stands at this point, after
            // base.Initialize has run.
            REFERRAL_ID.Value = VmpReferralID.Value.ToString();
        }

        #region ICommandsSource Members
        /// <summary>
        /// Registers two commands through AddToAll: a delete command and the default open-form
        /// command with Choice purpose, each with an icon resource from the client library.
        /// </summary>
        public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
            collection.AddToAll(ProcessCommand.CreateForObject(DeleteObjectCommandName, "COMMAND_DELETE", ProcessCommandPurpose.Delete), "VCLib.Client", "VCLib.Client.DbControls.Icons.Remove.ico", true);
            collection.AddToAll(ProcessCommand.CreateForObjectDefault(OpenFormCommandName, OpenFormProcess.Create(this, false, context), ProcessCommandPurpose.Choice), "VCLib.Client", "VCLib.Client.DbControls.Icons.Properties.ico");
        }
        #endregion ICommandsSource Members

        #region IInitializeFromOmsInfo
        /// <summary>
        /// A null poi leaves the record untouched. Names, policy number and series are copied
        /// unconditionally, so a null in the source overwrites existing values. Birthday, policy
        /// type, insurer code and gender are written only when the source has them.
        /// </summary>
        public void InitializeFromOms(IProvideOmsInfo poi)
        {
            if (poi != null)
            {
                if (poi.Birthday.HasValue) DR.Value = poi.Birthday.Value;
                IM.Value = poi.FirstName;
                FAM.Value = poi.LastName;
                OT.Value = poi.Patronymic;
                NPOLIS.Value = poi.PolicyNumber;
                SPOLIS.Value = poi.PolicySeries;

                if (poi.PolicyType.HasValue)
                {
                    VPOLIS.Value = poi.PolicyType.Value;
                    // The dictionary record is looked up by the same key stored in VPOLIS, so the
                    // code and the reference stay in step; for example, PolicyType 3 sets VPOLIS
                    // to 3 and loads the F008_OMS_TYPE with key 3.
                    F008OmsType = (F008_OMS_TYPE)GetInstance("ISZL.F008_OMS_TYPE", poi.PolicyType);
                }

                // An empty string counts as absent here, so SMO and F002Smo keep their current
                // values when the source gives an empty or null code.
                if (!string.IsNullOrEmpty(poi.SmoCode))
                {
                    SMO.Value = poi.SmoCode;
                    F002Smo = (F002_SMO)GetInstance("ISZL.F002_SMO", poi.SmoCode);
                }

                if (poi.Gender.HasValue)
                {
                    // V005Sex is loaded with the Gender enum value as its key, while W stores the
                    // integer value; for a Gender whose underlying value is 2, W becomes 2.
                    V005Sex = (V005_SEX)GetInstance("ISZL.V005_SEX", (object)poi.Gender.Value);
                    W.Value = (int)poi.Gender.Value;
                }
            }
        }
        #endregion IInitializeFromOmsInfo

        /// <summary>
        /// For an OmsInfoContext, the base paths are extended with every attribute the interface
        /// members below read, including the nested F002Smo to SMOCOD path used by SmoCode, plus
        /// Insured. Other contexts get the base list unchanged, and this list should be kept in
        /// step with those members.
        /// </summary>
        public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            PathsCollection paths = base.GetRequiredAttributes(context);

            if (context is OmsInfoContext)
            {
                paths.Add(siaFAM);
                paths.Add(siaIM);
                paths.Add(siaOT);
                paths.Add(siaDR);
                paths.Add(siaNPOLIS);
                paths.Add(siaSPOLIS);
                paths.Add(siaW);
                paths.Add(sipInsured);
                paths.Add(siaVPOLIS);
                paths.Add(new Path(sipF002Smo, F002_SMO.siaSMOCOD));
            }

            return paths;
        }

        #region IProvideOmsInfo and IProvideInsuredInfo Members
        /// <summary>
        /// The explicit implementations expose the scalar fields under the interface names:
        /// LastName reads FAM, FirstName reads IM and Patronymic reads OT, and the policy pair
        /// below reads SPOLIS and NPOLIS.
        /// </summary>
        string IProvidePersonInfo.LastName { get => FAM.Value; }
        string IProvidePersonInfo.FirstName { get => IM.Value; }
        string IProvidePersonInfo.Patronymic { get => OT.Value; }
        /// <summary>
        /// Birthday is read through GetAttribute with a cast to DateTime?, so a null attribute
        /// value comes back as null and not as a default date.
        /// </summary>
        DateTime? IProvidePersonInfo.Birthday { get => (DateTime?)GetAttribute(siaDR); }
        string IProvideOmsInfo.PolicySeries { get => SPOLIS.Value; }
        string IProvideOmsInfo.PolicyNumber { get => NPOLIS.Value; }
        Gender? IProvidePersonInfo.Gender
        {
            get
            {
                // Reverses the write in InitializeFromOms: W holds the integer form, so W = 1
                // gives (Gender)1 and a null W gives a null Gender.
                int? i = (int?)GetAttribute(siaW);
                return i.HasValue ? (Gender)i.Value : (Gender?)null;
            }
        }
        /// <summary>
        /// PolicyType reads VPOLIS, but SmoCode reads SMOCOD through the F002Smo reference and not
        /// the SMO string, so setting SMO alone does not change what SmoCode returns.
        /// </summary>
        public int? PolicyType { get => (int?)GetAttribute(siaVPOLIS); }
        public string SmoCode { get => (string)GetAttribute(new Path(sipF002Smo, F002_SMO.siaSMOCOD)); }
        #endregion IProvideOmsInfo and IProvideInsuredInfo Members
    }
}
