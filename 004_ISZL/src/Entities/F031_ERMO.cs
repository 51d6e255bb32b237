/*
 * Wraps one record type with a GUID field, fifteen string fields and a pair of date fields as a
 * typed data object on ISZLDataObject. Every property fetches its field from the inherited Fields
 * collection by the matching a-prefixed constant and casts it to the field class. The sia path
 * steps carry the same names for building field paths. Callers get objects through the static
 * GetInstance overloads, which pass _Entity to the inherited lookup or to a supplied Apartment and
 * cast the result. The KernelGetObject overrides construct objects of this class.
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
  public class F031_ERMO : ISZLDataObject
  {
    #region Constants

    #region Наименования полей

    /// <summary>
    /// F031ErmoID is the only GUID field here. IDMO and OID_MO are stored as strings, so no numeric
    /// or GUID typing is applied to them at this layer.
    /// </summary>
    public const string aF031ErmoID = "F031ErmoID";
    public const string aIDMO = "IDMO";
    public const string aNAM_MOP = "NAM_MOP";
    public const string aNAM_MOK = "NAM_MOK";
    public const string aINN = "INN";
    public const string aKPP = "KPP";
    public const string aOGRN = "OGRN";
    public const string aOID_MO = "OID_MO";
    public const string aOKOPF = "OKOPF";
    public const string aOKFS = "OKFS";
    public const string aADDR_J = "ADDR_J";
    /// <summary>
    /// ADDR_J and ADDR_J_GAR are separate string fields; each has its own key, property and path
    /// step, and neither is derived from the other in this class.
    /// </summary>
    public const string aADDR_J_GAR = "ADDR_J_GAR";
    public const string aOKTMO = "OKTMO";
    public const string aEMAIL = "EMAIL";
    public const string aPHONE = "PHONE";
    public const string aFAX = "FAX";
    public const string aDATEBEG = "DATEBEG";
    public const string aDATEEND = "DATEEND";

    #endregion

    public const string ObjectDescription = "Единый реестр медицинских организаций";
    public const string _Entity = "ISZL.F031_ERMO";
    #endregion

    #region Конструкторы

    /// <summary>
    /// The name passed here is the same text as _Entity, which keeps directly constructed objects
    /// and GetInstance results under one entity name.
    /// </summary>
    public F031_ERMO()
      : base("ISZL.F031_ERMO")
    {
    }

    /// <summary>
    /// Lets a subclass pass its own entity name; KernelGetObject() relies on it to keep that name
    /// in copies.
    /// </summary>
    protected F031_ERMO(string DataName)
      : base(DataName)
    {
    }

    /// <summary>
    /// Constructor for an object tied to a description, an apartment and a key value; it does no
    /// work of its own and forwards all three to the base.
    /// </summary>
    protected F031_ERMO(IObjectDescription od, Apartment apartment, object pkValue)
      : base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// The runtime invokes a constructor with this signature when deserializing a type that
    /// implements ISerializable; this one forwards the state to the base.
    /// </summary>
    protected F031_ERMO(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    #endregion

    #region Создание экземпляров объекта
    /// <summary>
    /// Returns a new F031_ERMO for the given description, apartment and key value, so this path
    /// yields this class rather than a base object.
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      return new F031_ERMO(od, apartment, pkValue);
    }

    /// <summary>
    /// Uses DataName rather than _Entity, so the name of the current object carries over.
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
      return new F031_ERMO(DataName);
    }

    #endregion

    #region Поля и навигационные свойства

    /// <summary>
    /// The cast is checked at run time: if the field under aF031ErmoID is not a GuidField, reading
    /// this property throws InvalidCastException.
    /// </summary>
    public GuidField F031ErmoID
    {
      get { return ((GuidField)(Fields[aF031ErmoID])); }
    }
    public StringField IDMO
    {
      get { return ((StringField)(Fields[aIDMO])); }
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
    public StringField OID_MO
    {
      get { return ((StringField)(Fields[aOID_MO])); }
    }
    public StringField OKOPF
    {
      get { return ((StringField)(Fields[aOKOPF])); }
    }
    public StringField OKFS
    {
      get { return ((StringField)(Fields[aOKFS])); }
    }
    public StringField ADDR_J
    {
      get { return ((StringField)(Fields[aADDR_J])); }
    }
    public StringField ADDR_J_GAR
    {
      get { return ((StringField)(Fields[aADDR_J_GAR])); }
    }
    public StringField OKTMO
    {
      get { return ((StringField)(Fields[aOKTMO])); }
    }
    public StringField EMAIL
    {
      get { return ((StringField)(Fields[aEMAIL])); }
    }
    public StringField PHONE
    {
      get { return ((StringField)(Fields[aPHONE])); }
    }
    public StringField FAX
    {
      get { return ((StringField)(Fields[aFAX])); }
    }
    /// <summary>
    /// DATEBEG and DATEEND are independent DateTimeFields; nothing in this class checks their
    /// order.
    /// </summary>
    public DateTimeField DATEBEG
    {
      get { return ((DateTimeField)(Fields[aDATEBEG])); }
    }
    public DateTimeField DATEEND
    {
      get { return ((DateTimeField)(Fields[aDATEEND])); }
    }
    #endregion


    #region Механизм создания полей пути

    /// <summary>
    /// One path step per field key, with identical text; renaming a field means changing its
    /// constant, property and step together.
    /// </summary>
    public static readonly StepString siaF031ErmoID = new StepString("F031ErmoID");
    public static readonly StepString siaIDMO = new StepString("IDMO");
    public static readonly StepString siaNAM_MOP = new StepString("NAM_MOP");
    public static readonly StepString siaNAM_MOK = new StepString("NAM_MOK");
    public static readonly StepString siaINN = new StepString("INN");
    public static readonly StepString siaKPP = new StepString("KPP");
    public static readonly StepString siaOGRN = new StepString("OGRN");
    public static readonly StepString siaOID_MO = new StepString("OID_MO");
    public static readonly StepString siaOKOPF = new StepString("OKOPF");
    public static readonly StepString siaOKFS = new StepString("OKFS");
    public static readonly StepString siaADDR_J = new StepString("ADDR_J");
    public static readonly StepString siaADDR_J_GAR = new StepString("ADDR_J_GAR");
    public static readonly StepString siaOKTMO = new StepString("OKTMO");
    public static readonly StepString siaEMAIL = new StepString("EMAIL");
    public static readonly StepString siaPHONE = new StepString("PHONE");
    public static readonly StepString siaFAX = new StepString("FAX");
    public static readonly StepString siaDATEBEG = new StepString("DATEBEG");
    public static readonly StepString siaDATEEND = new StepString("DATEEND");
    #endregion
    #region Методы

    /// <summary>
    /// With a null apartment the inherited static GetInstance is used; otherwise the Apartment
    /// resolves _Entity. isNew defaults to true.
    /// </summary>
    public static F031_ERMO GetInstance(bool isNew = true, Apartment apartment = null)
    {
      if (apartment == null)
        return ((F031_ERMO)(GetInstance(_Entity, isNew)));
      return ((F031_ERMO)(apartment.GetInstance(_Entity, isNew)));
    }

    /// <summary>
    /// Loads by primary key through the same two routes. Passing a bool selects the overload above,
    /// not this one. A null result passes through the cast as null.
    /// </summary>
    public static F031_ERMO GetInstance(object primaryKey, Apartment apartment = null)
    {
      if (apartment == null)
        return ((F031_ERMO)(GetInstance(_Entity, primaryKey)));
      return ((F031_ERMO)(apartment.GetInstance(_Entity, primaryKey)));
    }
    #endregion
  }
}
