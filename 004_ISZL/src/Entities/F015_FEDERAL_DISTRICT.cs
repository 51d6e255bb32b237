/*
 * Wraps one record type as a typed data object: an integer field, a string field and a pair of
 * date fields, each read from the inherited Fields collection by a string key and cast to its
 * field type. The static GetInstance overloads pass _Entity to the inherited lookup or to a given
 * Apartment and cast the result. The KernelGetObject overrides make sure new objects are of this
 * class.
 */
using System;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Common.Fields;
using PriteTra.Common.Functors;
using PriteTra.Common.Functions;
using PriteTra.Description;
using System.Runtime.Serialization;



namespace ISZL.Entities
{
  [Serializable]
  public class F015_FEDERAL_DISTRICT : ISZLDataObject
  {
    #region Constants

    #region Наименования полей

    /// <summary>
    /// KOD_OK is the only integer field here; its property casts to IntField, not StringField.
    /// </summary>
    public const string aKOD_OK = "KOD_OK";
    public const string aOKRNAME = "OKRNAME";
    public const string aDATEBEG = "DATEBEG";
    public const string aDATEEND = "DATEEND";

    #endregion

    public const string ObjectDescription = "Классификатор федеральных округов";
    public const string _Entity = "ISZL.F015_FEDERAL_DISTRICT";
    #endregion

    #region Конструкторы

    /// <summary>
    /// The literal matches _Entity, so objects made with new and those from GetInstance share one
    /// entity name.
    /// </summary>
    public F015_FEDERAL_DISTRICT()
      : base("ISZL.F015_FEDERAL_DISTRICT")
    {
    }

    protected F015_FEDERAL_DISTRICT(string DataName)
      : base(DataName)
    {
    }

    protected F015_FEDERAL_DISTRICT(IObjectDescription od, Apartment apartment, object pkValue)
      : base(od, apartment, pkValue)
    {
    }

    protected F015_FEDERAL_DISTRICT(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    #endregion

    #region Создание экземпляров объекта
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      return new F015_FEDERAL_DISTRICT(od, apartment, pkValue);
    }

    /// <summary>
    /// Reuses DataName so that a subclass created through the protected string constructor keeps
    /// its own name.
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
      return new F015_FEDERAL_DISTRICT(DataName);
    }

    #endregion

    #region Поля и навигационные свойства

    /// <summary>
    /// An explicit cast throws InvalidCastException if the field stored under the key has a
    /// different class.
    /// </summary>
    public IntField KOD_OK
    {
      get { return ((IntField)(Fields[aKOD_OK])); }
    }
    public StringField OKRNAME
    {
      get { return ((StringField)(Fields[aOKRNAME])); }
    }
    public DateTimeField DATEBEG
    {
      get { return ((DateTimeField)(Fields[aDATEBEG])); }
    }
    public DateTimeField DATEEND
    {
      get { return ((DateTimeField)(Fields[aDATEEND])); }
    }
    #endregion


    #region Механизм создания полей пути

    /// <summary>
    /// Path steps spelled like the field keys; the names must stay in step with the constants
    /// above.
    /// </summary>
    public static readonly StepString siaKOD_OK = new StepString("KOD_OK");
    public static readonly StepString siaOKRNAME = new StepString("OKRNAME");
    public static readonly StepString siaDATEBEG = new StepString("DATEBEG");
    public static readonly StepString siaDATEEND = new StepString("DATEEND");
    #endregion
    #region Методы

    /// <summary>
    /// A null apartment falls back to the inherited static GetInstance; isNew defaults to true.
    /// </summary>
    public static F015_FEDERAL_DISTRICT GetInstance(bool isNew = true, Apartment apartment = null)
    {
      if (apartment == null)
        return ((F015_FEDERAL_DISTRICT)(GetInstance(_Entity, isNew)));
      return ((F015_FEDERAL_DISTRICT)(apartment.GetInstance(_Entity, isNew)));
    }

    /// <summary>
    /// Lookup by primary key; a bool argument would bind to the overload above instead.
    /// </summary>
    public static F015_FEDERAL_DISTRICT GetInstance(object primaryKey, Apartment apartment = null)
    {
      if (apartment == null)
        return ((F015_FEDERAL_DISTRICT)(GetInstance(_Entity, primaryKey)));
      return ((F015_FEDERAL_DISTRICT)(apartment.GetInstance(_Entity, primaryKey)));
    }
    #endregion
  }
}
