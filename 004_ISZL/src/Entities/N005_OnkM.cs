using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;

using System;

namespace ISZL.Entities
{
  /// <summary>
  /// Справочник Классификатор Metastasis. Дочерний класс для потомков базового класса ISZLDataObject. № 5 по списку
  /// </summary>
  [Serializable]
  public class N005_OnkM : ISZLDataObject
  {
    /// <summary>
    /// Внутренний константный идентификатор ID_M Код
    /// </summary>
    public const string aID_M = "ID_M";
    /// <summary>
    /// Внутренний константный идентификатор DS_M Значение кода
    /// </summary>
    public const string aDS_M = "DS_M";
    /// <summary>
    /// Внутренний константный идентификатор KOD_M Признак категории метастаза в отдаленные лимфатические узлы
    /// </summary>
    public const string aKOD_M = "KOD_M";
    /// <summary>
    /// Внутренний константный идентификатор M_NAME Название категории метастаза в отдаленные лимфатические узлы
    /// </summary>
    public const string aM_NAME = "M_NAME";
    /// <summary>
    /// Внутренний константный идентификатор DATEBEG Дата с
    /// </summary>
    public const string aDATEBEG = "DATEBEG";
    /// <summary>
    /// Внутренний константный идентификатор DATEEND Дата по
    /// </summary>
    public const string aDATEEND = "DATEEND";
    /// <summary>
    /// Внутренний константный идентификатор N005ID ID сущности
    /// </summary>
    public const string aN005ID = "N005ID";

    // ------------------------------------------------------
    /// <summary>
    /// Описание сущности Классификатор Metastasis
    /// </summary>
    public const string ObjectDescription = "Классификатор Metastasis";

    /// <summary>
    /// Внутреннее константное название описания сущности Классификатор Metastasis
    /// </summary>
    public const string _Entity = "ISZL.N005_OnkM";

