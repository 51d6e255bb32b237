/*
 * Defines a file-header entity derived from VCLib.Entities.FILE that carries version, year, month,
 * dates and file name, references to a WORKER and a V016_DISPT, and the DispDirectFacts child
 * list. Values live in the inherited Fields collection under the string constants. Scalars and the
 * child list are returned as field objects, and references are returned as the objects stored in
 * the field Value. Several name constants are redeclared with new, so lookups in this class use
 * its own keys. GetInstance resolves objects by the _Entity name, either through a supplied
 * Apartment or through BaseObject.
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
  /// The protected SerializationInfo/StreamingContext constructor supplies the deserialization path
  /// this attribute relies on.
  /// </summary>
  [Serializable]
  public class DISP_DIRECT_FACT_FILE: VCLib.Entities.FILE
  {
    public const string aVERSION = "VERSION"; // Версия формата для файла
    /// <summary>
    /// The new modifier hides an inherited member with the same name, so unqualified uses inside
    /// this class, such as this.Fields[aReceivedDate], resolve to this constant.
    /// </summary>
    public new const string aReceivedDate = "ReceivedDate"; // Дата загрузки сведений
    public new const string aReceivedTime = "ReceivedTime"; // Дата загрузки сведений
    public const string aYEAR = "YEAR"; // Год формирования сведений
    public new const string aFILENAME = "FILENAME"; // Имя файла формата D_F
    public new const string aDATA = "DATA"; // Дата формирования сведений
    public const string chMONTH = "MONTH"; // Месяц формирования сведений
    public new const string pWorker = "Worker"; // Работник
    public const string pV016Dispt = "V016Dispt"; // Характер проведения диспансеризации / профилактического медицинского осмотра
    public const string cDispDirectFacts = "DispDirectFacts"; // Сведения о факте прохождения диспансеризации
    public const string ObjectDescription = "Файл фактов прохождения ПМ";
    public const string _Entity = "ISZL.DISP_DIRECT_FACT_FILE";

    public DISP_DIRECT_FACT_FILE()
      : base("ISZL.DISP_DIRECT_FACT_FILE")
    {
    }

    protected DISP_DIRECT_FACT_FILE(string DataName)
      : base(DataName)
    {
    }

    protected DISP_DIRECT_FACT_FILE(IObjectDescription od, Apartment apartment, object pkValue)
      : base(od, apartment, pkValue)
    {
    }

    protected DISP_DIRECT_FACT_FILE(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      : base (info, context)
    {
    }

    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      return new DISP_DIRECT_FACT_FILE(od, apartment, pkValue);
    }

    protected override BaseObject KernelGetObject()
    {
      return new DISP_DIRECT_FACT_FILE(DataName);
    }

    /// <summary>
    /// Holds constants 1 through 12, one per month as their comments name them. Being const int,
    /// their values are copied into each place that uses them.
    /// </summary>
    public static class _MONTH
    {
      public const int _1 = 1; //Январь
      public const int _2 = 2; //Февраль
      public const int _3 = 3; //Март
      public const int _4 = 4; //Апрель
      public const int _5 = 5; //Май
      public const int _6 = 6; //Июнь
      public const int _7 = 7; //Июль
      public const int _8 = 8; //Август
      public const int _9 = 9; //Сентябрь
      public const int _10 = 10; //Октябрь
      public const int _11 = 11; //Ноябрь
      public const int _12 = 12; //Декабрь
    }
    /// <summary>
    /// Each StepString wraps the matching name constant. The new modifier hides any inherited
    /// static field with the same name, such as ones declared on FILE.
    /// </summary>
    public static readonly new StepString siaVERSION = new StepString(aVERSION);
    public static readonly new StepString siaReceivedDate = new StepString(aReceivedDate);
    public static readonly new StepString siaReceivedTime = new StepString(aReceivedTime);
    public static readonly new StepString siaYEAR = new StepString(aYEAR);
    public static readonly new StepString siaFILENAME = new StepString(aFILENAME);
    public static readonly new StepString siaDATA = new StepString(aDATA);
    public static readonly new StepString sichMONTH = new StepString(chMONTH);
    public static readonly new StepString sipWorker = new StepString(pWorker);
    public static readonly new StepString sipV016Dispt = new StepString(pV016Dispt);
    public static readonly new StepString sicDispDirectFacts = new StepString(cDispDirectFacts);
    public PriteTra.Common.Fields.StringField VERSION
    {
      get
      {
        // Qualified and unqualified keys behave the same here, because the redeclared constants
        // hide the inherited ones.
        return (PriteTra.Common.Fields.StringField)this.Fields[DISP_DIRECT_FACT_FILE.aVERSION];
      }
    }
    public PriteTra.Common.Fields.DateTimeField ReceivedDate
    {
      get
      {
        return (PriteTra.Common.Fields.DateTimeField)this.Fields[aReceivedDate];
      }
    }
    /// <summary>
    /// ReceivedTime is typed as DateTimeField like ReceivedDate, but it is looked up under its own
    /// key, so the two values are stored separately.
    /// </summary>
    public PriteTra.Common.Fields.DateTimeField ReceivedTime
    {
      get
      {
        return (PriteTra.Common.Fields.DateTimeField)this.Fields[aReceivedTime];
      }
    }
    /// <summary>
    /// YEAR is a StringField, so any comparison or ordering on it is textual. For example, "2024"
    /// and "2024 " are different values.
    /// </summary>
    public PriteTra.Common.Fields.StringField YEAR
    {
      get
      {
        return (PriteTra.Common.Fields.StringField)this.Fields[DISP_DIRECT_FACT_FILE.aYEAR];
      }
    }
    public PriteTra.Common.Fields.StringField FILENAME
    {
      get
      {
        return (PriteTra.Common.Fields.StringField)this.Fields[aFILENAME];
      }
    }
    public PriteTra.Common.Fields.DateTimeField DATA
    {
      get
      {
        return (PriteTra.Common.Fields.DateTimeField)this.Fields[aDATA];
      }
    }
    /// <summary>
    /// Returned as a ChoiceField object. Callers read or set the selected value through the field.
    /// </summary>
    public PriteTra.Common.Fields.ChoiceField MONTH
    {
      get
      {
        return (PriteTra.Common.Fields.ChoiceField)this.Fields[DISP_DIRECT_FACT_FILE.chMONTH];
      }
    }
    /// <summary>
    /// Unlike the scalar fields, references are exposed by value: the getter casts
    /// Fields[pWorker].Value and the setter assigns into it.
    /// </summary>
    public WORKER Worker
    {
      get
      {
        return (WORKER)this.Fields[pWorker].Value;
      }
      set
      {
        this.Fields[pWorker].Value = value;
      }
    }
    public V016_DISPT V016Dispt
    {
      get
      {
        return (V016_DISPT)this.Fields[pV016Dispt].Value;
      }
      set
      {
        this.Fields[pV016Dispt].Value = value;
      }
    }
    /// <summary>
    /// Returns the collection field itself, not a copy, so changes made through it act on this
    /// object's own list.
    /// </summary>
    public ChildList DispDirectFacts
    {
      get
      {
        return (ChildList)this.Fields[cDispDirectFacts];
      }
    }

    /// <summary>
    /// With no arguments, or with a bool, this overload runs. A null apartment routes to
    /// BaseObject.GetInstance, and a non-null one to that apartment.
    /// </summary>
    public static DISP_DIRECT_FACT_FILE GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
    {
      if (apartment == null)
      {
        return (DISP_DIRECT_FACT_FILE)BaseObject.GetInstance(_Entity, isNew);
      }
      else
      {
        return (DISP_DIRECT_FACT_FILE)apartment.GetInstance(_Entity, isNew);
      }
    }

    /// <summary>
    /// Looks an object up by primary key. The cast throws InvalidCastException if the object
    /// returned is not this type.
    /// </summary>
    public static DISP_DIRECT_FACT_FILE GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
    {
      if (apartment == null)
      {
        return (DISP_DIRECT_FACT_FILE)BaseObject.GetInstance(_Entity, primaryKey);
      }
      else
      {
        return (DISP_DIRECT_FACT_FILE)apartment.GetInstance(_Entity, primaryKey);
      }
    }
  }
}
