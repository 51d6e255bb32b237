/*
 * Defines a small stored entity with a text Value and an integer Code. DN_INFO refers to it
 * through its DnInfoForm property. Its shape matches the sibling entities: constructors that pass
 * to the base, KernelGetObject factories, typed accessors over Fields, and static GetInstance
 * helpers that prefer a supplied Apartment.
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

using IsClient = PriteTra.RT;

namespace ISZL.Entities
{
#region DN_INFO_FORM
		[Serializable]
	public class DN_INFO_FORM : ISZLDataObject
	{
				public DN_INFO_FORM() : base(_Entity) 
		{
		}

		protected DN_INFO_FORM(string DataName) : base(DataName)
		{
		}

		protected DN_INFO_FORM(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected DN_INFO_FORM(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DN_INFO_FORM(od, apartment, pkValue);
		}
	 
		protected override BaseObject KernelGetObject()
		{
			return new DN_INFO_FORM(DataName);
		}

				
		/// <summary>
		/// Value and Code are found in Fields under the aValue and aCode names, so those constants
		/// must match the stored field names. A field of another class makes the cast throw
		/// InvalidCastException.
		/// </summary>
		public StringField Value => (StringField)Fields[aValue];
		public IntField Code => (IntField)Fields[aCode];
		
		/// <summary>
		/// Creates or fetches an instance through the inherited lookup when apartment is null, and
		/// otherwise through that apartment, keyed by _Entity in both cases.
		/// </summary>
		public static new DN_INFO_FORM GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
			{
				return ((DN_INFO_FORM)GetInstance(_Entity, isNew));
			}
			return((DN_INFO_FORM)(apartment.GetInstance(_Entity, isNew)));
		}

		public static new DN_INFO_FORM GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
			{
				return ((DN_INFO_FORM)GetInstance(_Entity, primaryKey));
			}
			return((DN_INFO_FORM)(apartment.GetInstance(_Entity, primaryKey)));
		}

		/// <summary>
		/// Each StepString wraps the matching name constant declared just below it, so both refer
		/// to the same field.
		/// </summary>
		public static new readonly StepString siaValue = new StepString(aValue); 
		public static new readonly StepString siaCode = new StepString(aCode); 

		public const string aValue = "Value";
		public const string aCode = "Code";

		public const string ObjectDescription = "Форма информирования";
		public const string _Entity = "ISZL.DN_INFO_FORM";
	}
#endregion DN_INFO_FORM
}
