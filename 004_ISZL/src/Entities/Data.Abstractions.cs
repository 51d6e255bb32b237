/*
 * Defines three data classes on ISZLDataObject: a base account-register record holding patient,
 * policy and identity-document values, an expertise act, and an item of such an act. Each class
 * reads its stored values through properties that index the inherited Fields collection by string
 * key, so property names, key constants and StepString names must stay in step. Plain values come
 * back as field objects, linked objects are read and written through a field's Value, and child
 * collections come back as ChildList. SMO_ACT_ITEM links back to its SMO_ACT and to a SCHET_SLUCH,
 * while SMO_ACT and SCHET_ZAP expose child lists of related rows. Instances come from the static
 * GetInstance methods by entity name, and the base gets the concrete class back through the
 * KernelGetObject overrides.
 */
namespace ISZL.Entities;

using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System;


#region SCHET_ZAP
/// <summary>
/// Marked Serializable together with the protected serialization constructor, so instances can pass
/// through runtime serialization with the base restoring their state.
/// </summary>
[Serializable]
public class SCHET_ZAP : ISZLDataObject
{
    /// <summary>
    /// Each StepString wraps the plain member name given by nameof, so renaming a property renames
    /// its StepString too; the si prefix is followed by the same a, ch, p, l or c marker the string
    /// constants below use.
    /// </summary>
    public readonly static StepString siaSchetZapID = new StepString(data:nameof(SchetZapID));
    public readonly static StepString siaN_ZAP = new StepString(data:nameof(N_ZAP));
    public readonly static StepString siaSPOLIS = new StepString(data:nameof(SPOLIS));
    public readonly static StepString siaNPOLIS = new StepString(data:nameof(NPOLIS));
    public readonly static StepString siaFAM = new StepString(data:nameof(FAM));
    public readonly static StepString siaIM = new StepString(data:nameof(IM));
    public readonly static StepString siaOT = new StepString(data:nameof(OT));
    public readonly static StepString siaDR = new StepString(data:nameof(DR));
    public readonly static StepString siaDOCSER = new StepString(data:nameof(DOCSER));
    public readonly static StepString siaDOCNUM = new StepString(data:nameof(DOCNUM));
    public readonly static StepString siaSNILS = new StepString(data:nameof(SNILS));
    public readonly static StepString siaDOCDATE = new StepString(data:nameof(DOCDATE));
    public readonly static StepString siaDOCORG = new StepString(data:nameof(DOCORG));
    public readonly static StepString siaID_PAC = new StepString(data:nameof(ID_PAC));
    public readonly static StepString siaENP = new StepString(data:nameof(ENP));
    public readonly static StepString siaTEL = new StepString(data:nameof(TEL));
    /// <summary>
    /// INV is a choice field, hence the sich prefix; its allowed integers are listed in _INV.
    /// </summary>
    public readonly static StepString sichINV = new StepString(data:nameof(INV));
    /// <summary>
    /// The sip, sil and sic names below belong to members whose property returns a linked object or
    /// a ChildList instead of a scalar field.
    /// </summary>
    public readonly static StepString sipVPOLIS = new StepString(data:nameof(VPOLIS));
    public readonly static StepString sipW = new StepString(data:nameof(W));
    public readonly static StepString sipDOCTYPE = new StepString(data:nameof(DOCTYPE));
    public readonly static StepString sipSchet = new StepString(data:nameof(Schet));
    public readonly static StepString sipInsuredPolicyRecord = new StepString(data:nameof(InsuredPolicyRecord));
    public readonly static StepString sipF002smo = new StepString(data:nameof(F002smo));
    public readonly static StepString sipInsured = new StepString(data:nameof(Insured));
    /// <summary>
    /// SchetSluchAccomplished uses an l marker but its property works exactly like the p ones,
    /// through the field's Value.
    /// </summary>
    public readonly static StepString silSchetSluchAccomplished = new StepString(data:nameof(SchetSluchAccomplished));
    /// <summary>
    /// Marks the child collection SchetSluchs, returned as a ChildList.
    /// </summary>
    public readonly static StepString sicSchetSluchs = new StepString(data:nameof(SchetSluchs));

