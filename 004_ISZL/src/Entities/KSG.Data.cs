using System;

using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Cont;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Filtering;
using PriteTra.Site;

using VCLib.Common.Fields;
using VCLib.Entities;

namespace ISZL.Entities
{ 
  #region Объект: Классификатор КСГ

  #region KSG

  /// <summary>
  /// Классификатор КСГ
  /// </summary>
  [Serializable]
  public partial class KSG : ISZLDataObject
  {
            
    /// <summary>
    /// Конструктор
    /// </summary>
    public KSG():
      base(_Entity)
    {
    }            

    /// <summary>
    /// Конструктор 
    /// </summary>
    protected KSG(String DataName):
      base(DataName)
    {
    }

    /// <summary>
    /// Конструктор (IObjectDescription[] od, Apartment apartment[], Object pkValue)
    /// </summary>
    protected KSG(IObjectDescription od, Apartment apartment, object pkValue) :
      base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Конструктор (SerializationInfo info, StreamingContext context)
    /// </summary>
    protected KSG(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) :
       base(info, context) { }

    /// <summary>
    /// Factory hook used by the framework to materialise a persisted KSG row; it must return this
    /// exact type.
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      return new KSG(od, apartment, pkValue);
    }

    protected override BaseObject KernelGetObject()
    {
      return new KSG(DataName);
    }      

    #region Псевдонимы полей

    #region AddProperties

    /// <summary>
    /// Псевдоним для поля KsgID
    /// </summary>
    public const string aKsgID = "KsgID";

    /// <summary>
    /// Псевдоним для поля KSGCode
    /// </summary>
    public const string aKSGCode = "KSGCode";

    /// <summary>
    /// Псевдоним для поля Name
    /// </summary>
    public const string aName = "Name";

    /// <summary>
    /// Псевдоним для поля StartDate
    /// </summary>
    public const string aStartDate = "StartDate";

    /// <summary>
    /// Псевдоним для поля FinishDate
    /// </summary>
    public const string aFinishDate = "FinishDate";

    /// <summary>
    /// Псевдоним для поля TreatmentDays
    /// </summary>
    public const string aTreatmentDays = "TreatmentDays";

    /// <summary>
    /// Псевдоним для поля TreatmentDaysDaily
    /// </summary>
    public const string aTreatmentDaysDaily = "TreatmentDaysDaily";

    #endregion

    #endregion      

    #region Свойства экземпляра

    #region AddProperties

    /// <summary>
    /// Поле: Первичный ключ
    /// </summary>
    public GuidField KsgID
    {
      get
      {
        return (GuidField) Fields[aKsgID];
      }
    }

    /// <summary>
    /// Поле: КСГ
    /// </summary>
    public StringField KSGCode
    {
      get
      {
        return (StringField) Fields[aKSGCode];
      }
    }

    /// <summary>
    /// Поле: Наименование КСГ
    /// </summary>
    public StringField Name
    {
      get
      {
        return (StringField) Fields[aName];
      }
    }

    /// <summary>
    /// Поле: Дата начала действия
    /// </summary>
    public DateTimeField StartDate
    {
      get
      {
        // Start and finish dates bound the period in which this group applies; nothing in this
        // class checks that start precedes finish.
        return (DateTimeField) Fields[aStartDate];
      }
    }

    /// <summary>
    /// Поле: Дата окончания действия
    /// </summary>
    public DateTimeField FinishDate
    {
      get
      {
        return (DateTimeField) Fields[aFinishDate];
      }
    }

    /// <summary>
    /// Поле: Среднее количество дней лечения
    /// </summary>
    public IntField TreatmentDays
    {
      get
      {
        // Average length of treatment in days, stored as a whole number.
        return (IntField) Fields[aTreatmentDays];
      }
    }

    /// <summary>
    /// Поле: Число в/д
    /// </summary>
    public IntField TreatmentDaysDaily
    {
      get
      {
        return (IntField) Fields[aTreatmentDaysDaily];
      }
    }

