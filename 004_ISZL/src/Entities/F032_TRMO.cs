/*
 * Wraps one record type as a typed data object on ISZLDataObject. It has a GUID field, many string
 * fields, two separate sets of date fields and one choice field. Each property reads its field
 * from the inherited Fields collection by a string constant and casts it to its field class. The
 * choice field uses a ch-prefixed key and a sich-prefixed path step instead of the a and sia
 * prefixes, and the nested _OSP class lists the numbers 0 and 1 as named constants. Static
 * GetInstance overloads pass _Entity to the inherited lookup or to a given Apartment and cast the
 * result. The KernelGetObject overrides create objects of this class.
 */
using System;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Common.Fields;
using PriteTra.Common.Functors;
using PriteTra.Common.Functions;
using PriteTra.Description;
using System.Runtime.Serialization;



namespace ISZL.Entities
{
  [Serializable]
  public class F032_TRMO : ISZLDataObject
  {
    #region Constants

    #region Наименования полей

    /// <summary>
    /// F032TrmoID is the GUID field. UIDMO, IDMO and MCOD are separate string fields, each with its
    /// own key and path step.
    /// </summary>
    public const string aF032TrmoID = "F032TrmoID";
    public const string aUIDMO = "UIDMO";
    public const string aIDMO = "IDMO";
    public const string aMCOD = "MCOD";
    public const string aOKTMO_P = "OKTMO_P";
    public const string aSUBJ = "SUBJ";
    /// <summary>
    /// D_BEGIN, D_BEGIN_OMS and D_END are DateTimeFields distinct from DATEBEG and DATEEND further
    /// down; each has its own key, so setting one set leaves the other unchanged.
    /// </summary>
    public const string aD_BEGIN = "D_BEGIN";
    public const string aD_BEGIN_OMS = "D_BEGIN_OMS";
    public const string aD_END = "D_END";
    public const string aNAME_E = "NAME_E";
    public const string aVID_MO = "VID_MO";
    public const string aOID_MO = "OID_MO";
    public const string aOID_SPMO = "OID_SPMO";
    public const string aNAM_MOP = "NAM_MOP";
    public const string aNAM_MOK = "NAM_MOK";
    public const string aINN = "INN";
    public const string aKPP = "KPP";
    public const string aOGRN = "OGRN";
    /// <summary>
    /// JURADDRESS_INDEX, JURADDRESS_ADDRESS and GAR_ADDRESS are three independent string fields; no
    /// value here is built from the others.
    /// </summary>
    public const string aJURADDRESS_INDEX = "JURADDRESS_INDEX";
    public const string aJURADDRESS_ADDRESS = "JURADDRESS_ADDRESS";
    public const string aGAR_ADDRESS = "GAR_ADDRESS";
    public const string aOKFS = "OKFS";
    public const string aVEDPRI = "VEDPRI";
    public const string aPHONE = "PHONE";
    public const string aFAX = "FAX";
    public const string aEMAIL = "EMAIL";
    public const string aDATEBEG = "DATEBEG";
    public const string aDATEEND = "DATEEND";

    #endregion

    #region Названия выборочных полей

    /// <summary>
    /// The choice field's key uses the ch prefix; its property casts to ChoiceField, and its path
    /// step is sichOSP, not siaOSP.
    /// </summary>
    public const string chOSP = "OSP";

    #endregion


    public const string ObjectDescription = "Реестр медицинских организаций, осуществляющих деятельность в сфере ОМС";
    public const string _Entity = "ISZL.F032_TRMO";
    #endregion

    #region Конструкторы

    /// <summary>
    /// Passes the same text as _Entity, so objects from new and from GetInstance share the entity
    /// name.
    /// </summary>
    public F032_TRMO()
      : base("ISZL.F032_TRMO")
    {
    }

    /// <summary>
    /// Lets a subclass supply its own entity name, which KernelGetObject() then carries over.
    /// </summary>
    protected F032_TRMO(string DataName)
      : base(DataName)
    {
    }

