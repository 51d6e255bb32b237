using System;
using PriteTra;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Common;
using System.Runtime.Serialization;
using PriteTra.RDatabase;
using PriteTra.Expression;
using ZENDEZO.Proceed.Datasets;
namespace ISZL.Entities
{
  /// <summary>
  /// Информирование по ССЗ
  /// </summary>
  [Serializable]
  public partial class SSZ_INFORM : ISZLDataObject
  {
    /// <summary>
    /// Имя атрибута SszInformID - Идентификатор информирования по ССЗ
    /// </summary>
    public const string aSszInformID = "SszInformID";
    /// <summary>
    /// Имя атрибута DateInform - Дата информирования
    /// </summary>
    public const string aDateInform = "DateInform";
    /// <summary>
    /// Имя атрибута Comment - Комментарий
    /// </summary>
    public const string aComment = "Comment";
    /// <summary>
    /// Имя атрибута Method - Метод
    /// </summary>
    public const string chMethod = "Method";

    /// <summary>
    /// Справочное значение Method
    /// </summary>
    public static class _Method
    {
      /// <summary>
      /// 0 - Информация не доставлена
      /// </summary>
      public const int _0 = 0;
      /// <summary>
      /// 1 - Телефонный звонок
      /// </summary>
      public const int _1 = 1;
      /// <summary>
      /// 2 - SMS-сообщение
      /// </summary>
      public const int _2 = 2;
      /// <summary>
      /// 3 - Письмо
      /// </summary>
      public const int _3 = 3;
    }
    /// <summary>
    /// Имя атрибута NotInformReason - Причина неинформирования
    /// </summary>
    public const string chNotInformReason = "NotInformReason";

    /// <summary>
    /// Справочное значение NotInformReason
    /// </summary>
    public static class _NotInformReason
    {
      /// <summary>
      /// 0 - Телефон не отвечает
      /// </summary>
      public const int _0 = 0;
      /// <summary>
      /// 1 - Пациент отказался от информирования
      /// </summary>
      public const int _1 = 1;
      /// <summary>
      /// 2 - Телефон не принадлежит пациенту
      /// </summary>
      public const int _2 = 2;
      /// <summary>
      /// 3 - Прочее
      /// </summary>
      public const int _3 = 3;
    }
    /// <summary>
    /// Имя атрибута Result - Результат информирования
    /// </summary>
    public const string chResult = "Result";

    /// <summary>
    /// Справочное значение Result
    /// </summary>
    public static class _Result
    {
      /// <summary>
      /// 0 - Неинформирован
      /// </summary>
      public const int _0 = 0;
      /// <summary>
      /// 1 - Проинформирован
      /// </summary>
      public const int _1 = 1;
    }
    /// <summary>
    /// Имя атрибута Smo 
    /// </summary>
    public const string pSmo = "Smo";
    /// <summary>
    /// Имя атрибута Insured 
    /// </summary>
    public const string pInsured = "Insured";

    /// <summary>
    /// Описание сущности Информирование по ССЗ
    /// </summary>
    public const string ObjectDescription = "Информирование по ССЗ";
    /// <summary>
    /// Имя сущности Информирование по ССЗ
    /// </summary>
    public const string _Entity = "ISZL.SSZ_INFORM";

    /// <summary>
    /// Создать экземпляр класса SSZ_INFORM
    /// </summary>
    public SSZ_INFORM()
      : base("ISZL.SSZ_INFORM")
    {
    }

    /// <summary>
    /// Создать экземпляр класса SSZ_INFORM
    /// </summary>
    protected SSZ_INFORM(string DataName)
      : base(DataName)
    {
    }

    /// <summary>
    /// Конструктор для создания объекта из сериализации
    /// </summary>
    protected SSZ_INFORM(IObjectDescription od, Apartment apartment, object pkValue)
      : base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Конструктор для создания объекта из сериализации
    /// </summary>
    protected SSZ_INFORM(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    /// <summary>
    /// Вызов конструктора с нужными параметрами
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      // Used by the kernel to build an instance bound to an apartment and key.
      return new SSZ_INFORM(od, apartment, pkValue);
    }

    /// <summary>
    /// Вызов конструктора с нужными параметрами
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
      // Used by the kernel to build a blank instance of the same data name.
      return new SSZ_INFORM(DataName);
    }



    /// <summary>
    /// Описание атрибута: Описание атрибута
    /// </summary>
    public GuidField SszInformID
    {
      get
      {
        return (GuidField)Fields[aSszInformID];
      }
    }
    /// <summary>
    /// Описание атрибута: Описание атрибута
    /// </summary>
    public static readonly StepString siaSszInformID = new StepString(aSszInformID);

    /// <summary>
    /// Описание атрибута: Дата информирования
    /// </summary>
    public DateTimeField DateInform
    {
      get
      {
        return (DateTimeField)Fields[aDateInform];
      }
    }
    /// <summary>
    /// Описание атрибута: Дата информирования
    /// </summary>
    public static readonly StepString siaDateInform = new StepString(aDateInform);

