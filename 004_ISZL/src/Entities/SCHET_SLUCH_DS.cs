/*
 * Defines SCHET_SLUCH_DS, an ISZLDataObject entity with a GUID key, a string field MKB, a bool
 * field DS2_PR, two choice fields and a reference to a SCHET_SLUCH. Nested static classes hold
 * integer code constants named after the two choice fields. As in the other entities, values are
 * reached by name through Fields, and instances come from GetInstance, either globally or through
 * an Apartment.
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
  public class SCHET_SLUCH_DS: ISZLDataObject
  {
    #region Choice descriptions
    /// <summary>
    /// Codes 0 and 1 are grouped under the MKBType choice name. They are plain constants, and
    /// nothing in this class checks the choice field against them.
    /// </summary>
    public static class _MKBType
    {
      public const Int32 _0 = 0;
      public const Int32 _1 = 1;
    }
    /// <summary>
    /// Codes 1, 2 and 3 for PR_DS2_N. This range starts at 1, unlike _MKBType, so 0 is not among
    /// them.
    /// </summary>
    public static class _PR_DS2_N
    {
      public const Int32 _1 = 1;
      public const Int32 _2 = 2;
      public const Int32 _3 = 3;
    }
    #endregion

    #region Constants
    public const String aSchetSluchDsID       = "SchetSluchDsID";
    public const String aMKB                  = "MKB";
    public const String aDS2_PR               = "DS2_PR";
    /// <summary>
    /// ch-names key the ChoiceField accessors below and are kept apart from the a-names of plain
    /// fields.
    /// </summary>
    public const String chMKBType             = "MKBType";
    public const String chPR_DS2_N            = "PR_DS2_N";
    public const String pSchetSluch           = "SchetSluch";
    public const String ObjectDescription     = "Диагноз в случае";
    public const String _Entity               = "ISZL.SCHET_SLUCH_DS";
    #endregion

    #region Step strings
    public static readonly StepString siaSchetSluchDsID     = new StepString("SchetSluchDsID");
    public static readonly StepString siaMKB                = new StepString("MKB");
    public static readonly StepString siaDS2_PR             = new StepString("DS2_PR");
    public static readonly StepString sichMKBType           = new StepString("MKBType");
    public static readonly StepString sichPR_DS2_N          = new StepString("PR_DS2_N");
    public static readonly StepString sipSchetSluch         = new StepString("SchetSluch");
    #endregion

    #region Contructors
    public SCHET_SLUCH_DS() : base("ISZL.SCHET_SLUCH_DS")
    {  }

    protected SCHET_SLUCH_DS(string DataName) : base(DataName)
    {  }

    protected SCHET_SLUCH_DS(IObjectDescription od, Apartment apartment, object pkValue) 
          : base(od, apartment, pkValue)
    {  }

    protected SCHET_SLUCH_DS(SerializationInfo info, StreamingContext context) : base(info, context)
    {  }

    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      return new SCHET_SLUCH_DS(od, apartment, pkValue);
    }

    protected override BaseObject KernelGetObject()
    {
      return new SCHET_SLUCH_DS (this.DataName);
    }
    #endregion

    #region Fields properties
    public GuidField SchetSluchDsID
    {
      get
      {
        return (GuidField) this.Fields[aSchetSluchDsID];
      }
    }
    public StringField MKB
    {
      get
      {
        return (StringField) this.Fields[aMKB];
      }
    }
    public BoolField DS2_PR
    {
      get
      {
        return (BoolField) this.Fields[aDS2_PR];
      }
    }
    /// <summary>
    /// Returns the ChoiceField itself, and the cast throws if the stored field has another type.
    /// </summary>
    public ChoiceField MKBType
    {
      get
      {
        return (ChoiceField) this.Fields[chMKBType];
      }
    }
    public ChoiceField PR_DS2_N
    {
      get
      {
        return (ChoiceField) this.Fields[chPR_DS2_N];
      }
    }
    #endregion

    #region Properties
    /// <summary>
    /// The getter casts the field's Value to SCHET_SLUCH, and the setter stores into that same
    /// field.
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
    /// A call to GetInstance() with no arguments lands here with isNew true, because the key
    /// overload needs a key.
    /// </summary>
    public static new SCHET_SLUCH_DS GetInstance(bool isNew = true, Apartment apartment = null)
    {
      if (apartment == null)
      {
        return (SCHET_SLUCH_DS) BaseObject.GetInstance(_Entity, isNew);
      }
      else
      {
        return (SCHET_SLUCH_DS) apartment.GetInstance(_Entity, isNew);
      }
    }

    /// <summary>
    /// A bool argument binds to the overload above, so a key passed here must not be typed as bool.
    /// </summary>
    public static new SCHET_SLUCH_DS GetInstance(object primaryKey, Apartment apartment = null)
    {
      if (apartment == null)
      {
        return (SCHET_SLUCH_DS) BaseObject.GetInstance(_Entity, primaryKey);
      }
      else
      {
        return (SCHET_SLUCH_DS) apartment.GetInstance(_Entity, primaryKey);
      }
    }
    #endregion

  }
}