    /// <summary>
    /// Constructor for an object tied to a description, an apartment and a key value; it forwards
    /// all three to the base without further work.
    /// </summary>
    protected F032_TRMO(IObjectDescription od, Apartment apartment, object pkValue)
      : base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// The runtime uses a constructor with this signature to deserialize ISerializable types; it
    /// forwards the state to the base.
    /// </summary>
    protected F032_TRMO(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    #endregion

    #region Создание экземпляров объекта
    /// <summary>
    /// Creates an F032_TRMO for the given description, apartment and key value, so this path yields
    /// this class.
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      return new F032_TRMO(od, apartment, pkValue);
    }

    /// <summary>
    /// Keeps the current DataName instead of resetting to _Entity.
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
      return new F032_TRMO(DataName);
    }

    #endregion

    #region Поля и навигационные свойства

    /// <summary>
    /// Every property does an explicit cast, which throws InvalidCastException if the entry under
    /// the key is another field class.
    /// </summary>
    public GuidField F032TrmoID
    {
      get { return ((GuidField)(Fields[aF032TrmoID])); }
    }
    public StringField UIDMO
    {
      get { return ((StringField)(Fields[aUIDMO])); }
    }
    public StringField IDMO
    {
      get { return ((StringField)(Fields[aIDMO])); }
    }
    public StringField MCOD
    {
      get { return ((StringField)(Fields[aMCOD])); }
    }
    public StringField OKTMO_P
    {
      get { return ((StringField)(Fields[aOKTMO_P])); }
    }
    public StringField SUBJ
    {
      get { return ((StringField)(Fields[aSUBJ])); }
    }
    /// <summary>
    /// D_BEGIN through D_END are DateTimeFields; nothing in this class checks their order against
    /// each other or against DATEBEG and DATEEND.
    /// </summary>
    public DateTimeField D_BEGIN
    {
      get { return ((DateTimeField)(Fields[aD_BEGIN])); }
    }
    public DateTimeField D_BEGIN_OMS
    {
      get { return ((DateTimeField)(Fields[aD_BEGIN_OMS])); }
    }
    public DateTimeField D_END
    {
      get { return ((DateTimeField)(Fields[aD_END])); }
    }
    public StringField NAME_E
    {
      get { return ((StringField)(Fields[aNAME_E])); }
    }
    public StringField VID_MO
    {
      get { return ((StringField)(Fields[aVID_MO])); }
    }
    public StringField OID_MO
    {
      get { return ((StringField)(Fields[aOID_MO])); }
    }
    public StringField OID_SPMO
    {
      get { return ((StringField)(Fields[aOID_SPMO])); }
    }
    public StringField NAM_MOP
    {
      get { return ((StringField)(Fields[aNAM_MOP])); }
    }
    public StringField NAM_MOK
    {
      get { return ((StringField)(Fields[aNAM_MOK])); }
    }
    public StringField INN
    {
      get { return ((StringField)(Fields[aINN])); }
    }
    public StringField KPP
    {
      get { return ((StringField)(Fields[aKPP])); }
    }
    public StringField OGRN
    {
      get { return ((StringField)(Fields[aOGRN])); }
    }
    public StringField JURADDRESS_INDEX
    {
      get { return ((StringField)(Fields[aJURADDRESS_INDEX])); }
    }
    public StringField JURADDRESS_ADDRESS
    {
      get { return ((StringField)(Fields[aJURADDRESS_ADDRESS])); }
    }
    public StringField GAR_ADDRESS
    {
      get { return ((StringField)(Fields[aGAR_ADDRESS])); }
    }
    public StringField OKFS
    {
      get { return ((StringField)(Fields[aOKFS])); }
    }
    public StringField VEDPRI
    {
      get { return ((StringField)(Fields[aVEDPRI])); }
    }
    public StringField PHONE
    {
      get { return ((StringField)(Fields[aPHONE])); }
    }
    public StringField FAX
    {
      get { return ((StringField)(Fields[aFAX])); }
    }
    public StringField EMAIL
    {
      get { return ((StringField)(Fields[aEMAIL])); }
    }
    public DateTimeField DATEBEG
    {
      get { return ((DateTimeField)(Fields[aDATEBEG])); }
    }
    public DateTimeField DATEEND
    {
      get { return ((DateTimeField)(Fields[aDATEEND])); }
    }
    /// <summary>
    /// Reads the choice field by chOSP; the values available as named constants for it are listed
    /// in _OSP.
    /// </summary>
    public ChoiceField OSP
    {
      get { return ((ChoiceField)(Fields[chOSP])); }
    }
    #endregion


