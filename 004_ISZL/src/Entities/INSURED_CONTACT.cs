/*
 * Wraps one insured person's contact record over the inherited field collection. The contact text
 * is a plain field, while the contact type and the owning insured person are reference fields,
 * read and written as entity objects. Instances come from the static GetInstance overloads, which
 * route through the inherited factory or a supplied Apartment using the _Entity name.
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
  public class INSURED_CONTACT : ISZLDataObject
  {
      /// <summary>
      /// Field-name keys shared by the properties and the StepString members below.
      /// </summary>
      public const String aInsuredContactID  = "InsuredContactID";  
      public const String aContact  = "Contact";  
      /// <summary>
      /// Keys for the two reference fields; their Value holds a CONTACT_TYPE or an INSURED object
      /// respectively.
      /// </summary>
      public const String pContactType = "ContactType";
      public const String pInsured = "Insured";
      /// <summary>
      /// These hide the inherited constants of the same name; access through the base type name
      /// gives the base values.
      /// </summary>
      public new const String ObjectDescription = "Контакты застрахованного";
      public new const String _Entity = "ISZL.INSURED_CONTACT";
      
      /// <summary>
      /// The literal here matches _Entity, and both must stay equal because they name the same
      /// entity.
      /// </summary>
      public INSURED_CONTACT() : base("ISZL.INSURED_CONTACT") { }
      protected INSURED_CONTACT (string DataName) : base(DataName) { }
      protected INSURED_CONTACT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
      protected INSURED_CONTACT(SerializationInfo info, StreamingContext context) : base(info, context) {}
      
      /// <summary>
      /// Overrides the base factory so objects built through it are INSURED_CONTACT, which the
      /// casts in GetInstance rely on.
      /// </summary>
      protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
      {
        return new INSURED_CONTACT(od, apartment, pkValue);
      }
      
      protected override BaseObject KernelGetObject()
      {
        return new INSURED_CONTACT(DataName);
      }

      #region Fields
      
      /// <summary>
      /// Идентификатор контакта застрахованного
      /// </summary>
      public GuidField InsuredContactID
      {
        get
        { 
          return Fields[aInsuredContactID] as GuidField; 
        }
      }
      
      /// <summary>
      /// Контакт
      /// </summary>
      public StringField Contact
      {
        get
        { 
          // Returns null instead of throwing if the Contact field is not a StringField.
          return Fields[ aContact] as StringField;
        }
      }
        
      #endregion
        
      #region Parents
        
      /// <summary>
      /// ISZL.CONTACT_TYPE - Вид контакта
      /// </summary>
      public CONTACT_TYPE ContactType
      {
        get
        { 
          // Hard cast: a null Value gives null, while a Value of another type throws
          // InvalidCastException.
          return (CONTACT_TYPE)Fields[pContactType].Value;
        }
        set
        {
          Fields[pContactType].Value = value;
        }
      }
      /// <summary>
      /// ISZL.INSURED - Застрахованный
      /// </summary>
      public INSURED Insured
      {
        get
        { 
          return (INSURED)Fields[pInsured].Value;
        }
        set
        {
          // Stores the given insured object in the reference field's Value, as the ContactType
          // setter does for its own key.
          Fields[pInsured].Value = value;
        }
      }
      #endregion
      
      #region GetInstance
      
      /// <summary>
      /// Создание нового экземпляра INSURED_CONTACT
      /// </summary>
      /// <param name="isNew">Признак добавления</param>
      /// <param name="apartment">Хранилище объекта</param>
      /// <returns>Новый экземпляр INSURED_CONTACT</returns>
      public static INSURED_CONTACT GetInstance(bool isNew = true, Apartment apartment = null)
      {
        // A null apartment sends the call to the inherited static factory, otherwise it goes to
        // the apartment; a returned object of another type makes the cast throw.
        if (apartment == null) return (INSURED_CONTACT)INSURED_CONTACT.GetInstance(_Entity, isNew);
        else return (INSURED_CONTACT)apartment.GetInstance(_Entity, isNew);
      }
      
      /// <summary>
      /// Получение существующего экземпляра INSURED_CONTACT
      /// </summary>
      /// <param name="primaryKey">Первичный ключ сущности объекта</param>
      /// <param name="apartment">Хранилище объекта</param>
      /// <returns>Экземпляр INSURED_CONTACT</returns>
      public static INSURED_CONTACT GetInstance(object primaryKey, Apartment apartment = null)
      {
        // Key lookup counterpart of the overload above; a bare bool argument binds to the isNew
        // overload instead of this one.
        if (apartment == null) return (INSURED_CONTACT)INSURED_CONTACT.GetInstance(_Entity, primaryKey);
        else return (INSURED_CONTACT)apartment.GetInstance(_Entity, primaryKey);
      }
      
      #endregion
        
      #region StepStrings
      
      /// <summary>
      /// Идентификатор контакта застрахованного
      /// </summary>
      public static readonly StepString siaInsuredContactID  
        = new StepString(aInsuredContactID);
      
      /// <summary>
      /// Контакт
      /// </summary>
      public static readonly StepString siaContact  
        = new StepString(aContact);
    
      /// <summary>
      /// ISZL.CONTACT_TYPE - Вид контакта
      /// </summary>
      public static readonly StepString sipContactType
        = new StepString(pContactType); 
      /// <summary>
      /// ISZL.INSURED - Застрахованный
      /// </summary>
      public static readonly StepString sipInsured
        = new StepString(pInsured); 
      
      #endregion
      
  }
}
