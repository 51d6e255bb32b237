/*
 * Extends the base call-center appeal entity with three organization links, a child list of
 * complaints, creation defaults, attribute loading, colour styling, validation and number
 * generation. Field names are kept as string constants with matching StepString path steps.
 * Properties read and write through the Fields collection by those names, and
 * GetRequiredAttributes builds Path lists from the steps. Initialize fills defaults from
 * LocalConfiguration and creates the two person-info sub-objects in the same apartment, and
 * InternalValidate later validates those sub-objects too. For a COLOR_TYPE StyleContext, the
 * requested paths include every field GetStyle reads: How, DateClose, DateTimeCreate and Result.
 */
using System;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Description;
using VCLib.Common;
using PriteTra.Expression;
using ZENDEZO.Utils;
using VCLib.Exceptions;
using System.Linq;
using ZENDEZO.Entities;

namespace ISZL.Entities
{
	[Serializable]
	public partial class APPEAL_TO_CALL_CENTER
		: ZENDEZO.Entities.APPEAL_TO_CALL_CENTER
	{
		/// <summary>
		/// Each field name constant is paired with a StepString built from the same text, so the
		/// string key used by Fields and the step used in Path and validation keys always name the
		/// same attribute.
		/// </summary>
		public const string pWayOrganization = "WayOrganization";
		public static readonly StepString sipWayOrganization = new StepString(pWayOrganization);
		public const string pReturningMOSMO = "ReturningMOSMO";
		public static readonly StepString sipReturningMOSMO = new StepString(pReturningMOSMO);
		public const string pOrganization = "Organization";
		public static readonly StepString sipOrganization = new StepString(pOrganization);
		public const string pInsuredIn = "InsuredIn";
		public static readonly StepString sipInsuredIn = new StepString(pInsuredIn);
		public const string pInsuredZ = "InsuredZ";
		public static readonly StepString sipInsuredZ = new StepString(pInsuredZ);
		public const string pInsuredPolicyRecordZ = "InsuredPolicyRecordZ";
		public static readonly StepString sipInsuredPolicyRecordZ = new StepString(pInsuredPolicyRecordZ);
		public const string pInsuredPolicyRecordIn = "InsuredPolicyRecordIn";
		public static readonly StepString sipInsuredPolicyRecordIn = new StepString(pInsuredPolicyRecordIn);
		public new const string ObjectDescription = "Обращение в колл-центр";
		public new const string cAppealComplaintss = "AppealComplaintss";
		public static readonly StepString sicAppealComplaintss = new StepString(cAppealComplaintss);
		/// <summary>
		/// Holds the same entity name the public constructor passes to the base. GetInstance and
		/// GenerateNumber use it, so the factory and the number counter are keyed to this derived
		/// entity.
		/// </summary>
		public new const string _Entity = "ISZL.APPEAL_TO_CALL_CENTER";

		public APPEAL_TO_CALL_CENTER()
			: base("ISZL.APPEAL_TO_CALL_CENTER")
		{
		}

		protected APPEAL_TO_CALL_CENTER(string DataName)
			: base(DataName)
		{
		}

		protected APPEAL_TO_CALL_CENTER(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue)
		{
		}

		protected APPEAL_TO_CALL_CENTER(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Returns this derived type rather than the base entity when an existing object is
		/// materialised from a description, apartment and key.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new APPEAL_TO_CALL_CENTER(od, apartment, pkValue);
		}

		/// <summary>
		/// Makes a fresh copy with the same DataName, so a copy stays of this derived type.
		/// </summary>
		protected override BaseObject KernelGetObject()
		{
			return new APPEAL_TO_CALL_CENTER(DataName);
		}

		public ORGANIZATION WayOrganization
		{
			get
			{
				// A null value passes the cast and is returned as null. Any other non-ORGANIZATION
				// value makes the cast throw.
				return (ORGANIZATION)(Fields[pWayOrganization]).Value;
			}
			set
			{
				Fields[pWayOrganization].Value = value;
			}
		}

		public ORGANIZATION ReturningMOSMO
		{
			get
			{
				return (ORGANIZATION)(Fields[pReturningMOSMO]).Value;
			}
			set
			{
				Fields[pReturningMOSMO].Value = value;
			}
		}

		public ORGANIZATION Organization
		{
			get
			{
				return (ORGANIZATION)(Fields[pOrganization]).Value;
			}
			set
			{
				Fields[pOrganization].Value = value;
			}
		}

		/// <summary>
		/// With no apartment the global BaseObject factory is used, otherwise the given apartment.
		/// Both calls ask for the _Entity name, and the result is cast to this type.
		/// </summary>
		public new static APPEAL_TO_CALL_CENTER GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
			{
				return (APPEAL_TO_CALL_CENTER)BaseObject.GetInstance(_Entity, isNew);
			}
			else
			{
				return (APPEAL_TO_CALL_CENTER)apartment.GetInstance(_Entity, isNew);
			}
		}

