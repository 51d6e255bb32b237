/*
 * Declares a stored entity that extends the shared FILE base with a link to a WORKER object and
 * exposes its columns as typed field objects found by name. Every constructor passes to the base,
 * either the entity name _Entity or the description, apartment and key it was given. The
 * KernelGetObject overrides let the base create further objects of this exact subclass. The a/p
 * string constants name the fields, each sia/sip StepString wraps one of those names, and the
 * static GetInstance helpers fetch instances either through the inherited lookup or through a
 * given Apartment.
 */
using System;
using System.Runtime.Serialization;
using PriteTra;
using PriteTra.Classes;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.Collections;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Servers;
using PriteTra.Data;
using PriteTra.Reports;
using VCLib.Entities;

using IsClient = PriteTra.RT;

namespace ISZL.Entities
{
#region DN_FILE
		[Serializable]
	public class DN_FILE : VCLib.Entities.FILE
	{
				/// <summary>
				/// The public constructor binds the object to _Entity, the same name that
				/// GetInstance asks for, so both routes yield objects of one entity kind.
				/// </summary>
				public DN_FILE() : base(_Entity) 
		{
		}

		protected DN_FILE(string DataName) : base(DataName)
		{
		}

		protected DN_FILE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected DN_FILE(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Factory hook for the base class: returning DN_FILE rather than a plain FILE keeps this
		/// subclass's accessors on objects created from a description, apartment and key.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DN_FILE(od, apartment, pkValue);
		}
	 
		protected override BaseObject KernelGetObject()
		{
			return new DN_FILE(DataName);
		}

				
		/// <summary>
		/// Each accessor indexes Fields with a name constant declared below. The key must match a
		/// field defined for this entity, and a field of another class makes the cast throw
		/// InvalidCastException.
		/// </summary>
		public StringField VERSION => (StringField)Fields[aVERSION];
		public StringField CODE_MO => (StringField)Fields[aCODE_MO];
		public StringField ID => (StringField)Fields[aID];
		public DateTimeField ReceivedDate => (DateTimeField)Fields[aReceivedDate];
		public DateTimeField ReceivedTime => (DateTimeField)Fields[aReceivedTime];
		public DateTimeField DATA => (DateTimeField)Fields[aDATA];
		public StringField FILENAME => (StringField)Fields[aFILENAME];
		/// <summary>
		/// Worker keeps the related object in the field's Value rather than in a typed field, so a
		/// read casts Value back to WORKER and a write stores the object as given.
		/// </summary>
		public WORKER Worker
		{
			get { return (WORKER)Fields[pWorker].Value; }
			set { Fields[pWorker].Value = value; }
		}
		
		/// <summary>
		/// With no apartment the instance comes from the inherited static lookup; otherwise the
		/// given apartment supplies it, keyed by _Entity in both cases.
		/// </summary>
		public static new DN_FILE GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
			{
				return ((DN_FILE)GetInstance(_Entity, isNew));
			}
			return((DN_FILE)(apartment.GetInstance(_Entity, isNew)));
		}

		public static new DN_FILE GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
			{
				return ((DN_FILE)GetInstance(_Entity, primaryKey));
			}
			return((DN_FILE)(apartment.GetInstance(_Entity, primaryKey)));
		}

		public static new readonly StepString siaVERSION = new StepString(aVERSION); 
		public static new readonly StepString siaCODE_MO = new StepString(aCODE_MO); 
		public static new readonly StepString siaID = new StepString(aID); 
		public static new readonly StepString siaReceivedDate = new StepString(aReceivedDate); 
		public static new readonly StepString siaReceivedTime = new StepString(aReceivedTime); 
		public static new readonly StepString siaDATA = new StepString(aDATA); 
		public static new readonly StepString siaFILENAME = new StepString(aFILENAME); 
		public static new readonly StepString sipWorker = new StepString(pWorker); 

		public const string aVERSION = "VERSION";
		public const string aCODE_MO = "CODE_MO";
		public const string aID = "ID";
		public const string aReceivedDate = "ReceivedDate";
		public const string aReceivedTime = "ReceivedTime";
		public const string aDATA = "DATA";
		public const string aFILENAME = "FILENAME";

		public const string pWorker = "Worker";

		public const string ObjectDescription = "Файл диспансерного наблюдения";
		public const string _Entity = "ISZL.DN_FILE";
	}
#endregion DN_FILE
}
