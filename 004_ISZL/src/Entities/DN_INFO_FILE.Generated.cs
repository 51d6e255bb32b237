/*
 * Declares a file entity that extends the shared FILE base with the same seven descriptive columns
 * that DN_FILE has. Instead of a worker link it adds a child list named DnInfos, and DN_INFO holds
 * a DnInfoFile reference of this type. Columns are typed field objects looked up in Fields by the
 * name constants at the end of the class. KernelGetObject returns DN_INFO_FILE instances so the
 * base keeps the subclass type. The GetInstance helpers use either the inherited lookup or the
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
#region DN_INFO_FILE
		[Serializable]
	public class DN_INFO_FILE : VCLib.Entities.FILE
	{
				/// <summary>
				/// The public constructor ties the object to _Entity, so an object made with new
				/// and one made by GetInstance belong to the same entity kind.
				/// </summary>
				public DN_INFO_FILE() : base(_Entity) 
		{
		}

		protected DN_INFO_FILE(string DataName) : base(DataName)
		{
		}

		protected DN_INFO_FILE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected DN_INFO_FILE(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// The base calls this hook to create objects from a description, apartment and key.
		/// Returning DN_INFO_FILE keeps the DnInfos accessor available on them.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DN_INFO_FILE(od, apartment, pkValue);
		}
	 
		protected override BaseObject KernelGetObject()
		{
			return new DN_INFO_FILE(DataName);
		}

				
		/// <summary>
		/// Each column accessor indexes Fields by a constant below and casts the result. The names
		/// must match the stored fields, and a field of another class throws InvalidCastException.
		/// </summary>
		public StringField VERSION => (StringField)Fields[aVERSION];
		public StringField CODE_MO => (StringField)Fields[aCODE_MO];
		public StringField ID => (StringField)Fields[aID];
		public DateTimeField ReceivedDate => (DateTimeField)Fields[aReceivedDate];
		public DateTimeField ReceivedTime => (DateTimeField)Fields[aReceivedTime];
		public DateTimeField DATA => (DateTimeField)Fields[aDATA];
		public StringField FILENAME => (StringField)Fields[aFILENAME];
		/// <summary>
		/// The child collection is returned as the field object cast to ChildList, not as a typed
		/// list. Changes made through it act on that field.
		/// </summary>
		public ChildList DnInfos => (ChildList)Fields[cDnInfos];
		
		/// <summary>
		/// With apartment null the inherited static GetInstance is used; otherwise the apartment's
		/// own GetInstance is used. Both are keyed by _Entity, and isNew defaults to true.
		/// </summary>
		public static new DN_INFO_FILE GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
			{
				return ((DN_INFO_FILE)GetInstance(_Entity, isNew));
			}
			return((DN_INFO_FILE)(apartment.GetInstance(_Entity, isNew)));
		}

		public static new DN_INFO_FILE GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
			{
				return ((DN_INFO_FILE)GetInstance(_Entity, primaryKey));
			}
			return((DN_INFO_FILE)(apartment.GetInstance(_Entity, primaryKey)));
		}

		public static new readonly StepString siaVERSION = new StepString(aVERSION); 
		public static new readonly StepString siaCODE_MO = new StepString(aCODE_MO); 
		public static new readonly StepString siaID = new StepString(aID); 
		public static new readonly StepString siaReceivedDate = new StepString(aReceivedDate); 
		public static new readonly StepString siaReceivedTime = new StepString(aReceivedTime); 
		public static new readonly StepString siaDATA = new StepString(aDATA); 
		public static new readonly StepString siaFILENAME = new StepString(aFILENAME); 
		public static new readonly StepString sicDnInfos = new StepString(cDnInfos); 

		public const string aVERSION = "VERSION";
		public const string aCODE_MO = "CODE_MO";
		public const string aID = "ID";
		public const string aReceivedDate = "ReceivedDate";
		public const string aReceivedTime = "ReceivedTime";
		public const string aDATA = "DATA";
		public const string aFILENAME = "FILENAME";

		public const string cDnInfos = "DnInfos";

		public const string ObjectDescription = "Файл информированя ДН";
		public const string _Entity = "ISZL.DN_INFO_FILE";
	}
#endregion DN_INFO_FILE
}