    /// <summary>
    /// Integer codes a ChoiceField INV may hold, 0 through 4; the code gives no meaning to each
    /// number.
    /// </summary>
    public static class _INV
    {
        public const int _0 = 0;
        public const int _1 = 1;
        public const int _2 = 2;
        public const int _3 = 3;
        public const int _4 = 4;
    }

    /// <summary>
    /// Keys into the inherited Fields collection; each must equal the field name in the entity
    /// description, or the property lookups below cannot find the field.
    /// </summary>
    public const string aSchetZapID = nameof(SchetZapID);
    public const string aN_ZAP = nameof(N_ZAP);
    public const string aSPOLIS = nameof(SPOLIS);
    public const string aNPOLIS = nameof(NPOLIS);
    public const string aFAM = nameof(FAM);
    public const string aIM = nameof(IM);
    public const string aOT = nameof(OT);
    public const string aDR = nameof(DR);
    public const string aDOCSER = nameof(DOCSER);
    public const string aDOCNUM = nameof(DOCNUM);
    public const string aSNILS = nameof(SNILS);
    public const string aDOCDATE = nameof(DOCDATE);
    public const string aDOCORG = nameof(DOCORG);
    public const string aID_PAC = nameof(ID_PAC);
    public const string aENP = nameof(ENP);
    public const string aTEL = nameof(TEL);
    public const string chINV = nameof(INV);
    public const string pVPOLIS = nameof(VPOLIS);
    public const string pW = nameof(W);
    public const string pDOCTYPE = nameof(DOCTYPE);
    public const string pSchet = nameof(Schet);
    public const string pInsuredPolicyRecord = nameof(InsuredPolicyRecord);
    public const string pF002smo = nameof(F002smo);
    public const string pInsured = nameof(Insured);
    public const string lSchetSluchAccomplished = nameof(SchetSluchAccomplished);
    public const string cSchetSluchs = nameof(SchetSluchs);

    /// <summary>
    /// Human-readable description of the entity kept beside the technical name.
    /// </summary>
    public const string ObjectDescription = "Базовая запись счет-реестра";
    /// <summary>
    /// Entity name passed to the base constructor and to every GetInstance lookup, so it must equal
    /// the registered description's name.
    /// </summary>
    public const string _Entity = "ISZL.SCHET_ZAP";

    /// <summary>
    /// Public constructor binds the new object to the ISZL.SCHET_ZAP description through _Entity.
    /// </summary>
    public SCHET_ZAP()
        : base(_Entity)
    {
    }

    /// <summary>
    /// Lets derived classes bind to a description under a different data name; KernelGetObject()
    /// passes the current DataName through here.
    /// </summary>
    protected SCHET_ZAP(string DataName)
        : base(DataName)
    {
    }

    /// <summary>
    /// Called from KernelGetObject when the base builds an object for a given description,
    /// apartment and primary key value.
    /// </summary>
    protected SCHET_ZAP(IObjectDescription od, Apartment apartment, object pkValue)
        : base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Deserialization constructor; all state restoration is left to the base.
    /// </summary>
    protected SCHET_ZAP(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        : base(info, context)
    {
    }

    /// <summary>
    /// Factory hook so the base can create objects of this concrete class instead of a bare
    /// BaseObject, forwarding description, apartment and key unchanged.
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {

        return new SCHET_ZAP(od, apartment, pkValue);
    }

    /// <summary>
    /// Creates a blank SCHET_ZAP under the same DataName; a derived class that does not override
    /// this gets a SCHET_ZAP back, not its own type.
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
        return new SCHET_ZAP(DataName);
    }

    /// <summary>
    /// Field properties look the field up and cast on each call; the cast throws
    /// InvalidCastException if the description holds that key with another field type.
    /// </summary>
    public GuidField SchetZapID
    {
        get { return (GuidField)Fields[aSchetZapID]; }
    }

    public IntField N_ZAP
    {
        get { return (IntField)Fields[aN_ZAP]; }
    }

    public StringField SPOLIS
    {
        get { return (StringField)Fields[aSPOLIS]; }
    }

    public StringField NPOLIS
    {
        get { return (StringField)Fields[aNPOLIS]; }
    }

