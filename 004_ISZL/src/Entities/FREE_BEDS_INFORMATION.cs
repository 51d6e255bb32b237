/*
 * Holds one dated bed-count entry for a bed profile. It records total, female, male and child bed
 * counts, branch and division codes, the structure-bed code, an InfoAbout choice and a reference
 * to its owning AMOUNT_BED. DIVISION's waiting-period calculation sorts these entries by
 * ACTUAL_DATE and compares their dates with the requested time. New entries start at today's date
 * with InfoAbout 0.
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
	///Количество коек в профиле
	///</summary>
	[Serializable]
	public partial class FREE_BEDS_INFORMATION : ISZLDataObject
	{
		#region Constants
			/// <summary>
			/// Количество коек в профиле
			/// </summary>
			public const string ObjectDescription = "Количество коек в профиле";
			
			//Attributes
			public const string aFreeBedsInformationID = "FreeBedsInformationID";
			public const string aACTUAL_DATE = "ACTUAL_DATE";
			public const string aAMOUNT = "AMOUNT";
			public const string aFEMALE_BED = "FEMALE_BED";
			public const string aMALE_BED = "MALE_BED";
			public const string aCHILD_BED = "CHILD_BED";
			public const string aBR_CODE = "BR_CODE";
			/// <summary>
			/// Division and structure bed are stored here as a plain string and an integer code,
			/// not as references.
			/// </summary>
			public const string aDIVISION = "DIVISION";
			public const string aV020_STRUCTURE_BED = "V020_STRUCTURE_BED";
			public static readonly StepString siaFreeBedsInformationID = new StepString(aFreeBedsInformationID);
			/// <summary>
			/// DIVISION sorts free-bed entries by this path before its waiting-period walk.
			/// </summary>
			public static readonly StepString siaACTUAL_DATE = new StepString(aACTUAL_DATE);
			public static readonly StepString siaAMOUNT = new StepString(aAMOUNT);
			public static readonly StepString siaFEMALE_BED = new StepString(aFEMALE_BED);
			public static readonly StepString siaMALE_BED = new StepString(aMALE_BED);
			public static readonly StepString siaCHILD_BED = new StepString(aCHILD_BED);
			public static readonly StepString siaBR_CODE = new StepString(aBR_CODE);
			public static readonly StepString siaDIVISION = new StepString(aDIVISION);
			public static readonly StepString siaV020_STRUCTURE_BED = new StepString(aV020_STRUCTURE_BED);

			//Properties
			public const string pAmountBed = "AmountBed";
			public static readonly StepString sipAmountBed = new StepString(pAmountBed);

			//Collections
			//Calculated attributes
			//Choices
			public const string chInfoAbout = "InfoAbout";
			public static readonly StepString sichInfoAbout = new StepString(chInfoAbout);

			/// <summary>
			/// Integer codes 0 and 1 allowed for InfoAbout; Initialize picks 0.
			/// </summary>
			public static class _InfoAbout
			{
				public const int _0 = 0;
				public const int _1 = 1;
				
			}
		#endregion

		public const string _Entity = "ISZL.FREE_BEDS_INFORMATION";
		
		#region Constructors
		public FREE_BEDS_INFORMATION(): base(_Entity)
		{}
				
		protected FREE_BEDS_INFORMATION(string DataName)
			: base(DataName)
		{ }

		protected FREE_BEDS_INFORMATION(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue)
		{ }

		protected FREE_BEDS_INFORMATION(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }
		#endregion
		
		#region KernelGetObject
		/// <summary>
		/// Factory override returning this concrete type for the given description, apartment and
		/// key.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new FREE_BEDS_INFORMATION(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new FREE_BEDS_INFORMATION(this.DataName);
		}
		#endregion
		
		#region Fields
		public GuidField FreeBedsInformationID
		{
			get { return (GuidField)Fields[aFreeBedsInformationID]; }
		}

		public DateTimeField ACTUAL_DATE
		{
			get { return (DateTimeField)Fields[aACTUAL_DATE]; }
		}

		public IntField AMOUNT
		{
			get { return (IntField)Fields[aAMOUNT]; }
		}

		public IntField FEMALE_BED
		{
			get { return (IntField)Fields[aFEMALE_BED]; }
		}

		public IntField MALE_BED
		{
			get { return (IntField)Fields[aMALE_BED]; }
		}

		public IntField CHILD_BED
		{
			get { return (IntField)Fields[aCHILD_BED]; }
		}

		public StringField BR_CODE
		{
			get { return (StringField)Fields[aBR_CODE]; }
		}

		public StringField DIVISION
		{
			get { return (StringField)Fields[aDIVISION]; }
		}

		public IntField V020_STRUCTURE_BED
		{
			get { return (IntField)Fields[aV020_STRUCTURE_BED]; }
		}
		
		public ChoiceField InfoAbout
		{
			get { return (ChoiceField)Fields[chInfoAbout]; }
		}
		#endregion

		#region Properties
		/// <summary>
		/// Owning bed amount, read and written through the field's Value.
		/// </summary>
		public AMOUNT_BED AmountBed
		{
			get { return (AMOUNT_BED)Fields[pAmountBed].Value; }
			set { Fields[pAmountBed].Value = value; }
		}
		#endregion

		#region Collections
		#endregion

		#region Calculated attributes
		#endregion
		
		#region GetInstance
		public static FREE_BEDS_INFORMATION GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return  (FREE_BEDS_INFORMATION)BaseObject.GetInstance(_Entity, isNew);
			else
				return (FREE_BEDS_INFORMATION)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Loads by key through BaseObject.GetInstance without an apartment, otherwise through that
		/// apartment.
		/// </summary>
		public static FREE_BEDS_INFORMATION GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (FREE_BEDS_INFORMATION)BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (FREE_BEDS_INFORMATION)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion
		
		#region Initialize
		protected override void Initialize()
		{
			base.Initialize();

			// Keeps only the date part, so a new entry carries midnight. In DIVISION's walk, a
			// request later that same day counts as later than this entry and ends the walk.
			ACTUAL_DATE.Value = LocalConfiguration.GetDateTime().Date;
			// Runs after base initialization, so these defaults apply to every new entry.
			InfoAbout.Value = 0;
		}
		#endregion
	}
}
