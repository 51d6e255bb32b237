using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;

using System;

namespace ISZL.Entities
{
  /// <summary>
  /// Справочник Классификатор стадий. Дочерний класс для потомков базового класса ISZLDataObject. № 2 по списку
  /// </summary>
  [Serializable]
  public class N002_OnkStad : ISZLDataObject
  {
    /// <summary>
    /// Внутренний константный идентификатор ID_St Код
    /// </summary>
    public const string aID_St = "ID_St";
    /// <summary>
    /// Внутренний константный идентификатор DS_St Значение кода
    /// </summary>
    public const string aDS_St = "DS_St";
    /// <summary>
    /// Внутренний константный идентификатор KOD_St Код признака стадии
    /// </summary>
    public const string aKOD_St = "KOD_St";
    /// <summary>
    /// Внутренний константный идентификатор DATEBEG Дата с
    /// </summary>
    public const string aDATEBEG = "DATEBEG";
    /// <summary>
    /// Внутренний константный идентификатор DATEEND Дата по
    /// </summary>
    public const string aDATEEND = "DATEEND";
    /// <summary>
    /// Внутренний константный идентификатор N002ID ID сущности
    /// </summary>
    public const string aN002ID = "N002ID";

    // ------------------------------------------------------
    /// <summary>
    /// Описание сущности Классификатор стадий
    /// </summary>
    public const string ObjectDescription = "Классификатор стадий";

    /// <summary>
    /// Внутреннее константное название описания сущности Классификатор стадий
    /// </summary>
    public const string _Entity = "ISZL.N002_OnkStad";

    // Методы ----------------------------------------------
    #region Методы
    /// <summary>
    /// Конструктор без параметров
    /// </summary>
    public N002_OnkStad() : base(_Entity)
    {
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="DataName">Название описания сущности</param>
    protected N002_OnkStad(string DataName) : base(DataName)
    {
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="od">Описание объекта</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <param name="pkValue">Первичный ключ сущности (primary key) </param>
    protected N002_OnkStad(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Конструктор де(сериализации)
    /// </summary>
    /// <param name="info">Информация сериализации</param>
    /// <param name="context">Контекст сериализации</param>
    protected N002_OnkStad(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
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
      // The base class calls this factory when it needs an instance for a given description,
      // apartment and key. It must build this concrete type, because both GetInstance overloads
      // cast the result to N002_OnkStad and would throw InvalidCastException on any other type.
      return new N002_OnkStad(od, apartment, pkValue);
    }

    /// <summary>
    /// Возвращает объект (Базовый метод)
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
      // This passes this.DataName on rather than _Entity, so a copy made from an object built
      // through the protected DataName constructor keeps that description name.
      return new N002_OnkStad(this.DataName);
    }
    #endregion Методы
    // -----------------------------------------------------

    #region Свойства

    /// <summary>
    /// Код
    /// </summary>
    public PriteTra.Common.Fields.IntField ID_St
    {
      // The field is looked up by the same name as the aID_St constant and the siaID_St search
      // name. Renaming one of them alone breaks this lookup. The cast throws InvalidCastException
      // if the stored field is not an IntField. The code is an integer, while DS_St and KOD_St
      // hold text.
      get { return (PriteTra.Common.Fields.IntField)this.Fields[aID_St]; }
    }

    /// <summary>
    /// Значение кода
    /// </summary>
    public PriteTra.Common.Fields.StringField DS_St
    {
      // This cast assumes the description declares DS_St as a string field. Any other field type
      // throws InvalidCastException here on every read, not only when the value is used.
      get { return (PriteTra.Common.Fields.StringField)this.Fields[aDS_St]; }
    }

    /// <summary>
    /// Код признака стадии
    /// </summary>
    public PriteTra.Common.Fields.StringField KOD_St
    {
      get { return (PriteTra.Common.Fields.StringField)this.Fields[aKOD_St]; }
    }

    /// <summary>
    /// Дата с
    /// </summary>
    public PriteTra.Common.Fields.DateTimeField DATEBEG
    {
      // Together with DATEEND, this gives the date range of the entry. The getter returns the
      // field object, so callers have to deal with an empty or null date value themselves.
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
    public PriteTra.Common.Fields.GuidField N002ID
    {
      // The key is stored as a GuidField, separate from the integer ID_St code. It is the key
      // passed to GetInstance(object primaryKey), not the code.
      get { return (PriteTra.Common.Fields.GuidField)this.Fields[aN002ID]; }
    }

    #endregion
    // -----------------------------------------------------

    #region Статические методы

    /// <summary>
    /// Получение нового экземпляра класса Классификатор стадий или новой или из коллекции объектов сущностей с ключевыми полями
    /// </summary>
    /// <param name="isNew">Новый объект, если значение не присутствует в коллекции объектов сущностей, true - новый/false - старый</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <returns>Cтатический метод вертает новый экземпляр класса Классификатор стадий или новый или из коллекции объектов сущностей с ключевыми полями</returns>
    public static N002_OnkStad GetInstance(bool isNew = true, Apartment apartment = null)
    {
      // When no apartment is given, the shared BaseObject store creates or reuses the object. When
      // one is given, the object belongs to that apartment's set of loaded entities, so objects
      // from different apartments are not shared.
      if (apartment is null)
      {
        // The direct cast returns null if the store returns null. If the store returns an object
        // of another type, the cast throws InvalidCastException; it does not return null.
        return    (N002_OnkStad)BaseObject.GetInstance(_Entity, isNew);
      }
      else
      {
        return  (N002_OnkStad)apartment.GetInstance(_Entity, isNew);
      }
    }

    /// <summary>
    /// Получение экземпляра Классификатор стадий по primaryKey из базы данных или из коллекции объектов сущностей по ключевым полям
    /// </summary>
    /// <param name="primaryKey">Первичный ключ</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <returns>Cтатический метод вертает экземпляр Классификатор стадий по primaryKey из базы данных или из коллекции объектов сущностей по ключевым полям</returns>
    public static N002_OnkStad GetInstance(object primaryKey, Apartment apartment = null)
    {
      // This overload differs from the bool one only by parameter type. A call with a bool value
      // always binds to the other overload, even when that value is meant as a key.
      if (apartment is null)
      {
        // How the lookup behaves on a null or missing key is up to BaseObject.GetInstance. This
        // method adds only the cast, so a null result is passed through to the caller.
        return    (N002_OnkStad)BaseObject.GetInstance(_Entity, primaryKey);
      }
      else
      {
        return  (N002_OnkStad)apartment.GetInstance(_Entity, primaryKey);
      }
    }

    #endregion

    // Статические поля для поиска в таблице
    // -----------------------------------------------------
    #region Статические поля сущности для поиска в таблице

    // Код
    public static readonly StepString siaID_St = new StepString("ID_St");

    // Значение кода
    public static readonly StepString siaDS_St = new StepString("DS_St");

    // Код признака стадии
    public static readonly StepString siaKOD_St = new StepString("KOD_St");

    // Дата с
    public static readonly StepString siaDATEBEG = new StepString("DATEBEG");

    // Дата по
    public static readonly StepString siaDATEEND = new StepString("DATEEND");

    // ID сущности
    public static readonly StepString siaN002ID = new StepString("N002ID");

    #endregion
  }
}
