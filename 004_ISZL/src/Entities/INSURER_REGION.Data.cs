using System;
using System.Drawing;

using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Collections;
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
  #region Объект: Регион Страхователя

  #region INSURER_REGION

  /// <summary>
  /// Регион Страхователя
  /// </summary>
  [Serializable]
  public partial class INSURER_REGION : ISZLDataObject
  {
            
    /// <summary>
    /// Конструктор
    /// </summary>
    public INSURER_REGION():
      base(_Entity)
    {
    }            

    /// <summary>
    /// Конструктор 
    /// </summary>
    protected INSURER_REGION(String DataName):
      base(DataName)
    {
    }

    /// <summary>
    /// Конструктор (IObjectDescription[] od, Apartment apartment[], Object pkValue)
    /// </summary>
    protected INSURER_REGION(IObjectDescription od, Apartment apartment, object pkValue) :
      base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Конструктор (SerializationInfo info, StreamingContext context)
    /// </summary>
    protected INSURER_REGION(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) :
       base(info, context) { }

    /// <summary>
    /// Factory hook used by the framework to materialise a persisted region; it must return this
    /// exact type for the GetInstance casts.
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      return new INSURER_REGION(od, apartment, pkValue);
    }

    protected override BaseObject KernelGetObject()
    {
      return new INSURER_REGION(DataName);
    }      

    #region Псевдонимы полей

    #region AddProperties

    /// <summary>
    /// Псевдоним для поля InsurerRegionID
    /// </summary>
    public const string aInsurerRegionID = "InsurerRegionID";

    /// <summary>
    /// Псевдоним для поля Name
    /// </summary>
    public const string aName = "Name";

    /// <summary>
    /// Псевдоним для поля LeftIndex
    /// </summary>
    public const string aLeftIndex = "LeftIndex";

    /// <summary>
    /// Псевдоним для поля RightIndex
    /// </summary>
    public const string aRightIndex = "RightIndex";

    /// <summary>
    /// Псевдоним для поля TreeLevel
    /// </summary>
    public const string aTreeLevel = "TreeLevel";

    #endregion

    #endregion      

    #region Свойства экземпляра

    #region AddProperties

    /// <summary>
    /// Поле: Первичный ключ
    /// </summary>
    public StringField InsurerRegionID
    {
      get
      {
        // The primary key here is a string, not a GUID, so GetInstance(primaryKey) expects a
        // string value.
        return (StringField) Fields[aInsurerRegionID];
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
    /// Поле: Левый индекс
    /// </summary>
    public IntField LeftIndex
    {
      get
      {
        // Left and right indexes with TreeLevel store the region tree as nested intervals
        // alongside ParentID; the code here only maps them and keeps nothing in sync.
        return (IntField) Fields[aLeftIndex];
      }
    }

    /// <summary>
    /// Поле: Правый индекс
    /// </summary>
    public IntField RightIndex
    {
      get
      {
        return (IntField) Fields[aRightIndex];
      }
    }

    /// <summary>
    /// Поле: Уровень
    /// </summary>
    public IntField TreeLevel
    {
      get
      {
        return (IntField) Fields[aTreeLevel];
      }
    }

    #endregion

    #region AddProperties
                                  
    #endregion

    #region AddProperties

    #region Related

    #region ParentID

    /// <summary>
    /// Self-reference to the parent region; null for a root, and it is the source of the Children
    /// list.
    /// </summary>
    public const string pParentID = "ParentID";

    public INSURER_REGION ParentID
    {
      get
      {
        // Returns the parent object itself, or null at the top of the tree.
        return (INSURER_REGION) Fields[pParentID].Value;
      }
      set
      {
        Fields[pParentID].Value = value;
      }
    }

    #endregion

    #region REGION

    /// <summary>
    /// Relation to the general region directory, separate from the insurer-region hierarchy.
    /// </summary>
    public const string pRegion = "Region";

    public REGION Region
    {
      get
      {
        return (REGION) Fields[pRegion].Value;
      }
      set
      {
        Fields[pRegion].Value = value;
      }
    }

    #endregion
    #endregion

    #region AddProperties

    #region Children

    public const string cChildren = "Children";

    public ChildList Children
    {
      get
      {
        // Children is read-only here; the list is a field supplied by the framework, so items are
        // changed through the list, not by replacing it.
        return (ChildList) Fields[cChildren];
      }
    }

    #endregion
    #endregion
    #endregion

    #endregion

    #region ИнициализацияОбъекта

    /// <summary>
    /// Without an apartment the shared factory is used; with one, the object belongs to that
    /// apartment.
    /// </summary>
    public static INSURER_REGION GetInstance(bool isNew = true, Apartment apartment = null)
    {
      if (apartment == null)
        return (INSURER_REGION) BaseObject.GetInstance(_Entity, isNew);
      else
        return (INSURER_REGION) apartment.GetInstance(_Entity, isNew);

    }

    /// <summary>
    /// The key passed here must be the string InsurerRegionID.
    /// </summary>
    public static INSURER_REGION GetInstance(object primaryKey, Apartment apartment = null)
    {
      if (apartment == null)
        return (INSURER_REGION) BaseObject.GetInstance(_Entity, primaryKey);
      else
        return (INSURER_REGION) apartment.GetInstance(_Entity, primaryKey);
    }

    #endregion

    #region AddProperties

    #region Static

    public const String ObjectDescription = "Регион Страхователя";
    public const String _Entity = "ISZL.INSURER_REGION";

    #endregion

    #region Символы

    /// <summary>
    /// Символ поля InsurerRegionID
    /// Заметка: Первичный ключ
    /// </summary>
    public static readonly StepString siaInsurerRegionID = new StepString(aInsurerRegionID);

    /// <summary>
    /// Символ поля Name
    /// Заметка: Наименование
    /// </summary>
    public static readonly StepString siaName = new StepString(aName);

    /// <summary>
    /// Символ поля LeftIndex
    /// Заметка: Левый индекс
    /// </summary>
    public static readonly StepString siaLeftIndex = new StepString(aLeftIndex);

    /// <summary>
    /// Символ поля RightIndex
    /// Заметка: Правый индекс
    /// </summary>
    public static readonly StepString siaRightIndex = new StepString(aRightIndex);

    /// <summary>
    /// Символ поля TreeLevel
    /// Заметка: Уровень
    /// </summary>
    public static readonly StepString siaTreeLevel = new StepString(aTreeLevel);

    public static readonly StepString sipParentID = new StepString(pParentID);

    public static readonly StepString sipRegion = new StepString(pRegion);

    public static readonly StepString sicChildren = new StepString(cChildren);

    #region AddProperties

    #endregion

    #endregion
    #endregion
  }
  #endregion    
  #endregion
}
