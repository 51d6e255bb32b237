/*
 * Defines the entity class SCHET_SLUCH_ACCOMPLISHED on the ISZLDataObject base, and keeps all its
 * values in the inherited Fields collection, keyed by the name constants. Scalar values come back
 * as typed field objects. References to other entities are read and written through each field's
 * Value. Two child collections come back as ChildList. Instances come from the static GetInstance
 * overloads, either through the global BaseObject factory or through a given Apartment, and the
 * KernelGetObject overrides let the base build objects of this exact class.
 */
using System;
using System.Runtime.Serialization;
using PriteTra;
using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Common.Operators;
using PriteTra.Expression;
using PriteTra.Language;
using VCLib.Expressions;
using ZENDEZO.Entities;

namespace ISZL.Entities
{
  [Serializable()]
  public partial class SCHET_SLUCH_ACCOMPLISHED: ISZLDataObject
  {

    #region Constants
    /// <summary>
    /// These names are keys into Fields, and the prefix shows how each is read below: a-names are
    /// cast to typed field objects, p-names are read through the field's Value as another entity,
    /// and c-names are cast to ChildList.
    /// </summary>
    public const String aSchetSluchAccomplishedID= "SchetSluchAccomplishedID";
    public const String aIDCASE             = "IDCASE";
    public const String aDATE_Z_1           = "DATE_Z_1";
    public const String aDATE_Z_2           = "DATE_Z_2";
    public const String aP_OTK              = "P_OTK";
    public const String aNPR_DATE           = "NPR_DATE";
    public const String aNPR_N              = "NPR_N";
    public const String aP_DISP2            = "P_DISP2";
    public const String pUSL_OK             = "USL_OK";
    public const String pMO                 = "MO";
    public const String pRSLT               = "RSLT";
    public const String pISHOD              = "ISHOD";
    public const String pSchetZap           = "SchetZap";
    public const String pRSLT_D             = "RSLT_D";
    public const String pVIDPOM             = "VIDPOM";
    public const String pFOR_POM            = "FOR_POM";
    public const String pNPR_MO             = "NPR_MO";
    public const String cSchetSluchs        = "SchetSluchs";
    public const String cSchetSluchSanks    = "SchetSluchSanks";
    /// <summary>
    /// This is caption text kept as a plain constant; _Entity below is the name that every factory
    /// call passes.
    /// </summary>
    public const String ObjectDescription   = "Законченный случай";
    public const String _Entity             = "ISZL.SCHET_SLUCH_ACCOMPLISHED";
    #endregion

    #region Step strings
    /// <summary>
    /// Each StepString wraps the same text as its matching constant, so the two stay in step only
    /// if both literals are edited together.
    /// </summary>
    public static readonly StepString siaSchetSluchAccomplishedID = new StepString("SchetSluchAccomplishedID");
    public static readonly StepString siaIDCASE             = new StepString("IDCASE");
    public static readonly StepString siaDATE_Z_1           = new StepString("DATE_Z_1");
    public static readonly StepString siaDATE_Z_2           = new StepString("DATE_Z_2");
    public static readonly StepString siaP_OTK              = new StepString("P_OTK");
    public static readonly StepString siaNPR_DATE           = new StepString("NPR_DATE");
    public static readonly StepString siaNPR_N              = new StepString("NPR_N");
    public static readonly StepString siaP_DISP2            = new StepString("P_DISP2");
    public static readonly StepString sipUSL_OK             = new StepString("USL_OK");
    public static readonly StepString sipMO                 = new StepString("MO");
    public static readonly StepString sipRSLT               = new StepString("RSLT");
    public static readonly StepString sipISHOD              = new StepString("ISHOD");
    public static readonly StepString sipSchetZap           = new StepString("SchetZap");
    public static readonly StepString sipRSLT_D             = new StepString("RSLT_D");
    public static readonly StepString sipVIDPOM             = new StepString("VIDPOM");
    public static readonly StepString sipFOR_POM            = new StepString("FOR_POM");
    public static readonly StepString sipNPR_MO             = new StepString("NPR_MO");
    public static readonly StepString sicSchetSluchs        = new StepString("SchetSluchs");
    public static readonly StepString sicSchetSluchSanks    = new StepString("SchetSluchSanks");
    #endregion

    #region Contructors
    /// <summary>
    /// Passes the same literal as _Entity, so an object built with new carries the entity name that
    /// GetInstance uses.
    /// </summary>
    public SCHET_SLUCH_ACCOMPLISHED() : base("ISZL.SCHET_SLUCH_ACCOMPLISHED")
    {  }

    /// <summary>
    /// The parameterless KernelGetObject uses this to make a fresh object under the current
    /// instance's DataName.
    /// </summary>
    protected SCHET_SLUCH_ACCOMPLISHED(string DataName) : base(DataName)
    {  }

    protected SCHET_SLUCH_ACCOMPLISHED(IObjectDescription od, Apartment apartment, object pkValue) 
          : base(od, apartment, pkValue)
    {  }

    /// <summary>
    /// Deserialization constructor needed by the ISerializable pattern of a [Serializable] class;
    /// this class restores nothing of its own.
    /// </summary>
    protected SCHET_SLUCH_ACCOMPLISHED(SerializationInfo info, StreamingContext context) : base(info, context)
    {  }

    /// <summary>
    /// Overrides the base factory hook so that it returns this class for the given description,
    /// apartment and key, which lets such objects pass later casts to SCHET_SLUCH_ACCOMPLISHED.
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      return new SCHET_SLUCH_ACCOMPLISHED(od, apartment, pkValue);
    }

    protected override BaseObject KernelGetObject()
    {
      return new SCHET_SLUCH_ACCOMPLISHED (this.DataName);
    }
    #endregion