    public StringField FAM
    {
        get { return (StringField)Fields[aFAM]; }
    }

    public StringField IM
    {
        get { return (StringField)Fields[aIM]; }
    }

    public StringField OT
    {
        get { return (StringField)Fields[aOT]; }
    }

    public DateTimeField DR
    {
        get { return (DateTimeField)Fields[aDR]; }
    }

    public StringField DOCSER
    {
        get { return (StringField)Fields[aDOCSER]; }
    }

    public StringField DOCNUM
    {
        get { return (StringField)Fields[aDOCNUM]; }
    }

    public StringField SNILS
    {
        get { return (StringField)Fields[aSNILS]; }
    }

    public DateTimeField DOCDATE
    {
        get { return (DateTimeField)Fields[aDOCDATE]; }
    }

    public StringField DOCORG
    {
        get { return (StringField)Fields[aDOCORG]; }
    }

    public StringField ID_PAC
    {
        get { return (StringField)Fields[aID_PAC]; }
    }

    public StringField ENP
    {
        get { return (StringField)Fields[aENP]; }
    }

    public StringField TEL
    {
        get { return (StringField)Fields[aTEL]; }
    }

    /// <summary>
    /// Returns the choice field itself; compare its stored value with the _INV constants.
    /// </summary>
    public ChoiceField INV
    {
        get { return (ChoiceField)Fields[chINV]; }
    }

    /// <summary>
    /// Reference properties cast the field's Value to the linked entity type and set it by
    /// assigning Value, so the stored object must be of that type for the getter to succeed.
    /// </summary>
    public F008_OMS_TYPE VPOLIS
    {
        get { return (F008_OMS_TYPE)Fields[pVPOLIS].Value; }
        set { Fields[pVPOLIS].Value = value; }
    }

    public V005_SEX W
    {
        // Uses the fully qualified constant, which is the same value as pW.
        get { return (V005_SEX)Fields[ISZL.Entities.SCHET_ZAP.pW].Value; }
        set { Fields[ISZL.Entities.SCHET_ZAP.pW].Value = value; }
    }

    public F011_DOCUMENT_TYPE DOCTYPE
    {
        get { return (F011_DOCUMENT_TYPE)Fields[pDOCTYPE].Value; }
        set { Fields[pDOCTYPE].Value = value; }
    }

    public SCHET Schet
    {
        get { return (SCHET)Fields[pSchet].Value; }
        set { Fields[pSchet].Value = value; }
    }

    public INSURED_POLICY_RECORD InsuredPolicyRecord
    {
        get { return (INSURED_POLICY_RECORD)Fields[pInsuredPolicyRecord].Value; }
        set { Fields[pInsuredPolicyRecord].Value = value; }
    }

    public F002_SMO F002smo
    {
        get { return (F002_SMO)Fields[pF002smo].Value; }
        set { Fields[pF002smo].Value = value; }
    }

    public INSURED Insured
    {
        get { return (INSURED)Fields[pInsured].Value; }
        set { Fields[pInsured].Value = value; }
    }

    public SCHET_SLUCH_ACCOMPLISHED SchetSluchAccomplished
    {
        get { return (SCHET_SLUCH_ACCOMPLISHED)Fields[lSchetSluchAccomplished].Value; }
        set { Fields[lSchetSluchAccomplished].Value = value; }
    }

    /// <summary>
    /// Returns the child collection itself, not a copy of it, so changes go through the ChildList.
    /// </summary>
    public ChildList SchetSluchs
    {
        get { return (ChildList)Fields[cSchetSluchs]; }
    }

    /// <summary>
    /// A bool argument picks this overload, so SCHET_ZAP.GetInstance(true) asks for a new object,
    /// while a key typed as object picks the other overload.
    /// </summary>
    public static SCHET_ZAP GetInstance(bool isNew = true, Apartment apartment = null)
    {
        // With no apartment the inherited static GetInstance(string, bool) is used; it is not this
        // method again, because the entity name is a string and the flag is not an Apartment.
        if (apartment == null)
            return (SCHET_ZAP)GetInstance(_Entity, isNew);

        // With an apartment the object comes from that apartment; the cast throws if it returns an
        // object of another class.
        return (SCHET_ZAP)apartment.GetInstance(_Entity, isNew);
    }

