/*
 * Defines SCHET_SLUCH_DEST, an ISZLDataObject entity with a GUID key and two references: one to a
 * SCHET_SLUCH under the field name OmsSchetSluch, and one to a DESTINATION_TYPE. Values live in
 * the inherited Fields collection and are looked up by the name constants. Instances come from the
 * GetInstance overloads, either globally or through an Apartment.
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
  public class SCHET_SLUCH_DEST: ISZLDataObject
  {

    #region Constants
    public const String aSchetSluchDestID     = "SchetSluchDestID";
    public const String pOmsSchetSluch        = "OmsSchetSluch";
    public const String pDestinationType      = "DestinationType";
    /// <summary>
    /// The caption text is the same as SCHET_SLUCH_NAZ's, so the caption alone does not tell the
    /// two entities apart, but _Entity does.
    /// </summary>
    public const String ObjectDescription     = "Назначения";
    public const String _Entity               = "ISZL.SCHET_SLUCH_DEST";
    #endregion

    #region Step strings
    public static readonly StepString siaSchetSluchDestID   = new StepString("SchetSluchDestID");
    public static readonly StepString sipOmsSchetSluch      = new StepString("OmsSchetSluch");
    public static readonly StepString sipDestinationType    = new StepString("DestinationType");
    #endregion

    #region Contructors
    /// <summary>
    /// The literal matches _Entity, so objects built directly carry the name that the factories
    /// use.
    /// </summary>
    public SCHET_SLUCH_DEST() : base("ISZL.SCHET_SLUCH_DEST")
    {  }

    protected SCHET_SLUCH_DEST(string DataName) : base(DataName)
    {  }

    protected SCHET_SLUCH_DEST(IObjectDescription od, Apartment apartment, object pkValue) 
          : base(od, apartment, pkValue)
    {  }

    protected SCHET_SLUCH_DEST(SerializationInfo info, StreamingContext context) : base(info, context)
    {  }

    /// <summary>
    /// Returns this class for the given description, apartment and key, so an object made through
    /// this hook passes casts to SCHET_SLUCH_DEST.
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      return new SCHET_SLUCH_DEST(od, apartment, pkValue);
    }

    protected override BaseObject KernelGetObject()
    {
      return new SCHET_SLUCH_DEST (this.DataName);
    }
    #endregion

    #region Fields properties
    public GuidField SchetSluchDestID
    {
      get
      {
        return (GuidField) this.Fields[aSchetSluchDestID];
      }
    }
    #endregion

    #region Properties
    /// <summary>
    /// The field key here is OmsSchetSluch, not SchetSluch as in the sibling entities. The getter
    /// casts Value, and the setter writes into the same field.
    /// </summary>
    public SCHET_SLUCH OmsSchetSluch
    {
      get
      {
        return (SCHET_SLUCH)this.Fields[pOmsSchetSluch].Value;
      }
      set 
      {
        this.Fields[pOmsSchetSluch].Value = value;
      }
    }
    public DESTINATION_TYPE DestinationType
    {
      get
      {
        return (DESTINATION_TYPE)this.Fields[pDestinationType].Value;
      }
      set 
      {
        this.Fields[pDestinationType].Value = value;
      }
    }
    #endregion

    #region GetInstance
    /// <summary>
    /// isNew defaults to true, and a null apartment sends the call to the static BaseObject
    /// factory.
    /// </summary>
    public static new SCHET_SLUCH_DEST GetInstance(bool isNew = true, Apartment apartment = null)
    {
      if (apartment == null)
      {
        return (SCHET_SLUCH_DEST) BaseObject.GetInstance(_Entity, isNew);
      }
      else
      {
        return (SCHET_SLUCH_DEST) apartment.GetInstance(_Entity, isNew);
      }
    }

    public static new SCHET_SLUCH_DEST GetInstance(object primaryKey, Apartment apartment = null)
    {
      if (apartment == null)
      {
        return (SCHET_SLUCH_DEST) BaseObject.GetInstance(_Entity, primaryKey);
      }
      else
      {
        return (SCHET_SLUCH_DEST) apartment.GetInstance(_Entity, primaryKey);
      }
    }
    #endregion

  }
}
