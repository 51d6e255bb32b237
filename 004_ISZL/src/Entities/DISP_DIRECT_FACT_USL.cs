/*
 * Defines a service-record entity: a Guid key, start and end dates, a flag, three text fields, a
 * V021_SPECIALITY reference and a DISP_DIRECT_FACT parent reference. Values are stored in the
 * inherited Fields collection under the string constants. Scalars are returned as typed field
 * objects, and references are read and written through the field Value. Instances are created or
 * loaded through GetInstance, and the KernelGetObject overrides let the framework produce this
 * concrete type.
 */
namespace ISZL.Entities
{
  using System;
  using PriteTra.Common;
  using PriteTra.Common.Fields;
  using PriteTra.Common.Discretes;
  using PriteTra.Common.Collections;
  using PriteTra.Expression;
  using PriteTra.Description;
  using PriteTra.Expression.Operations;
  using PriteTra.Events;
  using PriteTra;

  [Serializable]
  public partial class DISP_DIRECT_FACT_USL: ISZLDataObject
  {
    /// <summary>
    /// Each constant is the key under which its value sits in Fields. Renaming one without changing
    /// the stored field name would make the lookup for that key fail.
    /// </summary>
    public const string aDispDirectFactUslID = "DispDirectFactUslID"; // Уникальный идентификатор услуги по факту прохождения ПМ
    public const string aDATE_IN = "DATE_IN"; // Дата начала услуги
    public const string aDATE_OUT = "DATE_OUT"; // Дата окончания услуги
    public const string aP_OTK = "P_OTK"; // Признак, отклонение от выполнения норматива
    public const string aCODE_USL = "CODE_USL"; // Код услуги
    public const string aUSL = "USL"; // Объем выполненной услуги
    public const string aCODE_MD = "CODE_MD"; // Регистрационный номер медицинского работника в Федеральном регистре медицинских работников
    public const string pPRVS = "PRVS"; // Специальность медицинского работника, оказавшего услугу
    public const string pDispDirectFact = "DispDirectFact"; // Факт прохождения диспансеризации
    public const string ObjectDescription = "Услуга по факту прохождения ПМ";
    public const string _Entity = "ISZL.DISP_DIRECT_FACT_USL";

    /// <summary>
    /// Passes the same literal as _Entity, so objects built here and objects fetched through
    /// GetInstance share one entity name.
    /// </summary>
    public DISP_DIRECT_FACT_USL()
      : base("ISZL.DISP_DIRECT_FACT_USL")
    {
    }

    protected DISP_DIRECT_FACT_USL(string DataName)
      : base(DataName)
    {
    }

    protected DISP_DIRECT_FACT_USL(IObjectDescription od, Apartment apartment, object pkValue)
      : base(od, apartment, pkValue)
    {
    }

    protected DISP_DIRECT_FACT_USL(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      : base (info, context)
    {
    }

    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      return new DISP_DIRECT_FACT_USL(od, apartment, pkValue);
    }

    /// <summary>
    /// Rebuilds from the current DataName, so a copy keeps the name its source was created under.
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
      return new DISP_DIRECT_FACT_USL(DataName);
    }

    public static readonly new StepString siaDispDirectFactUslID = new StepString(aDispDirectFactUslID);
    public static readonly new StepString siaDATE_IN = new StepString(aDATE_IN);
    public static readonly new StepString siaDATE_OUT = new StepString(aDATE_OUT);
    public static readonly new StepString siaP_OTK = new StepString(aP_OTK);
    public static readonly new StepString siaCODE_USL = new StepString(aCODE_USL);
    public static readonly new StepString siaUSL = new StepString(aUSL);
    public static readonly new StepString siaCODE_MD = new StepString(aCODE_MD);
    public static readonly new StepString sipPRVS = new StepString(pPRVS);
    public static readonly new StepString sipDispDirectFact = new StepString(pDispDirectFact);
    /// <summary>
    /// Returns the field object, not its value, so callers reach the Guid through the field; a
    /// mismatched field type under this key makes the cast throw.
    /// </summary>
    public GuidField DispDirectFactUslID
    {
      get
      {
        return (GuidField)this.Fields[DISP_DIRECT_FACT_USL.aDispDirectFactUslID];
      }
    }
    /// <summary>
    /// DATE_IN and DATE_OUT are separate fields, and this class does not compare them.
    /// </summary>
    public DateTimeField DATE_IN
    {
      get
      {
        return (DateTimeField)this.Fields[DISP_DIRECT_FACT_USL.aDATE_IN];
      }
    }
    public DateTimeField DATE_OUT
    {
      get
      {
        return (DateTimeField)this.Fields[DISP_DIRECT_FACT_USL.aDATE_OUT];
      }
    }
    /// <summary>
    /// Returned as a BoolField. Callers read or set the flag through the field object.
    /// </summary>
    public BoolField P_OTK
    {
      get
      {
        return (BoolField)this.Fields[DISP_DIRECT_FACT_USL.aP_OTK];
      }
    }
    public StringField CODE_USL
    {
      get
      {
        return (StringField)this.Fields[DISP_DIRECT_FACT_USL.aCODE_USL];
      }
    }
    /// <summary>
    /// USL is stored as a StringField, so any numeric use needs parsing by the caller.
    /// </summary>
    public StringField USL
    {
      get
      {
        return (StringField)this.Fields[DISP_DIRECT_FACT_USL.aUSL];
      }
    }
    public StringField CODE_MD
    {
      get
      {
        return (StringField)this.Fields[DISP_DIRECT_FACT_USL.aCODE_MD];
      }
    }
    /// <summary>
    /// The getter casts the stored Value and the setter assigns the object directly. If the stored
    /// object has an incompatible type, the cast throws.
    /// </summary>
    public V021_SPECIALITY PRVS
    {
      get
      {
        return (V021_SPECIALITY)this.Fields[pPRVS].Value;
      }
      set
      {
        this.Fields[pPRVS].Value = value;
      }
    }
    public DISP_DIRECT_FACT DispDirectFact
    {
      get
      {
        return (DISP_DIRECT_FACT)this.Fields[pDispDirectFact].Value;
      }
      set
      {
        this.Fields[pDispDirectFact].Value = value;
      }
    }

    /// <summary>
    /// GetInstance() and GetInstance(true or false) bind here because bool is an exact match, while
    /// other key types go to the object overload. A null apartment uses BaseObject.GetInstance.
    /// </summary>
    public static DISP_DIRECT_FACT_USL GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
    {
      if (apartment == null)
      {
        return (DISP_DIRECT_FACT_USL)BaseObject.GetInstance(_Entity, isNew);
      }
      else
      {
        return (DISP_DIRECT_FACT_USL)apartment.GetInstance(_Entity, isNew);
      }
    }

    /// <summary>
    /// Loads by primary key through the given apartment, or through BaseObject when apartment is
    /// null. The result is cast to this type.
    /// </summary>
    public static DISP_DIRECT_FACT_USL GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
    {
      if (apartment == null)
      {
        return (DISP_DIRECT_FACT_USL)BaseObject.GetInstance(_Entity, primaryKey);
      }
      else
      {
        return (DISP_DIRECT_FACT_USL)apartment.GetInstance(_Entity, primaryKey);
      }
    }
  }
}
