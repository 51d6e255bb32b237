/*
 * Defines SCHET_SLUCH_NAZ, an ISZLDataObject entity with a GUID key, an integer NAZ_N, a string
 * NAZ_USL, a date NAPR_DATE and six references to other entities, among them a SCHET_SLUCH and an
 * F003_MO under NAPR_MO. Scalar values come back as typed field objects, and references are read
 * and written through each field's Value. Instances come from the GetInstance overloads, either
 * globally or through a given Apartment.
 */
using System;
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Common.Operators;
using PriteTra.Expression;
using PriteTra.Language;

namespace ISZL.Entities
{
  [Serializable()]
  public class SCHET_SLUCH_NAZ: ISZLDataObject
  {

    #region Constants
    public const String aSchetSluchNazID      = "SchetSluchNazID";
    public const String aNAZ_N                = "NAZ_N";
    public const String aNAZ_USL              = "NAZ_USL";
    public const String aNAPR_DATE            = "NAPR_DATE";
    public const String pNAZR                 = "NAZR";
    public const String pNAZ_SP               = "NAZ_SP";
    public const String pNAZ_V                = "NAZ_V";
    public const String pNAZ_PK               = "NAZ_PK";
    public const String pSchetSluch           = "SchetSluch";
    public const String pNAPR_MO              = "NAPR_MO";
    /// <summary>
    /// The caption text is the same as SCHET_SLUCH_DEST's, so only _Entity separates the two.
    /// </summary>
    public const String ObjectDescription     = "Назначения";
    public const String _Entity               = "ISZL.SCHET_SLUCH_NAZ";
    #endregion

    #region Step strings
    /// <summary>
    /// Each step string repeats the text of its constant, so a rename needs both edited together.
    /// </summary>
    public static readonly StepString siaSchetSluchNazID    = new StepString("SchetSluchNazID");
    public static readonly StepString siaNAZ_N              = new StepString("NAZ_N");
    public static readonly StepString siaNAZ_USL            = new StepString("NAZ_USL");
    public static readonly StepString siaNAPR_DATE          = new StepString("NAPR_DATE");
    public static readonly StepString sipNAZR               = new StepString("NAZR");
    public static readonly StepString sipNAZ_SP             = new StepString("NAZ_SP");
    public static readonly StepString sipNAZ_V              = new StepString("NAZ_V");
    public static readonly StepString sipNAZ_PK             = new StepString("NAZ_PK");
    public static readonly StepString sipSchetSluch         = new StepString("SchetSluch");
    public static readonly StepString sipNAPR_MO            = new StepString("NAPR_MO");
    #endregion

    #region Contructors
    /// <summary>
    /// Passes the same literal as _Entity.
    /// </summary>
    public SCHET_SLUCH_NAZ() : base("ISZL.SCHET_SLUCH_NAZ")
    {  }

    protected SCHET_SLUCH_NAZ(string DataName) : base(DataName)
    {  }

    protected SCHET_SLUCH_NAZ(IObjectDescription od, Apartment apartment, object pkValue) 
          : base(od, apartment, pkValue)
    {  }

    protected SCHET_SLUCH_NAZ(SerializationInfo info, StreamingContext context) : base(info, context)
    {  }

    /// <summary>
    /// This hook returns an object of this class for the given description, apartment and key, so
    /// the object passes casts to SCHET_SLUCH_NAZ.
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      return new SCHET_SLUCH_NAZ(od, apartment, pkValue);
    }

    /// <summary>
    /// Makes an empty object under this instance's DataName, which may differ from _Entity when the
    /// protected DataName constructor was used.
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
      return new SCHET_SLUCH_NAZ (this.DataName);
    }
    #endregion

    #region Fields properties
    public GuidField SchetSluchNazID
    {
      get
      {
        return (GuidField) this.Fields[aSchetSluchNazID];
      }
    }
    /// <summary>
    /// These accessors return typed field objects, and a mismatch between the stored field and the
    /// cast type throws InvalidCastException.
    /// </summary>
    public IntField NAZ_N
    {
      get
      {
        return (IntField) this.Fields[aNAZ_N];
      }
    }
    public StringField NAZ_USL
    {
      get
      {
        return (StringField) this.Fields[aNAZ_USL];
      }
    }
    public DateTimeField NAPR_DATE
    {
      get
      {
        return (DateTimeField) this.Fields[aNAPR_DATE];
      }
    }
    #endregion

    #region Properties
    /// <summary>
    /// NAZR uses the same DESTINATION_TYPE entity type as SCHET_SLUCH_DEST. The getter casts Value,
    /// and the setter writes into the same field.
    /// </summary>
    public DESTINATION_TYPE NAZR
    {
      get
      {
        return (DESTINATION_TYPE)this.Fields[pNAZR].Value;
      }
      set 
      {
        this.Fields[pNAZR].Value = value;
      }
    }
    public V021_SPECIALITY NAZ_SP
    {
      get
      {
        return (V021_SPECIALITY)this.Fields[pNAZ_SP].Value;
      }
      set 
      {
        this.Fields[pNAZ_SP].Value = value;
      }
    }
    public V029_RESEARCH_METHOD NAZ_V
    {
      get
      {
        return (V029_RESEARCH_METHOD)this.Fields[pNAZ_V].Value;
      }
      set 
      {
        this.Fields[pNAZ_V].Value = value;
      }
    }
    public V020_STRUCTURE_BED NAZ_PK
    {
      get
      {
        return (V020_STRUCTURE_BED)this.Fields[pNAZ_PK].Value;
      }
      set 
      {
        this.Fields[pNAZ_PK].Value = value;
      }
    }
    public SCHET_SLUCH SchetSluch
    {
      get
      {
        return (SCHET_SLUCH)this.Fields[pSchetSluch].Value;
      }
      set 
      {
        this.Fields[pSchetSluch].Value = value;
      }
    }
    /// <summary>
    /// This is another F003_MO-typed reference, like MO and NPR_MO in SCHET_SLUCH_ACCOMPLISHED. The
    /// getter casts Value, and the setter writes through to the field.
    /// </summary>
    public F003_MO NAPR_MO
    {
      get
      {
        return (F003_MO)this.Fields[pNAPR_MO].Value;
      }
      set 
      {
        this.Fields[pNAPR_MO].Value = value;
      }
    }
    #endregion

    #region GetInstance
    /// <summary>
    /// A null apartment routes to the static BaseObject factory and any other apartment to its own
    /// GetInstance; both are keyed by _Entity.
    /// </summary>
    public static new SCHET_SLUCH_NAZ GetInstance(bool isNew = true, Apartment apartment = null)
    {
      if (apartment == null)
      {
        return (SCHET_SLUCH_NAZ) BaseObject.GetInstance(_Entity, isNew);
      }
      else
      {
        return (SCHET_SLUCH_NAZ) apartment.GetInstance(_Entity, isNew);
      }
    }

    /// <summary>
    /// Looks an instance up by primary key; a bool argument binds to the isNew overload instead.
    /// </summary>
    public static new SCHET_SLUCH_NAZ GetInstance(object primaryKey, Apartment apartment = null)
    {
      if (apartment == null)
      {
        return (SCHET_SLUCH_NAZ) BaseObject.GetInstance(_Entity, primaryKey);
      }
      else
      {
        return (SCHET_SLUCH_NAZ) apartment.GetInstance(_Entity, primaryKey);
      }
    }
    #endregion

  }
}
