/*
 * Wraps one record type as a typed data object built on ISZLDataObject. Each property reads its
 * field from the inherited Fields collection by a string key and casts it to its field type. The
 * key constants, the typed properties and the sia path steps therefore all repeat the same names.
 * Objects can be obtained through the static GetInstance overloads, which pass _Entity either to
 * the inherited lookup or to a given Apartment and cast what comes back. The KernelGetObject
 * overrides return new objects of this exact class.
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
  public class F011_DOCUMENT_TYPE : ISZLDataObject
  {
    #region Constants

    #region Наименования полей

    /// <summary>
    /// Field keys read by the typed properties below; the sia path steps repeat the same text, so
    /// renaming one key without its property lookup and path step makes them point at different
    /// entries.
    /// </summary>
    public const string aIDDOC = "IDDOC";
    public const string aDOCNAME = "DOCNAME";
    public const string aDOCSER = "DOCSER";
    public const string aDOCNUM = "DOCNUM";
    public const string aDATEBEG = "DATEBEG";
    public const string aDATEEND = "DATEEND";

    #endregion

    public const string ObjectDescription = "Классификатор типов документов, удостоверяющих личность";
    public const string _Entity = "ISZL.F011_DOCUMENT_TYPE";
    #endregion

    #region Конструкторы

    /// <summary>
    /// The literal here equals _Entity, so an object made with new carries the same entity name
    /// that GetInstance passes on.
    /// </summary>
    public F011_DOCUMENT_TYPE()
      : base("ISZL.F011_DOCUMENT_TYPE")
    {
    }

    protected F011_DOCUMENT_TYPE(string DataName)
      : base(DataName)
    {
    }

    protected F011_DOCUMENT_TYPE(IObjectDescription od, Apartment apartment, object pkValue)
      : base(od, apartment, pkValue)
    {
    }

    protected F011_DOCUMENT_TYPE(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    #endregion


    #region Создание экземпляров объекта
    /// <summary>
    /// Returns a new object of this class for the given description, apartment and key value, so
    /// this path yields the subclass rather than a base object.
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      return new F011_DOCUMENT_TYPE(od, apartment, pkValue);
    }

    /// <summary>
    /// Passes the current DataName on instead of _Entity, so a subclass constructed with its own
    /// name keeps that name in the new object.
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
      return new F011_DOCUMENT_TYPE(DataName);
    }

    #endregion

    #region Поля и навигационные свойства

    /// <summary>
    /// Each property does an explicit cast; if the entry stored under the key is some other field
    /// class, the cast throws InvalidCastException.
    /// </summary>
    public StringField IDDOC
    {
      get { return ((StringField)(Fields[aIDDOC])); }
    }
    public StringField DOCNAME
    {
      get { return ((StringField)(Fields[aDOCNAME])); }
    }
    public StringField DOCSER
    {
      get { return ((StringField)(Fields[aDOCSER])); }
    }
    public StringField DOCNUM
    {
      get { return ((StringField)(Fields[aDOCNUM])); }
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

    public static readonly StepString siaIDDOC = new StepString("IDDOC");
    public static readonly StepString siaDOCNAME = new StepString("DOCNAME");
    public static readonly StepString siaDOCSER = new StepString("DOCSER");
    public static readonly StepString siaDOCNUM = new StepString("DOCNUM");
    public static readonly StepString siaDATEBEG = new StepString("DATEBEG");
    public static readonly StepString siaDATEEND = new StepString("DATEEND");
    #endregion
    #region Методы

    /// <summary>
    /// With no apartment the call goes to the inherited static GetInstance, otherwise to the given
    /// Apartment; both receive _Entity and isNew, which defaults to true.
    /// </summary>
    public static F011_DOCUMENT_TYPE GetInstance(bool isNew = true, Apartment apartment = null)
    {
      if (apartment == null)
        return ((F011_DOCUMENT_TYPE)(GetInstance(_Entity, isNew)));
      return ((F011_DOCUMENT_TYPE)(apartment.GetInstance(_Entity, isNew)));
    }

    /// <summary>
    /// Same dispatch as above but by primary key. A bool argument binds to the isNew overload
    /// instead, so a key must not be passed as a boolean. The cast lets a null result through as
    /// null.
    /// </summary>
    public static F011_DOCUMENT_TYPE GetInstance(object primaryKey, Apartment apartment = null)
    {
      if (apartment == null)
        return ((F011_DOCUMENT_TYPE)(GetInstance(_Entity, primaryKey)));
      return ((F011_DOCUMENT_TYPE)(apartment.GetInstance(_Entity, primaryKey)));
    }
    #endregion
  }
}
