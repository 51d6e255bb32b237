/*
 * Declares the ISZL.INSURED_POLICY_RECORD_DUMMY entity, a flat record that keeps names, birth and
 * policy dates, policy and document numbers in its own attributes rather than behind links. It
 * also carries CAUSE and STATUS choice fields, an ERROR string, and links to reference entities,
 * an INSURED_POLICY_RECORD and an INSURED. It uses the same GetInstance and KernelGetObject
 * pattern as INSURED_POLICY_RECORD and implements the same interfaces, so code reading
 * IProvidePersonInfo or IProvideOmsInfo can take either type. For an OmsInfoContext,
 * GetRequiredAttributes lists the attributes those interface members read.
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
	public class INSURED_POLICY_RECORD_DUMMY : ISZLDataObject, IProvideInsuredInfo, IProvideOmsInfo, IProvidePersonInfo
	{
#region - Описание атрибутов, связей и коллекций -
		#region - Атрибуты -
		/// <summary>
		/// Attribute names are the keys into Fields, and each StepString is the one-step path form
		/// used in GetRequiredAttributes and GetAttribute.
		/// </summary>
		public const string aInsuredPolicyRecordDummyID  = "InsuredPolicyRecordDummyID" ;
		public static readonly StepString siaInsuredPolicyRecordDummyID  = new StepString(aInsuredPolicyRecordDummyID) ;

		public const string aFAM  = "FAM" ;
		public static readonly StepString siaFAM  = new StepString(aFAM) ;

		public const string aIM  = "IM" ;
		public static readonly StepString siaIM  = new StepString(aIM) ;

		public const string aOT  = "OT" ;
		public static readonly StepString siaOT  = new StepString(aOT) ;

		public const string aDR  = "DR" ;
		public static readonly StepString siaDR  = new StepString(aDR) ;

		public const string aDD  = "DD" ;
		public static readonly StepString siaDD  = new StepString(aDD) ;

		/// <summary>
		/// ENP and NPOLIS both feed IProvideOmsInfo.PolicyNumber, which prefers ENP.
		/// </summary>
		public const string aENP  = "ENP" ;
		public static readonly StepString siaENP  = new StepString(aENP) ;

		public const string aSNILS  = "SNILS" ;
		public static readonly StepString siaSNILS  = new StepString(aSNILS) ;

		public const string aDATE_BEGIN  = "DATE_BEGIN" ;
		public static readonly StepString siaDATE_BEGIN  = new StepString(aDATE_BEGIN) ;

		public const string aDATE_END  = "DATE_END" ;
		public static readonly StepString siaDATE_END  = new StepString(aDATE_END) ;

		public const string aDATE_STOP  = "DATE_STOP" ;
		public static readonly StepString siaDATE_STOP  = new StepString(aDATE_STOP) ;

		public const string aSPOLIS  = "SPOLIS" ;
		public static readonly StepString siaSPOLIS  = new StepString(aSPOLIS) ;

		public const string aNPOLIS  = "NPOLIS" ;
		public static readonly StepString siaNPOLIS  = new StepString(aNPOLIS) ;

		public const string aDOCSER  = "DOCSER" ;
		public static readonly StepString siaDOCSER  = new StepString(aDOCSER) ;

		public const string aDOCNUM  = "DOCNUM" ;
		public static readonly StepString siaDOCNUM  = new StepString(aDOCNUM) ;

		public const string aATTACH_DATE  = "ATTACH_DATE" ;
		public static readonly StepString siaATTACH_DATE  = new StepString(aATTACH_DATE) ;

		public const string aPODR  = "PODR" ;
		public static readonly StepString siaPODR  = new StepString(aPODR) ;

		public const string aUCH  = "UCH" ;
		public static readonly StepString siaUCH  = new StepString(aUCH) ;

		public const string aERROR  = "ERROR" ;
		public static readonly StepString siaERROR  = new StepString(aERROR) ;

		#region - Ссылки на коллекции -
		#endregion - Ссылки на коллекции -
			
		/// <summary>
		/// Integer codes 0 to 6 grouped for the CAUSE choice field and named only by their numbers;
		/// the code here gives them no further meaning.
		/// </summary>
		public static class _CAUSE
		{
			public const int _0 = 0;
			public const int _1 = 1;
			public const int _2 = 2;
			public const int _3 = 3;
			public const int _4 = 4;
			public const int _5 = 5;
			public const int _6 = 6;
		}
		public const string chCAUSE  = "CAUSE" ;
		public static readonly StepString sichCAUSE  = new StepString(chCAUSE) ;
			
		/// <summary>
		/// Codes for the STATUS choice field; only 1 and 2 are declared, with no 0.
		/// </summary>
		public static class _STATUS
		{
			public const int _1 = 1;
			public const int _2 = 2;
		}
		public const string chSTATUS  = "STATUS" ;
		public static readonly StepString sichSTATUS  = new StepString(chSTATUS) ;
		#endregion - Атрибуты -
		#region - Связи -
		/// <summary>
		/// Unlike INSURED_POLICY_RECORD, SMO points straight at F002_SMO and VPOLIS straight at
		/// F008_OMS_TYPE. Paths from here are therefore one step shorter, for example SMO then
		/// SMOCOD instead of Smo, F_002_Smo, SMOCOD.
		/// </summary>
		public const string pSMO  = "SMO" ;
		public static readonly StepString sipSMO  = new StepString(pSMO) ;
		public const string pVPOLIS  = "VPOLIS" ;
		public static readonly StepString sipVPOLIS  = new StepString(pVPOLIS) ;
		public const string pDOCTYPE  = "DOCTYPE" ;
		public static readonly StepString sipDOCTYPE  = new StepString(pDOCTYPE) ;
		public const string pMO  = "MO" ;
		public static readonly StepString sipMO  = new StepString(pMO) ;
		public const string pInsuredPolicyRecord  = "InsuredPolicyRecord" ;
		public static readonly StepString sipInsuredPolicyRecord  = new StepString(pInsuredPolicyRecord) ;
		public const string pSEX  = "SEX" ;
		public static readonly StepString sipSEX  = new StepString(pSEX) ;
		public const string pInsured  = "Insured" ;
		public static readonly StepString sipInsured  = new StepString(pInsured) ;

		/// <summary>
		/// Link getters cast the named Fields entry's Value to the target type, and setters store
		/// the object in that entry.
		/// </summary>
		public F002_SMO SMO 
		{
			get
			{	
				return (F002_SMO)(Fields[pSMO].Value);
			}
			set
			{	
				Fields[pSMO].Value=value;
			}				
		}

		public F008_OMS_TYPE VPOLIS 
		{
			get
			{	
				return (F008_OMS_TYPE)(Fields[pVPOLIS].Value);
			}
			set
			{	
				Fields[pVPOLIS].Value=value;
			}				
		}

		public F011_DOCUMENT_TYPE DOCTYPE 
		{
			get
			{	
				return (F011_DOCUMENT_TYPE)(Fields[pDOCTYPE].Value);
			}
			set
			{	
				Fields[pDOCTYPE].Value=value;
			}				
		}

		public F003_MO MO 
		{
			get
			{	
				return (F003_MO)(Fields[pMO].Value);
			}
			set
			{	
				Fields[pMO].Value=value;
			}				
		}

		/// <summary>
		/// This link leads to the INSURED_POLICY_RECORD entity and is read and written like the
		/// other links.
		/// </summary>
		public INSURED_POLICY_RECORD InsuredPolicyRecord 
		{
			get
			{	
				return (INSURED_POLICY_RECORD)(Fields[pInsuredPolicyRecord].Value);
			}
			set
			{	
				Fields[pInsuredPolicyRecord].Value=value;
			}				
		}

		public V005_SEX SEX 
		{
			get
			{	
				return (V005_SEX)(Fields[pSEX].Value);
			}
			set
			{	
				Fields[pSEX].Value=value;
			}				
		}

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
		#endregion - Связи -

		#region - Коллекции детей -
		public const string cInsuredPolicyRecordDummyContacts  = "InsuredPolicyRecordDummyContacts" ;
		public static readonly StepString sicInsuredPolicyRecordDummyContacts  = new StepString(cInsuredPolicyRecordDummyContacts) ;
		#endregion - Коллекции детей -
		/// <summary>
		/// Returns the Fields entry cast to ChildList and has no setter.
		/// INSURED_POLICY_RECORD_DUMMY_CONTACT holds a link back to this type.
		/// </summary>
		public ChildList InsuredPolicyRecordDummyContacts
		{
			get
			{
				return (ChildList)Fields[cInsuredPolicyRecordDummyContacts];
			}
		}
#endregion - Описание атрибутов, связей и коллекций -
#region - Описание объекта, статических методов и таблиц -		
		public const string ObjectDescription = "Временная запись учета полисов застрахованного";
		public const string _Entity = "ISZL.INSURED_POLICY_RECORD_DUMMY";
		/// <summary>
		/// The public constructor binds the object to _Entity, and the protected ones serve
		/// KernelGetObject and deserialization.
		/// </summary>
		public INSURED_POLICY_RECORD_DUMMY() : base(_Entity) {}
		protected INSURED_POLICY_RECORD_DUMMY(string DataName) : base(DataName){}
		protected INSURED_POLICY_RECORD_DUMMY(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue){}
		protected INSURED_POLICY_RECORD_DUMMY(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context){}
		
		
        /// <summary>
        /// Lets the base framework create objects of this type, either from a description,
        /// apartment and key or as a blank object carrying the current DataName.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) 
		{
			return new INSURED_POLICY_RECORD_DUMMY(od, apartment, pkValue);
		}
		protected override BaseObject KernelGetObject() 
		{
			return new INSURED_POLICY_RECORD_DUMMY(DataName);
		}
		public GuidField InsuredPolicyRecordDummyID
		{
			get
			{
				return (GuidField)Fields[aInsuredPolicyRecordDummyID];
			}
		}

		/// <summary>
		/// Each property returns the field object, not its value, so callers use .Value or .IsEmpty
		/// on it.
		/// </summary>
		public StringField FAM
		{
			get
			{
				return (StringField)Fields[aFAM];
			}
		}

		public StringField IM
		{
			get
			{
				return (StringField)Fields[aIM];
			}
		}

		public StringField OT
		{
			get
			{
				return (StringField)Fields[aOT];
			}
		}

		public DateTimeField DR
		{
			get
			{
				return (DateTimeField)Fields[aDR];
			}
		}

		public DateTimeField DD
		{
			get
			{
				return (DateTimeField)Fields[aDD];
			}
		}

		public StringField ENP
		{
			get
			{
				return (StringField)Fields[aENP];
			}
		}

		public StringField SNILS
		{
			get
			{
				return (StringField)Fields[aSNILS];
			}
		}

		public DateTimeField DATE_BEGIN
		{
			get
			{
				return (DateTimeField)Fields[aDATE_BEGIN];
			}
		}

		public DateTimeField DATE_END
		{
			get
			{
				return (DateTimeField)Fields[aDATE_END];
			}
		}

		public DateTimeField DATE_STOP
		{
			get
			{
				return (DateTimeField)Fields[aDATE_STOP];
			}
		}

		public StringField SPOLIS
		{
			get
			{
				return (StringField)Fields[aSPOLIS];
			}
		}

		public StringField NPOLIS
		{
			get
			{
				return (StringField)Fields[aNPOLIS];
			}
		}

		public StringField DOCSER
		{
			get
			{
				return (StringField)Fields[aDOCSER];
			}
		}

		public StringField DOCNUM
		{
			get
			{
				return (StringField)Fields[aDOCNUM];
			}
		}

		public DateTimeField ATTACH_DATE
		{
			get
			{
				return (DateTimeField)Fields[aATTACH_DATE];
			}
		}

		public StringField PODR
		{
			get
			{
				return (StringField)Fields[aPODR];
			}
		}

		/// <summary>
		/// UCH is typed as IntField, unlike the string and date attributes around it.
		/// </summary>
		public IntField UCH
		{
			get
			{
				return (IntField)Fields[aUCH];
			}
		}

		public StringField ERROR
		{
			get
			{
				return (StringField)Fields[aERROR];
			}
		}

		/// <summary>
		/// CAUSE and STATUS are ChoiceField entries keyed by chCAUSE and chSTATUS. The _CAUSE and
		/// _STATUS classes above hold the int codes declared for them.
		/// </summary>
		public ChoiceField CAUSE
		{
			get
			{
				return (ChoiceField)Fields[chCAUSE];
			}
		}

		public ChoiceField STATUS
		{
			get
			{
				return (ChoiceField)Fields[chSTATUS];
			}
		}

		/// <summary>
		/// A call with no arguments binds here and asks for a new object, while passing a key
		/// selects the overload below. A null apartment routes to BaseObject.GetInstance; otherwise
		/// the apartment's own GetInstance is used.
		/// </summary>
		public static INSURED_POLICY_RECORD_DUMMY GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if(apartment == null)
			{
				return (INSURED_POLICY_RECORD_DUMMY)BaseObject.GetInstance(_Entity, isNew);
			}
			else
				return (INSURED_POLICY_RECORD_DUMMY)apartment.GetInstance(_Entity, isNew);
		}
		public static INSURED_POLICY_RECORD_DUMMY GetInstance(object primaryKey, Apartment apartment = null)
		{
			if(apartment == null)
			{
				return (INSURED_POLICY_RECORD_DUMMY)BaseObject.GetInstance(_Entity, primaryKey);
			}
			else
				return (INSURED_POLICY_RECORD_DUMMY)apartment.GetInstance(_Entity, primaryKey);
		}
#endregion - Описание объекта, статических методов и таблиц -
#region - Специальные типы и константы -
#endregion - Специальные типы и константы -
#region - Методы жизненного цикла -
		/// <summary>
		/// Only for an OmsInfoContext, appends the Insured link, FAM, IM, OT, DR, SPOLIS, NPOLIS,
		/// ENP, the SEX link, the VPOLIS IDDOC path and the SMO link; other contexts get the base
		/// list unchanged.
		/// </summary>
		public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context) 
		{
			PathsCollection res = base.GetRequiredAttributes(context);
			if (context is OmsInfoContext)
			{
				res.Add(sipInsured);
				res.Add(siaFAM);
				res.Add(siaIM);
				res.Add(siaOT);
				res.Add(siaDR);
				res.Add(siaSPOLIS);
				res.Add(siaNPOLIS);
				res.Add(siaENP);
				res.Add(sipSEX);
				res.Add(sipVPOLIS | F008_OMS_TYPE.siaIDDOC);
				// The whole SMO link is requested, while SmoCode reads SMOCOD one step further
				// along it.
				res.Add(sipSMO);
			}
			return res;
		}
#endregion - Методы жизненного цикла -

#region - Перечисления -
#region - Свойства -
#region - Свойства интерфейса IProvidePersonInfo -
		/// <summary>
		/// Person data maps straight onto the flat fields: FAM, IM and OT through their Value, and
		/// DR through GetAttribute cast to DateTime?.
		/// </summary>
		string IProvidePersonInfo.LastName
		{
			get { return this.FAM.Value; }
		}

		string IProvidePersonInfo.FirstName
		{
			get { return this.IM.Value; }
		}

		string IProvidePersonInfo.Patronymic
		{
			get { return this.OT.Value; }
		}

		DateTime? IProvidePersonInfo.Birthday
		{
			get { return (DateTime?)this.GetAttribute(siaDR); }
		}
#endregion - Свойства интерфейса IProvidePersonInfo -
#region - Свойства интерфейса IProvideOmsInfo -
		string IProvideOmsInfo.PolicySeries
		{
			get { return this.SPOLIS.Value; }
		}

		string IProvideOmsInfo.PolicyNumber
		{
			// Falls back to NPOLIS only when ENP IsEmpty. With ENP empty and NPOLIS set, NPOLIS is
			// returned; with ENP set, ENP is returned even if NPOLIS holds a different number.
			get { return this.ENP.IsEmpty ? this.NPOLIS.Value:this.ENP.Value; }
		}

		/// <summary>
		/// Reads IDPOL through the SEX link as int?. A null gives null, and any other int is cast
		/// without a check, for example 1 becomes (Gender)1.
		/// </summary>
		Gender? IProvidePersonInfo.Gender
		{
			get 
			{
				int? value = (int?)this.GetAttribute(sipSEX | V005_SEX.siaIDPOL);
				if (value == null)
					return null;
				return (Gender?)value;
			}
		}
#endregion - Свойства интерфейса IProvideOmsInfo -
		/// <summary>
		/// Reads IDDOC through VPOLIS as int?, one step shorter than the same property on
		/// INSURED_POLICY_RECORD.
		/// </summary>
		public int? PolicyType 
		{
			get { return (int?)this.GetAttribute(sipVPOLIS | F008_OMS_TYPE.siaIDDOC); }
		}

		/// <summary>
		/// Reads SMOCOD through the SMO link and casts it to string.
		/// </summary>
		public string SmoCode 
		{
			get { return (string)this.GetAttribute(sipSMO | F002_SMO.siaSMOCOD); }
		}
#endregion - Свойства -
#endregion - Перечисления -
#region - Методы -
#region - Методы интерфейса IProvideOmsInfo -
#endregion - Методы интерфейса IProvideOmsInfo -
#endregion - Методы -

	}

}
