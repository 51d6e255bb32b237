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
  #region Объект: Половозрастная группа

  #region GENDER_AGE_GROUP

  /// <summary>
  /// Половозрастная группа
  /// </summary>
  [Serializable]
  public partial class GENDER_AGE_GROUP : ISZLDataObject
  {
            
    /// <summary>
    /// Конструктор
    /// </summary>
    public GENDER_AGE_GROUP():
      base(_Entity)
    {
    }            

    /// <summary>
    /// Конструктор 
    /// </summary>
    protected GENDER_AGE_GROUP(String DataName):
      base(DataName)
    {
    }

    /// <summary>
    /// Конструктор (IObjectDescription[] od, Apartment apartment[], Object pkValue)
    /// </summary>
    protected GENDER_AGE_GROUP(IObjectDescription od, Apartment apartment, object pkValue) :
      base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Конструктор (SerializationInfo info, StreamingContext context)
    /// </summary>
    protected GENDER_AGE_GROUP(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) :
       base(info, context) { }

    /// <summary>
    /// Factory hook used by the framework to materialise a persisted row: it must return this exact
    /// type, or the casts in GetInstance fail.
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      return new GENDER_AGE_GROUP(od, apartment, pkValue);
    }

    /// <summary>
    /// Factory hook for a blank instance that shares this object's DataName, so subclasses created
    /// through the protected name constructor keep their own entity name.
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
      return new GENDER_AGE_GROUP(DataName);
    }      

    #region Псевдонимы полей

    #region AddProperties

    /// <summary>
    /// Псевдоним для поля GenderAgeGroupID
    /// </summary>
    public const string aGenderAgeGroupID = "GenderAgeGroupID";

    /// <summary>
    /// Псевдоним для поля Name
    /// </summary>
    public const string aName = "Name";

    /// <summary>
    /// Псевдоним для поля AgeFrom
    /// </summary>
    public const string aAgeFrom = "AgeFrom";

    /// <summary>
    /// Псевдоним для поля AgeTo
    /// </summary>
    public const string aAgeTo = "AgeTo";

    /// <summary>
    /// Псевдоним для поля IsActive
    /// </summary>
    public const string aIsActive = "IsActive";

    #endregion

    #endregion      

    #region Свойства экземпляра

    #region AddProperties

    /// <summary>
    /// Поле: Первичный ключ
    /// </summary>
    public GuidField GenderAgeGroupID
    {
      get
      {
        // The cast assumes the entity description declares this field as a GUID field; changing
        // the field type in the description without changing this cast throws at access.
        return (GuidField) Fields[aGenderAgeGroupID];
      }
    }

    /// <summary>
    /// Поле: Наименование
    /// </summary>
    public StringField Name
    {
      get
      {
        return (StringField) Fields[aName];
      }
    }

    /// <summary>
    /// Поле: От (возраст)
    /// </summary>
    public IntField AgeFrom
    {
      get
      {
        return (IntField) Fields[aAgeFrom];
      }
    }

    /// <summary>
    /// Поле: До (возраст)
    /// </summary>
    public IntField AgeTo
    {
      get
      {
        return (IntField) Fields[aAgeTo];
      }
    }

    /// <summary>
    /// Поле: Признак актуального значения
    /// </summary>
    public BoolField IsActive
    {
      get
      {
        return (BoolField) Fields[aIsActive];
      }
    }

    #endregion

    #region AddProperties
                                  
    #endregion

    #region AddProperties

    #region Related

    #region V005_SEX

    /// <summary>
    /// Relation name for the sex of the group; it must match the relation key in the entity
    /// description, because Fields is indexed by this string.
    /// </summary>
    public const string pV005Sex = "V005Sex";

    public V005_SEX V005Sex
    {
      get
      {
        // The getter returns the related object, not a field wrapper, and is null when no sex is
        // linked.
        return (V005_SEX) Fields[pV005Sex].Value;
      }
      set
      {
        Fields[pV005Sex].Value = value;
      }
    }

    #endregion
    #endregion

    #region AddProperties

    #endregion
    #region AddProperties

    #endregion
    #region AddProperties

    #endregion
    #region AddProperties

    #endregion
    #region AddProperties

    #endregion
    #region AddProperties

    #endregion
    #endregion                          

    #endregion
 
    #region ИнициализацияОбъекта

    /// <summary>
    /// With no apartment the shared BaseObject factory is used; with one, the object is created
    /// inside that apartment so it joins the apartment's unit of work.
    /// </summary>
    public static GENDER_AGE_GROUP GetInstance(bool isNew = true, Apartment apartment = null)
    {
      if (apartment == null)
        return (GENDER_AGE_GROUP) BaseObject.GetInstance(_Entity, isNew);
      else
        return (GENDER_AGE_GROUP) apartment.GetInstance(_Entity, isNew);

    }

    /// <summary>
    /// Loads by primary key, here a GUID for GenderAgeGroupID; the cast fails if the key belongs to
    /// another entity.
    /// </summary>
    public static GENDER_AGE_GROUP GetInstance(object primaryKey, Apartment apartment = null)
    {
      if (apartment == null)
        return (GENDER_AGE_GROUP) BaseObject.GetInstance(_Entity, primaryKey);
      else
        return (GENDER_AGE_GROUP) apartment.GetInstance(_Entity, primaryKey);
    }

    #endregion

    #region AddProperties

    #region Static

    public const String ObjectDescription = "Половозрастная группа";
    /// <summary>
    /// Entity key used by every factory call in this class; renaming it breaks lookup of the
    /// description.
    /// </summary>
    public const String _Entity = "ISZL.GENDER_AGE_GROUP";

    #endregion

    #region Символы

    /// <summary>
    /// Символ поля GenderAgeGroupID
    /// Заметка: Первичный ключ
    /// </summary>
    public static readonly StepString siaGenderAgeGroupID = new StepString(aGenderAgeGroupID);

    /// <summary>
    /// Символ поля Name
    /// Заметка: Наименование
    /// </summary>
    public static readonly StepString siaName = new StepString(aName);

    /// <summary>
    /// Символ поля AgeFrom
    /// Заметка: От (возраст)
    /// </summary>
    public static readonly StepString siaAgeFrom = new StepString(aAgeFrom);

    /// <summary>
    /// Символ поля AgeTo
    /// Заметка: До (возраст)
    /// </summary>
    public static readonly StepString siaAgeTo = new StepString(aAgeTo);

    /// <summary>
    /// Символ поля IsActive
    /// Заметка: Признак актуального значения
    /// </summary>
    public static readonly StepString siaIsActive = new StepString(aIsActive);

    public static readonly StepString sipV005Sex = new StepString(pV005Sex);

    #region AddProperties

    #endregion

    #endregion
    #region AddProperties

    /// <summary>
    /// Инициализация объекта
    /// </summary>
    protected override void Initialize()
    {
      // Base initialisation runs first so the fields exist before the default below is assigned.
      base.Initialize();

      // Значение по умолчанию для поля: Признак актуального значения
      IsActive.Value = true;
    }

    #endregion

    #endregion
  }
  #endregion    
  #endregion
}