		/// <summary>
		/// Loads by primary key, following the same apartment rule as the overload above.
		/// </summary>
		public new static APPEAL_TO_CALL_CENTER GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
			{
				return (APPEAL_TO_CALL_CENTER)BaseObject.GetInstance(_Entity, primaryKey);
			}
			else
			{
				return (APPEAL_TO_CALL_CENTER)apartment.GetInstance(_Entity, primaryKey);
			}
		}

		public new ChildList AppealComplaintss
		{
			get
			{
				// The field object itself is the child list, so it is cast directly instead of
				// reading its Value.
				return (ChildList)(Fields[cAppealComplaintss]);
			}
		}

		/// <summary>
		/// Base defaults are applied first so the assignments below override them.
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize();
			// Otv_t becomes 1 for a fund and 2 for an insurer. For any other organization type it
			// keeps whatever value the base set.
			if (LocalConfiguration.Organization is FOND)
			{
				Otv_t.Value = 1;
			}
			else if (LocalConfiguration.Organization is SMO)
			{
				Otv_t.Value = 2;
			}
			// If no appeal way matches, the exception stops Initialize here, and none of the
			// defaults below are set.
			var way = ZENDEZO.Processes.AppealWayProcess.TryGetByVendorIdProcessRun();
			if (way.Count > 0)
				Way = way.First();
			else
				throw new VCLib.Exceptions.ClientInformationException("Для данного кода вендера (Напрямую от заявителя) нет настроенного источника поступления", "Ошибка при очищении формы", PriteTra.Common.UI.MessageBoxIcon.Warning, null, null);

			How.Value = 0;
			// The planned date is one day after the current time as given by LocalConfiguration.
			DataPlan.Value = LocalConfiguration.GetDateTime().AddDays(1);
			Organization = LocalConfiguration.Organization;
			AppealType = null;
			// Both person-info objects are created as new objects in this appeal's apartment, so
			// later validation finds them non-null and of the ISZL types.
			this.PersonInfoIn = (PERSON_INFO_IN)ISZL.Entities.PERSON_INFO_IN.GetInstance(true, this.Apartment);
			this.PersonInfoZ = (PERSON_INFO_Z)ISZL.Entities.PERSON_INFO_Z.GetInstance(true, this.Apartment);
		}

		/// <summary>
		/// Only the first matching branch adds paths. A StyleContext with any other StyleType, or a
		/// CommandValidationContext or CopyFieldsContext with another context name, gets no extra
		/// paths from its own branch and may fall into a later branch or none.
		/// </summary>
		public override PriteTra.Expression.PathsCollection GetRequiredAttributes(PriteTra.RequiredAttributeContext context)
		{
			PathsCollection paths = base.GetRequiredAttributes(context);
			if (context is StyleContext)
			{
				if (((StyleContext)context).StyleType == "COLOR_TYPE")
				{
					paths.Add(new Path(sichStatus));
					paths.Add(new Path(siaDataPlan));
					paths.Add(new Path(siaDataPlan2));
					paths.Add(new Path(siaDateClose));
					paths.Add(new Path(siaDateTimeCreate));
					paths.Add(new Path(siaDateTimeWriting));
					paths.Add(new Path(siaResult));
					paths.Add(new Path(sichHow));
				}
			}
			else if ((context is CommandValidationContext) && ((CommandValidationContext)context).Context == "AdminAppealsContext")
			{
				paths.Add(new Path(sichStatus));
				paths.Add(new Path(sichResultChoice));
			}
			else if ((context is CopyFieldsContext) && ((CopyFieldsContext)context).Context == SendCopyOnRedirectContext)
			{
				// The nested collection under the person link is typed with StepAs as the ISZL
				// entity. It is filled with that entity's own required attributes for the same
				// context, so sub-object fields are loaded together with the appeal.
				paths.GetCollection(new Path(silPersonInfoZ, new StepAs("ISZL.PERSON_INFO_Z")))
					.Add(BaseObject.GetRequiredAttributes("ISZL.PERSON_INFO_Z", context));
				paths.GetCollection(new Path(silPersonInfoIn, new StepAs("ISZL.PERSON_INFO_IN")))
					.Add(BaseObject.GetRequiredAttributes("ISZL.PERSON_INFO_IN", context));
			}
			else if (context is ValidationContext)
			{
				paths.Add(new Path(siaDateTimeCreate));
				paths.Add(new Path(sipWay));
				paths.Add(new Path(sipWay, ZENDEZO.Entities.APPEAL_WAY.sichVendorID));
				paths.Add(new Path(sichHow));
				paths.Add(new Path(siaNumberWriting));
				paths.Add(new Path(siaDateTimeWriting));
				paths.Add(new Path(sichOtv_t));
				paths.Add(new Path(sipAppealType));
				paths.Add(new Path(sipTheme));
				paths.Add(new Path(siaDateClose));
				paths.Add(new Path(sichRedirected));
				paths.Add(new Path(sipOrganization));
				paths.GetCollection(new Path(silPersonInfoIn, new StepAs("ISZL.PERSON_INFO_IN")))
					.Add(BaseObject.GetRequiredAttributes("ISZL.PERSON_INFO_IN", context));
				paths.GetCollection(new Path(silPersonInfoZ, new StepAs("ISZL.PERSON_INFO_Z")))
					.Add(BaseObject.GetRequiredAttributes("ISZL.PERSON_INFO_Z", context));
			}
			else if (context is ZENDEZO.Entities.MatchesChangedContext)
			{
				paths.Add(new Path(siaMatches));
				paths.GetCollection(new Path(silPersonInfoIn, new StepAs("ISZL.PERSON_INFO_IN")))
					.Add(BaseObject.GetRequiredAttributes("ISZL.PERSON_INFO_IN", context));
				paths.GetCollection(new Path(silPersonInfoZ, new StepAs("ISZL.PERSON_INFO_Z")))
					.Add(BaseObject.GetRequiredAttributes("ISZL.PERSON_INFO_Z", context));
			}
			else
			{
				// In any other context the appeal way's code and vendor ID are still loaded.
				paths.Add(new Path(sipWay, ZENDEZO.Entities.APPEAL_WAY.siaCode));
				paths.Add(new Path(sipWay, ZENDEZO.Entities.APPEAL_WAY.sichVendorID));
			}
			return paths;
		}

		public override string GetStyle(string styleType, string context)
		{
			if (styleType == "COLOR_TYPE")
			{
				bool isAnswer = false;

				// A non-null How other than 0 or 3 counts as answered. Colouring is then skipped
				// and the base style is used.
				if ((!How.IsNull && !(How.Value.Equals(0))) && !(How.Value.Equals(3)))
				{
					isAnswer = true;
				}
				if (!isAnswer)
				{
					// Checks run in order and the first match wins. For example, an appeal created
					// and closed 23 hours later with a result is GREEN. One still open after 30
					// hours is RED, and one open for 5 hours is ORANGE.
					if (!DateClose.IsNull && DateClose.Value.Subtract(DateTimeCreate.Value).TotalHours <= 24 && !string.IsNullOrEmpty(Result.Value))
					{
						return "GREEN";
					}
					if (DateClose.IsNull && LocalConfiguration.GetDateTime().Subtract(DateTimeCreate.Value).TotalHours <= 24)
					{
						return "ORANGE";
					}
					if (DateClose.IsNull && LocalConfiguration.GetDateTime().Subtract(DateTimeCreate.Value).TotalHours > 24)
					{
						return "RED";
					}
					// A closed appeal with an empty result is RED no matter how quickly it was
					// closed.
					if (!DateClose.IsNull && string.IsNullOrEmpty(Result.Value))
					{
						return "RED";
					}
					if (!DateClose.IsNull && !string.IsNullOrEmpty(Result.Value))
					{
						return "GREEN";
					}
				}
			}
			return base.GetStyle(styleType, context);
		}

		protected override PriteTra.Common.ValidateErrorsCollection InternalValidate(PriteTra.ValidationContext context)
		{
			PriteTra.Common.ValidateErrorsCollection validateErrors = base.InternalValidate(context);
			// For this form context only the base errors are returned and none of the checks below
			// run.
			if (context.Context == "ComplaintDataForm")
			{
				return validateErrors;
			}
			if (this.DateTimeCreate.IsNull)
			{
				validateErrors[this, siaDateTimeCreate] = "Обязательное поле";
			}
			else if (this.DateTimeCreate.Value > LocalConfiguration.GetDateTime())
			{
				validateErrors[this, siaDateTimeCreate] = "Дата и время обращения должны быть меньше текущей";
			}
			if (this.Way == null)
			{
				validateErrors[this, sipWay] = "Обязательное поле";
			}
			if (this.How.IsNull)
			{
				validateErrors[this, sichHow] = "Обязательное поле";
			}
			else if (How.Value.Equals(1) || How.Value.Equals(2) || How.Value.Equals(4))
			{
				if (this.NumberWriting.IsNull)
				{
					validateErrors[this, siaNumberWriting] = "Обязательное поле";
				}
				if (this.DateTimeWriting.IsNull)
				{
					validateErrors[this, siaDateTimeWriting] = "Обязательное поле";
				}
				else if (this.DateTimeWriting.Value > LocalConfiguration.GetDateTime())
				{
					validateErrors[this, siaDateTimeWriting] = "Дата письменного обращения должна быть меньше текущей";
				}
				// For vendor IDs 2, 3 or 4 the source organization is required. The message is
				// built from the field descriptions and the vendor ID text.
				if (Way != null && !Way.VendorID.IsNull && new[] { 2, 3, 4 }.Any(v => v == Way.VendorID.Value))
				{
					if (this.WayOrganization == null)
					{
						validateErrors[this, sipWayOrganization] = $"{this.Fields[sipWayOrganization].Description.Description} должна быть заполнена, если {this.Fields[ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sipWay].Description.Description}: {this.Way.VendorID.ToString(null, null)}";
					}
				}
				if (!DateClose.IsNull && !DateTimeWriting.IsNull)
				{
					// Only calendar dates are compared, so closing on the same day as the writing
					// date passes.
					if (DateTimeWriting.Value.Date > DateClose.Value.Date)
					{
						validateErrors[this, siaDateClose] = "Дата закрытия должна быть позже даты письменного обращения";
					}
				}
			}
			else
			{
				if (!DateClose.IsNull && !DateTimeCreate.IsNull)
				{
					if (DateTimeCreate.Value.Date > DateClose.Value.Date)
					{
						validateErrors[this, siaDateClose] = "Дата закрытия должна быть позже даты обращения";
					}
				}
			}
			if (!Redirected.IsNull)
			{
				// Redirected values 1 to 3 require Otv_t 2 or 4 and an SMO organization. Value 0
				// requires Otv_t 1 or 3 and a FOND organization. Both organization errors are
				// recorded under the WayOrganization key.
				if ((Redirected.Value.Equals(1) || Redirected.Value.Equals(2) || Redirected.Value.Equals(3)) && !Otv_t.Value.Equals(2) && !Otv_t.Value.Equals(4))
				{
					validateErrors[this, sichOtv_t] = "Организация должна быть СМО";
				}
				if (Redirected.Value.Equals(0) && (!Otv_t.Value.Equals(1) && !Otv_t.Value.Equals(3)))
				{
					validateErrors[this, sichOtv_t] = "Организация должна быть ФОНД";
				}
				if ((Redirected.Value.Equals(1) || Redirected.Value.Equals(2) || Redirected.Value.Equals(3)) && Organization != null && !(Organization is SMO))
				{
					validateErrors[this, sipWayOrganization] = "Организация должна быть СМО";
				}
				if (Redirected.Value.Equals(0) && Organization != null && !(Organization is FOND))
				{
					validateErrors[this, sipWayOrganization] = "Организация должна быть ФОНД";
				}
				// Any set Redirected value also requires ResultChoice to be 6 or 7.
				if (ResultChoice.IsNull || (!ResultChoice.Value.Equals(6) && !ResultChoice.Value.Equals(7)))
				{
					validateErrors[this, sichResultChoice] = "Обращение должно быть переадресовано";
				}
			}
			if (Otv_t.IsNull)
			{
				validateErrors[this, sichOtv_t] = "Обязательное поле";
			}
			// The raw attribute is read with an "as" cast, so a missing value or one of another
			// type both count as empty.
			if (GetAttribute(sipOrganization) as ORGANIZATION == null)
			{
				validateErrors[this, sipOrganization] = "Обязательное поле";
			}
			// Sub-object errors are validated with the same context and joined in. A linked object
			// of the wrong type is reported on the link itself.
			if (this.PersonInfoZ != null)
			{
				PERSON_INFO_Z pers2 = this.PersonInfoZ as PERSON_INFO_Z;
				if (pers2 != null)
				{
					validateErrors.Join(pers2.Validate(context));
				}
				else
				{
					validateErrors[this, ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoZ] = "Имеет неверный тип. Возможно неправильно используется наследование.";
				}
			}
			if (this.PersonInfoIn != null)
			{
				PERSON_INFO_IN pers2 = this.PersonInfoIn as PERSON_INFO_IN;
				if (pers2 != null)
				{
					validateErrors.Join(pers2.Validate(context));
				}
				else
				{
					validateErrors[this, ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoIn] = "Имеет неверный тип. Возможно неправильно используется наследование.";
				}
			}
			if (this.AppealType == null)
			{
				validateErrors[this, sipAppealType] = "Обязательное поле";
			}
			if (this.Theme == null)
			{
				validateErrors[this, sipTheme] = "Обязательное поле";
			}
			return validateErrors;
		}

		public override string GenerateNumber(string organizationCode)
		{
			// Falls back to the current time when the creation date is not set or not a DateTime.
			DateTime date = (GetAttribute(siaDateTimeCreate) as DateTime?) ?? LocalConfiguration.GetDateTime();
			// The counter prefix combines the literal "Number", the organization code and the
			// year, so the prefix changes with each organization code and year.
			string prefix = string.Format("{0}{1}{2}", "Number", organizationCode, date.Year);
			// For organization code "77" the result has the form "77_yyMMdd_" followed by the
			// counter value.
			return $"{organizationCode}_{date:yyMMdd}_{VCLib.Entities.COMMON_GEN_NUMBERS.GenerateNumber(_Entity, prefix)}";
		}
	}
}
