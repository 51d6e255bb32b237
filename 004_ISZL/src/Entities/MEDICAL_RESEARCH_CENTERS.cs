/*
 * Represents a lookup record of research centres: a Guid key, an integer code, and four text
 * attributes (Name, INN, OGRN, ShortName), each exposed as its typed field object from the
 * inherited Fields collection. Creation and loading go through the static GetInstance overloads,
 * which use the supplied apartment when there is one and BaseObject's shared lookup otherwise,
 * then cast to this class. The KernelGetObject overrides return instances of this class, and
 * DefineCommands hides the create and delete commands in the form context.
 */
using System;
using System.Runtime.Serialization;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.ShortFilters;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Common.Fields;

namespace ISZL.Entities
{
	[Serializable]
	public class MEDICAL_RESEARCH_CENTERS : ISZLDataObject
	{
		public const string aMedicalResearchCentersID = "MedicalResearchCentersID";
		public const string aCode = "Code";
		public const string aName = "Name";
		public const string aINN = "INN";
		public const string aOGRN = "OGRN";
		public const string aShortName = "ShortName";
		public const string ObjectDescription = "НМИЦ";
		public const string _Entity = "ISZL.MEDICAL_RESEARCH_CENTERS";
		
		public MEDICAL_RESEARCH_CENTERS()
			: base("ISZL.MEDICAL_RESEARCH_CENTERS")			
		{
		}

		protected MEDICAL_RESEARCH_CENTERS(string DataName): base(DataName)
		{
		}

		protected MEDICAL_RESEARCH_CENTERS (IObjectDescription od, Apartment apartment, object pkValue): base (od, apartment, pkValue)
		{}

		protected MEDICAL_RESEARCH_CENTERS(SerializationInfo info, StreamingContext context):base(info, context)
		{}

		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new MEDICAL_RESEARCH_CENTERS(od,apartment,pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new MEDICAL_RESEARCH_CENTERS(DataName);
		}




		#region Описание атрибутов.

		/// <summary>
		/// Returns the field object keyed by aMedicalResearchCentersID, so callers read or assign
		/// through it; the cast throws if that entry is registered with another field type.
		/// </summary>
		public GuidField MedicalResearchCentersID
		{
			get {return (GuidField)Fields[aMedicalResearchCentersID];}
		}
		public IntField Code
		{
			get {return (IntField)Fields[aCode];}
		}
		public StringField Name
		{
			get {return (StringField)Fields[aName];}
		}
		public StringField INN
		{
			get {return (StringField)Fields[aINN];}
		}
		public StringField OGRN
		{
			get {return (StringField)Fields[aOGRN];}
		}
		public StringField ShortName
		{
			get {return (StringField)Fields[aShortName];}
		}
		/// <summary>
		/// Built from the same literal as aMedicalResearchCentersID; each sia static mirrors the
		/// matching a constant one to one, so renaming an attribute means changing both.
		/// </summary>
		public static readonly StepString siaMedicalResearchCentersID = new StepString("MedicalResearchCentersID");
		public static readonly StepString siaCode = new StepString("Code");
		public static readonly StepString siaName = new StepString("Name");
		public static readonly StepString siaINN = new StepString("INN");
		public static readonly StepString siaOGRN = new StepString("OGRN");
		public static readonly StepString siaShortName = new StepString("ShortName");
		
		#endregion




		public new static MEDICAL_RESEARCH_CENTERS GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (MEDICAL_RESEARCH_CENTERS)BaseObject.GetInstance(_Entity, isNew);
			else
				return (MEDICAL_RESEARCH_CENTERS)apartment.GetInstance(_Entity, isNew);
		}
		
		public new static MEDICAL_RESEARCH_CENTERS GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (MEDICAL_RESEARCH_CENTERS)BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (MEDICAL_RESEARCH_CENTERS)apartment.GetInstance(_Entity, primaryKey);
		}
		
		public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
		{
			base.DefineCommands(collection, bo, context, requestType);
			// Only the exact context string "fromform" removes the new and delete commands, and
			// the removal comes after the base call has filled the collection, since before that
			// there would be nothing to remove.
			if (context == "fromform")
			{
				collection.RemoveByName(NewObjectCommandName);
				collection.RemoveByName(DeleteObjectCommandName);
			}
		}
	}
}
