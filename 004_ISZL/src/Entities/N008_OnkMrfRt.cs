using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;

using System;

namespace ISZL.Entities
{
  /// <summary>
  /// Справочник Классификатор результатов гистологических исследований. Дочерний класс для потомков базового класса ISZLDataObject. № 8 по списку
  /// </summary>
  [Serializable]
  public class N008_OnkMrfRt : ISZLDataObject
  {
    /// <summary>
    /// Внутренний константный идентификатор ID_R_M Идентификатор результатов гистологического исследования
    /// </summary>
    public const string aID_R_M = "ID_R_M";
    /// <summary>
    /// Внутренний константный идентификатор ID_Mrf Идентификатор
    /// </summary>
    public const string aID_Mrf = "ID_Mrf";
    /// <summary>
    /// Внутренний константный идентификатор R_M_NAME Наименование результатов гистологического исследования
    /// </summary>
    public const string aR_M_NAME = "R_M_NAME";
    /// <summary>
    /// Внутренний константный идентификатор DATEBEG Дата с
    /// </summary>
    public const string aDATEBEG = "DATEBEG";
    /// <summary>
    /// Внутренний константный идентификатор DATEEND Дата по
    /// </summary>
    public const string aDATEEND = "DATEEND";
    /// <summary>
    /// Внутренний константный идентификатор N008ID ID сущности
    /// </summary>
    public const string aN008ID = "N008ID";

    // ------------------------------------------------------
    /// <summary>
    /// Описание сущности Классификатор результатов гистологических исследований
    /// </summary>
    public const string ObjectDescription = "Классификатор результатов гистологических исследований";

    /// <summary>
    /// Внутреннее константное название описания сущности Классификатор результатов гистологических исследований
    /// </summary>
    public const string _Entity = "ISZL.N008_OnkMrfRt";

