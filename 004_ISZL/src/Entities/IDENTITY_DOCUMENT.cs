 /*
  * Represents one identity document record as a typed wrapper over the field collection inherited
  * from ISZLDataObject. Each scalar property looks up a field by its name constant and casts it to
  * the expected field type. The two parent properties read and write the Value of a reference
  * field as the related entity object. Static GetInstance overloads create or load instances
  * through either the inherited factory or a given Apartment, keyed by _Entity, and the StepString
  * members wrap the same name constants.
  */
 using PriteTra;
 using PriteTra.Caching;
 using PriteTra.Collections;
 using PriteTra.Collections.ExtensionMethods;
 using PriteTra.Common;
 using PriteTra.Common.Collections;
 using PriteTra.Common.Fields;
 using PriteTra.Description;
 using PriteTra.Expression; 
 using System;
 using System.Runtime.Serialization;

namespace ISZL.Entities
{
  [Serializable]
  public class IDENTITY_DOCUMENT : ISZLDataObject
  {
      /// <summary>
      /// These names are the keys into Fields; the properties and StepString members below reuse
      /// the matching constant, so they all follow a change made here.
      /// </summary>
      public const String aIdentityDocumentID  = "IdentityDocumentID";  
      public const String aDocSeries  = "DocSeries";  
      public const String aDocNumber  = "DocNumber";  
      public const String aDocDate  = "DocDate";  
      public const String aNameVP  = "NameVP";  
      public const String aDocEndDate  = "DocEndDate";  
      public const String aEditDate  = "EditDate";  
      /// <summary>
      /// Keys of the reference fields whose Value holds a parent object rather than a plain value.
      /// </summary>
      public const String pF011DocumentType = "F011DocumentType";
      public const String pInsuredPolicyRecord = "InsuredPolicyRecord";
      /// <summary>
      /// The new modifier hides the inherited constants of the same name, so reading them through
      /// the base type name gives the base values, not these.
      /// </summary>
      public new const String ObjectDescription = "Документ, удостоверяющий личность";
      public new const String _Entity = "ISZL.IDENTITY_DOCUMENT";
      
      /// <summary>
      /// The literal passed here equals _Entity; keep the two strings the same if the entity name
      /// changes.
      /// </summary>
      public IDENTITY_DOCUMENT() : base("ISZL.IDENTITY_DOCUMENT") { }
      protected IDENTITY_DOCUMENT (string DataName) : base(DataName) { }
      protected IDENTITY_DOCUMENT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
      /// <summary>
      /// Passes serialization data straight to the base, which holds all field state; this class
      /// declares no instance fields of its own.
      /// </summary>
      protected IDENTITY_DOCUMENT(SerializationInfo info, StreamingContext context) : base(info, context) {}
      
      /// <summary>
      /// Overrides the base factory so objects built through it are IDENTITY_DOCUMENT rather than a
      /// base type, which the casts in GetInstance depend on.
      /// </summary>
      protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
      {
        return new IDENTITY_DOCUMENT(od, apartment, pkValue);
      }
      
      /// <summary>
      /// Reuses this instance's DataName, so the new object gets the same data name as this one.
      /// </summary>
      protected override BaseObject KernelGetObject()
      {
        return new IDENTITY_DOCUMENT(DataName);
      }

      #region Fields
      
      /// <summary>
      /// Идентификатор удостоверения личности
      /// </summary>
      public GuidField IdentityDocumentID
      {
        get
        { 
          // The as cast yields null instead of throwing when the stored field is not a GuidField;
          // the other scalar properties behave the same with their own field types.
          return Fields[aIdentityDocumentID] as GuidField; 
        }
      }
      
      /// <summary>
      /// Серия документа
      /// </summary>
      public StringField DocSeries
      {
        get
        { 
          return Fields[ aDocSeries] as StringField;
        }
      }
        
      /// <summary>
      /// Номер документа
      /// </summary>
      public StringField DocNumber
      {
        get
        { 
          return Fields[ aDocNumber] as StringField;
        }
      }
        
      /// <summary>
      /// Дата выдачи
      /// </summary>
      public DateTimeField DocDate
      {
        get
        { 
          return Fields[ aDocDate] as DateTimeField;
        }
      }
        
      /// <summary>
      /// Кем выдан
      /// </summary>
      public StringField NameVP
      {
        get
        { 
          return Fields[ aNameVP] as StringField;
        }
      }
        
      /// <summary>
      /// Срок действия документа
      /// </summary>
      public DateTimeField DocEndDate
      {
        get
        { 
          return Fields[ aDocEndDate] as DateTimeField;
        }
      }
        
