using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;

using System;

namespace ISZL.Entities
{
  /// <summary>
  /// Справочник Классификатор маркёров. Дочерний класс для потомков базового класса ISZLDataObject. № 10 по списку
  /// </summary>
  [Serializable]
  public class N010_OnkIgh : ISZLDataObject
  {
    /// <summary>
    /// Внутренний константный идентификатор ID_Igh Идентификатор
    /// </summary>
    public const string aID_Igh = "ID_Igh";
    /// <summary>
    /// Внутренний константный идентификатор KOD_Igh Код
    /// </summary>
    public const string aKOD_Igh = "KOD_Igh";
    /// <summary>
    /// Внутренний константный идентификатор Igh_NAME Описание
    /// </summary>
    public const string aIgh_NAME = "Igh_NAME";
    /// <summary>
    /// Внутренний константный идентификатор DATEBEG Дата с
    /// </summary>
    public const string aDATEBEG = "DATEBEG";
    /// <summary>
    /// Внутренний константный идентификатор DATEEND Дата по
    /// </summary>
    public const string aDATEEND = "DATEEND";
    /// <summary>
    /// Внутренний константный идентификатор N010ID ID сущности
    /// </summary>
    public const string aN010ID = "N010ID";

    // ------------------------------------------------------
    /// <summary>
    /// Описание сущности Классификатор маркёров
    /// </summary>
    public const string ObjectDescription = "Классификатор маркёров";

    /// <summary>
    /// Внутреннее константное название описания сущности Классификатор маркёров
    /// </summary>
    public const string _Entity = "ISZL.N010_OnkIgh";

    // Методы ----------------------------------------------
    #region Методы
    /// <summary>
    /// Конструктор без параметров
    /// </summary>
    public N010_OnkIgh() : base(_Entity)
    {
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="DataName">Название описания сущности</param>
    protected N010_OnkIgh(string DataName) : base(DataName)
    {
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="od">Описание объекта</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <param name="pkValue">Первичный ключ сущности (primary key) </param>
    protected N010_OnkIgh(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Конструктор де(сериализации)
    /// </summary>
    /// <param name="info">Информация сериализации</param>
    /// <param name="context">Контекст сериализации</param>
    protected N010_OnkIgh(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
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
      // build N010_OnkIgh, because GetInstance casts to that type and throws InvalidCastException
      // on any other.
      return new N010_OnkIgh(od, apartment, pkValue);
    }

    /// <summary>
    /// Возвращает объект (Базовый метод)
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
      // This passes this.DataName on, not _Entity, so a copy keeps the description name of the
      // object it was made from.
      return new N010_OnkIgh(this.DataName);
    }
    #endregion Методы
    // -----------------------------------------------------

    #region Свойства

    /// <summary>
    /// Идентификатор
    /// </summary>
    public PriteTra.Common.Fields.IntField ID_Igh
    {
      // ID_Igh is an integer code, separate from the text KOD_Igh. Code that looks entries up must
      // not mix the two.
      get { return (PriteTra.Common.Fields.IntField)this.Fields[aID_Igh]; }
    }

    /// <summary>
    /// Код
    /// </summary>
    public PriteTra.Common.Fields.StringField KOD_Igh
    {
      // Here KOD_Igh is text, unlike ID_Igh. Its lookup key must match aKOD_Igh and siaKOD_Igh
      // exactly, or the lookup fails.
      get { return (PriteTra.Common.Fields.StringField)this.Fields[aKOD_Igh]; }
    }

    /// <summary>
    /// Описание
    /// </summary>
    public PriteTra.Common.Fields.StringField Igh_NAME
    {
      // Igh_NAME is read as a StringField. The cast throws on every access if the description uses
      // another type.
      get { return (PriteTra.Common.Fields.StringField)this.Fields[aIgh_NAME]; }
    }

    /// <summary>
    /// Дата с
    /// </summary>
    public PriteTra.Common.Fields.DateTimeField DATEBEG
    {
      // DATEBEG and DATEEND mark the validity range of the entry. The field object is returned as
      // is, so empty dates are the caller's concern.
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
    public PriteTra.Common.Fields.GuidField N010ID
    {
      // The key is stored as a GuidField and is the value that GetInstance(object primaryKey)
      // takes, not ID_Igh.
      get { return (PriteTra.Common.Fields.GuidField)this.Fields[aN010ID]; }
    }

    #endregion
    // -----------------------------------------------------

    #region Статические методы

    /// <summary>
    /// Получение нового экземпляра класса Классификатор маркёров или новой или из коллекции объектов сущностей с ключевыми полями
    /// </summary>
    /// <param name="isNew">Новый объект, если значение не присутствует в коллекции объектов сущностей, true - новый/false - старый</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <returns>Cтатический метод вертает новый экземпляр класса Классификатор маркёров или новый или из коллекции объектов сущностей с ключевыми полями</returns>
    public static N010_OnkIgh GetInstance(bool isNew = true, Apartment apartment = null)
    {
      // Without an apartment, the shared BaseObject store is used. With one, the object is created
      // or reused within that apartment's entities.
      if (apartment is null)
      {
        // The cast returns null for a null result and throws InvalidCastException for an object of
        // another type.
        return    (N010_OnkIgh)BaseObject.GetInstance(_Entity, isNew);
      }
      else
      {
        return  (N010_OnkIgh)apartment.GetInstance(_Entity, isNew);
      }
    }

    /// <summary>
    /// Получение экземпляра Классификатор маркёров по primaryKey из базы данных или из коллекции объектов сущностей по ключевым полям
    /// </summary>
    /// <param name="primaryKey">Первичный ключ</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <returns>Cтатический метод вертает экземпляр Классификатор маркёров по primaryKey из базы данных или из коллекции объектов сущностей по ключевым полям</returns>
    public static N010_OnkIgh GetInstance(object primaryKey, Apartment apartment = null)
    {
      // Only a non-bool argument reaches this overload. A bool always selects the overload above.
      if (apartment is null)
      {
        // Behaviour on a null or missing key is left to BaseObject.GetInstance. This method only
        // casts to N010_OnkIgh.
        return    (N010_OnkIgh)BaseObject.GetInstance(_Entity, primaryKey);
      }
      else
      {
        return  (N010_OnkIgh)apartment.GetInstance(_Entity, primaryKey);
      }
    }

    #endregion

    // Статические поля для поиска в таблице
    // -----------------------------------------------------
    #region Статические поля сущности для поиска в таблице

    // Идентификатор
    public static readonly StepString siaID_Igh = new StepString("ID_Igh");

    // Код
    public static readonly StepString siaKOD_Igh = new StepString("KOD_Igh");

    // Описание
    public static readonly StepString siaIgh_NAME = new StepString("Igh_NAME");

    // Дата с
    public static readonly StepString siaDATEBEG = new StepString("DATEBEG");

    // Дата по
    public static readonly StepString siaDATEEND = new StepString("DATEEND");

    // ID сущности
    public static readonly StepString siaN010ID = new StepString("N010ID");

    #endregion
  }
}
