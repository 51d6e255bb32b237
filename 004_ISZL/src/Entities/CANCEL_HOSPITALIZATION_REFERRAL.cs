using System;
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Common.Fields;

namespace ISZL.Entities
{
	/// <summary>
	/// Отмена направления на госпитализацию
	/// </summary>
	[Serializable()]
	public  partial class CANCEL_HOSPITALIZATION_REFERRAL : ISZLDataObject
	{
		//Static string variables for field names:

		public const string aCancelHospitalizationReferralID = "CancelHospitalizationReferralID";
		public const string aREFERRAL_NUMBER = "REFERRAL_NUMBER";
		public const string aDATE = "DATE";
		public const string aREFERRAL_MO = "REFERRAL_MO";
		public const string aBRANCH = "BRANCH";
		public const string aCODE_ORG = "CODE_ORG";
		public const string aDATE_CANCEL = "DATE_CANCEL";
		public const string aCANCEL_DESCRIPTION = "CANCEL_DESCRIPTION";
		public const string chREASON = "REASON";
		public const string chCANCEL_SOURCE = "CANCEL_SOURCE";
		public const string chCreatePlace = "CreatePlace";

		//Predefined Step objects for field names:


		public static readonly StepString siaCancelHospitalizationReferralID = new StepString(aCancelHospitalizationReferralID);
		public static readonly StepString siaREFERRAL_NUMBER = new StepString(aREFERRAL_NUMBER);
		public static readonly StepString siaDATE = new StepString(aDATE);
		public static readonly StepString siaREFERRAL_MO = new StepString(aREFERRAL_MO);
		public static readonly StepString siaBRANCH = new StepString(aBRANCH);
		public static readonly StepString siaCODE_ORG = new StepString(aCODE_ORG);
		public static readonly StepString siaDATE_CANCEL = new StepString(aDATE_CANCEL);
		public static readonly StepString siaCANCEL_DESCRIPTION = new StepString(aCANCEL_DESCRIPTION);
		public static readonly StepString sichREASON = new StepString(chREASON);
		public static readonly StepString sichCANCEL_SOURCE = new StepString(chCANCEL_SOURCE);
		public static readonly StepString sichCreatePlace = new StepString(chCreatePlace);

		//Static string variables for property names:

		public const string pHospitalizationReferral = "HospitalizationReferral";
		public const string pBranchObj = "BranchObj";
		public const string pUsers = "Users";
		public const string pReferralLpu = "ReferralLpu";
		public const string pOrganization = "Organization";

		//Predefined Step objects for property names:


		public static readonly StepString sipHospitalizationReferral = new StepString(pHospitalizationReferral);
		public static readonly StepString sipBranchObj = new StepString(pBranchObj);
		public static readonly StepString sipUsers = new StepString(pUsers);
		public static readonly StepString sipReferralLpu = new StepString(pReferralLpu);
		public static readonly StepString sipOrganization = new StepString(pOrganization);

		//Object class constants:

		public const string ObjectDescription = "Отмена направления на госпитализацию";
		public const string _Entity = "ISZL.CANCEL_HOSPITALIZATION_REFERRAL";

		/// <summary>
		/// Codes stored in CANCEL_SOURCE, 0 to 3, naming who cancelled the referral.
		/// </summary>
		public static class _CANCEL_SOURCE
		{
			//Значение "Пациент"
			public const int _0 = 0;
			//Значение "Страховая организация"
			public const int _1 = 1;
			//Значение "Медицинская организация, оказывающая стационарную медицинскую помощь"
			public const int _2 = 2;
			//Значение "Медицинская организация, отменившая направление на  госпитализацию"
			public const int _3 = 3;
		}
		/// <summary>
		/// Codes stored in CreatePlace, 0 to 2, naming where the record was created.
		/// </summary>
		public static class _CreatePlace
		{
			//Значение "Другое"
			public const int _0 = 0;
			//Значение "Страховая организация"
			public const int _1 = 1;
			//Значение "МО"
			public const int _2 = 2;
		}
		/// <summary>
		/// Codes stored in REASON, 0 to 8; code 4 ("Другое") makes CANCEL_DESCRIPTION mandatory in
		/// InternalValidate.
		/// </summary>
		public static class _REASON
		{
			//Отсутствие места в стационаре 
			public const int _0 = 0;
			//Нет в стационаре данного профильного отделения
			public const int _1 = 1;
			//Пациент уж госпитализирован 
			public const int _2 = 2;
			//Превышены лимиты. Экономическая санкция СМО/ТФОМС
			public const int _3 = 3;
			//Другое
			public const int _4 = 4;
			//Трубуется амбулаторное обследование пациента для подтверждения диагноза
			public const int _5 = 5;
			//Нет в стационаре достаточного персонала для медицинской помощи данного объема
			public const int _6 = 6;
			//Нет в стационаре диагностического оборудования
			public const int _7 = 7;
			//Трубуется специальное амбулаторное обследование и лечение, без которого госпитализация не целесообразна
			public const int _8 = 8;
		}

		/// <summary>
		/// The public constructor binds the object to the _Entity description; the protected ones
		/// are used by the framework for loading and deserialisation.
		/// </summary>
		public CANCEL_HOSPITALIZATION_REFERRAL() : base(_Entity) { }

		protected CANCEL_HOSPITALIZATION_REFERRAL(string DataName) : base(DataName) { }

		protected CANCEL_HOSPITALIZATION_REFERRAL(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue) { }

		protected CANCEL_HOSPITALIZATION_REFERRAL(SerializationInfo info, StreamingContext context)
			: base(info, context) { }

