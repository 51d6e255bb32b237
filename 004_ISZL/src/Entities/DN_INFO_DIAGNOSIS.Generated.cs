/*
 * Defines a stored row that links one MKB object to its owning DN_INFO and has a Guid identity
 * field. The owner lists these rows through its DnInfoDiagnosiss child list. Both references are
 * kept as plain objects in Fields and cast on read. Instances come from the constructors through
 * the base with _Entity, from KernelGetObject when the base creates them, or from GetInstance,
 * which uses the supplied Apartment when one is given.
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
#region DN_INFO_DIAGNOSIS
		[Serializable]
	public class DN_INFO_DIAGNOSIS : ISZLDataObject
	{
				public DN_INFO_DIAGNOSIS() : base(_Entity) 
		{
		}

		protected DN_INFO_DIAGNOSIS(string DataName) : base(DataName)
		{
		}

		protected DN_INFO_DIAGNOSIS(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected DN_INFO_DIAGNOSIS(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DN_INFO_DIAGNOSIS(od, apartment, pkValue);
		}
	 
		protected override BaseObject KernelGetObject()
		{
			return new DN_INFO_DIAGNOSIS(DataName);
		}

				
		public GuidField DnInfoDiagnosisID => (GuidField)Fields[aDnInfoDiagnosisID];
		/// <summary>
		/// Setting Mkb or DnInfo only stores the object in the field. Reading casts it back, so a
		/// stored object of another type throws InvalidCastException.
		/// </summary>
		public MKB Mkb
		{
			get { return (MKB)Fields[pMkb].Value; }
			set { Fields[pMkb].Value = value; }
		}
		public DN_INFO DnInfo
		{
			get { return (DN_INFO)Fields[pDnInfo].Value; }
			set { Fields[pDnInfo].Value = value; }
		}
		
		public static new DN_INFO_DIAGNOSIS GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
			{
				return ((DN_INFO_DIAGNOSIS)GetInstance(_Entity, isNew));
			}
			return((DN_INFO_DIAGNOSIS)(apartment.GetInstance(_Entity, isNew)));
		}

		/// <summary>
		/// Lookup by primary key. The key object goes unchanged to the apartment or to the
		/// inherited lookup, selected by whether apartment is null.
		/// </summary>
		public static new DN_INFO_DIAGNOSIS GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
			{
				return ((DN_INFO_DIAGNOSIS)GetInstance(_Entity, primaryKey));
			}
			return((DN_INFO_DIAGNOSIS)(apartment.GetInstance(_Entity, primaryKey)));
		}

		public static new readonly StepString siaDnInfoDiagnosisID = new StepString(aDnInfoDiagnosisID); 
		public static new readonly StepString sipMkb = new StepString(pMkb); 
		public static new readonly StepString sipDnInfo = new StepString(pDnInfo); 

		public const string aDnInfoDiagnosisID = "DnInfoDiagnosisID";


		public const string pMkb = "Mkb";
		public const string pDnInfo = "DnInfo";

		public const string ObjectDescription = "Диагнозы информирование ДН";
		public const string _Entity = "ISZL.DN_INFO_DIAGNOSIS";
	}
#endregion DN_INFO_DIAGNOSIS
}
