/*
 * Declares the ISZL.INSURED_POLICY_RECORD entity over the inherited Fields collection. Each
 * attribute, link and child collection gets a name constant and a StepString. Typed properties
 * read the matching Fields entry. Objects are obtained through the static GetInstance methods,
 * which route to the given Apartment or to BaseObject. The framework builds concrete instances
 * through the KernelGetObject overrides. For an OmsInfoContext, GetRequiredAttributes lists the
 * paths that the explicit IProvidePersonInfo and IProvideOmsInfo members and the PolicyType and
 * SmoCode properties read, plus the Insured link.
 */
using System;
using PriteTra;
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
	public class INSURED_POLICY_RECORD : ISZLDataObject, IProvideInsuredInfo, IProvideOmsInfo, IProvidePersonInfo
	{
#region - Описание атрибутов, связей и коллекций -
		#region - Атрибуты -
		/// <summary>
		/// Each attribute pairs a const name, which is the key into Fields, with a static
		/// StepString built from that name. StepStrings are joined with | into paths for
		/// GetRequiredAttributes and GetAttribute.
		/// </summary>
		public const string aInsuredPolicyRecordID  = "InsuredPolicyRecordID" ;
		public static readonly StepString siaInsuredPolicyRecordID  = new StepString(aInsuredPolicyRecordID) ;

		public const string aLastName  = "LastName" ;
		public static readonly StepString siaLastName  = new StepString(aLastName) ;

		public const string aFirstName  = "FirstName" ;
		public static readonly StepString siaFirstName  = new StepString(aFirstName) ;

		public const string aPatronymic  = "Patronymic" ;
		public static readonly StepString siaPatronymic  = new StepString(aPatronymic) ;

		public const string aBirthday  = "Birthday" ;
		public static readonly StepString siaBirthday  = new StepString(aBirthday) ;

		public const string aDateBegin  = "DateBegin" ;
		public static readonly StepString siaDateBegin  = new StepString(aDateBegin) ;

		public const string aDateEnd  = "DateEnd" ;
		public static readonly StepString siaDateEnd  = new StepString(aDateEnd) ;

		public const string aDateStop  = "DateStop" ;
		public static readonly StepString siaDateStop  = new StepString(aDateStop) ;

		public const string aFIO  = "FIO" ;
		public static readonly StepString siaFIO  = new StepString(aFIO) ;

		public const string aEditDate  = "EditDate" ;
		public static readonly StepString siaEditDate  = new StepString(aEditDate) ;

		public const string acFIO  = "cFIO" ;
		public static readonly StepString siacFIO  = new StepString(acFIO) ;

		#region - Ссылки на коллекции -
		#endregion - Ссылки на коллекции -
		#endregion - Атрибуты -
		#region - Связи -
		public const string pInsured  = "Insured" ;
		public static readonly StepString sipInsured  = new StepString(pInsured) ;
		public const string pPolicy  = "Policy" ;
		public static readonly StepString sipPolicy  = new StepString(pPolicy) ;
		public const string pSmo  = "Smo" ;
		public static readonly StepString sipSmo  = new StepString(pSmo) ;
		public const string pV005Sex  = "V005Sex" ;
		public static readonly StepString sipV005Sex  = new StepString(pV005Sex) ;
		public const string lIdentityDocument  = "IdentityDocument" ;
		public static readonly StepString silIdentityDocument  = new StepString(lIdentityDocument) ;

		/// <summary>
		/// Link properties cast the Value of the named Fields entry to the linked entity type, and
		/// the setter stores the object in that same entry.
		/// </summary>
		public INSURED Insured 
		{
			get
			{	
				return (INSURED)(Fields[pInsured].Value);
			}
			set
			{	
				Fields[pInsured].Value=value;
			}				
		}

		public POLICY Policy 
		{
			get
			{	
				return (POLICY)(Fields[pPolicy].Value);
			}
			set
			{	
				Fields[pPolicy].Value=value;
			}				
		}

		public SMO Smo 
		{
			get
			{	
				return (SMO)(Fields[pSmo].Value);
			}
			set
			{	
				Fields[pSmo].Value=value;
			}				
		}

		public V005_SEX V005Sex 
		{
			get
			{	
				return (V005_SEX)(Fields[pV005Sex].Value);
			}
			set
			{	
				Fields[pV005Sex].Value=value;
			}				
		}


		public IDENTITY_DOCUMENT IdentityDocument 
		{
			get
			{	
				return (IDENTITY_DOCUMENT)(Fields[lIdentityDocument].Value);
			}
			set
			{	
				Fields[lIdentityDocument].Value=value;
			}				
		}
		#endregion - Связи -

		#region - Коллекции детей -
		public const string cAppealToCallCenters  = "AppealToCallCenters" ;
		public static readonly StepString sicAppealToCallCenters  = new StepString(cAppealToCallCenters) ;
		#endregion - Коллекции детей -
		/// <summary>
		/// Unlike the link properties, this returns the Fields entry itself cast to ChildList
		/// rather than its Value, and it has no setter.
		/// </summary>
		public ChildList AppealToCallCenters
		{
			get
			{
				return (ChildList)Fields[cAppealToCallCenters];
			}
		}
#endregion - Описание атрибутов, связей и коллекций -
#region - Описание объекта, статических методов и таблиц -		
		public const string ObjectDescription = "Учет полисов застрахованного";
		public const string _Entity = "ISZL.INSURED_POLICY_RECORD";
		/// <summary>
		/// The public constructor binds the object to _Entity. The protected constructors serve
		/// KernelGetObject and deserialization through the SerializationInfo constructor that
		/// [Serializable] relies on.
		/// </summary>
		public INSURED_POLICY_RECORD() : base(_Entity) {}
		protected INSURED_POLICY_RECORD(string DataName) : base(DataName){}
		protected INSURED_POLICY_RECORD(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue){}
		protected INSURED_POLICY_RECORD(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context){}
		
		
        /// <summary>
        /// These factory overrides let the base class create objects of this exact type. One takes
        /// a description, apartment and key; the other makes a blank object carrying the current
        /// DataName, which can differ from _Entity if the string constructor was used.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) 
		{
			return new INSURED_POLICY_RECORD(od, apartment, pkValue);
		}
		protected override BaseObject KernelGetObject() 
		{
			return new INSURED_POLICY_RECORD(DataName);
		}
		/// <summary>
		/// Field properties return the field object, not its value, so callers go through .Value or
		/// .IsEmpty on the result.
		/// </summary>
		public GuidField InsuredPolicyRecordID
		{
			get
			{
				return (GuidField)Fields[aInsuredPolicyRecordID];
			}
		}

		public StringField LastName
		{
			get
			{
				return (StringField)Fields[aLastName];
			}
		}

		public StringField FirstName
		{
			get
			{
				return (StringField)Fields[aFirstName];
			}
		}

		public StringField Patronymic
		{
			get
			{
				return (StringField)Fields[aPatronymic];
			}
		}

		public DateTimeField Birthday
		{
			get
			{
				return (DateTimeField)Fields[aBirthday];
			}
		}

		public DateTimeField DateBegin
		{
			get
			{
				return (DateTimeField)Fields[aDateBegin];
			}
		}

		public DateTimeField DateEnd
		{
			get
			{
				return (DateTimeField)Fields[aDateEnd];
			}
		}

		public DateTimeField DateStop
		{
			get
			{
				return (DateTimeField)Fields[aDateStop];
			}
		}

		public StringField FIO
		{
			get
			{
				return (StringField)Fields[aFIO];
			}
		}

		public DateTimeField EditDate
		{
			get
			{
				return (DateTimeField)Fields[aEditDate];
			}
		}

		/// <summary>
		/// A call with no arguments binds to this overload and asks for a new object, while passing
		/// a key selects the overload below. A null apartment routes the call to the static
		/// BaseObject.GetInstance; otherwise the apartment's own GetInstance is used.
		/// </summary>
		public static INSURED_POLICY_RECORD GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if(apartment == null)
			{
				return (INSURED_POLICY_RECORD)BaseObject.GetInstance(_Entity, isNew);
			}
			else
				return (INSURED_POLICY_RECORD)apartment.GetInstance(_Entity, isNew);
		}
		public static INSURED_POLICY_RECORD GetInstance(object primaryKey, Apartment apartment = null)
		{
			if(apartment == null)
			{
				return (INSURED_POLICY_RECORD)BaseObject.GetInstance(_Entity, primaryKey);
			}
			else
				return (INSURED_POLICY_RECORD)apartment.GetInstance(_Entity, primaryKey);
		}
