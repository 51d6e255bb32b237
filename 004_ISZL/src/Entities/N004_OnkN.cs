using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;

using System;

namespace ISZL.Entities
{
  /// <summary>
  /// Справочник Классификатор Nodus. Дочерний класс для потомков базового класса ISZLDataObject. № 4 по списку
  /// </summary>
  [Serializable]
  public class N004_OnkN : ISZLDataObject
  {
    /// <summary>
    /// Внутренний константный идентификатор ID_N Код
    /// </summary>
    public const string aID_N = "ID_N";
    /// <summary>
    /// Внутренний константный идентификатор DS_N Значение кода
    /// </summary>
    public const string aDS_N = "DS_N";
    /// <summary>
    /// Внутренний константный идентификатор KOD_N Признак категории поражения лимфатических узлов
    /// </summary>
    public const string aKOD_N = "KOD_N";
    /// <summary>
    /// Внутренний константный идентификатор N_NAME Название категории поражения лимфатических узлов
    /// </summary>
    public const string aN_NAME = "N_NAME";
    /// <summary>
    /// Внутренний константный идентификатор DATEBEG Дата с
    /// </summary>
    public const string aDATEBEG = "DATEBEG";
    /// <summary>
    /// Внутренний константный идентификатор DATEEND Дата по
    /// </summary>
    public const string aDATEEND = "DATEEND";
    /// <summary>
    /// Внутренний константный идентификатор N004ID ID сущности
    /// </summary>
    public const string aN004ID = "N004ID";

    // ------------------------------------------------------
    /// <summary>
    /// Описание сущности Классификатор Nodus
    /// </summary>
    public const string ObjectDescription = "Классификатор Nodus";

    /// <summary>
    /// Внутреннее константное название описания сущности Классификатор Nodus
    /// </summary>
    public const string _Entity = "ISZL.N004_OnkN";

