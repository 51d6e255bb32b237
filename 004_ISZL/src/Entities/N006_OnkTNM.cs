using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;

using System;

namespace ISZL.Entities
{
  /// <summary>
  /// Справочник Справочник соответствия стадий TNM. Дочерний класс для потомков базового класса ISZLDataObject. № 6 по списку
  /// </summary>
  [Serializable]
  public class N006_OnkTNM : ISZLDataObject
  {
    /// <summary>
    /// Внутренний константный идентификатор ID_gr Код группы стадии
    /// </summary>
    public const string aID_gr = "ID_gr";
    /// <summary>
    /// Внутренний константный идентификатор DS_gr Я - Х
    /// </summary>
    public const string aDS_gr = "DS_gr";
    /// <summary>
    /// Внутренний константный идентификатор ID_St Код cтадии
    /// </summary>
    public const string aID_St = "ID_St";
    /// <summary>
    /// Внутренний константный идентификатор ID_T Код Tumor
    /// </summary>
    public const string aID_T = "ID_T";
    /// <summary>
    /// Внутренний константный идентификатор ID_N Код Nodus
    /// </summary>
    public const string aID_N = "ID_N";
    /// <summary>
    /// Внутренний константный идентификатор ID_M Код Metastasis
    /// </summary>
    public const string aID_M = "ID_M";
    /// <summary>
    /// Внутренний константный идентификатор DATEBEG Дата с
    /// </summary>
    public const string aDATEBEG = "DATEBEG";
    /// <summary>
    /// Внутренний константный идентификатор DATEEND Дата по
    /// </summary>
    public const string aDATEEND = "DATEEND";
    /// <summary>
    /// Внутренний константный идентификатор N006ID ID сущности
    /// </summary>
    public const string aN006ID = "N006ID";

    // ------------------------------------------------------
    /// <summary>
    /// Описание сущности Справочник соответствия стадий TNM
    /// </summary>
    public const string ObjectDescription = "Справочник соответствия стадий TNM";

    /// <summary>
    /// Внутреннее константное название описания сущности Справочник соответствия стадий TNM
    /// </summary>
    public const string _Entity = "ISZL.N006_OnkTNM";

