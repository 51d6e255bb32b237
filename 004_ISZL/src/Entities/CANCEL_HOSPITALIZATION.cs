/*
 * Defines the cancelled-hospitalization record as a data object of the framework. String constants
 * name its attributes, typed properties read those attributes from the base class's Fields
 * collection, and StepString paths name the same attributes for rule lists and error keys. Callers
 * get instances through the static GetInstance overloads, which go to an Apartment or to
 * BaseObject, and the KernelGetObject overrides let the framework build this concrete type.
 * Initialize fills in the cancel date and organisation code, and DefineCommands changes the
 * command menu. GetRequiredAttributes and InternalValidate together decide which attributes must
 * be filled when the object is validated.
 */
using System;
using System.Runtime.Serialization;
using VCLib.Common;
using VCLib.Common.Resources;
using VCLib.SDProcessing.Contexts;
using VCLib.CheckExtensions;
using e = PriteTra.Entities;
using s = PriteTra.Supports;
using com = PriteTra.Common;
using c = PriteTra.Common.Commands;
using d = PriteTra.Description;
using exc = PriteTra.Expression;
using f = PriteTra.Common.Fields;
using m = PriteTra.Metadata;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Metadata;
using VCLib.Common;
using ISZL.Entities;

namespace ISZL.Entities {

	[Serializable]
	public partial class CANCEL_HOSPITALIZATION : ISZLDataObject {

		// Поля
		public const string aCancelHospitalizationID = "CancelHospitalizationID";
		public const string aDATE = "DATE";
		public const string aMED_CARD_NUMBER = "MED_CARD_NUMBER";
		public const string aHOSPITALIZATION_DIVISION = "HOSPITALIZATION_DIVISION";
		public const string aBRANCH = "BRANCH";
		public const string aDATE_CANCEL = "DATE_CANCEL";
		public const string aCODE_ORG = "CODE_ORG";
		public const string aCANCEL_DESCRIPTION = "CANCEL_DESCRIPTION";
		/// <summary>
		/// Names with the ch prefix are choice attributes, read through ChoiceField properties;
		/// their integer codes are listed in the nested constant classes at the end of the class.
		/// </summary>
		public const string chREASON = "REASON";
		public const string chCANCEL_SOURCE = "CANCEL_SOURCE";
		public const string chCreatePlace = "CreatePlace";
		// Подчиненные
		public const string pDivisionObj = "DivisionObj";
		public const string pBranchObj = "BranchObj";
		public const string pHospitalization = "Hospitalization";
		public const string pUsers = "Users";
		public const string pOrganization = "Organization";

		public const string ObjectDescription = "Информация об отмене госпитализации";
		/// <summary>
		/// _Entity is the entity name passed to the base constructor and to every GetInstance
		/// lookup.
		/// </summary>
		public const string _Entity = "ISZL.CANCEL_HOSPITALIZATION";

