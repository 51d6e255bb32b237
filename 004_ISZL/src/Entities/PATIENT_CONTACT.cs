using System;
using System.Runtime.Serialization;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using PriteTra.Description;
using ISZL.Description.Server;
using VCLib.Entities;
using PriteTra.RDatabase;
namespace ISZL.Entities
{
  /// <summary>
  /// Контакты
  /// </summary>
  [Serializable]
  public partial class PATIENT_CONTACT : ISZLDataObject
  {
    /// <summary>
    /// Имя атрибута PatientContactID 
    /// </summary>
    public const string aPatientContactID = "PatientContactID";
    /// <summary>
    /// Имя атрибута Contact 
    /// </summary>
    public const string aContact = "Contact";
    /// <summary>
    /// Имя атрибута ENP 
    /// </summary>
    public const string aENP = "ENP";
    /// <summary>
    /// Имя атрибута PatientContactType 
    /// </summary>
    public const string pPatientContactType = "PatientContactType";
    /// <summary>
    /// Имя атрибута DispDirect 
    /// </summary>
    public const string pDispDirect = "DispDirect";

    /// <summary>
    /// Описание сущности Контакты
    /// </summary>
    public const string ObjectDescription = "Контакты";
    /// <summary>
    /// Имя сущности Контакты
    /// </summary>
    public const string _Entity = "ISZL.PATIENT_CONTACT";

    /// <summary>
    /// Создать экземпляр класса PATIENT_CONTACT
    /// </summary>
    public PATIENT_CONTACT()
      : base("ISZL.PATIENT_CONTACT")
    {
    }

    /// <summary>
    /// Создать экземпляр класса PATIENT_CONTACT
    /// </summary>
    protected PATIENT_CONTACT(string DataName)
      : base(DataName)
    {
    }

    /// <summary>
    /// Конструктор для создания объекта из сериализации
    /// </summary>
    protected PATIENT_CONTACT(IObjectDescription od, Apartment apartment, object pkValue)
      : base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Конструктор для создания объекта из сериализации
    /// </summary>
    protected PATIENT_CONTACT(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    /// <summary>
    /// Вызов конструктора с нужными параметрами
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      // Used by the kernel to build an instance bound to an apartment and key.
      return new PATIENT_CONTACT(od, apartment, pkValue);
    }

    /// <summary>
    /// Вызов конструктора с нужными параметрами
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
      // Used by the kernel to build a blank instance of the same data name.
      return new PATIENT_CONTACT(DataName);
    }



    /// <summary>
    /// Описание атрибута: Описание атрибута
    /// </summary>
    public GuidField PatientContactID
    {
      get
      {
        return (GuidField)Fields[aPatientContactID];
      }
    }
    /// <summary>
    /// Описание атрибута: Описание атрибута
    /// </summary>
    public static readonly StepString siaPatientContactID = new StepString(aPatientContactID);

    /// <summary>
    /// Описание атрибута: Описание атрибута
    /// </summary>
    public StringField Contact
    {
      get
      {
        // Free-text contact value; its kind is given by PatientContactType.
        return (StringField)Fields[aContact];
      }
    }
    /// <summary>
    /// Описание атрибута: Описание атрибута
    /// </summary>
    public static readonly StepString siaContact = new StepString(aContact);

    /// <summary>
    /// Описание атрибута: Описание атрибута
    /// </summary>
    public StringField ENP
    {
      get
      {
        return (StringField)Fields[aENP];
      }
    }
    /// <summary>
    /// Описание атрибута: Описание атрибута
    /// </summary>
    public static readonly StepString siaENP = new StepString(aENP);

    /// <summary>
    /// Описание параметра: Описание параметра
    /// </summary>
    public PATIENT_CONTACT_TYPE PatientContactType
    {
      get
      {
        // Reference parameter: returns the related contact-type object, not the field.
        return (PATIENT_CONTACT_TYPE)Fields[pPatientContactType].Value;
      }
      set
      {
        Fields[pPatientContactType].Value = value;
      }
    }
    /// <summary>
    /// Описание параметра: Описание параметра
    /// </summary>
    public static readonly StepString sipPatientContactType = new StepString(pPatientContactType);

    /// <summary>
    /// Описание параметра: Описание параметра
    /// </summary>
    public DISP_DIRECT DispDirect
    {
      get
      {
        // Reference parameter: returns the related DISP_DIRECT object this contact belongs to.
        return (DISP_DIRECT)Fields[pDispDirect].Value;
      }
      set
      {
        Fields[pDispDirect].Value = value;
      }
    }
    /// <summary>
    /// Описание параметра: Описание параметра
    /// </summary>
    public static readonly StepString sipDispDirect = new StepString(pDispDirect);





    /// <summary>
    /// Находит в БД или создает новый экземпляр класса PATIENT_CONTACT
    /// </summary>
    public static PATIENT_CONTACT GetInstance(bool isNew=true,Apartment apartment=null)
    {
      // Without an apartment the global instance lookup is used; otherwise the given apartment
      // owns the object.
      if (apartment == null)
        return (PATIENT_CONTACT)BaseObject.GetInstance(_Entity, isNew);
      else
        return (PATIENT_CONTACT)(apartment.GetInstance(_Entity, isNew));
    }

    /// <summary>
    /// Возвращает объект по первичному ключу. Если объект не найден в БД, то делает попытку найти его в ObjectHolder по Local-id.
    /// Кроме того, выполняется попытка найти объект по первичному ключу в ObjectHolder.
    /// </summary>
    public static PATIENT_CONTACT GetInstance(object primaryKey,Apartment apartment=null)
    {
      // Same apartment rule as above, lookup by primary key.
      if (apartment == null)
        return (PATIENT_CONTACT)BaseObject.GetInstance(_Entity, primaryKey);
      else
        return (PATIENT_CONTACT)(apartment.GetInstance(_Entity, primaryKey));
    }
  }
}
