using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;

using System;

namespace ISZL.Entities
{
  /// <summary>
  /// Справочник Классификатор гистологических признаков. Дочерний класс для потомков базового класса ISZLDataObject. № 7 по списку
  /// </summary>
  [Serializable]
  public class N007_OnkMrf : ISZLDataObject
  {
    /// <summary>
    /// Внутренний константный идентификатор ID_Mrf Идентификатор
    /// </summary>
    public const string aID_Mrf = "ID_Mrf";
    /// <summary>
    /// Внутренний константный идентификатор Mrf_NAME Наименование
    /// </summary>
    public const string aMrf_NAME = "Mrf_NAME";
    /// <summary>
    /// Внутренний константный идентификатор DATEBEG Дата с
    /// </summary>
    public const string aDATEBEG = "DATEBEG";
    /// <summary>
    /// Внутренний константный идентификатор DATEEND Дата по
    /// </summary>
    public const string aDATEEND = "DATEEND";
    /// <summary>
    /// Внутренний константный идентификатор N007ID ID сущности
    /// </summary>
    public const string aN007ID = "N007ID";

    // ------------------------------------------------------
    /// <summary>
    /// Описание сущности Классификатор гистологических признаков
    /// </summary>
    public const string ObjectDescription = "Классификатор гистологических признаков";

    /// <summary>
    /// Внутреннее константное название описания сущности Классификатор гистологических признаков
    /// </summary>
    public const string _Entity = "ISZL.N007_OnkMrf";

    // Методы ----------------------------------------------
    #region Методы
    /// <summary>
    /// Конструктор без параметров
    /// </summary>
    public N007_OnkMrf() : base(_Entity)
    {
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="DataName">Название описания сущности</param>
    protected N007_OnkMrf(string DataName) : base(DataName)
    {
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="od">Описание объекта</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <param name="pkValue">Первичный ключ сущности (primary key) </param>
    protected N007_OnkMrf(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Конструктор де(сериализации)
    /// </summary>
    /// <param name="info">Информация сериализации</param>
    /// <param name="context">Контекст сериализации</param>
    protected N007_OnkMrf(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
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
      // build N007_OnkMrf, because GetInstance casts to that type and throws InvalidCastException
      // on any other.
      return new N007_OnkMrf(od, apartment, pkValue);
    }

    /// <summary>
    /// Возвращает объект (Базовый метод)
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
      // This passes this.DataName on, not _Entity, so a copy keeps the description name of its
      // source object.
      return new N007_OnkMrf(this.DataName);
    }
    #endregion Методы
    // -----------------------------------------------------

    #region Свойства

    /// <summary>
    /// Идентификатор
    /// </summary>
    public PriteTra.Common.Fields.IntField ID_Mrf
    {
      // ID_Mrf is an integer. N008 stores the same name as an IntField to refer to entries of this
      // directory, so the two types must stay the same.
      get { return (PriteTra.Common.Fields.IntField)this.Fields[aID_Mrf]; }
    }

    /// <summary>
    /// Наименование
    /// </summary>
    public PriteTra.Common.Fields.StringField Mrf_NAME
    {
      // The lookup uses aMrf_NAME, which is mixed case. The description field name and siaMrf_NAME
      // must match it exactly, or the lookup fails.
      get { return (PriteTra.Common.Fields.StringField)this.Fields[aMrf_NAME]; }
    }

    /// <summary>
    /// Дата с
    /// </summary>
    public PriteTra.Common.Fields.DateTimeField DATEBEG
    {
      // DATEBEG and DATEEND give the validity range of the entry. The field object is returned, so
      // empty dates are left to the caller.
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
    public PriteTra.Common.Fields.GuidField N007ID
    {
      // The key is stored as a GuidField. Entries in N008 refer to this directory by the integer
      // ID_Mrf, not by this key.
      get { return (PriteTra.Common.Fields.GuidField)this.Fields[aN007ID]; }
    }

    #endregion
    // -----------------------------------------------------

    #region Статические методы

    /// <summary>
    /// Получение нового экземпляра класса Классификатор гистологических признаков или новой или из коллекции объектов сущностей с ключевыми полями
    /// </summary>
    /// <param name="isNew">Новый объект, если значение не присутствует в коллекции объектов сущностей, true - новый/false - старый</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <returns>Cтатический метод вертает новый экземпляр класса Классификатор гистологических признаков или новый или из коллекции объектов сущностей с ключевыми полями</returns>
    public static N007_OnkMrf GetInstance(bool isNew = true, Apartment apartment = null)
    {
      // Without an apartment, the shared BaseObject store creates or reuses the object. With one,
      // the object stays inside that apartment.
      if (apartment is null)
      {
        // The cast returns null for a null result and throws InvalidCastException for an object of
        // another type.
        return    (N007_OnkMrf)BaseObject.GetInstance(_Entity, isNew);
      }
      else
      {
        return  (N007_OnkMrf)apartment.GetInstance(_Entity, isNew);
      }
    }

    /// <summary>
    /// Получение экземпляра Классификатор гистологических признаков по primaryKey из базы данных или из коллекции объектов сущностей по ключевым полям
    /// </summary>
    /// <param name="primaryKey">Первичный ключ</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <returns>Cтатический метод вертает экземпляр Классификатор гистологических признаков по primaryKey из базы данных или из коллекции объектов сущностей по ключевым полям</returns>
    public static N007_OnkMrf GetInstance(object primaryKey, Apartment apartment = null)
    {
      // A bool argument always binds to the overload above, so only a non-bool key reaches this
      // lookup.
      if (apartment is null)
      {
        // What a null or unknown key yields is decided by BaseObject.GetInstance. This method only
        // casts the result.
        return    (N007_OnkMrf)BaseObject.GetInstance(_Entity, primaryKey);
      }
      else
      {
        return  (N007_OnkMrf)apartment.GetInstance(_Entity, primaryKey);
      }
    }

    #endregion

    // Статические поля для поиска в таблице
    // -----------------------------------------------------
    #region Статические поля сущности для поиска в таблице

    // Идентификатор
    public static readonly StepString siaID_Mrf = new StepString("ID_Mrf");

    // Наименование
    public static readonly StepString siaMrf_NAME = new StepString("Mrf_NAME");

    // Дата с
    public static readonly StepString siaDATEBEG = new StepString("DATEBEG");

    // Дата по
    public static readonly StepString siaDATEEND = new StepString("DATEEND");

    // ID сущности
    public static readonly StepString siaN007ID = new StepString("N007ID");

    #endregion
  }
}
