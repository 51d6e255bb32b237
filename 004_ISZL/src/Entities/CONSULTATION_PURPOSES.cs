/*
 * Represents a lookup record of consultation purposes with an integer ID and a text PURPOSE, both
 * returned as field objects from the inherited Fields collection rather than as plain values. The
 * static GetInstance overloads create or load a record either through a given apartment or through
 * BaseObject's shared lookup, then cast the result to this type, and the KernelGetObject overrides
 * supply instances of this exact class. DefineCommands trims the command set in the form context.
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
	public class CONSULTATION_PURPOSES : ISZLDataObject
	{
		public const string aID = "ID";
		public const string aPURPOSE = "PURPOSE";

		public const string ObjectDescription = "Цели телемедицинской консультации";
		public const string _Entity = "ISZL.CONSULTATION_PURPOSES";
		
		public CONSULTATION_PURPOSES()
			: base("ISZL.CONSULTATION_PURPOSES")			
		{
		}

		protected CONSULTATION_PURPOSES(string DataName): base(DataName)
		{
		}

		protected CONSULTATION_PURPOSES (IObjectDescription od, Apartment apartment, object pkValue): base (od, apartment, pkValue)
		{}

		protected CONSULTATION_PURPOSES(SerializationInfo info, StreamingContext context):base(info, context)
		{}

		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new CONSULTATION_PURPOSES(od,apartment,pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new CONSULTATION_PURPOSES(DataName);
		}




		#region Описание атрибутов.

		public IntField ID
		{
			get {return (IntField)Fields[aID];}
		}
		public StringField PURPOSE
		{
			get {return (StringField)Fields[aPURPOSE];}
		}
		public static readonly StepString siaID = new StepString("ID");
		public static readonly StepString siaPURPOSE = new StepString("PURPOSE");
		
		#endregion




		/// <summary>
		/// isNew defaults to true, so a call with no arguments asks for a new record; a null
		/// apartment sends the request to BaseObject.GetInstance instead of the apartment.
		/// </summary>
		public new static CONSULTATION_PURPOSES GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (CONSULTATION_PURPOSES)BaseObject.GetInstance(_Entity, isNew);
			else
				return (CONSULTATION_PURPOSES)apartment.GetInstance(_Entity, isNew);
		}
		
		public new static CONSULTATION_PURPOSES GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (CONSULTATION_PURPOSES)BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (CONSULTATION_PURPOSES)apartment.GetInstance(_Entity, primaryKey);
		}
		
		public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
		{
			base.DefineCommands(collection, bo, context, requestType);
			// Exact, case-sensitive string match: only the context "fromform" loses the create and
			// delete commands, and every other context keeps the full set built by the base.
			if (context == "fromform")
			{
				collection.RemoveByName(NewObjectCommandName);
				collection.RemoveByName(DeleteObjectCommandName);
			}
		}
	}
}