    #region Fields properties
    /// <summary>
    /// Each accessor looks its field up by constant and casts it, and the cast throws
    /// InvalidCastException if the stored field has another type. The accessor returns the field
    /// object itself, and callers read and write the value through it.
    /// </summary>
    public GuidField SchetSluchAccomplishedID
    {
      get
      {
        return (GuidField) this.Fields[aSchetSluchAccomplishedID];
      }
    }
    public StringField IDCASE
    {
      get
      {
        return (StringField) this.Fields[aIDCASE];
      }
    }
    public DateTimeField DATE_Z_1
    {
      get
      {
        return (DateTimeField) this.Fields[aDATE_Z_1];
      }
    }
    public DateTimeField DATE_Z_2
    {
      get
      {
        return (DateTimeField) this.Fields[aDATE_Z_2];
      }
    }
    public BoolField P_OTK
    {
      get
      {
        return (BoolField) this.Fields[aP_OTK];
      }
    }
    public DateTimeField NPR_DATE
    {
      get
      {
        return (DateTimeField) this.Fields[aNPR_DATE];
      }
    }
    public StringField NPR_N
    {
      get
      {
        return (StringField) this.Fields[aNPR_N];
      }
    }
    public IntField P_DISP2
    {
      get
      {
        return (IntField) this.Fields[aP_DISP2];
      }
    }
    #endregion

    #region Properties
    /// <summary>
    /// Reference getters cast the field's Value to the referenced entity type, and setters assign
    /// into the same field the getter reads.
    /// </summary>
    public V006_MEDICAL_TERMS USL_OK
    {
      get
      {
        return (V006_MEDICAL_TERMS)this.Fields[pUSL_OK].Value;
      }
      set 
      {
        this.Fields[pUSL_OK].Value = value;
      }
    }
    public F003_MO MO
    {
      get
      {
        return (F003_MO)this.Fields[pMO].Value;
      }
      set 
      {
        this.Fields[pMO].Value = value;
      }
    }
    public V009_RESULT RSLT
    {
      get
      {
        return (V009_RESULT)this.Fields[pRSLT].Value;
      }
      set 
      {
        this.Fields[pRSLT].Value = value;
      }
    }
    public V012_OUTCOME ISHOD
    {
      get
      {
        return (V012_OUTCOME)this.Fields[pISHOD].Value;
      }
      set 
      {
        this.Fields[pISHOD].Value = value;
      }
    }
    public SCHET_ZAP SchetZap
    {
      get
      {
        return (SCHET_ZAP)this.Fields[pSchetZap].Value;
      }
      set 
      {
        this.Fields[pSchetZap].Value = value;
      }
    }
    public V017_DISP_RESULT RSLT_D
    {
      get
      {
        return (V017_DISP_RESULT)this.Fields[pRSLT_D].Value;
      }
      set 
      {
        this.Fields[pRSLT_D].Value = value;
      }
    }
    public V008_MEDICAL_TYPE VIDPOM
    {
      get
      {
        return (V008_MEDICAL_TYPE)this.Fields[pVIDPOM].Value;
      }
      set 
      {
        this.Fields[pVIDPOM].Value = value;
      }
    }
    public V014_MEDICAL_FORM FOR_POM
    {
      get
      {
        return (V014_MEDICAL_FORM)this.Fields[pFOR_POM].Value;
      }
      set 
      {
        this.Fields[pFOR_POM].Value = value;
      }
    }
    public F003_MO NPR_MO
    {
      get
      {
        return (F003_MO)this.Fields[pNPR_MO].Value;
      }
      set 
      {
        this.Fields[pNPR_MO].Value = value;
      }
    }
    /// <summary>
    /// Child collections expose only a getter that returns the ChildList field itself, so callers
    /// change members through the list rather than by assigning a new one.
    /// </summary>
    public ChildList SchetSluchs
    {
      get
      {
        return (ChildList)this.Fields[cSchetSluchs];
      }
    }
    public ChildList SchetSluchSanks
    {
      get
      {
        return (ChildList)this.Fields[cSchetSluchSanks];
      }
    }
    #endregion

    #region GetInstance
    /// <summary>
    /// Hides the base GetInstance with a typed version. With no apartment the call goes to the
    /// static BaseObject factory, otherwise to that apartment, and both look up the _Entity name.
    /// Because isNew defaults to true, a call to GetInstance() with no arguments resolves here.
    /// </summary>
    public static new SCHET_SLUCH_ACCOMPLISHED GetInstance(bool isNew = true, Apartment apartment = null)
    {
      if (apartment == null)
      {
        return (SCHET_SLUCH_ACCOMPLISHED) BaseObject.GetInstance(_Entity, isNew);
      }
      else
      {
        return (SCHET_SLUCH_ACCOMPLISHED) apartment.GetInstance(_Entity, isNew);
      }
    }

    /// <summary>
    /// Finds an instance by primary key. A bool argument binds to the isNew overload above instead,
    /// so GetInstance(false) never reaches this method.
    /// </summary>
    public static new SCHET_SLUCH_ACCOMPLISHED GetInstance(object primaryKey, Apartment apartment = null)
    {
      if (apartment == null)
      {
        return (SCHET_SLUCH_ACCOMPLISHED) BaseObject.GetInstance(_Entity, primaryKey);
      }
      else
      {
        return (SCHET_SLUCH_ACCOMPLISHED) apartment.GetInstance(_Entity, primaryKey);
      }
    }
    #endregion

    /// <summary>
    /// This override adds nothing to the collection and does not call the base, so the entity
    /// supplies no commands for any context or request type.
    /// </summary>
    public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
    {
    }
  }
}