    /// <summary>
    /// Описание атрибута: Комментарий
    /// </summary>
    public StringField Comment
    {
      get
      {
        return (StringField)Fields[aComment];
      }
    }
    /// <summary>
    /// Описание атрибута: Комментарий
    /// </summary>
    public static readonly StepString siaComment = new StepString(aComment);

    /// <summary>
    /// Описание атрибута: Метод
    /// </summary>
    public ChoiceField Method
    {
      get
      {
        // Values follow _Method: 0 not delivered, 1 phone call, 2 SMS, 3 letter.
        return (ChoiceField)Fields[chMethod];
      }
    }
    /// <summary>
    /// Описание атрибута: Метод
    /// </summary>
    public static readonly StepString sichMethod = new StepString(chMethod);

    /// <summary>
    /// Описание атрибута: Причина неинформирования
    /// </summary>
    public ChoiceField NotInformReason
    {
      get
      {
        // Values follow _NotInformReason; required whenever Result is 0.
        return (ChoiceField)Fields[chNotInformReason];
      }
    }
    /// <summary>
    /// Описание атрибута: Причина неинформирования
    /// </summary>
    public static readonly StepString sichNotInformReason = new StepString(chNotInformReason);

    /// <summary>
    /// Описание атрибута: Результат информирования
    /// </summary>
    public ChoiceField Result
    {
      get
      {
        // Values follow _Result: 0 not informed, 1 informed.
        return (ChoiceField)Fields[chResult];
      }
    }
    /// <summary>
    /// Описание атрибута: Результат информирования
    /// </summary>
    public static readonly StepString sichResult = new StepString(chResult);

    /// <summary>
    /// Описание параметра: СМО
    /// </summary>
    public F002_SMO Smo
    {
      get
      {
        // Reference parameter: returns the related insurer object, not the field.
        return (F002_SMO)Fields[pSmo].Value;
      }
      set
      {
        Fields[pSmo].Value = value;
      }
    }
    /// <summary>
    /// Описание параметра: СМО
    /// </summary>
    public static readonly StepString sipSmo = new StepString(pSmo);

    /// <summary>
    /// Описание параметра: Пациент
    /// </summary>
    public INSURED Insured
    {
      get
      {
        // Reference parameter: returns the related patient object, not the field.
        return (INSURED)Fields[pInsured].Value;
      }
      set
      {
        Fields[pInsured].Value = value;
      }
    }
    /// <summary>
    /// Описание параметра: Пациент
    /// </summary>
    public static readonly StepString sipInsured = new StepString(pInsured);





    /// <summary>
    /// Находит в БД или создает новый экземпляр класса SSZ_INFORM
    /// </summary>
    public static SSZ_INFORM GetInstance(bool isNew=true,Apartment apartment=null)
    {
      // Without an apartment the global instance lookup is used; otherwise the given apartment
      // owns the object.
      if (apartment == null)
        return (SSZ_INFORM)BaseObject.GetInstance(_Entity, isNew);
      else
        return (SSZ_INFORM)(apartment.GetInstance(_Entity, isNew));
    }

    /// <summary>
    /// Возвращает объект по первичному ключу. Если объект не найден в БД, то делает попытку найти его в ObjectHolder по Local-id.
    /// Кроме того, выполняется попытка найти объект по первичному ключу в ObjectHolder.
    /// </summary>
    public static SSZ_INFORM GetInstance(object primaryKey,Apartment apartment=null)
    {
      // Same apartment rule as above, lookup by primary key.
      if (apartment == null)
        return (SSZ_INFORM)BaseObject.GetInstance(_Entity, primaryKey);
      else
        return (SSZ_INFORM)(apartment.GetInstance(_Entity, primaryKey));
    }


    /// <summary>
    /// Rule: a record with Result 0 (not informed) must carry a NotInformReason; any other result
    /// skips the check.
    /// </summary>
    protected override ValidateErrorsCollection InternalValidate(ValidationContext context)
    {
      ValidateErrorsCollection errors = base.InternalValidate(context);
      if ( (Result.Value==_Result._0) && (NotInformReason.IsNull)) {
        // The error is attached to the NotInformReason field so it is shown against that
        // attribute.
        errors[this,sichNotInformReason]="Необходимо указать причину неинформирования!";
        return errors;
      }
      return errors;
    }


    /// <summary>
    /// Only in a validation context are NotInformReason and Result added to the required set, so
    /// both are loaded before InternalValidate reads them.
    /// </summary>
    public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context){
        PathsCollection attr = base.GetRequiredAttributes(context);
        if (context is ValidationContext){
          attr.Add(new Path(sichNotInformReason));
          // Result must be present for the not-informed rule to be evaluated.
          attr.Add(new Path(sichResult));
        }
        return attr;
    }
  }
}
