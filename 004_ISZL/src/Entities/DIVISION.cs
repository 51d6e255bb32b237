/*
 * Holds one division record. Its fields, references and AmountBeds child list are read from the
 * base Fields collection by the name constants below. New records start active. The WaitingPeriod
 * attribute takes a date-time and a bed-profile code, walks that profile's free-bed entries in
 * date order and reports the time difference from the chosen entry. Validation requires a
 * structure-bed code and end date on bed amounts, rejects overlapping periods within one profile,
 * and the new and delete commands are removed.
 */
using PriteTra;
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
	///Отделение
	///</summary>
	[Serializable]
	public partial class DIVISION : ISZLDataObject
	{
		#region Constants
			/// <summary>
			/// Отделение
			/// </summary>
			public const string ObjectDescription = "Отделение";
			
			//Attributes
			public const string aDivisionID = "DivisionID";
			public const string aBR_CODE = "BR_CODE";
			public const string aCODE = "CODE";
			public const string aNAME = "NAME";
			public const string aFULLNAME = "FULLNAME";
			public const string aADDRESS = "ADDRESS";
			public const string aACTIVE = "ACTIVE";
			/// <summary>
			/// Each name is also wrapped once as a StepString so paths can be built from it, as in
			/// the required-attribute paths below.
			/// </summary>
			public static readonly StepString siaDivisionID = new StepString(aDivisionID);
			public static readonly StepString siaBR_CODE = new StepString(aBR_CODE);
			public static readonly StepString siaCODE = new StepString(aCODE);
			public static readonly StepString siaNAME = new StepString(aNAME);
			public static readonly StepString siaFULLNAME = new StepString(aFULLNAME);
			public static readonly StepString siaADDRESS = new StepString(aADDRESS);
			public static readonly StepString siaACTIVE = new StepString(aACTIVE);

			//Properties
			public const string pBranch = "Branch";
			public const string pF003Mo = "F003Mo";
			public const string pV006MedicalTerms = "V006MedicalTerms";
			public static readonly StepString sipBranch = new StepString(pBranch);
			public static readonly StepString sipF003Mo = new StepString(pF003Mo);
			public static readonly StepString sipV006MedicalTerms = new StepString(pV006MedicalTerms);

			//Collections
			public const string cAmountBeds = "AmountBeds";
			public static readonly StepString sicAmountBeds = new StepString(cAmountBeds);

			//Calculated attributes
			public const string aWaitingPeriod = "WaitingPeriod";
			/// <summary>
			/// Not stored; CalculateAttribute fills it on request, and the value it writes is
			/// always a string.
			/// </summary>
			public static readonly StepString siaWaitingPeriod = new StepString(aWaitingPeriod);

			public static class _V006_MEDICAL_TERMS
			{
				public const int _1 = 1;
				public const int _2 = 2;
				public const int _3 = 3;
				public const int _4 = 4;
				
			}
		#endregion

		/// <summary>
		/// Entity name that the parameterless constructor and both GetInstance overloads hand to
		/// the framework.
		/// </summary>
		public const string _Entity = "ISZL.DIVISION";
		
		#region Constructors
		public DIVISION(): base(_Entity)
		{}
				
		protected DIVISION(string DataName)
			: base(DataName)
		{ }

		protected DIVISION(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue)
		{ }

		protected DIVISION(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }
		#endregion
		
		#region KernelGetObject
		/// <summary>
		/// Factory override that builds a DIVISION for the given description, apartment and primary
		/// key, so instances come back as this concrete type.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DIVISION(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new DIVISION(this.DataName);
		}
		#endregion
		
		#region Fields
		/// <summary>
		/// Each field accessor looks its field up by the name constant and casts it; a field of
		/// another kind under that name throws InvalidCastException.
		/// </summary>
		public GuidField DivisionID
		{
			get { return (GuidField)Fields[aDivisionID]; }
		}

		public StringField BR_CODE
		{
			get { return (StringField)Fields[aBR_CODE]; }
		}

		public StringField CODE
		{
			get { return (StringField)Fields[aCODE]; }
		}

		public StringField NAME
		{
			get { return (StringField)Fields[aNAME]; }
		}

		public StringField FULLNAME
		{
			get { return (StringField)Fields[aFULLNAME]; }
		}

		public StringField ADDRESS
		{
			get { return (StringField)Fields[aADDRESS]; }
		}

		public BoolField ACTIVE
		{
			get { return (BoolField)Fields[aACTIVE]; }
		}
		#endregion

		#region Properties
		/// <summary>
		/// Reference properties go through the field's Value; the getter's cast yields null when
		/// the field holds null.
		/// </summary>
		public BRANCH Branch
		{
			get { return (BRANCH)Fields[pBranch].Value; }
			set { Fields[pBranch].Value = value; }
		}

		public F003_MO F003Mo
		{
			get { return (F003_MO)Fields[pF003Mo].Value; }
			set { Fields[pF003Mo].Value = value; }
		}

		public V006_MEDICAL_TERMS V006MedicalTerms
		{
			get { return (V006_MEDICAL_TERMS)Fields[pV006MedicalTerms].Value; }
			set { Fields[pV006MedicalTerms].Value = value; }
		}
		#endregion

		#region Collections
		public ChildList AmountBeds
		{
			get { return (ChildList)Fields[cAmountBeds]; }
		}
		#endregion
		
		
		#region GetInstance
		/// <summary>
		/// Without an apartment the instance comes from BaseObject.GetInstance, otherwise from that
		/// apartment; the primary-key overload below routes the same way.
		/// </summary>
		public static DIVISION GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return  (DIVISION)BaseObject.GetInstance(_Entity, isNew);
			else
				return (DIVISION)apartment.GetInstance(_Entity, isNew);
		}

		public static DIVISION GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (DIVISION)BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (DIVISION)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion
			
		protected override void Initialize()
		{
			base.Initialize();

			// Runs after base initialization, so every new division defaults to active.
			ACTIVE.Value = true;
		}
		#region Calculated attributes CalculateAttribute
		protected override void CalculateAttribute(IObjectField of, StepString step)
		{
			#region Период времени с момента запроса на занятие койки рассчитывается относительно даты и часа события, которые заданы следующими параметрами:
			// Only WaitingPeriod is handled here; any other attribute goes to the base
			// implementation.
			if (of.Description.Name == aWaitingPeriod)
			{
				// Defaults that hold when parameters are missing or null: profile code 0 and
				// DateTime.MinValue. The result stays the fixed not-filled message unless an entry
				// is found.
				int fsbId = 0;
				string returnValue = "Поле не заполнено!";
				DateTime dt = DateTime.MinValue;
				#region Получение параметров
				// Parameters are read only when exactly two are given; with any other count both
				// defaults stay.
				if (step.ParametersCount == 2)
				{
					// The first parameter may be a field or a bare DateTime. A non-null field that
					// is not a DateTimeField throws ArgumentException, a null field keeps the
					// default, and other plain values are ignored.
					object cfs = step.GetParameter(0).Evaluate(this, null);
					if (cfs != null)
					{
						if (cfs is IObjectField)
						{
							if (!((IObjectField)cfs).IsNull)
							{
								if (!(cfs is DateTimeField))
									throw new ArgumentException("Параметром должна быть дата");
								dt = ((DateTimeField)cfs).Value;
							}
						}
						else if (cfs is DateTime)
						{
							dt = (DateTime)cfs;
						}
					}
					// The profile code is read the same way, accepting an IntField or a boxed int.
					cfs = step.GetParameter(1).Evaluate(this, null);
					if (cfs != null)
					{
						if (cfs is IObjectField)
						{
							if (!((IObjectField)cfs).IsNull)
							{
								if (!(cfs is IntField))
									throw new ArgumentException("Параметром должна быть целое");
								fsbId = ((IntField)cfs).Value;
							}
						}
						else if (cfs is int)
						{
							fsbId = (int)cfs;
						}
					}
				}
				#endregion
				//Получить профили коек по - параметрам ДатаВремя и ИдПрофиляКоек
				var fbis = new System.Collections.Generic.List<FREE_BEDS_INFORMATION>();
				// Only the first bed amount whose structure-bed IDK_PR equals the code is
				// examined; the outer loop breaks after it even when nothing was collected.
				foreach (AMOUNT_BED ab in AmountBeds)
				{
					if (ab.V020StructureBed.IDK_PR.Value == fsbId)
					{
						//отсортировать 
						ab.FreeBedsInformations.Sort(new PriteTra.Expression.PathsList(new PriteTra.Expression.Path(FREE_BEDS_INFORMATION.siaACTUAL_DATE)), new bool[] { true });
						// Walks in the ACTUAL_DATE order set just above. Entries dated after dt
						// are collected. An entry equal to dt is collected and ends the walk. The
						// first entry earlier than dt ends it uncollected. For example, with
						// entries in the order 10, 8, 6 and dt 7, entries 10 and 8 are collected.
						// With dt 8 the walk stops at 8, and with dt 11 nothing is collected.
						foreach (FREE_BEDS_INFORMATION fbi in ab.FreeBedsInformations)
						{
							if (dt > fbi.ACTUAL_DATE.Value)
								break;
							if (dt == fbi.ACTUAL_DATE.Value)
							{
								fbis.Add(fbi);
								break;
							}

							fbis.Add(fbi);
						}
						break;
					}
				}
				
				
				// The last collected entry is compared with dt, the 8 entry in the example above;
				// the difference uses the Hour date part and is stored as text.
				if (fbis.Count > 0)
				{
					FREE_BEDS_INFORMATION fbi = fbis[fbis.Count - 1];
					returnValue = VCLib.SDProcessing.U.GetDateTimeDiff(VCLib.SDProcessing.DatePartEnum.Hour, dt, fbi.ACTUAL_DATE.Value).ToString();
				}
				//возвратить разницу между найденной датой и dt
				of.Value = returnValue;
			}
			else
			{
				base.CalculateAttribute(of, step);
			}
			#endregion
		}
		#endregion
		
		#region DefineCommands
		/// <summary>
		/// Keeps the base command set minus the new-object and delete-object commands, so divisions
		/// are not created or deleted through this collection.
		/// </summary>
		public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
		{
			base.DefineCommands(collection, bo, context, requestType);
			
			collection.RemoveByName(BaseObject.NewObjectCommandName);
			collection.RemoveByName(BaseObject.DeleteObjectCommandName);
		}
		#endregion
		
		#region Validation
		#region GetRequiredAttributes
		public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
		{
			PathsCollection paths = base.GetRequiredAttributes(context);

			// Only a validation context adds these paths: bed amounts in AmountBeds must carry a
			// structure-bed code and an end date.
			if (context is PriteTra.ValidationContext)
			{
				paths.Add(new Path(sicAmountBeds, AMOUNT_BED.siaV020_STRUCTURE_BED));
				paths.Add(new Path(sicAmountBeds, AMOUNT_BED.siaDATE_END));
			}
			
			return paths;
		}
		#endregion
		
		#region InternalValidate
		protected override PriteTra.Common.ValidateErrorsCollection InternalValidate(PriteTra.ValidationContext context)
		{
			var returnValue = base.InternalValidate(context);

			//AmountBeds на пересечение
			var ambs = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<AMOUNT_BED>>();
			// ambs groups bed amounts by structure-bed code in the order seen; mbCrossed keeps,
			// per code, the first row found overlapping an earlier row of that code.
			var mbCrossed = new System.Collections.Generic.Dictionary<int, AMOUNT_BED>();
			foreach (AMOUNT_BED amb in this.AmountBeds)
			{
				if (amb.V020_STRUCTURE_BED.IsNull)
					continue;
				var V020StructureBedID = amb.V020_STRUCTURE_BED.Value;
				// Rows without a code are not checked. Once a code has an overlap, its later rows
				// are skipped, which also keeps the Add into mbCrossed from meeting a duplicate
				// key.
				if (mbCrossed.ContainsKey(V020StructureBedID))
					continue;
				if(!ambs.ContainsKey(V020StructureBedID))
					ambs.Add(V020StructureBedID, new System.Collections.Generic.List<AMOUNT_BED>());
				// Each row is compared only with earlier rows of its code, so every pair is tested
				// once; the row joins its group afterwards.
				if (ambs[V020StructureBedID].Count > 0)
				{
					foreach (AMOUNT_BED amb1 in ambs[V020StructureBedID])
					{
						// Two periods overlap when both are open-ended, when one is open-ended and
						// the other ends after its start, or when both are closed and either
						// endpoint of the current one lies inside the other or the current one
						// contains the other. Endpoints are inclusive. For example, 01.01–31.03 and
						// 31.03–30.06 overlap.
						if (amb.DATE_END.IsNull && amb1.DATE_END.IsNull || amb.DATE_END.IsNull && amb1.DATE_END.Value > amb.DATE_BEGIN.Value || amb1.DATE_END.IsNull && amb.DATE_END.Value > amb1.DATE_BEGIN.Value || !amb.DATE_END.IsNull && !amb1.DATE_END.IsNull && ((amb.DATE_BEGIN.Value >= amb1.DATE_BEGIN.Value && amb.DATE_BEGIN.Value <= amb1.DATE_END.Value) || (amb.DATE_END.Value <= amb1.DATE_END.Value && amb.DATE_END.Value >= amb1.DATE_BEGIN.Value) || (amb.DATE_BEGIN.Value <= amb1.DATE_BEGIN.Value && amb.DATE_END.Value >= amb1.DATE_END.Value)))
						{
							mbCrossed.Add(V020StructureBedID, amb);
							break;
						}
					}
				}
				ambs[V020StructureBedID].Add(amb);
			}

			// Lists one entry per overlapping code as the code and the row's text form, separated
			// by a comma and newline. The message is attached to the AmountBeds path.
			if (mbCrossed.Count > 0)
			{
				var sb = new System.Text.StringBuilder();
				sb.AppendLine("Обнаружены профиля коек, зарезервированное время которых пересекается. Профили коек:");
				int error = 0;
				foreach (var kv in mbCrossed)
				{
					
					if (error > 0)
						sb.Append(",\n");
					sb.Append($"{kv.Key} - {kv.Value}");
					error++;
				}
				returnValue[this, sicAmountBeds] = sb.ToString();

			}
			return returnValue;
		}
		#endregion
		#endregion
	}
}