    /// <summary>
    /// Loads by primary key: GetInstance(someGuid) binds here because a Guid boxes to object but
    /// does not convert to bool.
    /// </summary>
    public static SCHET_ZAP GetInstance(object primaryKey, Apartment apartment = null)
    {
        if (apartment == null)
            return (SCHET_ZAP)GetInstance(_Entity, primaryKey);

        return (SCHET_ZAP)apartment.GetInstance(_Entity, primaryKey);
    }

    /// <summary>
    /// No commands are added for any context or request type; only this class in the file overrides
    /// DefineCommands.
    /// </summary>
    public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
    {

    }
}
#endregion


#region SMO_ACT
[Serializable]
public partial class SMO_ACT : ISZLDataObject
{
    /// <summary>
    /// Same naming scheme as SCHET_ZAP: StepString per member name, with prefix markers for scalar,
    /// choice, linked and child fields.
    /// </summary>
    public readonly static StepString siaSmoActID = new StepString(data:nameof(SmoActID));
    public readonly static StepString siaSTRAFE = new StepString(data:nameof(STRAFE));
    public readonly static StepString siaAgreeDate = new StepString(data:nameof(AgreeDate));
    public readonly static StepString siaReceiveDate = new StepString(data:nameof(ReceiveDate));
    public readonly static StepString siaNumber = new StepString(data:nameof(Number));
    public readonly static StepString siaActDate = new StepString(data:nameof(ActDate));
    public readonly static StepString siaActSum = new StepString(data:nameof(ActSum));
    public readonly static StepString siaItemsCount = new StepString(data:nameof(ItemsCount));
    public readonly static StepString siaSendDate = new StepString(data:nameof(SendDate));
    public readonly static StepString sichR_ACT = new StepString(data:nameof(R_ACT));
    public readonly static StepString sichActType = new StepString(data:nameof(ActType));
    public readonly static StepString sipSmoExpertiseType = new StepString(data:nameof(SmoExpertiseType));
    public readonly static StepString sipF006ControlType = new StepString(data:nameof(F006ControlType));
    public readonly static StepString sipCODE_MO = new StepString(data:nameof(CODE_MO));
    public readonly static StepString sipSmoExpertiseAct = new StepString(data:nameof(SmoExpertiseAct));
    public readonly static StepString sipF002Smo = new StepString(data:nameof(F002Smo));
    public readonly static StepString sicSmoActItems = new StepString(data:nameof(SmoActItems));
    /// <summary>
    /// Built from the literal SumSank instead of nameof, so a member rename will not carry over to
    /// this name.
    /// </summary>
    public readonly static StepString siaSumSank = new StepString(data:"SumSank");
    /// <summary>
    /// Integer codes for the ActType choice field; 0 is listed after 1 and 2, which does not affect
    /// the values.
    /// </summary>
    public static class _ActType
    {
        public const int _1 = 1;
        public const int _2 = 2;
        public const int _0 = 0;
    }

    /// <summary>
    /// Integer codes for the R_ACT choice field, 0 through 2.
    /// </summary>
    public static class _R_ACT
    {
        public const int _0 = 0;
        public const int _1 = 1;
        public const int _2 = 2;
    }

    public const string aSmoActID = nameof(SmoActID);
    public const string aSTRAFE = nameof(STRAFE);
    public const string aAgreeDate = nameof(AgreeDate);
    public const string aReceiveDate = nameof(ReceiveDate);
    public const string aNumber = nameof(Number);
    public const string aActDate = nameof(ActDate);
    public const string aActSum = nameof(ActSum);
    public const string aItemsCount = nameof(ItemsCount);
    public const string aSendDate = nameof(SendDate);
    public const string chR_ACT = nameof(R_ACT);
    public const string chActType = nameof(ActType);
    public const string pSmoExpertiseType = nameof(SmoExpertiseType);
    public const string pF006ControlType = nameof(F006ControlType);
    public const string pCODE_MO = nameof(CODE_MO);
    public const string pSmoExpertiseAct = nameof(SmoExpertiseAct);
    public const string pF002Smo = nameof(F002Smo);
    public const string cSmoActItems = nameof(SmoActItems);
    /// <summary>
    /// Literal key matching siaSumSank; no property of this class reads it.
    /// </summary>
    public const string aSumSank = "SumSank";

