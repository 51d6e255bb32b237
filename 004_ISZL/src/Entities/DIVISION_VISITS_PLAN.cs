/*
 * Specialises the visit plan for a division-to-bed-profile link and adds only the
 * DivisionLinkStructureBed reference. ObjectDescription, _Entity and GetInstance hide the
 * VISITS_PLAN members with new. Calls made through this type therefore resolve to this entity
 * name, while calls through VISITS_PLAN reach the base members.
 */
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.Collections;
using PriteTra.Description;
using PriteTra.Expression;
using System;
using System.Runtime.Serialization;
using VCLib.Entities.HelpStructs;

namespace ISZL.Entities
{
	///<summary>
	///План посещений по отделению
	///</summary>
	[Serializable]
	public class DIVISION_VISITS_PLAN : VISITS_PLAN
	{
		#region Constants
			/// <summary>
			/// План посещений по отделению
			/// </summary>
			public new const string ObjectDescription = "План посещений по отделению";
			
			//Attributes
			//Properties
			public const string pDivisionLinkStructureBed = "DivisionLinkStructureBed";
			public static readonly StepString sipDivisionLinkStructureBed = new StepString(pDivisionLinkStructureBed);
		#endregion

		public new const string _Entity = "ISZL.DIVISION_VISITS_PLAN";
		
		#region Constructors
		/// <summary>
		/// Inside this class _Entity binds to the hiding constant, so the base constructor receives
		/// this entity's name.
		/// </summary>
		public DIVISION_VISITS_PLAN(): base(_Entity)
		{}
				
		protected DIVISION_VISITS_PLAN(string DataName)
			: base(DataName)
		{ }

		protected DIVISION_VISITS_PLAN(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue)
		{ }

		protected DIVISION_VISITS_PLAN(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }
		#endregion
		
		#region KernelGetObject
		/// <summary>
		/// Factory override so objects built for this description come back as DIVISION_VISITS_PLAN
		/// rather than the base plan type.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DIVISION_VISITS_PLAN(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new DIVISION_VISITS_PLAN(this.DataName);
		}
		#endregion
		
		#region Fields
		#endregion

		#region Properties
		/// <summary>
		/// Link this plan belongs to, read and written through the field's Value.
		/// </summary>
		public DIVISION_LINK_STRUCTURE_BED DivisionLinkStructureBed
		{
			get { return (DIVISION_LINK_STRUCTURE_BED)Fields[pDivisionLinkStructureBed].Value; }
			set { Fields[pDivisionLinkStructureBed].Value = value; }
		}
		#endregion

		#region Collections
		#endregion
		
		
		#region GetInstance
		/// <summary>
		/// Declared new because static methods cannot be overridden; the result is cast to this
		/// type, so a lookup yielding another type throws InvalidCastException.
		/// </summary>
		public new static DIVISION_VISITS_PLAN GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return  (DIVISION_VISITS_PLAN)BaseObject.GetInstance(_Entity, isNew);
			else
				return (DIVISION_VISITS_PLAN)apartment.GetInstance(_Entity, isNew);
		}

		public new static DIVISION_VISITS_PLAN GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (DIVISION_VISITS_PLAN)BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (DIVISION_VISITS_PLAN)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion
		
	}
}
