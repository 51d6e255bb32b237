/*
 * Declares the ISZL.INSURED_POLICY_RECORD_DUMMY_CONTACT entity: a CONTACT string with a
 * CONTACT_TYPE choice, linked to one INSURED_POLICY_RECORD_DUMMY through InsuredPolicyRecordDummy.
 * It follows the same pattern as the other entities, with name constants, StepStrings, typed field
 * properties over the inherited Fields, KernelGetObject factories and GetInstance lookups. It adds
 * no GetRequiredAttributes override and no interface members.
 */
using System;
using PriteTra.Common;
using PriteTra.Description;
using Insured.Common;
using PriteTra.Component;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using PriteTra.Attributes;
using ISZL.Entities;
		
namespace ISZL.Entities
{
	[Serializable]
	public class INSURED_POLICY_RECORD_DUMMY_CONTACT : ISZLDataObject
	{
#region - Описание атрибутов, связей и коллекций -
		#region - Атрибуты -
		/// <summary>
		/// Each name constant is the key into Fields, and its StepString is the matching one-step
		/// path.
		/// </summary>
		public const string aInsuredPolicyRecordDummyContactID  = "InsuredPolicyRecordDummyContactID" ;
		public static readonly StepString siaInsuredPolicyRecordDummyContactID  = new StepString(aInsuredPolicyRecordDummyContactID) ;

		public const string aCONTACT  = "CONTACT" ;
		public static readonly StepString siaCONTACT  = new StepString(aCONTACT) ;

		#region - Ссылки на коллекции -
		#endregion - Ссылки на коллекции -
			
		/// <summary>
		/// Integer codes 1 to 4 for the CONTACT_TYPE choice field, named only by their numbers; no
		/// 0 is declared.
		/// </summary>
		public static class _CONTACT_TYPE
		{
			public const int _1 = 1;
			public const int _2 = 2;
			public const int _3 = 3;
			public const int _4 = 4;
		}
		public const string chCONTACT_TYPE  = "CONTACT_TYPE" ;
		public static readonly StepString sichCONTACT_TYPE  = new StepString(chCONTACT_TYPE) ;
		#endregion - Атрибуты -
		#region - Связи -
		public const string pInsuredPolicyRecordDummy  = "InsuredPolicyRecordDummy" ;
		public static readonly StepString sipInsuredPolicyRecordDummy  = new StepString(pInsuredPolicyRecordDummy) ;

		/// <summary>
		/// The parent link: the getter casts the Fields entry's Value to
		/// INSURED_POLICY_RECORD_DUMMY, and the setter stores the object in that entry.
		/// </summary>
		public INSURED_POLICY_RECORD_DUMMY InsuredPolicyRecordDummy 
		{
			get
			{	
				return (INSURED_POLICY_RECORD_DUMMY)(Fields[pInsuredPolicyRecordDummy].Value);
			}
			set
			{	
				Fields[pInsuredPolicyRecordDummy].Value=value;
			}				
		}
		#endregion - Связи -

		#region - Коллекции детей -
		#endregion - Коллекции детей -
#endregion - Описание атрибутов, связей и коллекций -
#region - Описание объекта, статических методов и таблиц -		
		/// <summary>
		/// _Entity is the name passed to the base constructor and to both GetInstance overloads,
		/// while KernelGetObject() reuses DataName instead.
		/// </summary>
		public const string ObjectDescription = "Контакты временной записи учета полисов застрахованного";
		public const string _Entity = "ISZL.INSURED_POLICY_RECORD_DUMMY_CONTACT";
		public INSURED_POLICY_RECORD_DUMMY_CONTACT() : base(_Entity) {}
		protected INSURED_POLICY_RECORD_DUMMY_CONTACT(string DataName) : base(DataName){}
		protected INSURED_POLICY_RECORD_DUMMY_CONTACT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue){}
		protected INSURED_POLICY_RECORD_DUMMY_CONTACT(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context){}
		
		
        /// <summary>
        /// Factory overrides through which the base framework creates objects of this type, either
        /// with a description, apartment and key or as a blank object with the current DataName.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) 
		{
			return new INSURED_POLICY_RECORD_DUMMY_CONTACT(od, apartment, pkValue);
		}
		protected override BaseObject KernelGetObject() 
		{
			return new INSURED_POLICY_RECORD_DUMMY_CONTACT(DataName);
		}
		public GuidField InsuredPolicyRecordDummyContactID
		{
			get
			{
				return (GuidField)Fields[aInsuredPolicyRecordDummyContactID];
			}
		}

		/// <summary>
		/// Returns the field object, not its value, so callers use .Value on the result.
		/// </summary>
		public StringField CONTACT
		{
			get
			{
				return (StringField)Fields[aCONTACT];
			}
		}

		/// <summary>
		/// The choice field keyed by chCONTACT_TYPE, whose declared codes are in _CONTACT_TYPE.
		/// </summary>
		public ChoiceField CONTACT_TYPE
		{
			get
			{
				return (ChoiceField)Fields[chCONTACT_TYPE];
			}
		}

		/// <summary>
		/// With no arguments this overload asks for a new object. A null apartment routes to
		/// BaseObject.GetInstance; otherwise the apartment's own GetInstance is used.
		/// </summary>
		public static INSURED_POLICY_RECORD_DUMMY_CONTACT GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if(apartment == null)
			{
				return (INSURED_POLICY_RECORD_DUMMY_CONTACT)BaseObject.GetInstance(_Entity, isNew);
			}
			else
				return (INSURED_POLICY_RECORD_DUMMY_CONTACT)apartment.GetInstance(_Entity, isNew);
		}
		/// <summary>
		/// Fetches an existing contact by primary key, routed the same way as the overload above.
		/// </summary>
		public static INSURED_POLICY_RECORD_DUMMY_CONTACT GetInstance(object primaryKey, Apartment apartment = null)
		{
			if(apartment == null)
			{
				return (INSURED_POLICY_RECORD_DUMMY_CONTACT)BaseObject.GetInstance(_Entity, primaryKey);
			}
			else
				return (INSURED_POLICY_RECORD_DUMMY_CONTACT)apartment.GetInstance(_Entity, primaryKey);
		}
#endregion - Описание объекта, статических методов и таблиц -
#region - Специальные типы и константы -
#endregion - Специальные типы и константы -
#region - Методы жизненного цикла -
#endregion - Методы жизненного цикла -

#region - Перечисления -
#endregion - Перечисления -
	}

}