    // Методы ----------------------------------------------
    #region Методы
    /// <summary>
    /// Конструктор без параметров
    /// </summary>
    public N004_OnkN() : base(_Entity)
    {
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="DataName">Название описания сущности</param>
    protected N004_OnkN(string DataName) : base(DataName)
    {
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="od">Описание объекта</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <param name="pkValue">Первичный ключ сущности (primary key) </param>
    protected N004_OnkN(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Конструктор де(сериализации)
    /// </summary>
    /// <param name="info">Информация сериализации</param>
    /// <param name="context">Контекст сериализации</param>
    protected N004_OnkN(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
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
      // The base class uses this factory to build instances for a description, apartment and key.
      // It must return N004_OnkN, because both GetInstance overloads cast the result to this type
      // and throw on a mismatch.
      return new N004_OnkN(od, apartment, pkValue);
    }

    /// <summary>
    /// Возвращает объект (Базовый метод)
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
      // This passes this.DataName on, not _Entity, so an object built under another description
      // name through the protected constructor produces copies with that same name.
      return new N004_OnkN(this.DataName);
    }
    #endregion Методы
    // -----------------------------------------------------

    #region Свойства

    /// <summary>
    /// Код
    /// </summary>
    public PriteTra.Common.Fields.IntField ID_N
    {
      // aID_N, siaID_N and the field name in the description must all read "ID_N", or this lookup
      // fails. The cast also throws if the field is not an IntField.
      get { return (PriteTra.Common.Fields.IntField)this.Fields[aID_N]; }
    }

    /// <summary>
    /// Значение кода
    /// </summary>
    public PriteTra.Common.Fields.StringField DS_N
    {
      // DS_N holds the code value as text, unlike the integer ID_N. The cast fails on every access
      // if the field type in the description differs.
      get { return (PriteTra.Common.Fields.StringField)this.Fields[aDS_N]; }
    }

    /// <summary>
    /// Признак категории поражения лимфатических узлов
    /// </summary>
    public PriteTra.Common.Fields.StringField KOD_N
    {
      get { return (PriteTra.Common.Fields.StringField)this.Fields[aKOD_N]; }
    }

    /// <summary>
    /// Название категории поражения лимфатических узлов
    /// </summary>
    public PriteTra.Common.Fields.StringField N_NAME
    {
      // N_NAME holds the name of the lymph node category. As with T_NAME and M_NAME, its lookup
      // key must match the aN_NAME constant exactly, including case.
      get { return (PriteTra.Common.Fields.StringField)this.Fields[aN_NAME]; }
    }

    /// <summary>
    /// Дата с
    /// </summary>
    public PriteTra.Common.Fields.DateTimeField DATEBEG
    {
      // DATEBEG and DATEEND give the validity range of the entry. The getter returns the field
      // itself, so an empty date must be handled by the caller.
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
    public PriteTra.Common.Fields.GuidField N004ID
    {
      // The key is stored as a GuidField. The matching table N006 links to this directory through
      // the integer ID_N, not through this key.
      get { return (PriteTra.Common.Fields.GuidField)this.Fields[aN004ID]; }
    }

    #endregion
    // -----------------------------------------------------

    #region Статические методы

    /// <summary>
    /// Получение нового экземпляра класса Классификатор Nodus или новой или из коллекции объектов сущностей с ключевыми полями
    /// </summary>
    /// <param name="isNew">Новый объект, если значение не присутствует в коллекции объектов сущностей, true - новый/false - старый</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <returns>Cтатический метод вертает новый экземпляр класса Классификатор Nodus или новый или из коллекции объектов сущностей с ключевыми полями</returns>
    public static N004_OnkN GetInstance(bool isNew = true, Apartment apartment = null)
    {
      // A null apartment routes creation to the shared BaseObject store. A given apartment keeps
      // the new or reused object inside its own set of entities.
      if (apartment is null)
      {
        // A null result passes through the cast unchanged. An object of another type for this
        // entity name makes the cast throw InvalidCastException.
        return    (N004_OnkN)BaseObject.GetInstance(_Entity, isNew);
      }
      else
      {
        return  (N004_OnkN)apartment.GetInstance(_Entity, isNew);
      }
    }

    /// <summary>
    /// Получение экземпляра Классификатор Nodus по primaryKey из базы данных или из коллекции объектов сущностей по ключевым полям
    /// </summary>
    /// <param name="primaryKey">Первичный ключ</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <returns>Cтатический метод вертает экземпляр Классификатор Nodus по primaryKey из базы данных или из коллекции объектов сущностей по ключевым полям</returns>
    public static N004_OnkN GetInstance(object primaryKey, Apartment apartment = null)
    {
      // This overload takes the key as object. A bool argument binds to the overload above
      // instead, so the two must not be confused at the call site.
      if (apartment is null)
      {
        // What happens on a null or missing key is left to BaseObject.GetInstance. This method
        // only casts the result to N004_OnkN.
        return    (N004_OnkN)BaseObject.GetInstance(_Entity, primaryKey);
      }
      else
      {
        return  (N004_OnkN)apartment.GetInstance(_Entity, primaryKey);
      }
    }

    #endregion

    // Статические поля для поиска в таблице
    // -----------------------------------------------------
    #region Статические поля сущности для поиска в таблице

    // Код
    public static readonly StepString siaID_N = new StepString("ID_N");

    // Значение кода
    public static readonly StepString siaDS_N = new StepString("DS_N");

    // Признак категории поражения лимфатических узлов
    public static readonly StepString siaKOD_N = new StepString("KOD_N");

    // Название категории поражения лимфатических узлов
    public static readonly StepString siaN_NAME = new StepString("N_NAME");

    // Дата с
    public static readonly StepString siaDATEBEG = new StepString("DATEBEG");

    // Дата по
    public static readonly StepString siaDATEEND = new StepString("DATEEND");

    // ID сущности
    public static readonly StepString siaN004ID = new StepString("N004ID");

    #endregion
  }
}