    // Методы ----------------------------------------------
    #region Методы
    /// <summary>
    /// Конструктор без параметров
    /// </summary>
    public N006_OnkTNM() : base(_Entity)
    {
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="DataName">Название описания сущности</param>
    protected N006_OnkTNM(string DataName) : base(DataName)
    {
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="od">Описание объекта</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <param name="pkValue">Первичный ключ сущности (primary key) </param>
    protected N006_OnkTNM(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Конструктор де(сериализации)
    /// </summary>
    /// <param name="info">Информация сериализации</param>
    /// <param name="context">Контекст сериализации</param>
    protected N006_OnkTNM(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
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
      // It must return N006_OnkTNM, because the GetInstance overloads cast to this type and throw
      // InvalidCastException on anything else.
      return new N006_OnkTNM(od, apartment, pkValue);
    }

    /// <summary>
    /// Возвращает объект (Базовый метод)
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
      // This passes this.DataName on rather than _Entity, so copies keep the description name of
      // the object they come from.
      return new N006_OnkTNM(this.DataName);
    }
    #endregion Методы
    // -----------------------------------------------------

    #region Свойства

    /// <summary>
    /// Код группы стадии
    /// </summary>
    public PriteTra.Common.Fields.IntField ID_gr
    {
      // ID_gr is the integer group code of a row. The lookup key aID_gr is mixed case, and the
      // description field name must match it exactly.
      get { return (PriteTra.Common.Fields.IntField)this.Fields[aID_gr]; }
    }

    /// <summary>
    /// Я - Х
    /// </summary>
    public PriteTra.Common.Fields.StringField DS_gr
    {
      // DS_gr is read as a StringField. The cast throws InvalidCastException on every access if
      // the description uses another field type.
      get { return (PriteTra.Common.Fields.StringField)this.Fields[aDS_gr]; }
    }

    /// <summary>
    /// Код cтадии
    /// </summary>
    public PriteTra.Common.Fields.IntField ID_St
    {
      // This integer has the same name and field type as ID_St in N002, so a row can be matched to
      // a stage by value. Nothing here checks that such a stage exists.
      get { return (PriteTra.Common.Fields.IntField)this.Fields[aID_St]; }
    }

    /// <summary>
    /// Код Tumor
    /// </summary>
    public PriteTra.Common.Fields.IntField ID_T
    {
      // This holds the integer ID_T of an N003 entry, not its GuidField key. A join on N003ID
      // would not match.
      get { return (PriteTra.Common.Fields.IntField)this.Fields[aID_T]; }
    }

    /// <summary>
    /// Код Nodus
    /// </summary>
    public PriteTra.Common.Fields.IntField ID_N
    {
      // This holds the integer ID_N of an N004 entry, with the same IntField type. Changing the
      // type in only one directory breaks comparisons between them.
      get { return (PriteTra.Common.Fields.IntField)this.Fields[aID_N]; }
    }

    /// <summary>
    /// Код Metastasis
    /// </summary>
    public PriteTra.Common.Fields.IntField ID_M
    {
      // This holds the integer ID_M of an N005 entry. Together, ID_St, ID_T, ID_N and ID_M make up
      // one matching row, and none of them is validated in this class.
      get { return (PriteTra.Common.Fields.IntField)this.Fields[aID_M]; }
    }

    /// <summary>
    /// Дата с
    /// </summary>
    public PriteTra.Common.Fields.DateTimeField DATEBEG
    {
      // DATEBEG and DATEEND give the validity period of this matching row, independent of the
      // dates stored on the stage, T, N and M entries it refers to.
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
    public PriteTra.Common.Fields.GuidField N006ID
    {
      // The key is a GuidField and is what GetInstance(object primaryKey) takes. The integer codes
      // above are not keys of this table.
      get { return (PriteTra.Common.Fields.GuidField)this.Fields[aN006ID]; }
    }

    #endregion
    // -----------------------------------------------------

    #region Статические методы

    /// <summary>
    /// Получение нового экземпляра класса Справочник соответствия стадий TNM или новой или из коллекции объектов сущностей с ключевыми полями
    /// </summary>
    /// <param name="isNew">Новый объект, если значение не присутствует в коллекции объектов сущностей, true - новый/false - старый</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <returns>Cтатический метод вертает новый экземпляр класса Справочник соответствия стадий TNM или новый или из коллекции объектов сущностей с ключевыми полями</returns>
    public static N006_OnkTNM GetInstance(bool isNew = true, Apartment apartment = null)
    {
      // A null apartment uses the shared BaseObject store. Otherwise the row is created or reused
      // inside the given apartment's set of entities.
      if (apartment is null)
      {
        // A null result passes through the cast. A mismatched type throws InvalidCastException.
        return    (N006_OnkTNM)BaseObject.GetInstance(_Entity, isNew);
      }
      else
      {
        return  (N006_OnkTNM)apartment.GetInstance(_Entity, isNew);
      }
    }

    /// <summary>
    /// Получение экземпляра Справочник соответствия стадий TNM по primaryKey из базы данных или из коллекции объектов сущностей по ключевым полям
    /// </summary>
    /// <param name="primaryKey">Первичный ключ</param>
    /// <param name="apartment">Коллекция объектов сущностей (хранилище преднакопленных данных сущностей) </param>
    /// <returns>Cтатический метод вертает экземпляр Справочник соответствия стадий TNM по primaryKey из базы данных или из коллекции объектов сущностей по ключевым полям</returns>
    public static N006_OnkTNM GetInstance(object primaryKey, Apartment apartment = null)
    {
      // A bool argument binds to the overload above, so a key must be passed as a non-bool object
      // to reach this lookup.
      if (apartment is null)
      {
        // Behaviour on a null or missing key comes from BaseObject.GetInstance. Only the cast is
        // added here.
        return    (N006_OnkTNM)BaseObject.GetInstance(_Entity, primaryKey);
      }
      else
      {
        return  (N006_OnkTNM)apartment.GetInstance(_Entity, primaryKey);
      }
    }

    #endregion

    // Статические поля для поиска в таблице
    // -----------------------------------------------------
    #region Статические поля сущности для поиска в таблице

    // Код группы стадии
    public static readonly StepString siaID_gr = new StepString("ID_gr");

    // Я - Х
    public static readonly StepString siaDS_gr = new StepString("DS_gr");

    // Код cтадии
    public static readonly StepString siaID_St = new StepString("ID_St");

    // Код Tumor
    public static readonly StepString siaID_T = new StepString("ID_T");

    // Код Nodus
    public static readonly StepString siaID_N = new StepString("ID_N");

    // Код Metastasis
    public static readonly StepString siaID_M = new StepString("ID_M");

    // Дата с
    public static readonly StepString siaDATEBEG = new StepString("DATEBEG");

    // Дата по
    public static readonly StepString siaDATEEND = new StepString("DATEEND");

    // ID сущности
    public static readonly StepString siaN006ID = new StepString("N006ID");

    #endregion
  }
}