#endregion - Описание объекта, статических методов и таблиц -
#region - Специальные типы и константы -
#endregion - Специальные типы и константы -
#region - Методы жизненного цикла -
		/// <summary>
		/// Starts from the base list and appends paths only when the context is an OmsInfoContext;
		/// any other context gets the base list unchanged.
		/// </summary>
		public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context) 
		{
			PathsCollection res = base.GetRequiredAttributes(context);
			if (context is OmsInfoContext)
			{
				res.Add(sipInsured);
				res.Add(sipV005Sex);
				res.Add(siaLastName);
				res.Add(siaFirstName);
				res.Add(siaPatronymic);
				res.Add(siaBirthday);
				// Multi-step paths join StepStrings with |. This one goes through the Policy link
				// to POLICY's Number, and the OMS type path goes Policy, OmsType, IDDOC, the same
				// three steps PolicyType reads.
				res.Add(sipPolicy | POLICY.siaNumber);
				res.Add(sipPolicy | POLICY.siaSeries);
				res.Add(sipPolicy | POLICY.sipOmsType | F008_OMS_TYPE.siaIDDOC);
				// This is the chain SmoCode reads: the Smo link, then SMO's F_002_Smo link, then
				// SMOCOD.
				res.Add(sipSmo | SMO.sipF_002_Smo | F002_SMO.siaSMOCOD);
			}
			return res;
		}