    /// <summary>
    /// Description text and entity name; the public constructor repeats the same name as a literal
    /// instead of _Entity, so both must be changed together.
    /// </summary>
    public const string ObjectDescription = "Акт экспертизы"; public const string _Entity = "ISZL.SMO_ACT";

    /// <summary>
    /// Binds to the ISZL.SMO_ACT description; the literal equals _Entity.
    /// </summary>
    public SMO_ACT()
        : base("ISZL.SMO_ACT")
    {
    }

    protected SMO_ACT(string DataName)
        : base(DataName)
    {
    }

    protected SMO_ACT(IObjectDescription od, Apartment apartment, object pkValue)
        : base(od, apartment, pkValue)
    {
    }

    protected SMO_ACT(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        : base(info, context)
    {
    }

    /// <summary>
    /// Factory hooks work as in SCHET_ZAP, returning SMO_ACT objects for the base to fill.
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
        return new SMO_ACT(od, apartment, pkValue);
    }

    protected override BaseObject KernelGetObject()
    {
        return new SMO_ACT(DataName);
    }

    public GuidField SmoActID
    {
        get { return (GuidField)Fields[aSmoActID]; }
    }

    public DecimalField STRAFE
    {
        get { return (DecimalField)Fields[aSTRAFE]; }
    }

    public DateTimeField AgreeDate
    {
        get { return (DateTimeField)Fields[aAgreeDate]; }
    }

    public DateTimeField ReceiveDate
    {
        get { return (DateTimeField)Fields[aReceiveDate]; }
    }

    public StringField Number
    {
        get { return (StringField)Fields[aNumber]; }
    }

    public DateTimeField ActDate
    {
        get { return (DateTimeField)Fields[aActDate]; }
    }

    public DecimalField ActSum
    {
        get { return (DecimalField)Fields[aActSum]; }
    }

    public IntField ItemsCount
    {
        get { return (IntField)Fields[aItemsCount]; }
    }

    public DateTimeField SendDate
    {
        get { return (DateTimeField)Fields[aSendDate]; }
    }

    /// <summary>
    /// Choice field whose integer values are listed in _R_ACT.
    /// </summary>
    public ChoiceField R_ACT
    {
        get { return (ChoiceField)Fields[chR_ACT]; }
    }

    public ChoiceField ActType
    {
        get { return (ChoiceField)Fields[chActType]; }
    }

    public SMO_EXPERTISE_TYPE SmoExpertiseType
    {
        get { return (SMO_EXPERTISE_TYPE)Fields[pSmoExpertiseType].Value; }
        set { Fields[pSmoExpertiseType].Value = value; }
    }

    public F006_CONTROL_TYPE F006ControlType
    {
        get { return (F006_CONTROL_TYPE)Fields[pF006ControlType].Value; }
        set { Fields[pF006ControlType].Value = value; }
    }

    /// <summary>
    /// Indexes by the literal CODE_MO, which equals pCODE_MO, so renaming one means renaming both.
    /// </summary>
    public F003_MO CODE_MO
    {
        get { return (F003_MO)Fields["CODE_MO"].Value; }
        set { Fields["CODE_MO"].Value = value; }
    }

    public SMO_EXPERTISE_ACT SmoExpertiseAct
    {
        get { return (SMO_EXPERTISE_ACT)Fields[pSmoExpertiseAct].Value; }
        set { Fields[pSmoExpertiseAct].Value = value; }
    }

    public F002_SMO F002Smo
    {
        get { return (F002_SMO)Fields[pF002Smo].Value; }
        set { Fields[pF002Smo].Value = value; }
    }

    /// <summary>
    /// Child list of act items; each SMO_ACT_ITEM points back here through its SmoAct property.
    /// </summary>
    public ChildList SmoActItems
    {
        get { return (ChildList)Fields[cSmoActItems]; }
    }

