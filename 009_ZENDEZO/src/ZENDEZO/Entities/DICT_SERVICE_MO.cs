/*
 * Typed data object for the ZENDEZO.DICT_SERVICE_MO entity. Each property reads its field from the
 * base Fields collection by attribute name, so the string constants, the property keys and the
 * StepString paths must all spell the same names. The protected constructors and the two
 * KernelGetObject overrides let the base create instances of this exact type, either bound to a
 * description, apartment and key or by data name. GetInstance looks the object up through
 * BaseObject or an Apartment by the _Entity name and casts the result.
 */
namespace ZENDEZO.Entities
{
	using System;
	using PriteTra;
	using PriteTra.Common;
	using PriteTra.Common.Fields;
	using PriteTra.Expression;
	
	/// <summary>
	/// МО обслуживания
	/// </summary>
	[Serializable]
	public class DICT_SERVICE_MO : ZENDEZODataObject
	{
	#region CONSTANTS
		/// <summary>
		/// Первичный ключ
		/// </summary>
		public const string aDictServiceMoID = "DictServiceMoID";
		/// <summary>
		/// Режим работы
		/// </summary>
		public const string aOperationMode = "OperationMode";
		/// <summary>
		/// Код МО
		/// </summary>
		public const string aMOID = "MOID";
		/// <summary>
		/// WorkForm
		/// </summary>
		public const string chWorkForm = "WorkForm";
		/// <summary>
		/// DictInsuranceAgent
		/// </summary>
		public const string pDictInsuranceAgent = "DictInsuranceAgent";
		public const string ObjectDescription = "МО обслуживания";
		/// <summary>
		/// Passed to the public constructor and to both GetInstance overloads; it must match the
		/// name registered for this class in SchemaEntities.
		/// </summary>
		public const string _Entity = "ZENDEZO.DICT_SERVICE_MO";
	#endregion
		/// <summary>
		/// Constructor
		/// </summary>
		public DICT_SERVICE_MO() : 
				base("ZENDEZO.DICT_SERVICE_MO")
		{
		}
		/// <summary>
		/// Constructor
		/// </summary>
		protected DICT_SERVICE_MO(string DataName) : 
				base(DataName)
		{
		}
		/// <summary>
		/// Used by KernelGetObject to build an instance tied to an object description, an apartment
		/// and a primary key.
		/// </summary>
		protected DICT_SERVICE_MO(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : 
				base(od, apartment, pkValue)
		{
		}
		/// <summary>
		/// Lets the class be deserialized by handing SerializationInfo through to the base
		/// constructor.
		/// </summary>
		protected DICT_SERVICE_MO(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
				base(info, context)
		{
		}
		/// <summary>
		/// Factory hook overridden so that the base produces a DICT_SERVICE_MO rather than a
		/// base-type object, keeping the given description, apartment and key.
		/// </summary>
		protected override PriteTra.Common.BaseObject KernelGetObject(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
		{
			return (new DICT_SERVICE_MO(od, apartment, pkValue));
		}
		/// <summary>
		/// Creates an empty instance with this object's DataName, so a name passed through the
		/// protected constructor carries over.
		/// </summary>
		protected override PriteTra.Common.BaseObject KernelGetObject()
		{
			return (new DICT_SERVICE_MO(base.DataName));
		}
		/// <summary>
		/// PK_DICT_SERVICE_MO
		/// </summary>
		public PriteTra.Common.Fields.GuidField DictServiceMoID
		{
			get
			{
				// The cast throws InvalidCastException if the field stored under this name is not
				// a GuidField; the other field properties cast the same way.
				return ((PriteTra.Common.Fields.GuidField)(base.Fields["DictServiceMoID"]));
			}
		}
		/// <summary>
		/// Режим работы
		/// </summary>
		public PriteTra.Common.Fields.StringField OperationMode
		{
			get
			{
				return ((PriteTra.Common.Fields.StringField)(base.Fields["OperationMode"]));
			}
		}
		/// <summary>
		/// Код МО
		/// </summary>
		public PriteTra.Common.Fields.StringField MOID
		{
			get
			{
				return ((PriteTra.Common.Fields.StringField)(base.Fields["MOID"]));
			}
		}
		public PriteTra.Common.Fields.ChoiceField WorkForm
		{
			get
			{
				return ((PriteTra.Common.Fields.ChoiceField)(base.Fields["WorkForm"]));
			}
		}
		/// <summary>
		/// Unlike the other properties, this one returns the field's Value cast to
		/// DICT_INSURANCE_AGENT, so it yields the referenced object (null when the value is null),
		/// and the setter writes straight into the field.
		/// </summary>
		public DICT_INSURANCE_AGENT DictInsuranceAgent
		{
			get
			{
				return ((DICT_INSURANCE_AGENT)(base.Fields["DictInsuranceAgent"].Value));
			}
			set
			{
				base.Fields["DictInsuranceAgent"].Value = value;
			}
		}

		/// <summary>
		/// With no apartment, the instance comes from the static BaseObject.GetInstance; otherwise
		/// it comes from the given apartment, with isNew passed through. The new modifier hides the
		/// base static of the same name.
		/// </summary>
		public new static DICT_SERVICE_MO GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
			{
				return (DICT_SERVICE_MO)BaseObject.GetInstance(_Entity, isNew);
			}
			return (DICT_SERVICE_MO)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Loads by primary key, choosing between the apartment and the global lookup the same way
		/// as the overload above; the cast fails if the returned object is not a DICT_SERVICE_MO.
		/// </summary>
		public new static DICT_SERVICE_MO GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
			{
				return (DICT_SERVICE_MO)BaseObject.GetInstance(_Entity, primaryKey);
			}
			return (DICT_SERVICE_MO)apartment.GetInstance(_Entity, primaryKey);
		}
		/// <summary>
		/// Path forms of the same attribute names, for places that need a StepString, as the
		/// holders use them for their entities.
		/// </summary>
		public static readonly StepString siaDictServiceMoID = new StepString("DictServiceMoID");
		public static readonly StepString siaOperationMode = new StepString("OperationMode");
		public static readonly StepString siaMOID = new StepString("MOID");
		public static readonly StepString sichWorkForm = new StepString("WorkForm");
		public static readonly StepString sipDictInsuranceAgent = new StepString("DictInsuranceAgent");

		/// <summary>
		/// Named integer constants 0 and 1, paired by name with the WorkForm choice field.
		/// </summary>
		public static class _WorkForm
		{
			public const int _0 = 0;
			public const int _1 = 1;
		}
	}
}
