/*
 * Describes an appeal record as an entity over the base class's Fields collection. Every property
 * reads or writes the Fields entry named by a string constant, and a matching static StepString
 * lets path-based code (required attributes, validation errors) refer to the same key. Instances
 * come from GetInstance, either through the given Apartment or through BaseObject's static
 * factory, and Initialize fills defaults such as current user, creation time and starting codes.
 * GetRequiredAttributes lists the paths each context needs. InternalValidate and SetCloseStatus
 * then read those values, mainly Status, ResultChoice and the bit mask AppealType.ThemeBitChoice,
 * while the GetOrCreate methods lazily supply or replace the two child person records.
 */
using System;
using System.Data;
using PriteTra;
using PriteTra.Common;
using VCLib.Common;
using VCLib.Entities;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using VCLib.Exceptions;

namespace ZENDEZO.Entities
{
	[Serializable]
	public abstract partial class APPEAL_TO_CALL_CENTER : ZENDEZODataObject
	{
		// Поля связей
		public const String pTheme = "Theme";
		/// <summary>
		/// Relation getters cast the ObjectField's Value directly to the entity type, so a stored
		/// object of another type throws on read. Setters put the object into the same field. Each
		/// key constant must match the field name known under _Entity, or the Fields lookup fails.
		/// </summary>
		public APPEAL_THEME Theme
		{
			get { return (APPEAL_THEME)((PriteTra.Common.Fields.ObjectField)this.Fields[pTheme]).Value; }
			set { ((PriteTra.Common.Fields.ObjectField)this.Fields[pTheme]).Value = value; }
		}
		public const String pWay = "Way";
		public APPEAL_WAY Way
		{
			get { return (APPEAL_WAY)((PriteTra.Common.Fields.ObjectField)this.Fields[pWay]).Value; }
			set { ((PriteTra.Common.Fields.ObjectField)this.Fields[pWay]).Value = value; }
		}
		public const String pAcceptedUser = "AcceptedUser";
		public BASE_USERS AcceptedUser
		{
			get { return (BASE_USERS)((PriteTra.Common.Fields.ObjectField)this.Fields[pAcceptedUser]).Value; }
			set { ((PriteTra.Common.Fields.ObjectField)this.Fields[pAcceptedUser]).Value = value; }
		}
		public const String pResponsibleUser = "ResponsibleUser";
		public BASE_USERS ResponsibleUser
		{
			get { return (BASE_USERS)((PriteTra.Common.Fields.ObjectField)this.Fields[pResponsibleUser]).Value; }
			set { ((PriteTra.Common.Fields.ObjectField)this.Fields[pResponsibleUser]).Value = value; }
		}
		public const String pAppealType = "AppealType";
		public APPEAL_TYPE AppealType
		{
			get { return (APPEAL_TYPE)((PriteTra.Common.Fields.ObjectField)this.Fields[pAppealType]).Value; }
			set { ((PriteTra.Common.Fields.ObjectField)this.Fields[pAppealType]).Value = value; }
		}
		public const String pChangedUser = "ChangedUser";
		/// <summary>
		/// Typed USERS, unlike AcceptedUser and ResponsibleUser, which are BASE_USERS. Initialize
		/// assigns LocalConfiguration.CurrentUser to all three.
		/// </summary>
		public USERS ChangedUser
		{
			get { return (USERS)((PriteTra.Common.Fields.ObjectField)this.Fields[pChangedUser]).Value; }
			set { ((PriteTra.Common.Fields.ObjectField)this.Fields[pChangedUser]).Value = value; }
		}
		// Подчиненные сущности
		public const String lPersonInfoZ = "PersonInfoZ";
		/// <summary>
		/// The child entity is held in an ObjectField like a relation. GetOrCreatePersonInfoZ may
		/// swap it for a new object of a derived type.
		/// </summary>
		public PERSON_INFO_Z PersonInfoZ
		{
			get { return (PERSON_INFO_Z)((PriteTra.Common.Fields.ObjectField)this.Fields[lPersonInfoZ]).Value; }
			set { ((PriteTra.Common.Fields.ObjectField)this.Fields[lPersonInfoZ]).Value = value; }
		}
		public const String lPersonInfoIn = "PersonInfoIn";
		public PERSON_INFO_IN PersonInfoIn
		{
			get { return (PERSON_INFO_IN)((PriteTra.Common.Fields.ObjectField)this.Fields[lPersonInfoIn]).Value; }
			set { ((PriteTra.Common.Fields.ObjectField)this.Fields[lPersonInfoIn]).Value = value; }
		}
		// Подчиненные коллекции
		public const String cAppealStatusess = "AppealStatusess";
		/// <summary>
		/// Child collections have no setter: the Fields entry is itself the ChildList, so callers
		/// change its contents through the returned list.
		/// </summary>
		public ChildList AppealStatusess
		{
			get { return (PriteTra.Common.Collections.ChildList)this.Fields[cAppealStatusess]; }
		}
		public const String cAppealFiles = "AppealFiles";
		public ChildList AppealFiles
		{
			get { return (PriteTra.Common.Collections.ChildList)this.Fields[cAppealFiles]; }
		}
		public const String cAppealComplaintssIds = "AppealComplaintssIds";
		/// <summary>
		/// Listed among the paths required for the SendCopyOnRedirect copy context in
		/// GetRequiredAttributes.
		/// </summary>
		public ChildList AppealComplaintssIds
		{
			get { return (PriteTra.Common.Collections.ChildList)this.Fields[cAppealComplaintssIds]; }
		}