    /// <summary>
    /// Same overload rule as SCHET_ZAP: a bool selects a new or existing instance by flag, an
    /// object selects by primary key.
    /// </summary>
    public static SMO_ACT GetInstance(bool isNew = true, Apartment apartment = null)
    {
        if (apartment == null)
            return (SMO_ACT)GetInstance(_Entity, isNew);

        return (SMO_ACT)apartment.GetInstance(_Entity, isNew);
    }

    /// <summary>
    /// Loads an act by key, through the apartment when one is given, otherwise through the
    /// inherited static lookup.
    /// </summary>
    public static SMO_ACT GetInstance(object primaryKey, Apartment apartment = null)
    {
        if (apartment == null)
            return (SMO_ACT)GetInstance(_Entity, primaryKey);

        return (SMO_ACT)apartment.GetInstance(_Entity, primaryKey);
    }
}
#endregion


#region SMO_ACT_ITEM
[Serializable]
public partial class SMO_ACT_ITEM : ISZLDataObject
{
    /// <summary>
    /// StepString names for the act item; every one comes from nameof, so they follow property
    /// renames.
    /// </summary>
    public readonly static StepString siaSmoActItemID = new StepString(data:nameof(SmoActItemID));
    public readonly static StepString siaSTRAFE = new StepString(data:nameof(STRAFE));
    public readonly static StepString siaEXPERT = new StepString(data:nameof(EXPERT));
    public readonly static StepString siaCOMENTSL = new StepString(data:nameof(COMENTSL));
    public readonly static StepString siaSANK = new StepString(data:nameof(SANK));
    public readonly static StepString siaDESCR = new StepString(data:nameof(DESCR));
    public readonly static StepString siaSUM_MEK = new StepString(data:nameof(SUM_MEK));
    public readonly static StepString siaSUM_MEE = new StepString(data:nameof(SUM_MEE));
    public readonly static StepString siaSUM_EKMP = new StepString(data:nameof(SUM_EKMP));
    public readonly static StepString siaSUM_BANK = new StepString(data:nameof(SUM_BANK));
    public readonly static StepString siaDATE_BANK = new StepString(data:nameof(DATE_BANK));
    /// <summary>
    /// SchetSluch, SmoAct and SchetSluchAccomplished hold linked objects and are reached through
    /// the field's Value.
    /// </summary>
    public readonly static StepString sipSchetSluch = new StepString(data:nameof(SchetSluch));
    public readonly static StepString sipSmoAct = new StepString(data:nameof(SmoAct));
    public readonly static StepString sipSchetSluchAccomplished = new StepString(data:nameof(SchetSluchAccomplished));
    /// <summary>
    /// Marks SchetSluchSanks, the item's child collection.
    /// </summary>
    public readonly static StepString sicSchetSluchSanks = new StepString(data:nameof(SchetSluchSanks));

    public const string aSmoActItemID = nameof(SmoActItemID);
    public const string aSTRAFE = nameof(STRAFE);
    public const string aEXPERT = nameof(EXPERT);
    public const string aCOMENTSL = nameof(COMENTSL);
    public const string aSANK = nameof(SANK);
    public const string aDESCR = nameof(DESCR);
    public const string aSUM_MEK = nameof(SUM_MEK);
    public const string aSUM_MEE = nameof(SUM_MEE);
    public const string aSUM_EKMP = nameof(SUM_EKMP);
    public const string aSUM_BANK = nameof(SUM_BANK);
    public const string aDATE_BANK = nameof(DATE_BANK);
    public const string pSchetSluch = nameof(SchetSluch);
    public const string pSmoAct = nameof(SmoAct);
    public const string pSchetSluchAccomplished = nameof(SchetSluchAccomplished);
    public const string cSchetSluchSanks = nameof(SchetSluchSanks);
    /// <summary>
    /// Description text for an element of an expertise act; _Entity below is the name the
    /// constructor and lookups use.
    /// </summary>
    public const string ObjectDescription = "Элемент акта экспертизы"; 
    public const string _Entity = "ISZL.SMO_ACT_ITEM";
    /// <summary>
    /// Public constructor binds to ISZL.SMO_ACT_ITEM through _Entity.
    /// </summary>
    public SMO_ACT_ITEM()
        : base(_Entity)
    {
    }