      /// <summary>
      /// Дата последнего изменения
      /// </summary>
      public DateTimeField EditDate
      {
        get
        { 
          return Fields[ aEditDate] as DateTimeField;
        }
      }
      
      #endregion
        
      #region Parents
        
      /// <summary>
      /// ISZL.F011_DOCUMENT_TYPE - Справочник типов документов, удостоверяющих личность (классификатор)
      /// </summary>
      public F011_DOCUMENT_TYPE F011DocumentType
      {
        get
        { 
          // This is a hard cast on the stored Value: a null Value comes back as null, but a Value
          // of another type throws InvalidCastException.
          return (F011_DOCUMENT_TYPE)Fields[pF011DocumentType].Value;
        }
        set
        {
          // Stores the parent object in the reference field's Value, the same slot the getter
          // casts back.
          Fields[pF011DocumentType].Value = value;
        }
      }
      /// <summary>
      /// ISZL.INSURED_POLICY_RECORD - Информация о полисе
      /// </summary>
      public INSURED_POLICY_RECORD InsuredPolicyRecord
      {
        get
        { 
          return (INSURED_POLICY_RECORD)Fields[pInsuredPolicyRecord].Value;
        }
        set
        {
          Fields[pInsuredPolicyRecord].Value = value;
        }
      }
      #endregion
      
      #region GetInstance
      
      /// <summary>
      /// Создание нового экземпляра IDENTITY_DOCUMENT
      /// </summary>
      /// <param name="isNew">Признак добавления</param>
      /// <param name="apartment">Хранилище объекта</param>
      /// <returns>Новый экземпляр IDENTITY_DOCUMENT</returns>
      public static IDENTITY_DOCUMENT GetInstance(bool isNew = true, Apartment apartment = null)
      {
        // With no apartment, the call goes to the inherited static GetInstance by entity name;
        // otherwise it goes to the given apartment. Either result is cast, which throws if the
        // object is not an IDENTITY_DOCUMENT. GetInstance() with no arguments binds here with
        // isNew true, because the key overload has no default.
        if (apartment == null) return (IDENTITY_DOCUMENT)IDENTITY_DOCUMENT.GetInstance(_Entity, isNew);
        else return (IDENTITY_DOCUMENT)apartment.GetInstance(_Entity, isNew);
      }
      
      /// <summary>
      /// Получение существующего экземпляра IDENTITY_DOCUMENT
      /// </summary>
      /// <param name="primaryKey">Первичный ключ сущности объекта</param>
      /// <param name="apartment">Хранилище объекта</param>
      /// <returns>Экземпляр IDENTITY_DOCUMENT</returns>
      public static IDENTITY_DOCUMENT GetInstance(object primaryKey, Apartment apartment = null)
      {
        // Same routing as above but by primary key; a bare bool argument binds to the isNew
        // overload instead, so a key must be passed as object.
        if (apartment == null) return (IDENTITY_DOCUMENT)IDENTITY_DOCUMENT.GetInstance(_Entity, primaryKey);
        else return (IDENTITY_DOCUMENT)apartment.GetInstance(_Entity, primaryKey);
      }
      
      #endregion
        
      #region StepStrings
      
      /// <summary>
      /// Идентификатор удостоверения личности
      /// </summary>
      public static readonly StepString siaIdentityDocumentID  
        = new StepString(aIdentityDocumentID);
      
      /// <summary>
      /// Серия документа
      /// </summary>
      public static readonly StepString siaDocSeries  
        = new StepString(aDocSeries);
      
      /// <summary>
      /// Номер документа
      /// </summary>
      public static readonly StepString siaDocNumber  
        = new StepString(aDocNumber);
      
      /// <summary>
      /// Дата выдачи
      /// </summary>
      public static readonly StepString siaDocDate  
        = new StepString(aDocDate);
      
      /// <summary>
      /// Кем выдан
      /// </summary>
      public static readonly StepString siaNameVP  
        = new StepString(aNameVP);
      
      /// <summary>
      /// Срок действия документа
      /// </summary>
      public static readonly StepString siaDocEndDate  
        = new StepString(aDocEndDate);
      
      /// <summary>
      /// Дата последнего изменения
      /// </summary>
      public static readonly StepString siaEditDate  
        = new StepString(aEditDate);
    
      /// <summary>
      /// ISZL.F011_DOCUMENT_TYPE - Справочник типов документов, удостоверяющих личность (классификатор)
      /// </summary>
      public static readonly StepString sipF011DocumentType
        = new StepString(pF011DocumentType); 
      /// <summary>
      /// ISZL.INSURED_POLICY_RECORD - Информация о полисе
      /// </summary>
      public static readonly StepString sipInsuredPolicyRecord
        = new StepString(pInsuredPolicyRecord); 
      
      #endregion
      
  }
}
