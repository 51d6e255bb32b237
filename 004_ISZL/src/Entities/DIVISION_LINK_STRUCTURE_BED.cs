/*
 * Links a division to a bed profile and holds an info string, a secondary identifier and a child
 * list of visit plans. Besides field accessors and factory overrides, it computes two attributes
 * on request. BedsInprofile reads an optional date parameter. VisitPlan picks the visit plan for a
 * requested year. Every other calculated attribute is passed to the base implementation.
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
	///Связь отделений и профилей коек
	///</summary>
	[Serializable]
	public partial class DIVISION_LINK_STRUCTURE_BED : ISZLDataObject
	{
		#region Constants
			/// <summary>
			/// Связь отделений и профилей коек
			/// </summary>
			public const string ObjectDescription = "Связь отделений и профилей коек";
			
			//Attributes
			public const string aDivisionLinkStructureBedID = "DivisionLinkStructureBedID";
			public const string aInfo = "Info";
			public const string aID = "ID";
			public static readonly StepString siaDivisionLinkStructureBedID = new StepString(aDivisionLinkStructureBedID);
			public static readonly StepString siaInfo = new StepString(aInfo);
			public static readonly StepString siaID = new StepString(aID);

			//Properties
			public const string pStructureBed = "StructureBed";
			public const string pDivision = "Division";
			public const string pV020StructureBed = "V020StructureBed";
			public static readonly StepString sipStructureBed = new StepString(pStructureBed);
			public static readonly StepString sipDivision = new StepString(pDivision);
			public static readonly StepString sipV020StructureBed = new StepString(pV020StructureBed);

			//Collections
			public const string cVisitsPlans = "VisitsPlans";
			public static readonly StepString sicVisitsPlans = new StepString(cVisitsPlans);

			//Calculated attributes
			public const string pBedsInprofile = "BedsInprofile";
			public const string pVisitPlan = "VisitPlan";
			/// <summary>
			/// Both names are matched by Description.Name in CalculateAttribute below.
			/// </summary>
			public static readonly StepString sipBedsInprofile = new StepString(pBedsInprofile);
			public static readonly StepString sipVisitPlan = new StepString(pVisitPlan);

		#endregion

		/// <summary>
		/// Entity name passed to the base constructor and both GetInstance lookups.
		/// </summary>
		public const string _Entity = "ISZL.DIVISION_LINK_STRUCTURE_BED";
		
		#region Constructors
		public DIVISION_LINK_STRUCTURE_BED(): base(_Entity)
		{}
				
		protected DIVISION_LINK_STRUCTURE_BED(string DataName)
			: base(DataName)
		{ }

		protected DIVISION_LINK_STRUCTURE_BED(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue)
		{ }

		protected DIVISION_LINK_STRUCTURE_BED(SerializationInfo info, StreamingContext context)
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
			return new DIVISION_LINK_STRUCTURE_BED(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new DIVISION_LINK_STRUCTURE_BED(this.DataName);
		}
		#endregion
		
		#region Fields
		public GuidField DivisionLinkStructureBedID
		{
			get { return (GuidField)Fields[aDivisionLinkStructureBedID]; }
		}

		public StringField Info
		{
			get { return (StringField)Fields[aInfo]; }
		}

		public GuidField ID
		{
			get { return (GuidField)Fields[aID]; }
		}
		#endregion

		#region Properties
		public STRUCTURE_BED StructureBed
		{
			get { return (STRUCTURE_BED)Fields[pStructureBed].Value; }
			set { Fields[pStructureBed].Value = value; }
		}

		/// <summary>
		/// Parent division; DIVISION_VISITS_PLAN in turn refers back to this link.
		/// </summary>
		public DIVISION Division
		{
			get { return (DIVISION)Fields[pDivision].Value; }
			set { Fields[pDivision].Value = value; }
		}

		public V020_STRUCTURE_BED V020StructureBed
		{
			get { return (V020_STRUCTURE_BED)Fields[pV020StructureBed].Value; }
			set { Fields[pV020StructureBed].Value = value; }
		}
		#endregion

		#region Collections
		/// <summary>
		/// Visit plans of this link, searched by year in the VisitPlan calculation.
		/// </summary>
		public ChildList VisitsPlans
		{
			get { return (ChildList)Fields[cVisitsPlans]; }
		}
		#endregion
		
		
		#region GetInstance
		/// <summary>
		/// Without an apartment the lookup goes through BaseObject.GetInstance, otherwise through
		/// the apartment; the primary-key overload routes the same way.
		/// </summary>
		public static DIVISION_LINK_STRUCTURE_BED GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return  (DIVISION_LINK_STRUCTURE_BED)BaseObject.GetInstance(_Entity, isNew);
			else
				return (DIVISION_LINK_STRUCTURE_BED)apartment.GetInstance(_Entity, isNew);
		}

		public static DIVISION_LINK_STRUCTURE_BED GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (DIVISION_LINK_STRUCTURE_BED)BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (DIVISION_LINK_STRUCTURE_BED)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion
			
		#region Calculated attributes CalculateAttribute
		protected override void CalculateAttribute(IObjectField of, StepString step)
		{
			#region Количество коек по дате и профилю коек
			if (of.Description.Name == pBedsInprofile)
			{
				DateTime dt = DateTime.MinValue;
				#region Получение параметров
				// Any parameter count above zero is accepted, but only the first parameter is
				// read.
				if (step.ParametersCount > 0)
				{
					object cfs = step.GetParameter(0).Evaluate(this, null);
					if (cfs != null)
					{
						if (cfs is IObjectField)
						{
							if (!((IObjectField)cfs).IsNull)
							{
								if (!(cfs is DateTimeField))
									throw new ArgumentException("Параметром должна быть строка");

								dt = ((DateTimeField)cfs).Value;
							}
						}
						else
						{
							// A non-field value is cast straight to DateTime, so any other type
							// throws InvalidCastException.
							dt = (DateTime)cfs;
						}
					}
				}
				#endregion

				AMOUNT_BED a = null;
				of.Value = a;
			}
			#endregion
			#region Получить план посещение - параметры год
			else if (of.Description.Name == pVisitPlan)
			{
				// The year defaults to the current year from LocalConfiguration. Only a non-null
				// IntField parameter replaces it. A plain int or other non-field value leaves the
				// default, and a non-null field of another type throws ArgumentException.
				int year = LocalConfiguration.GetDateTime().Year;
				#region Получение параметров

				if (step.ParametersCount > 0)
				{
					object cfs = step.GetParameter(0).Evaluate(this, null);
					if (cfs != null)
					{
						if (cfs is IObjectField)
						{
							if (!((IObjectField)cfs).IsNull)
							{
								if (!(cfs is IntField))
									throw new ArgumentException("Параметром должна быть строка");

								year = ((IntField)cfs).Value;
							}
						}
					}
				}
				#endregion

				VISITS_PLAN v = null;
				// Takes the first plan in collection order whose Years equals the year; with no
				// match the attribute is set to null.
				foreach(VISITS_PLAN vi in this.VisitsPlans)
				{
					if (vi.Years.Value == year)
					{
						v = vi;
						break;
					}
				}

				of.Value = v;
			}
			#endregion
			else
			{
				base.CalculateAttribute(of, step);
			}
		}
		#endregion
		
	}
}