    protected SMO_ACT_ITEM(string DataName)
        : base(DataName)
    {
    }

    protected SMO_ACT_ITEM(IObjectDescription od, Apartment apartment, object pkValue)
        : base(od, apartment, pkValue)
    {
    }

    protected SMO_ACT_ITEM(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        : base(info, context)
    {
    }

    /// <summary>
    /// Factory hooks return SMO_ACT_ITEM so the base builds items of the right class.
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
        return new SMO_ACT_ITEM(od, apartment, pkValue);
    }

    protected override BaseObject KernelGetObject()
    {
        return new SMO_ACT_ITEM(DataName);
    }

    public GuidField SmoActItemID
    {
        get { return (GuidField)Fields[aSmoActItemID]; }
    }

    public DecimalField STRAFE
    {
        get { return (DecimalField)Fields[aSTRAFE]; }
    }

    public StringField EXPERT
    {
        get { return (StringField)Fields[aEXPERT]; }
    }

    public StringField COMENTSL
    {
        get { return (StringField)Fields[aCOMENTSL]; }
    }

    /// <summary>
    /// SANK, SUM_MEK, SUM_MEE, SUM_EKMP and SUM_BANK are separate decimal fields; none is computed
    /// from the others in this class.
    /// </summary>
    public DecimalField SANK
    {
        get { return (DecimalField)Fields[aSANK]; }
    }

    public StringField DESCR
    {
        get { return (StringField)Fields[aDESCR]; }
    }

    /// <summary>
    /// Each sum property returns the DecimalField object, so callers read or write its value
    /// through the field.
    /// </summary>
    public DecimalField SUM_MEK
    {
        get { return (DecimalField)Fields[aSUM_MEK]; }
    }

    public DecimalField SUM_MEE
    {
        get { return (DecimalField)Fields[aSUM_MEE]; }
    }

    public DecimalField SUM_EKMP
    {
        get { return (DecimalField)Fields[aSUM_EKMP]; }
    }

    public DecimalField SUM_BANK
    {
        get { return (DecimalField)Fields[aSUM_BANK]; }
    }

    public DateTimeField DATE_BANK
    {
        get { return (DateTimeField)Fields[aDATE_BANK]; }
    }

    public SCHET_SLUCH SchetSluch
    {
        get { return (SCHET_SLUCH)Fields[pSchetSluch].Value; }
        set { Fields[pSchetSluch].Value = value; }
    }

    /// <summary>
    /// Link to the owning act; setting it assigns the field's Value only, and the act's SmoActItems
    /// list is not touched here.
    /// </summary>
    public SMO_ACT SmoAct
    {
        get { return (SMO_ACT)Fields[pSmoAct].Value; }
        set { Fields[pSmoAct].Value = value; }
    }

    public SCHET_SLUCH_ACCOMPLISHED SchetSluchAccomplished
    {
        get { return (SCHET_SLUCH_ACCOMPLISHED)Fields[pSchetSluchAccomplished].Value; }
        set { Fields[pSchetSluchAccomplished].Value = value; }
    }

    /// <summary>
    /// Child collection returned as the ChildList held in Fields.
    /// </summary>
    public ChildList SchetSluchSanks
    {
        get { return (ChildList)Fields[cSchetSluchSanks]; }
    }

    /// <summary>
    /// A bool argument selects this overload; GetInstance(false) asks for an existing object rather
    /// than a new one.
    /// </summary>
    public static SMO_ACT_ITEM GetInstance(bool isNew = true, Apartment apartment = null)
    {
        if (apartment == null)
            return (SMO_ACT_ITEM)GetInstance(_Entity, isNew);

        return (SMO_ACT_ITEM)apartment.GetInstance(_Entity, isNew);
    }

    /// <summary>
    /// Loads an act item by primary key; the cast throws if the lookup yields another class.
    /// </summary>
    public static SMO_ACT_ITEM GetInstance(object primaryKey, Apartment apartment = null)
    {
        if (apartment == null)
            return (SMO_ACT_ITEM)GetInstance(_Entity, primaryKey);

        return (SMO_ACT_ITEM)apartment.GetInstance(_Entity, primaryKey);
    }
}
#endregion
