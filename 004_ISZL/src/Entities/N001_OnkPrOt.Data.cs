/*
 * Defines the contraindication and refusal classifier entity, stored as ISZL.N001_OnkPrOt, with an
 * integer code, a name, validity start and end dates and a Guid primary key. Instances are created
 * through the GetInstance overloads, which go to BaseObject or a given Apartment, and the
 * KernelGetObject overrides return this concrete type. Fields are read through the Fields
 * collection by the alias constants, which the StepString symbols also wrap.
 */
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
  #region Объект: Классификатор противопоказаний и отказов

  #region N001_OnkPrOt

  [Serializable]
  public partial class N001_OnkPrOt : ISZLDataObject
  {
            
    public N001_OnkPrOt():
      base(_Entity)
    {
    }            

    protected N001_OnkPrOt(String DataName):
      base(DataName)
    {
    }

    protected N001_OnkPrOt(IObjectDescription od, Apartment apartment, object pkValue) :
      base(od, apartment, pkValue)
    {
    }

    protected N001_OnkPrOt(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) :
       base(info, context) { }

    /// <summary>
    /// Returns a new N001_OnkPrOt built from the description, apartment and key.
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      return new N001_OnkPrOt(od, apartment, pkValue);
    }

    protected override BaseObject KernelGetObject()
    {
      return new N001_OnkPrOt(DataName);
    }      

    #region Псевдонимы полей

    #region AddProperties

    /// <summary>
    /// This is an integer classifier code, not the primary key. The key is the Guid field named by
    /// aN001ID.
    /// </summary>
    public const string aID_PrOt = "ID_PrOt";

    public const string aPrOt_NAME = "PrOt_NAME";

    /// <summary>
    /// DATEBEG and DATEEND bound the period that the record's information applies to, per their
    /// field comments. This class sets neither of them.
    /// </summary>
    public const string aDATEBEG = "DATEBEG";

    public const string aDATEEND = "DATEEND";

    public const string aN001ID = "N001ID";

    #endregion

    #endregion      

    #region Свойства экземпляра

    #region AddProperties

    /// <summary>
    /// Поле: Код противопоказания или отказа
    /// </summary>
    public IntField ID_PrOt
    {
      // The cast throws InvalidCastException if the field under this key is not an IntField.
      get{ return (IntField) Fields[aID_PrOt]; }
    }

    /// <summary>
    /// Поле: Наименование противопоказанияы или отказа
    /// </summary>
    public StringField PrOt_NAME
    {
      get{ return (StringField) Fields[aPrOt_NAME]; }
    }

    /// <summary>
    /// Поле: Дата начала действия информации
    /// </summary>
    public DateTimeField DATEBEG
    {
      get{ return (DateTimeField) Fields[aDATEBEG]; }
    }

    /// <summary>
    /// Поле: Дата окончания действия информации
    /// </summary>
    public DateTimeField DATEEND
    {
      get{ return (DateTimeField) Fields[aDATEEND]; }
    }

    /// <summary>
    /// Поле: Первичный ключ
    /// </summary>
    public GuidField N001ID
    {
      get{ return (GuidField) Fields[aN001ID]; }
    }

    #endregion
    #endregion                          

    #region ИнициализацияОбъекта

    /// <summary>
    /// With no apartment, the new or blank instance comes from BaseObject, and otherwise the
    /// apartment provides it.
    /// </summary>
    public static N001_OnkPrOt GetInstance(bool isNew = true, Apartment apartment = null)
    {
      if (apartment == null)
        return (N001_OnkPrOt) BaseObject.GetInstance(_Entity, isNew);
      else
        return (N001_OnkPrOt) apartment.GetInstance(_Entity, isNew);

    }

    /// <summary>
    /// Looks up by primaryKey through the same two routes. Passing a bool selects the overload
    /// above instead.
    /// </summary>
    public static N001_OnkPrOt GetInstance(object primaryKey, Apartment apartment = null)
    {
      if (apartment == null)
        return (N001_OnkPrOt) BaseObject.GetInstance(_Entity, primaryKey);
      else
        return (N001_OnkPrOt) apartment.GetInstance(_Entity, primaryKey);
    }

    #endregion

    #region Описание сущности: Классификатор противопоказаний и отказов

    public const String ObjectDescription = "Классификатор противопоказаний и отказов";
    /// <summary>
    /// Entity name passed to the parameterless constructor and to both factories.
    /// </summary>
    public const String _Entity = "ISZL.N001_OnkPrOt";

    #region Символы

    public static readonly StepString siaID_PrOt = new StepString(aID_PrOt);

    public static readonly StepString siaPrOt_NAME = new StepString(aPrOt_NAME);

    public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);

    public static readonly StepString siaDATEEND = new StepString(aDATEEND);

    public static readonly StepString siaN001ID = new StepString(aN001ID);

    #endregion

    #endregion

  }
  #endregion    
  #endregion
}