    // Методы ----------------------------------------------
    #region Методы
    /// <summary>
    /// Конструктор без параметров
    /// </summary>
    public N005_OnkM() : base(_Entity)
    {
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="DataName">Название описания сущности</param>
    protected N005_OnkM(string DataName) : base(DataName)
    {
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="od">Описание объекта</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <param name="pkValue">Первичный ключ сущности (primary key) </param>
    protected N005_OnkM(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Конструктор де(сериализации)
    /// </summary>
    /// <param name="info">Информация сериализации</param>
    /// <param name="context">Контекст сериализации</param>
    protected N005_OnkM(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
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
      // The base class calls this factory to build instances for a description, apartment and key.
      // It must return N005_OnkM, since GetInstance casts to that type and would throw on any
      // other.
      return new N005_OnkM(od, apartment, pkValue);
    }

    /// <summary>
    /// Возвращает объект (Базовый метод)
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
      // This passes this.DataName on rather than _Entity, so copies keep the description name of
      // the source object even when it was built through the protected DataName constructor.
      return new N005_OnkM(this.DataName);
    }
    #endregion Методы
    // -----------------------------------------------------

    #region Свойства

    /// <summary>
    /// Код
    /// </summary>
    public PriteTra.Common.Fields.IntField ID_M
    {
      // The field is found by the string in aID_M. That string must equal siaID_M and the
      // description field name. The cast throws InvalidCastException if the field is not an
      // IntField.
      get { return (PriteTra.Common.Fields.IntField)this.Fields[aID_M]; }
    }

    /// <summary>
    /// Значение кода
    /// </summary>
    public PriteTra.Common.Fields.StringField DS_M
    {
      // DS_M is text, while ID_M is an integer. The StringField cast fails on each read if the
      // description declares another field type for DS_M.
      get { return (PriteTra.Common.Fields.StringField)this.Fields[aDS_M]; }
    }

    /// <summary>
    /// Признак категории метастаза в отдаленные лимфатические узлы
    /// </summary>
    public PriteTra.Common.Fields.StringField KOD_M
    {
      get { return (PriteTra.Common.Fields.StringField)this.Fields[aKOD_M]; }
    }

    /// <summary>
    /// Название категории метастаза в отдаленные лимфатические узлы
    /// </summary>
    public PriteTra.Common.Fields.StringField M_NAME
    {
      // M_NAME follows the same pattern as T_NAME and N_NAME. The lookup key is the aM_NAME
      // constant and must match the description field name exactly.
      get { return (PriteTra.Common.Fields.StringField)this.Fields[aM_NAME]; }
    }

    /// <summary>
    /// Дата с
    /// </summary>
    public PriteTra.Common.Fields.DateTimeField DATEBEG
    {
      // DATEBEG and DATEEND bound the period during which the entry applies. The field object is
      // returned as is, so empty dates are the caller's concern.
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
    public PriteTra.Common.Fields.GuidField N005ID
    {
      // The key is stored as a GuidField. The matching table N006 refers to this directory by the
      // integer ID_M, not by this key.
      get { return (PriteTra.Common.Fields.GuidField)this.Fields[aN005ID]; }
    }

    #endregion
    // -----------------------------------------------------

    #region Статические методы

    /// <summary>
    /// Получение нового экземпляра класса Классификатор Metastasis или новой или из коллекции объектов сущностей с ключевыми полями
    /// </summary>
    /// <param name="isNew">Новый объект, если значение не присутствует в коллекции объектов сущностей, true - новый/false - старый</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <returns>Cтатический метод вертает новый экземпляр класса Классификатор Metastasis или новый или из коллекции объектов сущностей с ключевыми полями</returns>
    public static N005_OnkM GetInstance(bool isNew = true, Apartment apartment = null)
    {
      // Without an apartment, the shared BaseObject store serves the request. With one, the object
      // is created or reused within that apartment only.
      if (apartment is null)
      {
        // A null result stays null after the cast. A result of another type throws
        // InvalidCastException instead of returning null.
        return    (N005_OnkM)BaseObject.GetInstance(_Entity, isNew);
      }
      else
      {
        return  (N005_OnkM)apartment.GetInstance(_Entity, isNew);
      }
    }

    /// <summary>
    /// Получение экземпляра Классификатор Metastasis по primaryKey из базы данных или из коллекции объектов сущностей по ключевым полям
    /// </summary>
    /// <param name="primaryKey">Первичный ключ</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <returns>Cтатический метод вертает экземпляр Классификатор Metastasis по primaryKey из базы данных или из коллекции объектов сущностей по ключевым полям</returns>
    public static N005_OnkM GetInstance(object primaryKey, Apartment apartment = null)
    {
      // This overload is chosen only for a non-bool argument. Passing a bool always selects the
      // overload above, whatever the caller meant.
      if (apartment is null)
      {
        // Handling of a null or unknown key belongs to BaseObject.GetInstance. Here the result is
        // only cast to N005_OnkM.
        return    (N005_OnkM)BaseObject.GetInstance(_Entity, primaryKey);
      }
      else
      {
        return  (N005_OnkM)apartment.GetInstance(_Entity, primaryKey);
      }
    }

    #endregion

    // Статические поля для поиска в таблице
    // -----------------------------------------------------
    #region Статические поля сущности для поиска в таблице

    // Код
    public static readonly StepString siaID_M = new StepString("ID_M");

    // Значение кода
    public static readonly StepString siaDS_M = new StepString("DS_M");

    // Признак категории метастаза в отдаленные лимфатические узлы
    public static readonly StepString siaKOD_M = new StepString("KOD_M");

    // Название категории метастаза в отдаленные лимфатические узлы
    public static readonly StepString siaM_NAME = new StepString("M_NAME");

    // Дата с
    public static readonly StepString siaDATEBEG = new StepString("DATEBEG");

    // Дата по
    public static readonly StepString siaDATEEND = new StepString("DATEEND");

    // ID сущности
    public static readonly StepString siaN005ID = new StepString("N005ID");

    #endregion
  }
}
