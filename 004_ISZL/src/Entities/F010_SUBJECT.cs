/*
 * Typed wrapper for the ISZL.F010_SUBJECT entity. Its scalar properties cast entries of the
 * inherited Fields collection by name, and two reference properties read and write the Value of
 * fields that point at F001_TFOMS and F015_FEDERAL_DISTRICT objects. GetInstance and the
 * KernelGetObject overrides make lookups and base-created objects come back as this type.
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
/// Классификатор субъектов Российской Федерации
/// </summary>
	[Serializable]
	public class F010_SUBJECT: ISZLDataObject
	{
		#region Имена атрибутов
		
		public const string aSubjectID = "SubjectID";
		public const string aKOD_OKATO = "KOD_OKATO";
		public const string aSUBNAME = "SUBNAME";
		public const string aDATEBEG = "DATEBEG";
		public const string aDATEEND = "DATEEND";
		/// <summary>
		/// The p prefix marks the reference attributes, which the properties below reach through
		/// Value.
		/// </summary>
		public const string pKOD_TF = "KOD_TF";
		public const string pOKRUG = "OKRUG";
		#endregion

		#region ObjectDescription + _Entity

		public new const string ObjectDescription = "Классификатор субъектов Российской Федерации";
		public new const string _Entity = "ISZL.F010_SUBJECT";

		#endregion
		/// <summary>
		/// The literal equals _Entity, the key that GetInstance passes on.
		/// </summary>
		public F010_SUBJECT(): base("ISZL.F010_SUBJECT")
										 {
											
										 }

		protected F010_SUBJECT(string DataName): base(DataName)
														{
														}

		

		protected F010_SUBJECT(IObjectDescription od, Apartment apartment, object pkValue):
		 base(od, apartment, pkValue)
		 {
		 }

		protected F010_SUBJECT(SerializationInfo info, StreamingContext context):
			base(info, context) 
		{}

		/// <summary>
		/// Creation hooks, so objects the base creates are of this type.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) 
		{ 
			return new F010_SUBJECT(od, apartment, pkValue); 
		}
		protected override BaseObject KernelGetObject() 
		{ 
			return new F010_SUBJECT(this.DataName); 
		}
		

		#region Поля
		
		/// <summary>
		/// SubjectID is an IntField, and KOD_OKATO and SUBNAME are string fields.
		/// </summary>
		public IntField SubjectID		
		{
			get{return (IntField)this.Fields[aSubjectID];}
		}
		
		public StringField KOD_OKATO		
		{
			get{return (StringField)this.Fields[aKOD_OKATO];}
		}
		
		public StringField SUBNAME		
		{
			get{return (StringField)this.Fields[aSUBNAME];}
		}
		
		public DateTimeField DATEBEG		
		{
			get{return (DateTimeField)this.Fields[aDATEBEG];}
		}
		
		public DateTimeField DATEEND		
		{
			get{return (DateTimeField)this.Fields[aDATEEND];}
		}
		
		#endregion

		#region Свойства ссылочных полей
		
		/// <summary>
		/// The getter casts Value, so a null Value gives null and an object of another type throws
		/// InvalidCastException; the setter stores the given object straight into Value.
		/// </summary>
		public F001_TFOMS KOD_TF
			{ 
				get { return (F001_TFOMS)this.Fields[pKOD_TF].Value ; }
				set { this.Fields[pKOD_TF].Value = value; }
			}
		
		/// <summary>
		/// The OKRUG reference follows the same pattern, with F015_FEDERAL_DISTRICT as its type.
		/// </summary>
		public F015_FEDERAL_DISTRICT OKRUG
			{ 
				get { return (F015_FEDERAL_DISTRICT)this.Fields[pOKRUG].Value ; }
				set { this.Fields[pOKRUG].Value = value; }
			}

		#endregion

	#region GetInstance

	/// <summary>
	/// With a null apartment it uses the inherited lookup by _Entity, and otherwise the apartment's
	/// lookup; the result is cast to this type.
	/// </summary>
	public static new F010_SUBJECT GetInstance(bool isNew = true, Apartment apartment = null)
			{
				if (apartment == null)
				{ return (F010_SUBJECT) GetInstance(_Entity, isNew);}
				else return (F010_SUBJECT) apartment.GetInstance(_Entity, isNew);
			}

	/// <summary>
	/// Looks up an object by primary key along the same two paths.
	/// </summary>
	public static new F010_SUBJECT GetInstance(object primaryKey, Apartment apartment = null)
			{
				if (apartment == null)
				{ return (F010_SUBJECT) GetInstance(_Entity, primaryKey);}
				else return (F010_SUBJECT) apartment.GetInstance(_Entity, primaryKey);
			}

	#endregion

	#region Формирователи StepString

	/// <summary>
	/// A prebuilt StepString for each attribute and reference name, sipKOD_TF and sipOKRUG
	/// included.
	/// </summary>
	public static readonly StepString siaSubjectID = new StepString(aSubjectID);
	public static readonly StepString siaKOD_OKATO = new StepString(aKOD_OKATO);
	public static readonly StepString siaSUBNAME = new StepString(aSUBNAME);
	public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
	public static readonly StepString siaDATEEND = new StepString(aDATEEND);
	public static readonly StepString sipKOD_TF = new StepString(pKOD_TF);
	public static readonly StepString sipOKRUG = new StepString(pOKRUG);

	#endregion // Формирователи StepString
	} // F010_SUBJECT
} // ISZL.Entities