#endregion - Методы жизненного цикла -

#region - Перечисления -
#region - Свойства -
#region - Свойства интерфейса IProvidePersonInfo -
		/// <summary>
		/// LastName and FirstName read the typed fields' Value, while Patronymic and Birthday go
		/// through GetAttribute with the StepString and cast the result.
		/// </summary>
		string IProvidePersonInfo.LastName
		{
			get { return this.LastName.Value; }
		}

		string IProvidePersonInfo.FirstName
		{
			get { return this.FirstName.Value; }
		}

		string IProvidePersonInfo.Patronymic
		{
			get { return (string)this.GetAttribute(siaPatronymic); }
		}

		DateTime? IProvidePersonInfo.Birthday
		{
			get { return (DateTime?)this.GetAttribute(siaBirthday); }
		}
#endregion - Свойства интерфейса IProvidePersonInfo -
#region - Свойства интерфейса IProvideOmsInfo -
		/// <summary>
		/// Policy is dereferenced directly here, so these members expect a linked POLICY;
		/// PolicyType and SmoCode read their whole paths via GetAttribute instead.
		/// </summary>
		string IProvideOmsInfo.PolicySeries
		{
			get { return this.Policy.Series.Value; }
		}

		string IProvideOmsInfo.PolicyNumber
		{
			get { return this.Policy.Number.Value; }
		}

		/// <summary>
		/// Reads IDPOL through the V005Sex link as int?. A null stays null, and any other number is
		/// cast without a range check, for example 2 gives (Gender)2 whether or not Gender names
		/// that value.
		/// </summary>
		Gender? IProvidePersonInfo.Gender
		{
			get 
			{
				int? value = (int?)this.GetAttribute(sipV005Sex | V005_SEX.siaIDPOL);
				if (value == null)
					return null;
				return (Gender?)value;
			}
		}
#endregion - Свойства интерфейса IProvideOmsInfo -
		public int? PolicyType 
		{
			get { return (int?)this.GetAttribute(sipPolicy | POLICY.sipOmsType | F008_OMS_TYPE.siaIDDOC); }
		}

		public string SmoCode 
		{
			get { return (string)this.GetAttribute(sipSmo | SMO.sipF_002_Smo | F002_SMO.siaSMOCOD); }
		}
#endregion - Свойства -
#endregion - Перечисления -
#region - Методы -
#region - Методы интерфейса IProvideOmsInfo -
#endregion - Методы интерфейса IProvideOmsInfo -
#endregion - Методы -

	}

}
