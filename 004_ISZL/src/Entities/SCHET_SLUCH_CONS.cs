/*
 * Defines SCHET_SLUCH_CONS, an ISZLDataObject entity with a GUID key, a date field, an integer
 * field and a reference to a SCHET_SLUCH, all reached by name through the inherited Fields
 * collection. Its constructors and KernelGetObject overrides follow the same pattern as the other
 * entities here. The static GetInstance overloads fetch a new or keyed instance, either globally
 * or from a given Apartment.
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
  /// <summary>
  /// The class is marked serializable, and deserialization calls the protected SerializationInfo
  /// constructor below.
  /// </summary>
  [Serializable()]
  public class SCHET_SLUCH_CONS: ISZLDataObject
  {

    #region Constants
    /// <summary>
    /// a-names key typed field objects, while p-names key fields whose Value holds another entity.
    /// </summary>
    public const String aSchetSluchConsID     = "SchetSluchConsID";
    public const String aDT_CONS              = "DT_CONS";
    public const String aPR_CONS              = "PR_CONS";
    public const String pSchetSluch           = "SchetSluch";
    public const String pN019OnkCons         = "N019OnkCons";
    public const String ObjectDescription     = "Сведения о проведении консилиума";
    public const String _Entity               = "ISZL.SCHET_SLUCH_CONS";
    #endregion

    #region Step strings
    /// <summary>
    /// Each step string repeats the text of its constant.
    /// </summary>
    public static readonly StepString siaSchetSluchConsID   = new StepString("SchetSluchConsID");
    public static readonly StepString siaDT_CONS            = new StepString("DT_CONS");
    public static readonly StepString siaPR_CONS            = new StepString("PR_CONS");
    public static readonly StepString sipSchetSluch         = new StepString("SchetSluch");
    public static readonly StepString sipN019OnkCons        = new StepString("N019OnkCons");
    #endregion

    #region Contructors
    public SCHET_SLUCH_CONS() : base("ISZL.SCHET_SLUCH_CONS")
    {  }

    protected SCHET_SLUCH_CONS(string DataName) : base(DataName)
    {  }

    protected SCHET_SLUCH_CONS(IObjectDescription od, Apartment apartment, object pkValue) 
          : base(od, apartment, pkValue)
    {  }

    protected SCHET_SLUCH_CONS(SerializationInfo info, StreamingContext context) : base(info, context)
    {  }

    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      return new SCHET_SLUCH_CONS(od, apartment, pkValue);
    }

    protected override BaseObject KernelGetObject()
    {
      return new SCHET_SLUCH_CONS (this.DataName);
    }
    #endregion

    #region Fields properties
    public GuidField SchetSluchConsID
    {
      get
      {
        return (GuidField) this.Fields[aSchetSluchConsID];
      }
    }
    public DateTimeField DT_CONS
    {
      get
      {
        return (DateTimeField) this.Fields[aDT_CONS];
      }
    }
    /// <summary>
    /// Returns the field object itself, and the cast throws if the stored field is not an IntField.
    /// </summary>
    public IntField PR_CONS
    {
      get
      {
        return (IntField) this.Fields[aPR_CONS];
      }
    }
    #endregion

    #region Properties
    /// <summary>
    /// The getter casts the field's Value to SCHET_SLUCH, and the setter writes the given entity
    /// into that same field.
    /// </summary>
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
    #endregion

    #region GetInstance
    /// <summary>
    /// If apartment is null, the lookup uses the static BaseObject factory, otherwise the
    /// apartment's own factory; both are keyed by _Entity.
    /// </summary>
    public static new SCHET_SLUCH_CONS GetInstance(bool isNew = true, Apartment apartment = null)
    {
      if (apartment == null)
      {
        return (SCHET_SLUCH_CONS) BaseObject.GetInstance(_Entity, isNew);
      }
      else
      {
        return (SCHET_SLUCH_CONS) apartment.GetInstance(_Entity, isNew);
      }
    }

    /// <summary>
    /// A bool argument binds to the isNew overload instead, so only keys not typed as bool reach
    /// this one.
    /// </summary>
    public static new SCHET_SLUCH_CONS GetInstance(object primaryKey, Apartment apartment = null)
    {
      if (apartment == null)
      {
        return (SCHET_SLUCH_CONS) BaseObject.GetInstance(_Entity, primaryKey);
      }
      else
      {
        return (SCHET_SLUCH_CONS) apartment.GetInstance(_Entity, primaryKey);
      }
    }
    #endregion

  }
}
