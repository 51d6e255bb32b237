/*
 * Extends ORGANIZATION with one extra string field and a property name, and adds its own checks on
 * the inherited Name and Code fields. InternalValidate first collects the base errors, then
 * records a message against ORGANIZATION's path steps when Name is empty, when Code is empty or
 * when Code is longer than two characters. The static DataType and the GetInstance overloads both
 * use _Entity. The KernelGetObject overrides create objects of this class.
 */
using System;
using PriteTra;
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
  public class FOND : ORGANIZATION
  {
    /// <summary>
    /// Built from the _Entity constant; as a const, _Entity already has its value when this static
    /// field is initialised.
    /// </summary>
    public static readonly DataType DataType = new DataType(_Entity);
    #region Constants

    #region Наименования полей

    public const string aRegRefNumberTemplate = "RegRefNumberTemplate";

    #endregion

    #region Наименования свойств

    /// <summary>
    /// A property name, kept in a separate region from the field names; only its path step
    /// sipF_001_Tfoms uses it in this class.
    /// </summary>
    public const string pF_001_Tfoms = "F_001_Tfoms";

    #endregion

    public const string ObjectDescription = "Территориальный фонд ОМС";
    public const string _Entity = "ISZL.FOND";
    #endregion

    #region Конструкторы

    /// <summary>
    /// The literal equals _Entity, so objects made with new and those from GetInstance share one
    /// entity name.
    /// </summary>
    public FOND()
      : base("ISZL.FOND")
    {
    }

    /// <summary>
    /// Lets a subclass pass its own entity name; KernelGetObject() reuses DataName so that name
    /// carries over.
    /// </summary>
    protected FOND(string DataName)
      : base(DataName)
    {
    }

    protected FOND(IObjectDescription od, Apartment apartment, object pkValue)
      : base(od, apartment, pkValue)
    {
    }

    protected FOND(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    #endregion

    #region Создание экземпляров объекта
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      return new FOND(od, apartment, pkValue);
    }

    protected override BaseObject KernelGetObject()
    {
      return new FOND(DataName);
    }

    #endregion

    #region Поля и навигационные свойства

    public StringField RegRefNumberTemplate
    {
      get { return ((StringField)(Fields[aRegRefNumberTemplate])); }
    }

    #endregion


    #region Механизм создания полей пути

    public static readonly StepString siaRegRefNumberTemplate = new StepString("RegRefNumberTemplate");
    public static readonly StepString sipF_001_Tfoms = new StepString("F_001_Tfoms");

    #endregion
    #region Методы

    /// <summary>
    /// A null apartment uses the inherited static GetInstance; isNew defaults to true.
    /// </summary>
    public static FOND GetInstance(bool isNew = true, Apartment apartment = null)
    {
      if (apartment == null)
        return ((FOND)(GetInstance(_Entity, isNew)));
      return ((FOND)(apartment.GetInstance(_Entity, isNew)));
    }

    /// <summary>
    /// By primary key; a bool argument binds to the overload above instead.
    /// </summary>
    public static FOND GetInstance(object primaryKey, Apartment apartment = null)
    {
      if (apartment == null)
        return ((FOND)(GetInstance(_Entity, primaryKey)));
      return ((FOND)(apartment.GetInstance(_Entity, primaryKey)));
    }

    /// <summary>
    /// Starts from the base result so that ORGANIZATION's errors are kept, then adds this class's
    /// messages keyed by the object and a path step.
    /// </summary>
    protected override ValidateErrorsCollection InternalValidate(ValidationContext context)
    {
      ValidateErrorsCollection result = base.InternalValidate(context);

      if (Name.IsNull)
      {
        result[this, ORGANIZATION.siaName] = "Введите наименование организации.";
      }

      // An empty Code is reported on its own; the length check runs only when a value is present,
      // so Value is never read from a null field here.
      if (Code.IsNull)
      {
        result[this, ORGANIZATION.siaCode] = "Выберите код организации.";
      }
      else if (Code.Value.Length > 2)
      {
        // Length counts characters, not digits: "12" passes, while "123" has length 3 and is
        // rejected.
        result[this, ORGANIZATION.siaCode] = "Код должен быть не более двух символов.";
      }

      return result;
    }

    #endregion
  }
}
