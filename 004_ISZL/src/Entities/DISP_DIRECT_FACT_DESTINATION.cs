/*
 * Defines an entity that holds a Guid key, a DESTINATION_TYPE reference and a DISP_DIRECT_FACT
 * reference. Its values live in the inherited Fields collection, keyed by the string constants.
 * The key is returned as its field object, while the two references are read and written through
 * Fields[...].Value with a cast. Objects are obtained through the static GetInstance overloads,
 * and the framework builds concrete objects through the KernelGetObject overrides.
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

  /// <summary>
  /// Goes with the protected constructor taking SerializationInfo and StreamingContext, which has
  /// the signature .NET serialization calls to rebuild ISerializable objects.
  /// </summary>
  [Serializable]
  public class DISP_DIRECT_FACT_DESTINATION: ISZLDataObject
  {
    public const string aDispDirectFactDestinationID = "DispDirectFactDestinationID"; // Уникальный идентификатор назначения
    public const string pDestinationType = "DestinationType"; // Назначение
    public const string pDispDirectFact = "DispDirectFact"; // Факт прохождения диспансеризации
    public const string ObjectDescription = "Назначения";
    public const string _Entity = "ISZL.DISP_DIRECT_FACT_DESTINATION";

    public DISP_DIRECT_FACT_DESTINATION()
      : base("ISZL.DISP_DIRECT_FACT_DESTINATION")
    {
    }

    protected DISP_DIRECT_FACT_DESTINATION(string DataName)
      : base(DataName)
    {
    }

    protected DISP_DIRECT_FACT_DESTINATION(IObjectDescription od, Apartment apartment, object pkValue)
      : base(od, apartment, pkValue)
    {
    }

    protected DISP_DIRECT_FACT_DESTINATION(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      : base (info, context)
    {
    }

    /// <summary>
    /// Returns this concrete type so the casts in GetInstance succeed; any other type would make
    /// them throw InvalidCastException.
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      return new DISP_DIRECT_FACT_DESTINATION(od, apartment, pkValue);
    }

    protected override BaseObject KernelGetObject()
    {
      return new DISP_DIRECT_FACT_DESTINATION(DataName);
    }

    public static readonly new StepString siaDispDirectFactDestinationID = new StepString(aDispDirectFactDestinationID);
    public static readonly new StepString sipDestinationType = new StepString(pDestinationType);
    public static readonly new StepString sipDispDirectFact = new StepString(pDispDirectFact);
    /// <summary>
    /// Returns the field object, not its value, so callers reach the Guid through the field; a
    /// field of another type under this key makes the cast throw.
    /// </summary>
    public GuidField DispDirectFactDestinationID
    {
      get
      {
        return (GuidField)this.Fields[DISP_DIRECT_FACT_DESTINATION.aDispDirectFactDestinationID];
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
    /// GetInstance() and GetInstance(false) bind here because a bool argument matches exactly. Any
    /// other key type goes to the object overload. A null apartment falls back to the static
    /// BaseObject.GetInstance.
    /// </summary>
    public static DISP_DIRECT_FACT_DESTINATION GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
    {
      if (apartment == null)
      {
        return (DISP_DIRECT_FACT_DESTINATION)BaseObject.GetInstance(_Entity, isNew);
      }
      else
      {
        return (DISP_DIRECT_FACT_DESTINATION)apartment.GetInstance(_Entity, isNew);
      }
    }

    public static DISP_DIRECT_FACT_DESTINATION GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
    {
      if (apartment == null)
      {
        return (DISP_DIRECT_FACT_DESTINATION)BaseObject.GetInstance(_Entity, primaryKey);
      }
      else
      {
        return (DISP_DIRECT_FACT_DESTINATION)apartment.GetInstance(_Entity, primaryKey);
      }
    }
  }
}
