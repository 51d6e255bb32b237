using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;

using System;

namespace ISZL.Entities
{
  /// <summary>
  /// Справочник Классификатор Tumor. Дочерний класс для потомков базового класса ISZLDataObject. № 3 по списку
  /// </summary>
  [Serializable]
  public class N003_OnkT : ISZLDataObject
  {
    /// <summary>
    /// Внутренний константный идентификатор ID_T Код
    /// </summary>
    public const string aID_T = "ID_T";
    /// <summary>
    /// Внутренний константный идентификатор DS_T Значение кода
    /// </summary>
    public const string aDS_T = "DS_T";
    /// <summary>
    /// Внутренний константный идентификатор KOD_T Признак категории Tumor
    /// </summary>
    public const string aKOD_T = "KOD_T";
    /// <summary>
    /// Внутренний константный идентификатор T_NAME Название категории Tumor
    /// </summary>
    public const string aT_NAME = "T_NAME";
    /// <summary>
    /// Внутренний константный идентификатор DATEBEG Дата с
    /// </summary>
    public const string aDATEBEG = "DATEBEG";
    /// <summary>
    /// Внутренний константный идентификатор DATEEND Дата по
    /// </summary>
    public const string aDATEEND = "DATEEND";
    /// <summary>
    /// Внутренний константный идентификатор N003ID ID сущности
    /// </summary>
    public const string aN003ID = "N003ID";

    // ------------------------------------------------------
    /// <summary>
    /// Описание сущности Классификатор Tumor
    /// </summary>
    public const string ObjectDescription = "Классификатор Tumor";

    /// <summary>
    /// Внутреннее константное название описания сущности Классификатор Tumor
    /// </summary>
    public const string _Entity = "ISZL.N003_OnkT";

    // Методы ----------------------------------------------
    #region Методы
    /// <summary>
    /// Конструктор без параметров
    /// </summary>
    public N003_OnkT() : base(_Entity)
    {
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="DataName">Название описания сущности</param>
    protected N003_OnkT(string DataName) : base(DataName)
    {
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="od">Описание объекта</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <param name="pkValue">Первичный ключ сущности (primary key) </param>
    protected N003_OnkT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Конструктор де(сериализации)
    /// </summary>
    /// <param name="info">Информация сериализации</param>
    /// <param name="context">Контекст сериализации</param>
    protected N003_OnkT(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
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
      // build N003_OnkT, because GetInstance casts the result to N003_OnkT and throws
      // InvalidCastException on any other type.
      return new N003_OnkT(od, apartment, pkValue);
    }

    /// <summary>
    /// Возвращает объект (Базовый метод)
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
      // This passes this.DataName on rather than _Entity, so a copy made from an object built with
      // a different description name through the protected constructor keeps that name.
      return new N003_OnkT(this.DataName);
    }
    #endregion Методы
    // -----------------------------------------------------

    #region Свойства

    /// <summary>
    /// Код
    /// </summary>
    public PriteTra.Common.Fields.IntField ID_T
    {
      // The lookup uses the aID_T constant. That constant, the siaID_T search string and the
      // description field name must stay identical. The cast throws InvalidCastException if the
      // field is not an IntField.
      get { return (PriteTra.Common.Fields.IntField)this.Fields[aID_T]; }
    }

    /// <summary>
    /// Значение кода
    /// </summary>
    public PriteTra.Common.Fields.StringField DS_T
    {
      // DS_T is stored as text, while the ID_T code is an integer. The cast to StringField fails
      // on every read if the description declares another field type.
      get { return (PriteTra.Common.Fields.StringField)this.Fields[aDS_T]; }
    }

    /// <summary>
    /// Признак категории Tumor
    /// </summary>
    public PriteTra.Common.Fields.StringField KOD_T
    {
      get { return (PriteTra.Common.Fields.StringField)this.Fields[aKOD_T]; }
    }

    /// <summary>
    /// Название категории Tumor
    /// </summary>
    public PriteTra.Common.Fields.StringField T_NAME
    {
      // T_NAME exists in this directory and in N004 and N005 (as N_NAME and M_NAME), but not in
      // N002. Code shared across these directories cannot assume every one of them has a name
      // field.
      get { return (PriteTra.Common.Fields.StringField)this.Fields[aT_NAME]; }
    }

    /// <summary>
    /// Дата с
    /// </summary>
    public PriteTra.Common.Fields.DateTimeField DATEBEG
    {
      // DATEBEG and DATEEND bound the validity of the entry. The getter returns the field object,
      // so callers must handle an empty date themselves.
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
    public PriteTra.Common.Fields.GuidField N003ID
    {
      // The key is stored as a GuidField, separate from the integer ID_T code. The matching table
      // N006 refers to this directory by ID_T, not by this key.
      get { return (PriteTra.Common.Fields.GuidField)this.Fields[aN003ID]; }
    }

    #endregion
    // -----------------------------------------------------

    #region Статические методы

    /// <summary>
    /// Получение нового экземпляра класса Классификатор Tumor или новой или из коллекции объектов сущностей с ключевыми полями
    /// </summary>
    /// <param name="isNew">Новый объект, если значение не присутствует в коллекции объектов сущностей, true - новый/false - старый</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <returns>Cтатический метод вертает новый экземпляр класса Классификатор Tumor или новый или из коллекции объектов сущностей с ключевыми полями</returns>
    public static N003_OnkT GetInstance(bool isNew = true, Apartment apartment = null)
    {
      // When apartment is null, the shared BaseObject store is used. Otherwise the object is
      // created within the given apartment and stays part of that apartment's set of entities.
      if (apartment is null)
      {
        // The cast passes a null result through. It throws InvalidCastException if the store
        // returns an object of another type for this entity name.
        return    (N003_OnkT)BaseObject.GetInstance(_Entity, isNew);
      }
      else
      {
        return  (N003_OnkT)apartment.GetInstance(_Entity, isNew);
      }
    }

    /// <summary>
    /// Получение экземпляра Классификатор Tumor по primaryKey из базы данных или из коллекции объектов сущностей по ключевым полям
    /// </summary>
    /// <param name="primaryKey">Первичный ключ</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <returns>Cтатический метод вертает экземпляр Классификатор Tumor по primaryKey из базы данных или из коллекции объектов сущностей по ключевым полям</returns>
    public static N003_OnkT GetInstance(object primaryKey, Apartment apartment = null)
    {
      // This overload takes an object key. A bool argument always binds to the overload above, so
      // a key must not be passed as a bool.
      if (apartment is null)
      {
        // Behaviour on a null or unknown key is decided by BaseObject.GetInstance. This method
        // adds only the cast to N003_OnkT.
        return    (N003_OnkT)BaseObject.GetInstance(_Entity, primaryKey);
      }
      else
      {
        return  (N003_OnkT)apartment.GetInstance(_Entity, primaryKey);
      }
    }

    #endregion

    // Статические поля для поиска в таблице
    // -----------------------------------------------------
    #region Статические поля сущности для поиска в таблице

    // Код
    public static readonly StepString siaID_T = new StepString("ID_T");

    // Значение кода
    public static readonly StepString siaDS_T = new StepString("DS_T");

    // Признак категории Tumor
    public static readonly StepString siaKOD_T = new StepString("KOD_T");

    // Название категории Tumor
    public static readonly StepString siaT_NAME = new StepString("T_NAME");

    // Дата с
    public static readonly StepString siaDATEBEG = new StepString("DATEBEG");

    // Дата по
    public static readonly StepString siaDATEEND = new StepString("DATEEND");

    // ID сущности
    public static readonly StepString siaN003ID = new StepString("N003ID");

    #endregion
  }
}