    #endregion

    #region AddProperties
                                  
    #endregion

    #region AddProperties

    #region Related

    #region ENUMS

    /// <summary>
    /// Difficulty and Complexity both point to the shared VCLib ENUMS directory, told apart only by
    /// relation name, so the two strings must stay distinct.
    /// </summary>
    public const string pDifficulty = "Difficulty";

    public VCLib.Entities.ENUMS Difficulty
    {
      get
      {
        // Returns the linked enum entry, or null when none is set.
        return (VCLib.Entities.ENUMS) Fields[pDifficulty].Value;
      }
      set
      {
        Fields[pDifficulty].Value = value;
      }
    }

    #endregion

    #region ENUMS

    /// <summary>
    /// Second relation to ENUMS; swapping it with Difficulty would silently exchange the two
    /// values.
    /// </summary>
    public const string pComplexity = "Complexity";

    public VCLib.Entities.ENUMS Complexity
    {
      get
      {
        return (VCLib.Entities.ENUMS) Fields[pComplexity].Value;
      }
      set
      {
        Fields[pComplexity].Value = value;
      }
    }

    #endregion
    #endregion
    #endregion

    #endregion

    #region ИнициализацияОбъекта

    /// <summary>
    /// Without an apartment the shared factory is used; with one, the new object joins that
    /// apartment.
    /// </summary>
    public static KSG GetInstance(bool isNew = true, Apartment apartment = null)
    {
      if (apartment == null)
        return (KSG) BaseObject.GetInstance(_Entity, isNew);
      else
        return (KSG) apartment.GetInstance(_Entity, isNew);

    }

    /// <summary>
    /// Key is the GUID KsgID.
    /// </summary>
    public static KSG GetInstance(object primaryKey, Apartment apartment = null)
    {
      if (apartment == null)
        return (KSG) BaseObject.GetInstance(_Entity, primaryKey);
      else
        return (KSG) apartment.GetInstance(_Entity, primaryKey);
    }

    #endregion

    #region AddProperties

    #region Static

    public const String ObjectDescription = "Классификатор КСГ";
    public const String _Entity = "ISZL.KSG";

    #endregion

    #region Символы

    /// <summary>
    /// Символ поля KsgID
    /// Заметка: Первичный ключ
    /// </summary>
    public static readonly StepString siaKsgID = new StepString(aKsgID);

    /// <summary>
    /// Символ поля KSGCode
    /// Заметка: КСГ
    /// </summary>
    public static readonly StepString siaKSGCode = new StepString(aKSGCode);

    /// <summary>
    /// Символ поля Name
    /// Заметка: Наименование КСГ
    /// </summary>
    public static readonly StepString siaName = new StepString(aName);

    /// <summary>
    /// Символ поля StartDate
    /// Заметка: Дата начала действия
    /// </summary>
    public static readonly StepString siaStartDate = new StepString(aStartDate);

    /// <summary>
    /// Символ поля FinishDate
    /// Заметка: Дата окончания действия
    /// </summary>
    public static readonly StepString siaFinishDate = new StepString(aFinishDate);

    /// <summary>
    /// Символ поля TreatmentDays
    /// Заметка: Среднее количество дней лечения
    /// </summary>
    public static readonly StepString siaTreatmentDays = new StepString(aTreatmentDays);

    /// <summary>
    /// Символ поля TreatmentDaysDaily
    /// Заметка: Число в/д
    /// </summary>
    public static readonly StepString siaTreatmentDaysDaily = new StepString(aTreatmentDaysDaily);

    public static readonly StepString sipDifficulty = new StepString(pDifficulty);

    public static readonly StepString sipComplexity = new StepString(pComplexity);

    #region AddProperties

    #endregion

    #endregion
    #endregion
  }
  #endregion    
  #endregion
}
