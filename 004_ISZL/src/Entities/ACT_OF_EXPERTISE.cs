/*
 * Maps a stored expertise-act file record onto a typed object derived from FILE, exposing a user
 * link and a recommendation link through the inherited Fields collection. Instances come from the
 * static GetInstance overloads, which use an explicit apartment when one is given and BaseObject's
 * shared lookup otherwise, while the two KernelGetObject overrides return objects of this exact
 * class. When an object is initialised, the current user from LocalConfiguration is written into
 * User after base setup.
 */
using System;
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Common.ShortFilters;
using PriteTra.Description;
using PriteTra.Expression;
using VCLib.Entities;

namespace ISZL.Entities
{
	[Serializable]
	public class ACT_OF_EXPERTISE : FILE
	{
		public const string pUser = "User";
		public const string pRecommendation = "Recommendation";
		public const string ObjectDescription = "Файл акта проведенной экспертизы";
		public const string _Entity = "ISZL.ACT_OF_EXPERTISE";
		
		public ACT_OF_EXPERTISE()
			: base("ISZL.ACT_OF_EXPERTISE")			
		{
		}

		protected ACT_OF_EXPERTISE(string DataName): base(DataName)
		{
		}

		protected ACT_OF_EXPERTISE (IObjectDescription od, Apartment apartment, object pkValue): base (od, apartment, pkValue)
		{}

		protected ACT_OF_EXPERTISE(SerializationInfo info, StreamingContext context):base(info, context)
		{}

		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new ACT_OF_EXPERTISE(od,apartment,pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new ACT_OF_EXPERTISE(DataName);
		}


		#region Описание атрибутов.
		/// <summary>
		/// Reads and writes the value held in the field keyed by pUser, not the field object
		/// itself; the getter's cast throws at runtime if a non-null stored value is of another
		/// type.
		/// </summary>
		public USERS User
		{
			get {return (USERS)Fields[pUser].Value;}
			set {Fields[pUser].Value = value;}
		}
		public static readonly StepString sipUser = new StepString("User");
		public RECOMMENDATION Recommendation
		{
			get {return (RECOMMENDATION)Fields[pRecommendation].Value;}
			set {Fields[pRecommendation].Value = value;}
		}
		public static readonly StepString sipRecommendation = new StepString("Recommendation");
		#endregion



		public new static ACT_OF_EXPERTISE GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (ACT_OF_EXPERTISE)BaseObject.GetInstance(_Entity, isNew);
			else
				return (ACT_OF_EXPERTISE)apartment.GetInstance(_Entity, isNew);
		}
		
		public new static ACT_OF_EXPERTISE GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (ACT_OF_EXPERTISE)BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (ACT_OF_EXPERTISE)apartment.GetInstance(_Entity, primaryKey);
		}
		
		protected override void Initialize()
		{
			base.Initialize();
			// Runs after base.Initialize, so this default replaces anything the base placed in
			// User; callers can still overwrite it afterwards.
			User = LocalConfiguration.CurrentUser;
		}
	}
}