    #region Механизм создания полей пути

    /// <summary>
    /// Path steps with the same text as the field keys. The constant, property and step for a field
    /// must be renamed together.
    /// </summary>
    public static readonly StepString siaF032TrmoID = new StepString("F032TrmoID");
    public static readonly StepString siaUIDMO = new StepString("UIDMO");
    public static readonly StepString siaIDMO = new StepString("IDMO");
    public static readonly StepString siaMCOD = new StepString("MCOD");
    public static readonly StepString siaOKTMO_P = new StepString("OKTMO_P");
    public static readonly StepString siaSUBJ = new StepString("SUBJ");
    public static readonly StepString siaD_BEGIN = new StepString("D_BEGIN");
    public static readonly StepString siaD_BEGIN_OMS = new StepString("D_BEGIN_OMS");
    public static readonly StepString siaD_END = new StepString("D_END");
    public static readonly StepString siaNAME_E = new StepString("NAME_E");
    public static readonly StepString siaVID_MO = new StepString("VID_MO");
    public static readonly StepString siaOID_MO = new StepString("OID_MO");
    public static readonly StepString siaOID_SPMO = new StepString("OID_SPMO");
    public static readonly StepString siaNAM_MOP = new StepString("NAM_MOP");
    public static readonly StepString siaNAM_MOK = new StepString("NAM_MOK");
    public static readonly StepString siaINN = new StepString("INN");
    public static readonly StepString siaKPP = new StepString("KPP");
    public static readonly StepString siaOGRN = new StepString("OGRN");
    public static readonly StepString siaJURADDRESS_INDEX = new StepString("JURADDRESS_INDEX");
    public static readonly StepString siaJURADDRESS_ADDRESS = new StepString("JURADDRESS_ADDRESS");
    public static readonly StepString siaGAR_ADDRESS = new StepString("GAR_ADDRESS");
    public static readonly StepString siaOKFS = new StepString("OKFS");
    public static readonly StepString siaVEDPRI = new StepString("VEDPRI");
    public static readonly StepString siaPHONE = new StepString("PHONE");
    public static readonly StepString siaFAX = new StepString("FAX");
    public static readonly StepString siaEMAIL = new StepString("EMAIL");
    public static readonly StepString siaDATEBEG = new StepString("DATEBEG");
    public static readonly StepString siaDATEEND = new StepString("DATEEND");
    /// <summary>
    /// Path step for the choice field; its text equals chOSP.
    /// </summary>
    public static readonly StepString sichOSP = new StepString("OSP");
    #endregion


    #region Поля выбора

    /// <summary>
    /// Named integer constants for OSP, _0 = 0 and _1 = 1, so code can compare against these names
    /// instead of bare numbers.
    /// </summary>
    public static class _OSP
    {
      public const int _0 = 0;
      public const int _1 = 1;
    }
    #endregion

    #region Методы

    /// <summary>
    /// With no apartment the inherited static GetInstance receives _Entity and isNew; otherwise the
    /// Apartment does. isNew defaults to true.
    /// </summary>
    public static F032_TRMO GetInstance(bool isNew = true, Apartment apartment = null)
    {
      if (apartment == null)
        return ((F032_TRMO)(GetInstance(_Entity, isNew)));
      return ((F032_TRMO)(apartment.GetInstance(_Entity, isNew)));
    }

    /// <summary>
    /// Lookup by primary key through the same two routes. A bool argument binds to the isNew
    /// overload instead. A null result passes through the cast as null.
    /// </summary>
    public static F032_TRMO GetInstance(object primaryKey, Apartment apartment = null)
    {
      if (apartment == null)
        return ((F032_TRMO)(GetInstance(_Entity, primaryKey)));
      return ((F032_TRMO)(apartment.GetInstance(_Entity, primaryKey)));
    }
    #endregion
  }
}
