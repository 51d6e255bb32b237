/*
 * Typed wrapper for the ISZL.F006_CONTROL_TYPE entity, laid out like the other entity classes
 * here. Name constants key into the inherited Fields collection, typed properties cast those
 * entries, and the GetInstance overloads and KernelGetObject overrides produce objects of this
 * type. It adds no defaults, validation or commands of its own.
 */
using System;
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Comm;
using PriteTra.Expression;
using PriteTra.Common.Fields;
using PriteTra.Common.Collections;
using PriteTra.Parsing;
using PriteTra.Description;
using PriteTra.TypeClass;
using PriteTra.Rule.Validation;

namespace ISZL.Entities
{
/// <summary>
/// Классификатор видов контроля
/// </summary>
	[Serializable]
	public class F006_CONTROL_TYPE: ISZLDataObject
	{
		#region Имена атрибутов
		
		public const string aIDVID = "IDVID";
		public const string aVIDNAME = "VIDNAME";
		public const string aDATEBEG = "DATEBEG";
		public const string aDATEEND = "DATEEND";
		/// <summary>
		/// This is the only Guid-typed attribute here; IDVID is an integer field.
		/// </summary>
		public const string aF006ControlTypeID = "F006ControlTypeID";
		/// <summary>
		/// The ch prefix marks S_TIP, which is exposed as a ChoiceField with its codes in _S_TIP.
		/// </summary>
		public const string chS_TIP = "S_TIP";
		#endregion

		#region ObjectDescription + _Entity

		public new const string ObjectDescription = "Классификатор видов контроля";
		public new const string _Entity = "ISZL.F006_CONTROL_TYPE";

		#endregion
		/// <summary>
		/// The literal equals _Entity, so constructed objects and looked-up objects share one
		/// entity key.
		/// </summary>
		public F006_CONTROL_TYPE(): base("ISZL.F006_CONTROL_TYPE")
										 {
											
										 }

		protected F006_CONTROL_TYPE(string DataName): base(DataName)
														{
														}

		

		protected F006_CONTROL_TYPE(IObjectDescription od, Apartment apartment, object pkValue):
		 base(od, apartment, pkValue)
		 {
		 }

		protected F006_CONTROL_TYPE(SerializationInfo info, StreamingContext context):
			base(info, context) 
		{}

		/// <summary>
		/// Creation hooks, so objects the base builds from a key or from a DataName are of this
		/// type.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) 
		{ 
			return new F006_CONTROL_TYPE(od, apartment, pkValue); 
		}
		protected override BaseObject KernelGetObject() 
		{ 
			return new F006_CONTROL_TYPE(this.DataName); 
		}
		

		#region Поля
		
		public IntField IDVID		
		{
			get{return (IntField)this.Fields[aIDVID];}
		}
		
		public StringField VIDNAME		
		{
			get{return (StringField)this.Fields[aVIDNAME];}
		}
		
		public DateTimeField DATEBEG		
		{
			get{return (DateTimeField)this.Fields[aDATEBEG];}
		}
		
		public DateTimeField DATEEND		
		{
			get{return (DateTimeField)this.Fields[aDATEEND];}
		}
		
		public GuidField F006ControlTypeID		
		{
			get{return (GuidField)this.Fields[aF006ControlTypeID];}
		}
		
		/// <summary>
		/// S_TIP takes the codes 1 to 3 listed in _S_TIP; this class sets no default for it.
		/// </summary>
		public ChoiceField S_TIP		
		{
			get{return (ChoiceField)this.Fields[chS_TIP];}
		}
		
		#endregion

	#region GetInstance

	/// <summary>
	/// With a null apartment it uses the inherited lookup by _Entity, and otherwise the apartment's
	/// lookup; the cast throws if another type is returned.
	/// </summary>
	public static new F006_CONTROL_TYPE GetInstance(bool isNew = true, Apartment apartment = null)
			{
				if (apartment == null)
				{ return (F006_CONTROL_TYPE) GetInstance(_Entity, isNew);}
				else return (F006_CONTROL_TYPE) apartment.GetInstance(_Entity, isNew);
			}

	/// <summary>
	/// Looks up an object by primary key along the same two paths.
	/// </summary>
	public static new F006_CONTROL_TYPE GetInstance(object primaryKey, Apartment apartment = null)
			{
				if (apartment == null)
				{ return (F006_CONTROL_TYPE) GetInstance(_Entity, primaryKey);}
				else return (F006_CONTROL_TYPE) apartment.GetInstance(_Entity, primaryKey);
			}

	#endregion

	#region Формирователи StepString

	/// <summary>
	/// One prebuilt StepString for each name constant, kept for reuse.
	/// </summary>
	public static readonly StepString siaIDVID = new StepString(aIDVID);
	public static readonly StepString siaVIDNAME = new StepString(aVIDNAME);
	public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
	public static readonly StepString siaDATEEND = new StepString(aDATEEND);
	public static readonly StepString siaF006ControlTypeID = new StepString(aF006ControlTypeID);
	public static readonly StepString sichS_TIP = new StepString(chS_TIP);

	#endregion // Формирователи StepString
	
	#region Перечисление S_TIP
/// <summary>
///  Перечисление: Тип МО
/// </summary>
	public static class _S_TIP
	{
		/// <summary>
		/// Мед.помощь		
		/// </summary>
		public const int _1 = 1;
		/// <summary>
		/// Не мед.помощь		
		/// </summary>
		public const int _2 = 2;
		/// <summary>
		/// Только УП и КМП в мед.учреждениях		
		/// </summary>
		public const int _3 = 3;
	} // _S_TIP
	#endregion //  Perечисления S_TIP
	
	} // F006_CONTROL_TYPE
} // ISZL.Entities