    // Методы ----------------------------------------------
    #region Методы
    /// <summary>
    /// Конструктор без параметров
    /// </summary>
    public N008_OnkMrfRt() : base(_Entity)
    {
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="DataName">Название описания сущности</param>
    protected N008_OnkMrfRt(string DataName) : base(DataName)
    {
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="od">Описание объекта</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <param name="pkValue">Первичный ключ сущности (primary key) </param>
    protected N008_OnkMrfRt(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Конструктор де(сериализации)
    /// </summary>
    /// <param name="info">Информация сериализации</param>
    /// <param name="context">Контекст сериализации</param>
    protected N008_OnkMrfRt(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
    {
    }

    /// <summary>
    /// Возвращает объект (Базовый метод)
    /// </summary>
    /// <param name="od">Описание объекта</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <param name="pkValue">Первичный ключ сущности (primary key) </param>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      // The base class calls this factory for a given description, apartment and key. It must
      // return N008_OnkMrfRt, since both GetInstance overloads cast to that type and would throw
      // on a mismatch.
      return new N008_OnkMrfRt(od, apartment, pkValue);
    }

    /// <summary>
    /// Возвращает объект (Базовый метод)
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
      // This passes this.DataName on rather than _Entity, so copies keep the description name of
      // their source object.
      return new N008_OnkMrfRt(this.DataName);
    }
    #endregion Методы
    // -----------------------------------------------------

    #region Свойства

    /// <summary>
    /// Идентификатор результатов гистологического исследования
    /// </summary>
    public PriteTra.Common.Fields.IntField ID_R_M
    {
      // ID_R_M is this entry's own integer code. Its lookup name contains two underscores and must
      // match the description field name exactly.
      get { return (PriteTra.Common.Fields.IntField)this.Fields[aID_R_M]; }
    }

    /// <summary>
    /// Идентификатор
    /// </summary>
    public PriteTra.Common.Fields.IntField ID_Mrf
    {
      // This holds the integer ID_Mrf of an N007 entry, with the same field type. Each result is
      // therefore tied to one histology feature by value, and nothing here checks that the feature
      // exists.
      get { return (PriteTra.Common.Fields.IntField)this.Fields[aID_Mrf]; }
    }

    /// <summary>
    /// Наименование результатов гистологического исследования
    /// </summary>
    public PriteTra.Common.Fields.StringField R_M_NAME
    {
      // R_M_NAME is read as a StringField. The cast throws InvalidCastException on every read if
      // the description declares another type.
      get { return (PriteTra.Common.Fields.StringField)this.Fields[aR_M_NAME]; }
    }

    /// <summary>
    /// Дата с
    /// </summary>
    public PriteTra.Common.Fields.DateTimeField DATEBEG
    {
      // DATEBEG and DATEEND belong to this result entry and are kept separately from the dates of
      // the N007 entry it refers to.
      get { return (PriteTra.Common.Fields.DateTimeField)this.Fields[aDATEBEG]; }
    }

    /// <summary>
    /// Дата по
    /// </summary>
    public PriteTra.Common.Fields.DateTimeField DATEEND
    {
      get { return (PriteTra.Common.Fields.DateTimeField)this.Fields[aDATEEND]; }
    }

    /// <summary>
    /// ID сущности
    /// </summary>
    public PriteTra.Common.Fields.GuidField N008ID
    {
      // The key is stored as a GuidField and is what GetInstance(object primaryKey) expects.
      // Neither ID_R_M nor ID_Mrf is a key here.
      get { return (PriteTra.Common.Fields.GuidField)this.Fields[aN008ID]; }
    }

    #endregion
    // -----------------------------------------------------

    #region Статические методы

    /// <summary>
    /// Получение нового экземпляра класса Классификатор результатов гистологических исследований или новой или из коллекции объектов сущностей с ключевыми полями
    /// </summary>
    /// <param name="isNew">Новый объект, если значение не присутствует в коллекции объектов сущностей, true - новый/false - старый</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <returns>Cтатический метод вертает новый экземпляр класса Классификатор результатов гистологических исследований или новый или из коллекции объектов сущностей с ключевыми полями</returns>
    public static N008_OnkMrfRt GetInstance(bool isNew = true, Apartment apartment = null)
    {
      // A null apartment uses the shared BaseObject store. Otherwise the object is created or
      // reused inside the given apartment.
      if (apartment is null)
      {
        // A null result passes through the cast. An object of another type makes the cast throw
        // InvalidCastException.
        return    (N008_OnkMrfRt)BaseObject.GetInstance(_Entity, isNew);
      }
      else
      {
        return  (N008_OnkMrfRt)apartment.GetInstance(_Entity, isNew);
      }
    }

    /// <summary>
    /// Получение экземпляра Классификатор результатов гистологических исследований по primaryKey из базы данных или из коллекции объектов сущностей по ключевым полям
    /// </summary>
    /// <param name="primaryKey">Первичный ключ</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <returns>Cтатический метод вертает экземпляр Классификатор результатов гистологических исследований по primaryKey из базы данных или из коллекции объектов сущностей по ключевым полям</returns>
    public static N008_OnkMrfRt GetInstance(object primaryKey, Apartment apartment = null)
    {
      // A bool argument binds to the overload above, so a key must be passed as a non-bool object.
      if (apartment is null)
      {
        // Null or unknown key handling comes from BaseObject.GetInstance. Only the cast to
        // N008_OnkMrfRt is added here.
        return    (N008_OnkMrfRt)BaseObject.GetInstance(_Entity, primaryKey);
      }
      else
      {
        return  (N008_OnkMrfRt)apartment.GetInstance(_Entity, primaryKey);
      }
    }

    #endregion

    // Статические поля для поиска в таблице
    // -----------------------------------------------------
    #region Статические поля сущности для поиска в таблице

    // Идентификатор результатов гистологического исследования
    public static readonly StepString siaID_R_M = new StepString("ID_R_M");

    // Идентификатор
    public static readonly StepString siaID_Mrf = new StepString("ID_Mrf");

    // Наименование результатов гистологического исследования
    public static readonly StepString siaR_M_NAME = new StepString("R_M_NAME");

    // Дата с
    public static readonly StepString siaDATEBEG = new StepString("DATEBEG");

    // Дата по
    public static readonly StepString siaDATEEND = new StepString("DATEEND");

    // ID сущности
    public static readonly StepString siaN008ID = new StepString("N008ID");

    #endregion
  }
}
