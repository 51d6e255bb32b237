using System;
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Common.Fields;

namespace ISZL.Entities
{
	/// <summary>
	/// Медицинская документация для направления
	/// </summary>
	[Serializable()]
	public  class DIRECTION_MEDICAL_DOCUMENTATION : VCLib.Entities.FILE
	{
		//Static string variables for property names:

		public const string pHospitalizationReferral = "HospitalizationReferral";

		//Predefined Step objects for property names:


		public static readonly StepString sipHospitalizationReferral = new StepString(pHospitalizationReferral);

		//Object class constants:

		public const string ObjectDescription = "Медицинская документация для направления";
		public const string _Entity = "ISZL.DIRECTION_MEDICAL_DOCUMENTATION";


		public DIRECTION_MEDICAL_DOCUMENTATION() : base(_Entity) { }

		protected DIRECTION_MEDICAL_DOCUMENTATION(string DataName) : base(DataName) { }

		protected DIRECTION_MEDICAL_DOCUMENTATION(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue) { }

		protected DIRECTION_MEDICAL_DOCUMENTATION(SerializationInfo info, StreamingContext context)
			: base(info, context) { }

		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DIRECTION_MEDICAL_DOCUMENTATION(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new DIRECTION_MEDICAL_DOCUMENTATION(DataName);
		}


		/// <summary>
		/// Referral this document file is attached to; the cast throws if the field holds an object
		/// of another type.
		/// </summary>
		public HOSPITALIZATION_REFERRAL HospitalizationReferral
		{
			get { return (HOSPITALIZATION_REFERRAL)Fields[pHospitalizationReferral].Value; }
			set { Fields[pHospitalizationReferral].Value = value; }
		}

		/// <summary>
		/// Returns instance of object DIRECTION_MEDICAL_DOCUMENTATION
		/// </summary>
		/// <param name="isNew">A value that specifies if a new instance of the object should be created.</param>
		/// <param name="apartment"></param>
		public static DIRECTION_MEDICAL_DOCUMENTATION GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (DIRECTION_MEDICAL_DOCUMENTATION)BaseObject.GetInstance(_Entity, isNew);
			return (DIRECTION_MEDICAL_DOCUMENTATION)apartment.GetInstance(_Entity, isNew);
		}
		/// <summary>
		/// Returns instance of object DIRECTION_MEDICAL_DOCUMENTATION
		/// </summary>
		/// <param name="primaryKey">A value that specifies oid of the requested object.</param>
		/// <param name="apartment"></param>
		public static DIRECTION_MEDICAL_DOCUMENTATION GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (DIRECTION_MEDICAL_DOCUMENTATION)BaseObject.GetInstance(_Entity, primaryKey);
			return (DIRECTION_MEDICAL_DOCUMENTATION)apartment.GetInstance(_Entity, primaryKey);
		}
		/// <summary>
		/// Base commands are not requested here, so the list holds only what the caller passed in
		/// plus the commands added below.
		/// </summary>
		public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, PriteTra.CommandsRequestType requestType)
		{
			// Any existing "Свойства" command is removed first so that the menu entry added below
			// does not duplicate it.
			collection.RemoveByName("Свойства");
			// The toolbar gets a default open-form command; the first argument is passed as the
			// literal text "BaseObject.OpenFormCommandName", not as the value of that member.
			collection.AddToToolBar(ProcessCommand.CreateForObjectDefault("BaseObject.OpenFormCommandName", "COMMAND_OPEN_FORM", ProcessCommandPurpose.Default), "VCLib.Client", "VCLib.Client.DbControls.Icons.Properties.ico");

			// The menu entry runs the same COMMAND_OPEN_FORM process bound to bo, with the
			// "Context" parameter set to "openform".
			VCLib.Common.Process propProcess = new VCLib.Common.Process("COMMAND_OPEN_FORM", bo);
			propProcess.SetParameterValue("Context", "openform");
			collection.AddToMenu(ProcessCommand.CreateForObject("Свойства", propProcess), null, "VCLib.Client.DbControls.Icons.Properties.ico");
		}
	}
}