		public CANCEL_HOSPITALIZATION() : base(_Entity) { }
		protected CANCEL_HOSPITALIZATION(string DataName) : base(DataName) { }
		/// <summary>
		/// Used by the first KernelGetObject override to build an instance bound to an apartment
		/// and a primary key.
		/// </summary>
		protected CANCEL_HOSPITALIZATION(d.IObjectDescription od, com.Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		/// <summary>
		/// Deserialization constructor; restoring the state is left to the base class.
		/// </summary>
		protected CANCEL_HOSPITALIZATION(SerializationInfo info, StreamingContext context) : base(info, context) { }
		/// <summary>
		/// Factory hooks that the base class calls to get a new object of this concrete type. One
		/// is tied to an apartment and key; the other carries only the DataName of the current
		/// instance.
		/// </summary>
		protected override BaseObject KernelGetObject(d.IObjectDescription od, com.Apartment apartment, object pkValue) { return new CANCEL_HOSPITALIZATION(od, apartment, pkValue); }
		protected override BaseObject KernelGetObject() { return new CANCEL_HOSPITALIZATION(DataName); }

		#region Поля
		/// <summary>
		/// Each property looks its field up by the attribute name and casts it, so a field of
		/// another type stored under that name would make the cast throw InvalidCastException.
		/// </summary>
		public f::GuidField CancelHospitalizationID { get { return (f::GuidField)Fields[aCancelHospitalizationID]; } }
		public f::DateTimeField DATE { get { return (f::DateTimeField)Fields[aDATE]; } }
		public f::StringField MED_CARD_NUMBER { get { return (f::StringField)Fields[aMED_CARD_NUMBER]; } }
		public f::StringField HOSPITALIZATION_DIVISION { get { return (f::StringField)Fields[aHOSPITALIZATION_DIVISION]; } }
		public f::StringField BRANCH { get { return (f::StringField)Fields[aBRANCH]; } }
		public f::DateTimeField DATE_CANCEL { get { return (f::DateTimeField)Fields[aDATE_CANCEL]; } }
		public f::StringField CODE_ORG { get { return (f::StringField)Fields[aCODE_ORG]; } }
		public f::StringField CANCEL_DESCRIPTION { get { return (f::StringField)Fields[aCANCEL_DESCRIPTION]; } }
		public f::ChoiceField REASON { get { return (f::ChoiceField)Fields[chREASON]; } }
		public f::ChoiceField CANCEL_SOURCE { get { return (f::ChoiceField)Fields[chCANCEL_SOURCE]; } }
		public f::ChoiceField CreatePlace { get { return (f::ChoiceField)Fields[chCreatePlace]; } }
		/// <summary>
		/// Related-object properties go through Fields[...].Value in both directions, so setting
		/// DivisionObj changes the same value that reading it returns.
		/// </summary>
		public DIVISION DivisionObj { get { return (DIVISION)Fields[pDivisionObj].Value; } set { Fields[pDivisionObj].Value = value; } }
		public BRANCH BranchObj { get { return (BRANCH)Fields[pBranchObj].Value; } set { Fields[pBranchObj].Value = value; } }
		public HOSPITALIZATION Hospitalization { get { return (HOSPITALIZATION)Fields[pHospitalization].Value; } set { Fields[pHospitalization].Value = value; } }
		public USERS Users { get { return (USERS)Fields[pUsers].Value; } set { Fields[pUsers].Value = value; } }
		#endregion


		/// <summary>Получить экземпляр объекта CANCEL_HOSPITALIZATION</summary>
		public static CANCEL_HOSPITALIZATION GetInstance(bool isNew = true, com.Apartment apartment = null) {
			// With no apartment, the lookup goes to the static BaseObject.GetInstance; otherwise
			// the given apartment supplies the instance. GetInstance() with no arguments resolves
			// to this overload and asks for a new object, since isNew defaults to true.
			if (apartment == null) return (CANCEL_HOSPITALIZATION)com.BaseObject.GetInstance(_Entity, isNew);
			return (CANCEL_HOSPITALIZATION)apartment.GetInstance(_Entity, isNew);
		}
		/// <summary> Поиск объекта CANCEL_HOSPITALIZATION по первичному ключу</summary>
		public static CANCEL_HOSPITALIZATION GetInstance(object primaryKey, com.Apartment apartment = null) {
			// Same routing as the overload above, but it looks up an existing object by
			// primaryKey.
			if (apartment == null) return (CANCEL_HOSPITALIZATION)com.BaseObject.GetInstance(_Entity, primaryKey);
			return (CANCEL_HOSPITALIZATION)apartment.GetInstance(_Entity, primaryKey);
		}

		protected override void Initialize() {
			base.Initialize();
			// This runs after base.Initialize, so it overwrites whatever the base set for these
			// two fields. .Date drops the time part: a configured time of 14:35 gives that day at
			// 00:00.
			DATE_CANCEL.Value = LocalConfiguration.GetDateTime().Date;
			CODE_ORG.Value = LocalConfiguration.Organization.Code.Value;
		}

		public override void DefineCommands(PriteTra.Common.CommandCollection collection, PriteTra.Common.BaseObject bo, string context, PriteTra.CommandsRequestType requestType) {
			base.DefineCommands(collection, bo, context, requestType);
			// The standard delete and new-object commands are removed, so neither stays in the
			// collection the base built.
			collection.RemoveByName(DeleteObjectCommandName);
			collection.RemoveByName(NewObjectCommandName);

			// Adds a process command that uses the delete command's name, with DeleteCancel as its
			// process. It comes after the removal because it reuses that same name.
			collection.AddToMenu(
				PriteTra.Common.ProcessCommand.CreateForObject(DeleteObjectCommandName, "DeleteCancel", ProcessCommandPurpose.Other)
				);
		}

		public override PriteTra.Expression.PathsCollection GetRequiredAttributes(PriteTra.RequiredAttributeContext context) {
			PriteTra.Expression.PathsCollection result = base.GetRequiredAttributes(context);
			// REASON and CANCEL_DESCRIPTION are added as required only for a ValidationContext;
			// other contexts get the base list unchanged.
			if (context is PriteTra.ValidationContext) {
				result.Add(sichREASON);
				result.Add(siaCANCEL_DESCRIPTION);
			}
			return result;
		}

		protected override PriteTra.Common.ValidateErrorsCollection InternalValidate(PriteTra.ValidationContext context) {
			PriteTra.Common.ValidateErrorsCollection result = base.InternalValidate(context);
			// IsNull is checked first so REASON.Value is read only when a choice is set. For
			// example, REASON 4 with an empty description puts the error on CANCEL_DESCRIPTION,
			// while REASON 3 or no reason adds nothing here.
			if (!REASON.IsNull && REASON.Value == 4 && CANCEL_DESCRIPTION.IsEmpty) {
				result[this, siaCANCEL_DESCRIPTION] = "Обязательное поле";
			}
			return result;
		}

		#region Пути
		/// <summary>
		/// Paths with the same names as the string constants; siaCANCEL_DESCRIPTION and sichREASON
		/// serve both as required paths and as error keys.
		/// </summary>
		public static readonly StepString siaCancelHospitalizationID = new StepString("CancelHospitalizationID");
		public static readonly StepString siaDATE = new StepString("DATE");
		public static readonly StepString siaMED_CARD_NUMBER = new StepString("MED_CARD_NUMBER");
		public static readonly StepString siaHOSPITALIZATION_DIVISION = new StepString("HOSPITALIZATION_DIVISION");
		public static readonly StepString siaBRANCH = new StepString("BRANCH");
		public static readonly StepString siaDATE_CANCEL = new StepString("DATE_CANCEL");
		public static readonly StepString siaCODE_ORG = new StepString("CODE_ORG");
		public static readonly StepString siaCANCEL_DESCRIPTION = new StepString("CANCEL_DESCRIPTION");
		public static readonly StepString sichREASON = new StepString("REASON");
		public static readonly StepString sichCANCEL_SOURCE = new StepString("CANCEL_SOURCE");
		public static readonly StepString sichCreatePlace = new StepString("CreatePlace");
		public static readonly StepString sipDivisionObj = new StepString("DivisionObj");
		public static readonly StepString sipBranchObj = new StepString("BranchObj");
		public static readonly StepString sipHospitalization = new StepString("Hospitalization");
		public static readonly StepString sipUsers = new StepString("Users");
		public static readonly StepString sipOrganization = new StepString("Organization");
		#endregion

		#region Константы и константные наборы
		/// <summary>
		/// Codes for the CANCEL_SOURCE choice field; each constant's value equals its suffix.
		/// </summary>
		public static class _CANCEL_SOURCE {
			public const int _0 = 0;
			public const int _1 = 1;
			public const int _2 = 2;
			public const int _3 = 3;
		}
		/// <summary>
		/// Codes for the CreatePlace choice field, 0 to 2.
		/// </summary>
		public static class _CreatePlace {
			public const int _0 = 0;
			public const int _1 = 1;
			public const int _2 = 2;
		}
		/// <summary>
		/// Codes for REASON; the value 4 tested in InternalValidate is _REASON._4.
		/// </summary>
		public static class _REASON {
			public const int _0 = 0;
			public const int _1 = 1;
			public const int _2 = 2;
			public const int _3 = 3;
			public const int _4 = 4;
			public const int _5 = 5;
			public const int _6 = 6;
			public const int _7 = 7;
		}
		#endregion

	} // CANCEL_HOSPITALIZATION
}