		/// <summary>
		/// Path steps built from the key constants above. The p, l and c prefixes mark relation,
		/// child entity and child collection, and GetRequiredAttributes combines these steps into
		/// Path objects.
		/// </summary>
		public static readonly PriteTra.Expression.StepString
			sipTheme = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.pTheme),
			sipWay = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.pWay),
			sipAcceptedUser = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.pAcceptedUser),
			sipResponsibleUser = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.pResponsibleUser),
			sipAppealType = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.pAppealType),
			sipChangedUser = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.pChangedUser),
			silPersonInfoZ = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.lPersonInfoZ),
			silPersonInfoIn = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.lPersonInfoIn),
			sicAppealStatusess = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.cAppealStatusess),
			sicAppealFiles = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.cAppealFiles),
			sicAppealComplaintssIds = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.cAppealComplaintssIds);

		public const string ObjectDescription = "Обращение в колл-центр";
		/// <summary>
		/// Entity name passed both to the base constructor and to the instance factories.
		/// Description lookup and creation depend on this exact string.
		/// </summary>
		public const String _Entity = "ZENDEZO.APPEAL_TO_CALL_CENTER";
		/// <summary>
		/// Creates an instance through the Apartment when one is given, otherwise through
		/// BaseObject. The class is abstract, so the object produced must be a subclass. Otherwise
		/// the cast throws.
		/// </summary>
		public static APPEAL_TO_CALL_CENTER GetInstance(bool isNew = true, Apartment apartment = null)
		{
			return (APPEAL_TO_CALL_CENTER)(apartment == null ? BaseObject.GetInstance(_Entity, isNew) : apartment.GetInstance(_Entity, isNew));
		}

		/// <summary>
		/// Loads by primary key rather than creating. A bool argument binds to the overload above,
		/// and any other value binds here as the key.
		/// </summary>
		public static APPEAL_TO_CALL_CENTER GetInstance(object primaryKey, Apartment apartment = null)
		{
			return (APPEAL_TO_CALL_CENTER)(apartment == null ? BaseObject.GetInstance(_Entity, primaryKey) : apartment.GetInstance(_Entity, primaryKey));
		}

		/// <summary>
		/// The class is abstract, so this constructor runs only from subclasses, which are then
		/// tied to _Entity. The protected overloads let a subclass pass its own data name or a
		/// prepared description.
		/// </summary>
		public APPEAL_TO_CALL_CENTER() : base(_Entity) { }
		protected APPEAL_TO_CALL_CENTER(String DataName) : base(DataName) { }
		protected APPEAL_TO_CALL_CENTER(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		/// <summary>
		/// Deserialization constructor needed by the [Serializable] attribute on the base chain.
		/// </summary>
		protected APPEAL_TO_CALL_CENTER(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
		/// <summary>
		/// Attribute keys. The a prefix marks plain fields and the ch prefix marks choice fields
		/// whose allowed codes are listed in the nested classes below.
		/// </summary>
		public const String aAppealToCallCenterID = "AppealToCallCenterID";
		public const String aNumber = "Number";
		public const String aNumberWriting = "NumberWriting";
		public const String aDateTimeCreate = "DateTimeCreate";
		public const String aDateTimeWriting = "DateTimeWriting";
		public const String aWayOrganizationID = "WayOrganizationID";
		public const String aText = "Text";
		public const String aResult = "Result";
		public const String aCalculateDatePlan = "CalculateDatePlan";
		public const String aOtv_kon = "Otv_kon";
		public const String aDataPlan = "DataPlan";
		public const String aDataPlan2 = "DataPlan2";
		public const String aDateClose = "DateClose";
		public const String aADR = "ADR";
		public const String aPHONE = "PHONE";
		public const String aEMAIL = "EMAIL";
		public const String aComments = "Comments";
		public const String aDeleted = "Deleted";
		public const String aDeleteReason = "DeleteReason";
		public const String aDateReturn = "DateReturn";
		public const String aReturningMOSMOID = "ReturningMOSMOID";
		public const String aSumReturn = "SumReturn";
		public const String aOrganizationID = "OrganizationID";
		public const String aAddressedToBoss = "AddressedToBoss";
		public const String aMatches = "Matches";
		public const String aAcceptedAppeal = "AcceptedAppeal";
		public const String aDATE_TIME_CROSS = "DATE_TIME_CROSS";
		public const String aIsCovid = "IsCovid";
		public const String aVaccinationCOVID = "VaccinationCOVID";
		public const String aCallbackPlatform = "CallbackPlatform";
		public const String aInformedBox = "InformedBox";
		public const String aStatusModificationDate = "StatusModificationDate";
		public const String chIrpType = "IrpType";
		public const String chHow = "How";
		public const String chZh_d = "Zh_d";
		public const String chOtv_t = "Otv_t";
		public const String chIN_RD = "IN_RD";
		public const String chRedirected = "Redirected";
		public const String chSolution = "Solution";
		public const String chInitiator = "Initiator";
		public const String chReturningOrganization = "ReturningOrganization";
		public const String chResultChoice = "ResultChoice";
		public const String chType = "Type";
		public const String chPR_OUT = "PR_OUT";
		public const String chStatus = "Status";
		public const String chSocialCategory = "SocialCategory";

		/// <summary>
		/// Attribute properties return the typed field object, not its value, so callers use
		/// .Value, .IsNull or .IsEmpty. A mismatch between the cast and the field's real type
		/// throws on access.
		/// </summary>
		public PriteTra.Common.Fields.GuidField AppealToCallCenterID
		{
			get { return (PriteTra.Common.Fields.GuidField)this.Fields[aAppealToCallCenterID]; }
		}
		public PriteTra.Common.Fields.StringField Number
		{
			get { return (PriteTra.Common.Fields.StringField)this.Fields[aNumber]; }
		}
		public PriteTra.Common.Fields.StringField NumberWriting
		{
			get { return (PriteTra.Common.Fields.StringField)this.Fields[aNumberWriting]; }
		}
		public PriteTra.Common.Fields.DateTimeField DateTimeCreate
		{
			get { return (PriteTra.Common.Fields.DateTimeField)this.Fields[aDateTimeCreate]; }
		}
		public PriteTra.Common.Fields.DateTimeField DateTimeWriting
		{
			get { return (PriteTra.Common.Fields.DateTimeField)this.Fields[aDateTimeWriting]; }
		}
		public PriteTra.Common.Fields.GuidField WayOrganizationID
		{
			get { return (PriteTra.Common.Fields.GuidField)this.Fields[aWayOrganizationID]; }
		}
		public PriteTra.Common.Fields.StringField Text
		{
			get { return (PriteTra.Common.Fields.StringField)this.Fields[aText]; }
		}
		public PriteTra.Common.Fields.StringField Result
		{
			get { return (PriteTra.Common.Fields.StringField)this.Fields[aResult]; }
		}
		public PriteTra.Common.Fields.StringField Otv_kon
		{
			get { return (PriteTra.Common.Fields.StringField)this.Fields[aOtv_kon]; }
		}
		public PriteTra.Common.Fields.DateTimeField DataPlan
		{
			get { return (PriteTra.Common.Fields.DateTimeField)this.Fields[aDataPlan]; }
		}
		public PriteTra.Common.Fields.DateTimeField DataPlan2
		{
			get { return (PriteTra.Common.Fields.DateTimeField)this.Fields[aDataPlan2]; }
		}
		public PriteTra.Common.Fields.DateTimeField DateClose
		{
			get { return (PriteTra.Common.Fields.DateTimeField)this.Fields[aDateClose]; }
		}
		public PriteTra.Common.Fields.StringField ADR
		{
			get { return (PriteTra.Common.Fields.StringField)this.Fields[aADR]; }
		}
		public PriteTra.Common.Fields.StringField PHONE
		{
			get { return (PriteTra.Common.Fields.StringField)this.Fields[aPHONE]; }
		}
		public PriteTra.Common.Fields.StringField EMAIL
		{
			get { return (PriteTra.Common.Fields.StringField)this.Fields[aEMAIL]; }
		}
		public PriteTra.Common.Fields.StringField Comments
		{
			get { return (PriteTra.Common.Fields.StringField)this.Fields[aComments]; }
		}
		public PriteTra.Common.Fields.BoolField Deleted
		{
			get { return (PriteTra.Common.Fields.BoolField)this.Fields[aDeleted]; }
		}
		public PriteTra.Common.Fields.StringField DeleteReason
		{
			get { return (PriteTra.Common.Fields.StringField)this.Fields[aDeleteReason]; }
		}
		public PriteTra.Common.Fields.DateTimeField DateReturn
		{
			get { return (PriteTra.Common.Fields.DateTimeField)this.Fields[aDateReturn]; }
		}
		public PriteTra.Common.Fields.GuidField ReturningMOSMOID
		{
			get { return (PriteTra.Common.Fields.GuidField)this.Fields[aReturningMOSMOID]; }
		}
		public PriteTra.Common.Fields.DecimalField SumReturn
		{
			get { return (PriteTra.Common.Fields.DecimalField)this.Fields[aSumReturn]; }
		}
		public PriteTra.Common.Fields.GuidField OrganizationID
		{
			get { return (PriteTra.Common.Fields.GuidField)this.Fields[aOrganizationID]; }
		}
		public PriteTra.Common.Fields.BoolField AddressedToBoss
		{
			get { return (PriteTra.Common.Fields.BoolField)this.Fields[aAddressedToBoss]; }
		}
		public PriteTra.Common.Fields.BoolField Matches
		{
			get { return (PriteTra.Common.Fields.BoolField)this.Fields[aMatches]; }
		}
		public PriteTra.Common.Fields.GuidField AcceptedAppeal
		{
			get { return (PriteTra.Common.Fields.GuidField)this.Fields[aAcceptedAppeal]; }
		}
		public PriteTra.Common.Fields.DateTimeField DATE_TIME_CROSS
		{
			get { return (PriteTra.Common.Fields.DateTimeField)this.Fields[aDATE_TIME_CROSS]; }
		}
		public PriteTra.Common.Fields.BoolField IsCovid
		{
			get { return (PriteTra.Common.Fields.BoolField)this.Fields[aIsCovid]; }
		}
		public PriteTra.Common.Fields.BoolField VaccinationCOVID
		{
			get { return (PriteTra.Common.Fields.BoolField)this.Fields[aVaccinationCOVID]; }
		}
		public PriteTra.Common.Fields.BoolField CallbackPlatform
		{
			get { return (PriteTra.Common.Fields.BoolField)this.Fields[aCallbackPlatform]; }
		}
		public PriteTra.Common.Fields.BoolField InformedBox
		{
			get { return (PriteTra.Common.Fields.BoolField)this.Fields[aInformedBox]; }
		}
		public PriteTra.Common.Fields.DateTimeField StatusModificationDate
		{
			get { return (PriteTra.Common.Fields.DateTimeField)this.Fields[aStatusModificationDate]; }
		}
		/// <summary>
		/// Choice field whose codes are in _How. IsWriting reads it, and Initialize sets it to 0.
		/// </summary>
		public PriteTra.Common.Fields.ChoiceField How
		{
			get { return (PriteTra.Common.Fields.ChoiceField)this.Fields[chHow]; }
		}
		public PriteTra.Common.Fields.ChoiceField Zh_d
		{
			get { return (PriteTra.Common.Fields.ChoiceField)this.Fields[chZh_d]; }
		}
		public PriteTra.Common.Fields.ChoiceField Otv_t
		{
			get { return (PriteTra.Common.Fields.ChoiceField)this.Fields[chOtv_t]; }
		}
		public PriteTra.Common.Fields.ChoiceField IN_RD
		{
			get { return (PriteTra.Common.Fields.ChoiceField)this.Fields[chIN_RD]; }
		}
		public PriteTra.Common.Fields.ChoiceField Redirected
		{
			get { return (PriteTra.Common.Fields.ChoiceField)this.Fields[chRedirected]; }
		}
		public PriteTra.Common.Fields.ChoiceField Solution
		{
			get { return (PriteTra.Common.Fields.ChoiceField)this.Fields[chSolution]; }
		}
		public PriteTra.Common.Fields.ChoiceField Initiator
		{
			get { return (PriteTra.Common.Fields.ChoiceField)this.Fields[chInitiator]; }
		}
		public PriteTra.Common.Fields.ChoiceField ReturningOrganization
		{
			get { return (PriteTra.Common.Fields.ChoiceField)this.Fields[chReturningOrganization]; }
		}
		public PriteTra.Common.Fields.ChoiceField ResultChoice
		{
			get { return (PriteTra.Common.Fields.ChoiceField)this.Fields[chResultChoice]; }
		}
		public PriteTra.Common.Fields.ChoiceField PR_OUT
		{
			get { return (PriteTra.Common.Fields.ChoiceField)this.Fields[chPR_OUT]; }
		}
		/// <summary>
		/// Choice field whose codes are in _Status. Initialize sets 1,
		/// AppealStatusStatusByRedirectType yields 2 to 5, SetCloseStatus writes 6 to 10, and
		/// InternalValidate checks for 15.
		/// </summary>
		public PriteTra.Common.Fields.ChoiceField Status
		{
			get { return (PriteTra.Common.Fields.ChoiceField)this.Fields[chStatus]; }
		}
		public PriteTra.Common.Fields.ChoiceField SocialCategory
		{
			get { return (PriteTra.Common.Fields.ChoiceField)this.Fields[chSocialCategory]; }
		}


		/// <summary>
		/// Path steps for the attribute and choice keys. The validation indexer and Path
		/// constructors take these, not the raw strings.
		/// </summary>
		public static readonly PriteTra.Expression.StepString
			siaAppealToCallCenterID = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aAppealToCallCenterID),
			siaNumber = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aNumber),
			siaNumberWriting = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aNumberWriting),
			siaDateTimeCreate = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aDateTimeCreate),
			siaDateTimeWriting = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aDateTimeWriting),
			siaWayOrganizationID = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aWayOrganizationID),
			siaText = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aText),
			siaResult = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aResult),
			siaCalculateDatePlan = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aCalculateDatePlan),
			siaOtv_kon = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aOtv_kon),
			siaDataPlan = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aDataPlan),
			siaDataPlan2 = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aDataPlan2),
			siaDateClose = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aDateClose),
			siaADR = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aADR),
			siaPHONE = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aPHONE),
			siaEMAIL = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aEMAIL),
			siaComments = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aComments),
			siaDeleted = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aDeleted),
			siaDeleteReason = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aDeleteReason),
			siaDateReturn = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aDateReturn),
			siaReturningMOSMOID = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aReturningMOSMOID),
			siaSumReturn = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aSumReturn),
			siaOrganizationID = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aOrganizationID),
			siaAddressedToBoss = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aAddressedToBoss),
			siaMatches = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aMatches),
			siaAcceptedAppeal = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aAcceptedAppeal),
			siaDATE_TIME_CROSS = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aDATE_TIME_CROSS),
			siaIsCovid = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aIsCovid),
			siaVaccinationCOVID = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aVaccinationCOVID),
			siaCallbackPlatform = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aCallbackPlatform),
			siaInformedBox = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aInformedBox),
			siaStatusModificationDate = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.aStatusModificationDate),
		
			sichIrpType = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.chIrpType),
			sichHow = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.chHow),
			sichZh_d = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.chZh_d),
			sichOtv_t = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.chOtv_t),
			sichIN_RD = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.chIN_RD),
			sichRedirected = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.chRedirected),
			sichSolution = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.chSolution),
			sichInitiator = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.chInitiator),
			sichReturningOrganization = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.chReturningOrganization),
			sichResultChoice = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.chResultChoice),
			sichType = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.chType),
			sichPR_OUT = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.chPR_OUT),
			sichStatus = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.chStatus),
			sichSocialCategory = new PriteTra.Expression.StepString(APPEAL_TO_CALL_CENTER.chSocialCategory);

		/// <summary>
		/// Each nested class lists the allowed integer codes of one choice field, named only by
		/// their value. Code compares against names such as _Status._15 instead of bare literals.
		/// </summary>
		public static class _How
		{
			public const int
				_0 = 0,
				_1 = 1,
				_2 = 2,
				_3 = 3,
				_4 = 4;
		}




		public static class _IN_RD
		{
			public const int
				_0 = 0,
				_1 = 1,
				_2 = 2,
				_3 = 3,
				_4 = 4,
				_5 = 5;
		}




		public static class _Initiator
		{
			public const int
				_0 = 0,
				_1 = 1,
				_2 = 2,
				_3 = 3,
				_4 = 4;
		}




		public static class _IrpType
		{
			public const int
				_0 = 0,
				_1 = 1,
				_2 = 2,
				_3 = 3,
				_4 = 4,
				_5 = 5,
				_6 = 6;
		}




		/// <summary>
		/// Codes start at 1 here, and likewise in _PR_OUT, _ResultChoice, _SocialCategory, _Status
		/// and _Zh_d, while the other lists start at 0.
		/// </summary>
		public static class _Otv_t
		{
			public const int
				_1 = 1,
				_2 = 2,
				_3 = 3,
				_4 = 4,
				_5 = 5,
				_6 = 6,
				_7 = 7,
				_8 = 8;
		}




		public static class _PR_OUT
		{
			public const int
				_1 = 1,
				_2 = 2,
				_3 = 3,
				_4 = 4;
		}




		public static class _Redirected
		{
			public const int
				_0 = 0,
				_1 = 1,
				_2 = 2,
				_3 = 3;
		}




		public static class _ResultChoice
		{
			public const int
				_1 = 1,
				_2 = 2,
				_3 = 3,
				_4 = 4,
				_5 = 5,
				_6 = 6,
				_7 = 7,
				_8 = 8;
		}




		public static class _ReturningOrganization
		{
			public const int
				_0 = 0,
				_1 = 1;
		}




		public static class _SocialCategory
		{
			public const int
				_1 = 1,
				_2 = 2,
				_3 = 3;
		}




		public static class _Solution
		{
			public const int
				_0 = 0,
				_1 = 1;
		}




		/// <summary>
		/// Fifteen codes, 1 through 15. This is the largest list and the one that drives validation
		/// and closing.
		/// </summary>
		public static class _Status
		{
			public const int
				_1 = 1,
				_2 = 2,
				_3 = 3,
				_4 = 4,
				_5 = 5,
				_6 = 6,
				_7 = 7,
				_8 = 8,
				_9 = 9,
				_10 = 10,
				_11 = 11,
				_12 = 12,
				_13 = 13,
				_14 = 14,
				_15 = 15;
		}




		public static class _Type
		{
			public const int
				_0 = 0,
				_1 = 1;
		}




		public static class _Zh_d
		{
			public const int
				_1 = 1,
				_2 = 2,
				_3 = 3,
				_4 = 4;
		}


		/// <summary>
		/// Calls the base first so the Fields entries exist before defaults are written. Boolean
		/// flags are set to false rather than left null, and the three user relations get the
		/// current user.
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize();




			this.Deleted.Value = false;
			this.CallbackPlatform.Value = false;
			AcceptedUser = LocalConfiguration.CurrentUser;
			ResponsibleUser = LocalConfiguration.CurrentUser;
			InformedBox.Value = false;
			// Creation time comes from LocalConfiguration.GetDateTime, not the machine clock, so
			// it follows that configuration.
			DateTimeCreate.Value = LocalConfiguration.GetDateTime();
			AddressedToBoss.Value = false;

			this.Matches.Value = false;
			this.How.Value = 0;
			IsCovid.Value = false;
			VaccinationCOVID.Value = false;
			// Starting codes are Status 1 and How 0. How 0 is not 1, 2 or 4, so a fresh object has
			// IsWriting false until How changes.
			Status.Value = 1;
			ChangedUser = LocalConfiguration.CurrentUser;

		}

		/// <summary>
		/// Names compared with CopyFieldsContext.Context in GetRequiredAttributes. The string ==
		/// comparison is by value.
		/// </summary>
		public static readonly string SendCopyOnRedirectContext = "SendCopyOnRedirect";
		public static readonly string AppealComplaintContext = "AppealComplaint";
		/// <summary>
		/// Starts from the base paths and adds more for the first matching context branch only. A
		/// context matching none of the branches gets the base set unchanged.
		/// </summary>
		public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
		{
			var ret = base.GetRequiredAttributes(context);
			var action = context as VCLib.Common.CopyFieldsContext;
			// Both the type and the name must match. A CopyFieldsContext carrying another name
			// falls through to the type checks below.
			if (action != null && action.Context == SendCopyOnRedirectContext)
			{
				ret.Add(siaADR);
				ret.Add(siaPHONE);
				ret.Add(siaEMAIL);
				ret.Add(sichIN_RD);
				ret.Add(siaMatches);
				ret.Add(siaIsCovid);
				ret.Add(siaVaccinationCOVID);
				ret.Add(siaOrganizationID);
				ret.Add(sicAppealComplaintssIds);
				ret.Add(siaWayOrganizationID);
				ret.Add(sipTheme);
				ret.Add(sichHow);
				ret.Add(sipAppealType);
				ret.Add(siaText);
				// Nests each child entity's own required attributes for the same copy context
				// under its path, so the copy also carries the person records' fields.
				ret.GetCollection(silPersonInfoZ).Add(BaseObject.GetRequiredAttributes("ZENDEZO.PERSON_INFO_Z", action));
				ret.GetCollection(silPersonInfoIn).Add(BaseObject.GetRequiredAttributes("ZENDEZO.PERSON_INFO_IN", action));
			}
			else if (context is ZENDEZO.Entities.Common.SaveNotifyAttributesContext)
			{

				// Paths loaded for the save-notify context. This covers number, status, dates, the
				// responsible user and the appeal type's bit mask.
				ret.Add(siaNumber);
				ret.Add(sichRedirected);
				ret.Add(siaDateClose);
				ret.Add(sichResultChoice);
				ret.Add(sichStatus);
				ret.Add(sipResponsibleUser);
				ret.Add(sichHow);

				ret.Add(siaDateTimeCreate);

				ret.Add(siaDateTimeWriting);


				ret.Add(siaDataPlan);
				ret.Add(siaAddressedToBoss);
				ret.Add(siaCalculateDatePlan);

				ret.Add(siaAcceptedAppeal);
				// A two-step path from the AppealType relation to APPEAL_TYPE's ThemeBitChoice, so
				// the related type's mask is loaded along with this object.
				ret.Add(new Path(sipAppealType, APPEAL_TYPE.sichThemeBitChoice));
			}
			else if (context is MatchesChangedContext)
			{
				// For a change of Matches, the flag is loaded together with both person records
				// and their own required attributes for the same context.
				ret.Add(new Path(siaMatches));
				ret.GetCollection(new Path(silPersonInfoIn)).Add(
					BaseObject.GetRequiredAttributes("ZENDEZO.PERSON_INFO_IN", context)
				);
				ret.GetCollection(new Path(silPersonInfoZ)).Add(
					BaseObject.GetRequiredAttributes("ZENDEZO.PERSON_INFO_Z", context)
				);
			}
			else if (context is PriteTra.ValidationContext)
			{
				// These are exactly the values InternalValidate reads: Status, Text, Result,
				// ResultChoice, Zh_d and AppealType.ThemeBitChoice. Keep this list in step with
				// that method.
				ret.Add(new Path(sichStatus));
				ret.Add(new Path(siaText));
				ret.Add(new Path(siaResult));
				ret.Add(new Path(sichResultChoice));
				ret.Add(new Path(sipAppealType, APPEAL_TYPE.sichThemeBitChoice));
				ret.Add(new Path(sichZh_d));


			}
			else if (context is ZENDEZO.Entities.Common.HowChangedContext)
			{
				// Paths needed when How changes: redirect code, callback flag, close and writing
				// dates, writing number, AddressedToBoss and DataPlan.
				ret.Add(new Path(sichRedirected));
				ret.Add(new Path(sichHow));
				ret.Add(new Path(siaCallbackPlatform));
				ret.Add(new Path(siaDateClose));
				ret.Add(new Path(siaDateTimeWriting));
				ret.Add(new Path(siaNumberWriting));
				ret.Add(new Path(siaAddressedToBoss));
				ret.Add(new Path(siaDataPlan));
			}
			return ret;
		}

		/// <summary>
		/// Генерация номера обращения.
		/// </summary>
		/// <param name="organizationCode">Код организации.</param>
		public abstract string GenerateNumber(string organizationCode = null);

		/// <summary>
		/// One shared message, attached to each missing field separately in InternalValidate.
		/// </summary>
		private const String REQUIRE_WHEN_CLOSING = "Обязательное поле при закрытии обращения";
		/// <summary>
		/// Keeps the base errors and adds checks only when Status equals _Status._15. Each error is
		/// stored under the object plus the path step of the field concerned.
		/// </summary>
		protected override PriteTra.Common.ValidateErrorsCollection InternalValidate(PriteTra.ValidationContext context)
		{
			var ret = base.InternalValidate(context);

			if (this.Status.Value == APPEAL_TO_CALL_CENTER._Status._15)
			{
				if (this.Text.IsEmpty)
					ret[this, siaText] = REQUIRE_WHEN_CLOSING;
				if (this.Result.IsEmpty)
					ret[this, siaResult] = REQUIRE_WHEN_CLOSING;
				if (ResultChoice.IsNull)
					ret[this, sichResultChoice] = REQUIRE_WHEN_CLOSING;

				// A missing AppealType is reported against the Zh_d path, not against AppealType.
				// Otherwise Zh_d is required only when bit 2 of ThemeBitChoice is set: mask 6
				// gives 6 & 2 = 2, so an empty Zh_d is an error, while mask 5 gives 0 and needs no
				// Zh_d.
				if (AppealType == null)
					ret[this, sichZh_d] = REQUIRE_WHEN_CLOSING;
				else if ((AppealType.ThemeBitChoice.Value & 2) == (ushort)2 && Zh_d.IsNull)
					ret[this, sichZh_d] = REQUIRE_WHEN_CLOSING;
			}

			return ret;
		}

		/// <summary>
		/// Статус обращения по типу перенаправления.
		/// </summary>
		/// <param name="RedirectedType">Тип перенаправления</param>
		/// <returns>Статус обращения</returns>
		public static int AppealStatusStatusByRedirectType(int RedirectedType)
		{
			// Maps Redirected codes 0 to 3 to status codes 2 to 5, which is code plus two. For
			// example, 3 returns _Status._5. Any other code, including negatives, throws a plain
			// Exception.
			switch (RedirectedType)
			{
				case 0:
					return APPEAL_TO_CALL_CENTER._Status._2;
				case 1:
					return APPEAL_TO_CALL_CENTER._Status._3;
				case 2:
					return APPEAL_TO_CALL_CENTER._Status._4;
				case 3:
					return APPEAL_TO_CALL_CENTER._Status._5;
				default:
					throw new Exception("Типу перенаправления не найден соответствующий статус.");
			}
		}

		/// <summary>
		/// Свойство, возвращающее истину, если способ получения обращения имеет значение 1, 2 или 4.
		/// </summary>
		public bool IsWriting
		{
			// IsNull is tested first so Value is never read on an empty field. Codes 1, 2 and 4
			// give true. Codes 0 and 3 give false, as does an empty field.
			get { return !How.IsNull && ((How.Value == _How._2 || How.Value == _How._4) || How.Value == _How._1); }
		}
		/// <summary>
		/// Устанавливает статус обращения "Закрыт", учитывая множество тематик вида обращения.
		/// </summary>
		/// <exception cref="ClientInformationException">Вид обращения не был указан.</exception>
		public void SetCloseStatus()
		{
			// Throws a warning-level ClientInformationException before Status is touched, so the
			// status stays unchanged on failure.
			if (AppealType == null)
			{
				throw new ClientInformationException("Вид обращения не заполнен!", "Ошибка сохранения", PriteTra.Common.UI.MessageBoxIcon.Warning);
			}
			// Bits are tested in the order 1, 2, 4, 8, 16, and the first set bit decides. Mask 6
			// has bits 2 and 4 and gives status 10. Mask 12 gives 7, and mask 0 or 32 falls to the
			// default of 6. Bit 1 and the default both give 6, and bits 4 and 16 both give 7.
			if ((AppealType.ThemeBitChoice.Value & 1) == (ushort)1)
			{
				Status.Value = APPEAL_TO_CALL_CENTER._Status._6;
			}
			else if ((AppealType.ThemeBitChoice.Value & 2) == (ushort)2)
			{
				Status.Value = APPEAL_TO_CALL_CENTER._Status._10;
			}
			else if ((AppealType.ThemeBitChoice.Value & (ushort)4) == (ushort)4)
			{
				Status.Value = APPEAL_TO_CALL_CENTER._Status._7;
			}
			else if ((AppealType.ThemeBitChoice.Value & (ushort)8) == (ushort)8)
			{
				// Only for bit 8 does the result matter: ResultChoice code 3 gives status 8, and
				// any other code gives 9.
				if (this.ResultChoice.Value.Equals(APPEAL_TO_CALL_CENTER._ResultChoice._3))
				{
					Status.Value = APPEAL_TO_CALL_CENTER._Status._8;
				}
				else
				{
					Status.Value = APPEAL_TO_CALL_CENTER._Status._9;
				}
			}
			else if ((AppealType.ThemeBitChoice.Value & (ushort)16) == (ushort)16)
			{
				Status.Value = APPEAL_TO_CALL_CENTER._Status._7;
			}
			else
			{
				Status.Value = APPEAL_TO_CALL_CENTER._Status._6;
			}
		}


		/// <summary>
		/// Получить или создать информацию о принятом в контакте.
		/// </summary>
		/// <typeparam name="T">Тип информации о принятом в контакте.</typeparam>
		/// <param name="factory">Фабрика, создающая объект типа T, если лицо в обращении является не лицом типа T.</param>
		/// <returns></returns>
		public T GetOrCreatePersonInfoIn<T>(Func<Apartment, T> factory = null) where T : PERSON_INFO_IN
		{
			// If the child is null, the factory's object is used, or a plain PERSON_INFO_IN when
			// the factory is missing or returns null. If the child exists but is not a T and a
			// factory is given, a new T receives the old fields and replaces it. Otherwise the
			// child is kept. The as-cast returns null whenever the stored object is not a T, for
			// example when no factory is passed and a base object is set.
			if (this.PersonInfoIn == null)
			{
				this.PersonInfoIn = (factory == null ? null : factory(this.Apartment)) ?? PERSON_INFO_IN.GetInstance(true, base.Apartment);
			}
			else if (!(this.PersonInfoIn is T) && factory != null)
			{
				var newOne = factory(this.Apartment);
				VCLib.Common.Utilities.CopyFields(this.PersonInfoIn, newOne);
				this.PersonInfoIn = newOne;
			}
			return this.PersonInfoIn as T;
		}

		/// <summary>
		/// Получить или создать информацию о заявителе.
		/// </summary>
		/// <typeparam name="T">Тип обычного заявителя.</typeparam>
		/// <param name="factory">Фабрика объектов типа T..</param>
		/// <returns></returns>
		public T GetOrCreatePersonInfoZ<T>(Func<PriteTra.Common.Apartment, T> factory = null) where T : PERSON_INFO_Z
		{
			// Works like GetOrCreatePersonInfoIn, but for PersonInfoZ and PERSON_INFO_Z. It
			// returns null under the same conditions when the stored object is not a T.
			if (this.PersonInfoZ == null)
			{
				this.PersonInfoZ = (factory == null ? null : factory(this.Apartment)) ?? PERSON_INFO_Z.GetInstance(true, base.Apartment);
			}
			else if (!(this.PersonInfoZ is T) && factory != null)
			{
				var newOne = factory(this.Apartment);
				VCLib.Common.Utilities.CopyFields(this.PersonInfoZ, newOne);
				this.PersonInfoZ = newOne;
			}
			return this.PersonInfoZ as T;
		}
	}
}