		/// <summary>
		/// Factory the framework calls to materialise a loaded object of this exact type, so
		/// subclasses must override it to keep their own type.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new CANCEL_HOSPITALIZATION_REFERRAL(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new CANCEL_HOSPITALIZATION_REFERRAL(DataName);
		}


		public GuidField CancelHospitalizationReferralID => (GuidField)Fields[aCancelHospitalizationReferralID];
		public StringField REFERRAL_NUMBER => (StringField)Fields[aREFERRAL_NUMBER];
		public DateTimeField DATE => (DateTimeField)Fields[aDATE];
		public StringField REFERRAL_MO => (StringField)Fields[aREFERRAL_MO];
		public StringField BRANCH => (StringField)Fields[aBRANCH];
		public StringField CODE_ORG => (StringField)Fields[aCODE_ORG];
		public DateTimeField DATE_CANCEL => (DateTimeField)Fields[aDATE_CANCEL];
		public StringField CANCEL_DESCRIPTION => (StringField)Fields[aCANCEL_DESCRIPTION];
		public ChoiceField REASON => (ChoiceField)Fields[chREASON];
		public ChoiceField CANCEL_SOURCE => (ChoiceField)Fields[chCANCEL_SOURCE];
		public ChoiceField CreatePlace => (ChoiceField)Fields[chCreatePlace];

		/// <summary>
		/// Reference to the referral being cancelled, read and written through the untyped field
		/// value; a stored object of another type makes the cast throw.
		/// </summary>
		public HOSPITALIZATION_REFERRAL HospitalizationReferral
		{
			get { return (HOSPITALIZATION_REFERRAL)Fields[pHospitalizationReferral].Value; }
			set { Fields[pHospitalizationReferral].Value = value; }
		}
		public BRANCH BranchObj
		{
			get { return (BRANCH)Fields[pBranchObj].Value; }
			set { Fields[pBranchObj].Value = value; }
		}
		public USERS Users
		{
			get { return (USERS)Fields[pUsers].Value; }
			set { Fields[pUsers].Value = value; }
		}
		public F003_MO ReferralLpu
		{
			get { return (F003_MO)Fields[pReferralLpu].Value; }
			set { Fields[pReferralLpu].Value = value; }
		}

		/// <summary>
		/// Returns instance of object CANCEL_HOSPITALIZATION_REFERRAL
		/// </summary>
		/// <param name="isNew">A value that specifies if a new instance of the object should be created.</param>
		/// <param name="apartment"></param>
		public static CANCEL_HOSPITALIZATION_REFERRAL GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (CANCEL_HOSPITALIZATION_REFERRAL)BaseObject.GetInstance(_Entity, isNew);
			return (CANCEL_HOSPITALIZATION_REFERRAL)apartment.GetInstance(_Entity, isNew);
		}
		/// <summary>
		/// Returns instance of object CANCEL_HOSPITALIZATION_REFERRAL
		/// </summary>
		/// <param name="primaryKey">A value that specifies oid of the requested object.</param>
		/// <param name="apartment"></param>
		public static CANCEL_HOSPITALIZATION_REFERRAL GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (CANCEL_HOSPITALIZATION_REFERRAL)BaseObject.GetInstance(_Entity, primaryKey);
			return (CANCEL_HOSPITALIZATION_REFERRAL)apartment.GetInstance(_Entity, primaryKey);
		}

		protected override void Initialize()
		{
			base.Initialize();
			// A new record defaults its cancel date to today's date with the time cut off, for
			// example 14:35 on a given day becomes 00:00 of that day.
			DATE_CANCEL.Value = LocalConfiguration.GetDateTime().Date;
			// CODE_ORG is filled from the locally configured organisation, so a new record carries
			// the code of the organisation that created it.
			CODE_ORG.Value = LocalConfiguration.Organization.Code.Value;
		}

		public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, PriteTra.CommandsRequestType requestType)
		{
			// Base commands are built first so that the removals below act on the full set.
			base.DefineCommands(collection, bo, context, requestType);

			// The standard delete and create commands are dropped, so a record cannot be created
			// from this object's command list.
			collection.RemoveByName(DeleteObjectCommandName);
			collection.RemoveByName(NewObjectCommandName);

			// Delete is re-added under the same command name but bound to the "DeleteCancel"
			// process, so deleting runs that process instead of the standard removal.
			collection.AddToMenu(ProcessCommand.CreateForObject(DeleteObjectCommandName, "DeleteCancel", ProcessCommandPurpose.Any));
		}

		/// <inheritdoc/>
		public override PathsCollection GetRequiredAttributes(PriteTra.RequiredAttributeContext context)
		{
			PathsCollection paths = base.GetRequiredAttributes(context);
			// REASON and CANCEL_DESCRIPTION are the attributes InternalValidate reads, so they are
			// loaded for a validation context only; other contexts get just the base set.
			if (context is PriteTra.ValidationContext)
			{
				paths.Add(sichREASON);
				paths.Add(siaCANCEL_DESCRIPTION);
			}
			return paths;
		}

		/// <inheritdoc/>
		protected override PriteTra.Common.ValidateErrorsCollection InternalValidate(PriteTra.ValidationContext context)
		{
			PriteTra.Common.ValidateErrorsCollection validateErrorsCollection = base.InternalValidate(context);
			// Description is required only when a reason is chosen and that reason is _REASON._4
			// ("Другое"); the null check keeps an unset REASON from being compared, so an empty
			// reason produces no description error here.
			if (!REASON.IsNull && REASON.Value == _REASON._4 && CANCEL_DESCRIPTION.IsEmpty)
			{
				validateErrorsCollection[this, siaCANCEL_DESCRIPTION] = "Обязательное поле";
			}
			return validateErrorsCollection;
		}
	}
}
