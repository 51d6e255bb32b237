/*
 * Binds string keys to the entity classes of this schema by handing each pair to a Starter in one
 * long sequence of RegisterObjectType calls. The class keeps no state, and the method runs once
 * per call, in source order. Each key follows the same pattern: the prefix "ISZL." followed by the
 * class name written exactly as the class spells it. A class that has no line here is not
 * registered by this method, so adding an entity means adding one call with a matching key.
 */
using PriteTra.Common;
using VCLib.Common;

namespace ISZL.Entities
{
	/// <summary>
	/// A static holder with no instance state; callers use its members without constructing it.
	/// </summary>
	public static class SchemaEntities
	{
		/// <summary>
		/// Equals the prefix written into every key below, but RegisterObjectTypes never reads it
		/// because the keys are string literals. Changing this value alone leaves the registered
		/// keys as they are, so both must be edited together to stay in step.
		/// </summary>
		public const string SchemaName = "ISZL";

		/// <summary>
		/// Calls run one after another with no checks between them. If one call throws, the calls
		/// after it in the list are not made during that run of the method.
		/// </summary>
		public static void RegisterObjectTypes(Starter starter)
		{
			// Keys from here down to WORKER follow a roughly alphabetical order, with small
			// exceptions such as APPEAL_TO_CALL_CENTER before APPEAL_COMPLAINTS. Searching by name
			// is therefore more reliable than judging by position.
			starter.RegisterObjectType("ISZL.ACT_OF_EXPERTISE", typeof(ACT_OF_EXPERTISE));
			starter.RegisterObjectType("ISZL.ADDRESS", typeof(ADDRESS));
			// AMOUNT_BED is the element type of the list that AmountBedProcess casts its process
			// result to.
			starter.RegisterObjectType("ISZL.AMOUNT_BED", typeof(AMOUNT_BED));
			starter.RegisterObjectType("ISZL.APPEAL_TO_CALL_CENTER", typeof(APPEAL_TO_CALL_CENTER));
			starter.RegisterObjectType("ISZL.APPEAL_COMPLAINTS", typeof(APPEAL_COMPLAINTS));
			starter.RegisterObjectType("ISZL.BRANCH", typeof(BRANCH));
			starter.RegisterObjectType("ISZL.CANCEL_HOSPITALIZATION", typeof(CANCEL_HOSPITALIZATION));
			starter.RegisterObjectType("ISZL.CANCEL_HOSPITALIZATION_REFERRAL", typeof(CANCEL_HOSPITALIZATION_REFERRAL));
			starter.RegisterObjectType("ISZL.CITY", typeof(CITY));
			starter.RegisterObjectType("ISZL.CONSULTATION_PURPOSES", typeof(CONSULTATION_PURPOSES));
			starter.RegisterObjectType("ISZL.CONTACT_TYPE", typeof(CONTACT_TYPE));
			starter.RegisterObjectType("ISZL.COUNTRY", typeof(COUNTRY));
			// CUSTOM_FORM_BASE and PROPERTY_CUSTOM_FORM_BASE, registered much lower down, have
			// separate keys. The list groups by the spelling of each key, so related classes can
			// sit far apart.
			starter.RegisterObjectType("ISZL.CUSTOM_FORM_BASE", typeof(CUSTOM_FORM_BASE));
			starter.RegisterObjectType("ISZL.DESTINATION_TYPE", typeof(DESTINATION_TYPE));
			// The DICT_ classes in this run are each registered by their own call.
			// DICT_PLAN_PM_GROUP is not in this run but near the end of the method, so check both
			// places when changing this group.
			starter.RegisterObjectType("ISZL.DICT_FILES", typeof(DICT_FILES));
			starter.RegisterObjectType("ISZL.DICT_INSURANCE_AGENT", typeof(DICT_INSURANCE_AGENT));
			starter.RegisterObjectType("ISZL.DICT_MBRIG_SHEDULE", typeof(DICT_MBRIG_SHEDULE));
			starter.RegisterObjectType("ISZL.DICT_PLAN_PM", typeof(DICT_PLAN_PM));
			starter.RegisterObjectType("ISZL.DICT_RESP_PERSON", typeof(DICT_RESP_PERSON));
			starter.RegisterObjectType("ISZL.DICT_SERVICE_MO", typeof(DICT_SERVICE_MO));
			starter.RegisterObjectType("ISZL.DICT_SHEDULE_MO", typeof(DICT_SHEDULE_MO));
			starter.RegisterObjectType("ISZL.DICT_SHEDULE_MO_DAYS", typeof(DICT_SHEDULE_MO_DAYS));
			starter.RegisterObjectType("ISZL.DIRECTION_MEDICAL_DOCUMENTATION", typeof(DIRECTION_MEDICAL_DOCUMENTATION));
			// The DISP_DIRECT family starts here and runs through DISP_DIRECT_LINK.
			// DISP_DIRECT_BASE, DISP_DIRECT_GIS and DISP_DIRECT_GIS_COVID are registered
			// separately after WORKER, so the family is split across two places.
			starter.RegisterObjectType("ISZL.DISP_DIRECT", typeof(DISP_DIRECT));
			starter.RegisterObjectType("ISZL.DISP_DIRECT_ANKETA1", typeof(DISP_DIRECT_ANKETA1));
			starter.RegisterObjectType("ISZL.DISP_DIRECT_ANKETA2", typeof(DISP_DIRECT_ANKETA2));
			starter.RegisterObjectType("ISZL.DISP_DIRECT_FACT", typeof(DISP_DIRECT_FACT));
			starter.RegisterObjectType("ISZL.DISP_DIRECT_FACT_DESTINATION", typeof(DISP_DIRECT_FACT_DESTINATION));
			// Several entries have a companion whose name adds _FILE, such as DISP_DIRECT_FILE,
			// DISP_DIRECT_FACT_FILE, DISP_DIRECT_INFO_FILE and DISP_DIRECT_INTERVIEW_FILE. Each
			// companion is a distinct class with its own line.
			starter.RegisterObjectType("ISZL.DISP_DIRECT_FACT_FILE", typeof(DISP_DIRECT_FACT_FILE));
			starter.RegisterObjectType("ISZL.DISP_DIRECT_FACT_USL", typeof(DISP_DIRECT_FACT_USL));
			starter.RegisterObjectType("ISZL.DISP_DIRECT_FILE", typeof(DISP_DIRECT_FILE));
			starter.RegisterObjectType("ISZL.DISP_DIRECT_IDENT", typeof(DISP_DIRECT_IDENT));
			starter.RegisterObjectType("ISZL.DISP_DIRECT_INFO", typeof(DISP_DIRECT_INFO));
			starter.RegisterObjectType("ISZL.DISP_DIRECT_INFO_FILE", typeof(DISP_DIRECT_INFO_FILE));
			starter.RegisterObjectType("ISZL.DISP_DIRECT_INFO_TYPE", typeof(DISP_DIRECT_INFO_TYPE));
			starter.RegisterObjectType("ISZL.DISP_DIRECT_INTERVIEW", typeof(DISP_DIRECT_INTERVIEW));
			starter.RegisterObjectType("ISZL.DISP_DIRECT_INTERVIEW_FILE", typeof(DISP_DIRECT_INTERVIEW_FILE));
			starter.RegisterObjectType("ISZL.DISP_DIRECT_QUESTIONING", typeof(DISP_DIRECT_QUESTIONING));
			// DISP_DIRECT_STATUS comes before DISP_DIRECT_LINK here, another place where the list
			// departs from strict key order.
			starter.RegisterObjectType("ISZL.DISP_DIRECT_STATUS", typeof(DISP_DIRECT_STATUS));
			starter.RegisterObjectType("ISZL.DISP_DIRECT_LINK", typeof(DISP_DIRECT_LINK));
			// The key repeats the class name letter for letter, including the spelling DICTONARY,
			// which keeps the key-equals-class-name pattern the list follows.
			starter.RegisterObjectType("ISZL.DISP_INTERVIEW_DICTONARY", typeof(DISP_INTERVIEW_DICTONARY));
			starter.RegisterObjectType("ISZL.DISP_REASON_FOR_REFUSAL", typeof(DISP_REASON_FOR_REFUSAL));
			starter.RegisterObjectType("ISZL.DISSECT", typeof(DISSECT));
			starter.RegisterObjectType("ISZL.DISTRICT", typeof(DISTRICT));
			starter.RegisterObjectType("ISZL.DIVISION", typeof(DIVISION));
			// This class shares part of its name with STRUCTURE_BED and V020_STRUCTURE_BED, which
			// are registered far lower because the list is ordered by leading word.
			starter.RegisterObjectType("ISZL.DIVISION_LINK_STRUCTURE_BED", typeof(DIVISION_LINK_STRUCTURE_BED));
			starter.RegisterObjectType("ISZL.DIVISION_VISITS_PLAN", typeof(DIVISION_VISITS_PLAN));
			// The DN_ block from DN_FACT through DN_PRESENCE is contiguous, except for
			// DN_INFO_DIAGNOSIS, which is registered near the end of the method.
			starter.RegisterObjectType("ISZL.DN_FACT", typeof(DN_FACT));
			starter.RegisterObjectType("ISZL.DN_FACT_FILE", typeof(DN_FACT_FILE));
			starter.RegisterObjectType("ISZL.DN_FILE", typeof(DN_FILE));
			starter.RegisterObjectType("ISZL.DN_INFO", typeof(DN_INFO));
			starter.RegisterObjectType("ISZL.DN_INFO_FILE", typeof(DN_INFO_FILE));
			starter.RegisterObjectType("ISZL.DN_INFO_FORM", typeof(DN_INFO_FORM));
			starter.RegisterObjectType("ISZL.DN_ITEM", typeof(DN_ITEM));
			starter.RegisterObjectType("ISZL.DN_PERIODICITY", typeof(DN_PERIODICITY));
			// MKB is registered in its alphabetical place further down, and MKB_NAMED_RANGE sits
			// in the unsorted tail, so classes with MKB in their names are spread over three
			// places.
			starter.RegisterObjectType("ISZL.DN_PERIODICITY_MKB_RANGES", typeof(DN_PERIODICITY_MKB_RANGES));
			starter.RegisterObjectType("ISZL.DN_PRESENCE", typeof(DN_PRESENCE));
			starter.RegisterObjectType("ISZL.DOCUMENT_CONTENT_CONVERSION", typeof(DOCUMENT_CONTENT_CONVERSION));
			starter.RegisterObjectType("ISZL.EXPERT_CERTIFICATE", typeof(EXPERT_CERTIFICATE));
			starter.RegisterObjectType("ISZL.EXPERT_SPECIALITY", typeof(EXPERT_SPECIALITY));
			// The F-prefixed keys run in numeric order, but the numbers jump (F004 to F006, F011
			// to F014, F015 to F031) because only these classes are listed, not a consecutive
			// range.
			starter.RegisterObjectType("ISZL.F001_TFOMS", typeof(F001_TFOMS));
			starter.RegisterObjectType("ISZL.F002_SMO", typeof(F002_SMO));
			starter.RegisterObjectType("ISZL.F003_MO", typeof(F003_MO));
			starter.RegisterObjectType("ISZL.F004_EXPERT", typeof(F004_EXPERT));
			starter.RegisterObjectType("ISZL.F006_CONTROL_TYPE", typeof(F006_CONTROL_TYPE));
			starter.RegisterObjectType("ISZL.F007_DEPARTMENT", typeof(F007_DEPARTMENT));
			starter.RegisterObjectType("ISZL.F008_OMS_TYPE", typeof(F008_OMS_TYPE));
			starter.RegisterObjectType("ISZL.F010_SUBJECT", typeof(F010_SUBJECT));
			starter.RegisterObjectType("ISZL.F011_DOCUMENT_TYPE", typeof(F011_DOCUMENT_TYPE));
			starter.RegisterObjectType("ISZL.F014_DENY_REASON", typeof(F014_DENY_REASON));
			starter.RegisterObjectType("ISZL.F015_FEDERAL_DISTRICT", typeof(F015_FEDERAL_DISTRICT));
			starter.RegisterObjectType("ISZL.F031_ERMO", typeof(F031_ERMO));
			starter.RegisterObjectType("ISZL.F032_TRMO", typeof(F032_TRMO));
			// FOLDER_QUEUE, INTEGRATION_QUEUE and QUEUE_RESPONSE are apart from each other because
			// placement follows the first word of each key.
			starter.RegisterObjectType("ISZL.FOLDER_QUEUE", typeof(FOLDER_QUEUE));
			starter.RegisterObjectType("ISZL.FOND", typeof(FOND));
			starter.RegisterObjectType("ISZL.FREE_BEDS_INFORMATION", typeof(FREE_BEDS_INFORMATION));
			// The HOSPITALIZATION keys are not in strict order, since both HISTORY classes follow
			// HOSPITALIZATION_REFERRAL. CANCEL_HOSPITALIZATION, CANCEL_HOSPITALIZATION_REFERRAL
			// and REPRESENTATIVE_HOSPITALIZATION are separate registrations elsewhere in the list.
			starter.RegisterObjectType("ISZL.HOSPITALIZATION", typeof(HOSPITALIZATION));
			starter.RegisterObjectType("ISZL.HOSPITALIZATION_REFERRAL", typeof(HOSPITALIZATION_REFERRAL));
			starter.RegisterObjectType("ISZL.HOSPITALIZATION_HISTORY", typeof(HOSPITALIZATION_HISTORY));
			starter.RegisterObjectType("ISZL.HOSPITALIZATION_REFERRAL_HISTORY", typeof(HOSPITALIZATION_REFERRAL_HISTORY));
			starter.RegisterObjectType("ISZL.IDENTITY_DOCUMENT", typeof(IDENTITY_DOCUMENT));
			// INSURED and the keys built on it form one run. The two DUMMY classes are distinct
			// from INSURED_POLICY_RECORD and each has its own call.
			starter.RegisterObjectType("ISZL.INSURED", typeof(INSURED));
			starter.RegisterObjectType("ISZL.INSURED_CONTACT", typeof(INSURED_CONTACT));
			starter.RegisterObjectType("ISZL.INSURED_POLICY_RECORD", typeof(INSURED_POLICY_RECORD));
			starter.RegisterObjectType("ISZL.INSURED_POLICY_RECORD_DUMMY", typeof(INSURED_POLICY_RECORD_DUMMY));
			starter.RegisterObjectType("ISZL.INSURED_POLICY_RECORD_DUMMY_CONTACT", typeof(INSURED_POLICY_RECORD_DUMMY_CONTACT));
			starter.RegisterObjectType("ISZL.INSURER_REGION", typeof(INSURER_REGION));
			// Only INTEGRATION_QUEUE is in alphabetical place. INTEGRATION_ERROR,
			// INTEGRATION_FOLDER_LOG, INTEGRATION_MESSAGE_LOG, INTEGRATION_RABBIT_LOG and
			// INTEGRATION_FILE are added after WORKER.
			starter.RegisterObjectType("ISZL.INTEGRATION_QUEUE", typeof(INTEGRATION_QUEUE));
			starter.RegisterObjectType("ISZL.KSG", typeof(KSG));
			starter.RegisterObjectType("ISZL.KSG_V024_LINK", typeof(KSG_V024_LINK));
			starter.RegisterObjectType("ISZL.LISTS_ENTITY", typeof(LISTS_ENTITY));
			starter.RegisterObjectType("ISZL.LISTS_ENTITY_USERS_GROUP", typeof(LISTS_ENTITY_USERS_GROUP));
			starter.RegisterObjectType("ISZL.LPU_VISITS_PLAN", typeof(LPU_VISITS_PLAN));
			starter.RegisterObjectType("ISZL.MEDICAL_RESEARCH_CENTERS", typeof(MEDICAL_RESEARCH_CENTERS));
			starter.RegisterObjectType("ISZL.MKB", typeof(MKB));
			starter.RegisterObjectType("ISZL.MO", typeof(MO));
			starter.RegisterObjectType("ISZL.MO_ATTACHMENT", typeof(MO_ATTACHMENT));
			starter.RegisterObjectType("ISZL.MOTION_IN_HOSPITAL", typeof(MOTION_IN_HOSPITAL));
			// Mixed-case keys such as N001_OnkPrOt keep the class name's exact case. The N numbers
			// skip N009 and N012 because no class with those numbers is listed here.
			starter.RegisterObjectType("ISZL.N001_OnkPrOt", typeof(N001_OnkPrOt));
			starter.RegisterObjectType("ISZL.N002_OnkStad", typeof(N002_OnkStad));
			starter.RegisterObjectType("ISZL.N003_OnkT", typeof(N003_OnkT));
			starter.RegisterObjectType("ISZL.N004_OnkN", typeof(N004_OnkN));
			starter.RegisterObjectType("ISZL.N005_OnkM", typeof(N005_OnkM));
			starter.RegisterObjectType("ISZL.N006_OnkTNM", typeof(N006_OnkTNM));
			starter.RegisterObjectType("ISZL.N007_OnkMrf", typeof(N007_OnkMrf));
			starter.RegisterObjectType("ISZL.N008_OnkMrfRt", typeof(N008_OnkMrfRt));
			starter.RegisterObjectType("ISZL.N010_OnkIgh", typeof(N010_OnkIgh));
			starter.RegisterObjectType("ISZL.N011_OnkIghRt", typeof(N011_OnkIghRt));
			starter.RegisterObjectType("ISZL.N013_OnkLech", typeof(N013_OnkLech));
			starter.RegisterObjectType("ISZL.N014_OnkHir", typeof(N014_OnkHir));
			starter.RegisterObjectType("ISZL.N015_OnkLek_L", typeof(N015_OnkLek_L));
			starter.RegisterObjectType("ISZL.N016_OnkLek_V", typeof(N016_OnkLek_V));
			starter.RegisterObjectType("ISZL.N017_OnkLuch", typeof(N017_OnkLuch));
			starter.RegisterObjectType("ISZL.N018_OnkReas", typeof(N018_OnkReas));
			starter.RegisterObjectType("ISZL.N019_OnkCons", typeof(N019_OnkCons));
			starter.RegisterObjectType("ISZL.N020_OnkLekp", typeof(N020_OnkLekp));
			starter.RegisterObjectType("ISZL.O005_OKOPF", typeof(O005_OKOPF));
			// The ONK_ keys run from ONK_ACCOMPANYING_DISEASES to ONK_VIOLATION_CASE_HISTORY. The
			// four ONK_CANCREGISTER classes are registered separately near the end.
			starter.RegisterObjectType("ISZL.ONK_ACCOMPANYING_DISEASES", typeof(ONK_ACCOMPANYING_DISEASES));
			starter.RegisterObjectType("ISZL.ONK_COMPLETE_TREATMEN_CASE", typeof(ONK_COMPLETE_TREATMEN_CASE));
			starter.RegisterObjectType("ISZL.ONK_CONS", typeof(ONK_CONS));
			starter.RegisterObjectType("ISZL.ONK_DISG", typeof(ONK_DISG));
			starter.RegisterObjectType("ISZL.ONK_INSURED_INFO", typeof(ONK_INSURED_INFO));
			starter.RegisterObjectType("ISZL.ONK_LEK_PR", typeof(ONK_LEK_PR));
			starter.RegisterObjectType("ISZL.ONK_NAPR", typeof(ONK_NAPR));
			starter.RegisterObjectType("ISZL.ONK_PROT", typeof(ONK_PROT));
			starter.RegisterObjectType("ISZL.ONK_SANK", typeof(ONK_SANK));
			starter.RegisterObjectType("ISZL.ONK_TREATMEN_CASE", typeof(ONK_TREATMEN_CASE));
			starter.RegisterObjectType("ISZL.ONK_TREATMENT", typeof(ONK_TREATMENT));
			// ONK_VIOLATION, ONK_VIOLATION_CASE and ONK_VIOLATION_CASE_HISTORY have the same name
			// endings as VIOLATION, VIOLATION_CASE and VIOLATION_CASE_HISTORY lower down, but they
			// are separate classes with separate keys.
			starter.RegisterObjectType("ISZL.ONK_VIOLATION", typeof(ONK_VIOLATION));
			starter.RegisterObjectType("ISZL.ONK_VIOLATION_CASE", typeof(ONK_VIOLATION_CASE));
			starter.RegisterObjectType("ISZL.ONK_VIOLATION_CASE_HISTORY", typeof(ONK_VIOLATION_CASE_HISTORY));
			starter.RegisterObjectType("ISZL.ORGANIZATION", typeof(ORGANIZATION));
			starter.RegisterObjectType("ISZL.OTHER_ORGANIZATION", typeof(OTHER_ORGANIZATION));
			starter.RegisterObjectType("ISZL.PATIENT_CONTACT", typeof(PATIENT_CONTACT));
			starter.RegisterObjectType("ISZL.PATIENT_CONTACT_TYPE", typeof(PATIENT_CONTACT_TYPE));
			starter.RegisterObjectType("ISZL.POLICY", typeof(POLICY));
			starter.RegisterObjectType("ISZL.POLITICAL_DISTRICT", typeof(POLITICAL_DISTRICT));
			starter.RegisterObjectType("ISZL.POST", typeof(POST));
			starter.RegisterObjectType("ISZL.PROCESS_IMPORT_OBJECT", typeof(PROCESS_IMPORT_OBJECT));
			starter.RegisterObjectType("ISZL.PROCESS_OBJECT", typeof(PROCESS_OBJECT));
			starter.RegisterObjectType("ISZL.PROPERTY_CUSTOM_FORM_BASE", typeof(PROPERTY_CUSTOM_FORM_BASE));
			starter.RegisterObjectType("ISZL.QUEUE_RESPONSE", typeof(QUEUE_RESPONSE));
			// RABBIT_RECEIVE_OBJECT and RABBIT_SEND_OBJECT sit together here, while
			// INTEGRATION_RABBIT_LOG is in the unsorted tail.
			starter.RegisterObjectType("ISZL.RABBIT_RECEIVE_OBJECT", typeof(RABBIT_RECEIVE_OBJECT));
			starter.RegisterObjectType("ISZL.RABBIT_SEND_OBJECT", typeof(RABBIT_SEND_OBJECT));
			starter.RegisterObjectType("ISZL.RAJON", typeof(RAJON));
			starter.RegisterObjectType("ISZL.RAJONRT", typeof(RAJONRT));
			starter.RegisterObjectType("ISZL.RECOMMENDATION", typeof(RECOMMENDATION));
			starter.RegisterObjectType("ISZL.RECOMMENDATION_FILE", typeof(RECOMMENDATION_FILE));
			starter.RegisterObjectType("ISZL.REGION", typeof(REGION));
			starter.RegisterObjectType("ISZL.SCHEDULE_ITEM", typeof(SCHEDULE_ITEM));
			// The SCHET_ keys form the longest contiguous run. Nested names such as
			// SCHET_SLUCH_ONK_DIAG and SCHET_USL_ONK_LEK_PR_DATE are each their own class with
			// their own call, not covered by the line of a shorter key.
			starter.RegisterObjectType("ISZL.SCHET", typeof(SCHET));
			starter.RegisterObjectType("ISZL.SCHET_FILE", typeof(SCHET_FILE));
			starter.RegisterObjectType("ISZL.SCHET_SLUCH", typeof(SCHET_SLUCH));
			starter.RegisterObjectType("ISZL.SCHET_SLUCH_ACCOMPLISHED", typeof(SCHET_SLUCH_ACCOMPLISHED));
			starter.RegisterObjectType("ISZL.SCHET_SLUCH_CONS", typeof(SCHET_SLUCH_CONS));
			starter.RegisterObjectType("ISZL.SCHET_SLUCH_DEST", typeof(SCHET_SLUCH_DEST));
			starter.RegisterObjectType("ISZL.SCHET_SLUCH_DS", typeof(SCHET_SLUCH_DS));
			starter.RegisterObjectType("ISZL.SCHET_SLUCH_NAZ", typeof(SCHET_SLUCH_NAZ));
			starter.RegisterObjectType("ISZL.SCHET_SLUCH_ONK", typeof(SCHET_SLUCH_ONK));
			starter.RegisterObjectType("ISZL.SCHET_SLUCH_ONK_DIAG", typeof(SCHET_SLUCH_ONK_DIAG));
			starter.RegisterObjectType("ISZL.SCHET_SLUCH_ONK_PROT", typeof(SCHET_SLUCH_ONK_PROT));
			starter.RegisterObjectType("ISZL.SCHET_SLUCH_SANK", typeof(SCHET_SLUCH_SANK));
			starter.RegisterObjectType("ISZL.SCHET_SLUCH_SANK_EXP", typeof(SCHET_SLUCH_SANK_EXP));
			starter.RegisterObjectType("ISZL.SCHET_USL", typeof(SCHET_USL));
			starter.RegisterObjectType("ISZL.SCHET_USL_NAPR", typeof(SCHET_USL_NAPR));
			starter.RegisterObjectType("ISZL.SCHET_USL_ONK", typeof(SCHET_USL_ONK));
			starter.RegisterObjectType("ISZL.SCHET_USL_ONK_LEK_PR", typeof(SCHET_USL_ONK_LEK_PR));
			starter.RegisterObjectType("ISZL.SCHET_USL_ONK_LEK_PR_DATE", typeof(SCHET_USL_ONK_LEK_PR_DATE));
			starter.RegisterObjectType("ISZL.SCHET_ZAP", typeof(SCHET_ZAP));
			// SELECTION is the type that DispDirectFormationProcess.Run casts its process result
			// to.
			starter.RegisterObjectType("ISZL.SELECTION", typeof(SELECTION));
			starter.RegisterObjectType("ISZL.SELECTION_CONTROL", typeof(SELECTION_CONTROL));
			starter.RegisterObjectType("ISZL.SERVERS_LINK", typeof(SERVERS_LINK));
			starter.RegisterObjectType("ISZL.SERVERS_LINK_LPU", typeof(SERVERS_LINK_LPU));
			starter.RegisterObjectType("ISZL.SMO", typeof(SMO));
			starter.RegisterObjectType("ISZL.SMO_ACT", typeof(SMO_ACT));
			starter.RegisterObjectType("ISZL.SMO_ACT_ITEM", typeof(SMO_ACT_ITEM));
			starter.RegisterObjectType("ISZL.SMO_EXPERTISE_ACT", typeof(SMO_EXPERTISE_ACT));
			starter.RegisterObjectType("ISZL.SMO_EXPERTISE_TYPE", typeof(SMO_EXPERTISE_TYPE));
			starter.RegisterObjectType("ISZL.STREET", typeof(STREET));
			starter.RegisterObjectType("ISZL.STRUCTURE_BED", typeof(STRUCTURE_BED));
			starter.RegisterObjectType("ISZL.SUB_ORGANIZATION", typeof(SUB_ORGANIZATION));
			starter.RegisterObjectType("ISZL.SYNC_SERVERS", typeof(SYNC_SERVERS));
			starter.RegisterObjectType("ISZL.TYPES_OF_CONSULTATIONS", typeof(TYPES_OF_CONSULTATIONS));
			starter.RegisterObjectType("ISZL.USERS", typeof(USERS));
			// The V-prefixed keys are in numeric order and, like the F and N keys, skip numbers
			// with no listed class: V003, V007, V010, V011, V013, V022, V023 and V026.
			starter.RegisterObjectType("ISZL.V001_NOMENCLATURE", typeof(V001_NOMENCLATURE));
			starter.RegisterObjectType("ISZL.V002_PROFILE", typeof(V002_PROFILE));
			starter.RegisterObjectType("ISZL.V004_SPECIALITY", typeof(V004_SPECIALITY));
			starter.RegisterObjectType("ISZL.V005_SEX", typeof(V005_SEX));
			starter.RegisterObjectType("ISZL.V006_MEDICAL_TERMS", typeof(V006_MEDICAL_TERMS));
			starter.RegisterObjectType("ISZL.V008_MEDICAL_TYPE", typeof(V008_MEDICAL_TYPE));
			starter.RegisterObjectType("ISZL.V009_RESULT", typeof(V009_RESULT));
			starter.RegisterObjectType("ISZL.V012_OUTCOME", typeof(V012_OUTCOME));
			starter.RegisterObjectType("ISZL.V014_MEDICAL_FORM", typeof(V014_MEDICAL_FORM));
			starter.RegisterObjectType("ISZL.V015_MEDSPEC", typeof(V015_MEDSPEC));
			starter.RegisterObjectType("ISZL.V016_DISPT", typeof(V016_DISPT));
			starter.RegisterObjectType("ISZL.V017_DISP_RESULT", typeof(V017_DISP_RESULT));
			starter.RegisterObjectType("ISZL.V018_VID_VMP", typeof(V018_VID_VMP));
			starter.RegisterObjectType("ISZL.V019_METOD_VMP", typeof(V019_METOD_VMP));
			starter.RegisterObjectType("ISZL.V020_STRUCTURE_BED", typeof(V020_STRUCTURE_BED));
			starter.RegisterObjectType("ISZL.V021_SPECIALITY", typeof(V021_SPECIALITY));
			starter.RegisterObjectType("ISZL.V024_DoprKr", typeof(V024_DoprKr));
			starter.RegisterObjectType("ISZL.V025_KPC", typeof(V025_KPC));
			starter.RegisterObjectType("ISZL.V027_DISEASE_NATURE_CLASSIFICATION", typeof(V027_DISEASE_NATURE_CLASSIFICATION));
			starter.RegisterObjectType("ISZL.V028_REFERRAL_TYPE", typeof(V028_REFERRAL_TYPE));
			starter.RegisterObjectType("ISZL.V029_RESEARCH_METHOD", typeof(V029_RESEARCH_METHOD));
			starter.RegisterObjectType("ISZL.VARIANCE_REASON", typeof(VARIANCE_REASON));
			starter.RegisterObjectType("ISZL.VIOLATION", typeof(VIOLATION));
			starter.RegisterObjectType("ISZL.VIOLATION_CASE", typeof(VIOLATION_CASE));
			starter.RegisterObjectType("ISZL.VIOLATION_CASE_HISTORY", typeof(VIOLATION_CASE_HISTORY));
			starter.RegisterObjectType("ISZL.VIOLATION_SETTING", typeof(VIOLATION_SETTING));
			starter.RegisterObjectType("ISZL.VIOLATIONS_GROUP_SETTING", typeof(VIOLATIONS_GROUP_SETTING));
			starter.RegisterObjectType("ISZL.VISITS_PLAN", typeof(VISITS_PLAN));
			starter.RegisterObjectType("ISZL.VMP_REFERRAL", typeof(VMP_REFERRAL));
			// WORKER ends the roughly ordered block, and everything below it was appended without
			// sorting. A class's position says nothing about its name, so search by name before
			// adding one.
			starter.RegisterObjectType("ISZL.WORKER", typeof(WORKER));
			// The five INTEGRATION_ log, error and file classes are grouped here, apart from
			// INTEGRATION_QUEUE above.
			starter.RegisterObjectType("ISZL.INTEGRATION_ERROR", typeof(INTEGRATION_ERROR));
			starter.RegisterObjectType("ISZL.INTEGRATION_FOLDER_LOG", typeof(INTEGRATION_FOLDER_LOG));
			starter.RegisterObjectType("ISZL.INTEGRATION_MESSAGE_LOG", typeof(INTEGRATION_MESSAGE_LOG));
			starter.RegisterObjectType("ISZL.INTEGRATION_RABBIT_LOG", typeof(INTEGRATION_RABBIT_LOG));
			starter.RegisterObjectType("ISZL.INTEGRATION_FILE", typeof(INTEGRATION_FILE));
			// REPRESENTATIVE and REPRESENTATIVE_HOSPITALIZATION are registered together in the
			// tail rather than in alphabetical place.
			starter.RegisterObjectType("ISZL.REPRESENTATIVE", typeof(REPRESENTATIVE));
			starter.RegisterObjectType("ISZL.REPRESENTATIVE_HOSPITALIZATION", typeof(REPRESENTATIVE_HOSPITALIZATION));
			// These three DISP_DIRECT classes complete the family that starts higher up in the
			// list.
			starter.RegisterObjectType("ISZL.DISP_DIRECT_BASE", typeof(DISP_DIRECT_BASE));
			starter.RegisterObjectType("ISZL.DISP_DIRECT_GIS", typeof(DISP_DIRECT_GIS));
			starter.RegisterObjectType("ISZL.DISP_DIRECT_GIS_COVID", typeof(DISP_DIRECT_GIS_COVID));
			starter.RegisterObjectType("ISZL.COVID_ACCOMPANY_DS", typeof(COVID_ACCOMPANY_DS));
			starter.RegisterObjectType("ISZL.GENDER_AGE_GROUP", typeof(GENDER_AGE_GROUP));
			starter.RegisterObjectType("ISZL.DICT_PLAN_PM_GROUP", typeof(DICT_PLAN_PM_GROUP));
			// The four ONK_CANCREGISTER keys are contiguous here, away from the main ONK_ run
			// above.
			starter.RegisterObjectType("ISZL.ONK_CANCREGISTER", typeof(ONK_CANCREGISTER));
			starter.RegisterObjectType("ISZL.ONK_CANCREGISTER_ACCOUNTING_TAKE", typeof(ONK_CANCREGISTER_ACCOUNTING_TAKE));
			starter.RegisterObjectType("ISZL.ONK_CANCREGISTER_ACCOUNTING_REMOVAL", typeof(ONK_CANCREGISTER_ACCOUNTING_REMOVAL));
			starter.RegisterObjectType("ISZL.ONK_CANCREGISTER_DIAGNOSIS", typeof(ONK_CANCREGISTER_DIAGNOSIS));
			starter.RegisterObjectType("ISZL.EXCLUSION_REASON", typeof(EXCLUSION_REASON));
			starter.RegisterObjectType("ISZL.SSZ_INFORM", typeof(SSZ_INFORM));
			starter.RegisterObjectType("ISZL.MKB_NAMED_RANGE", typeof(MKB_NAMED_RANGE));
			starter.RegisterObjectType("ISZL.PERSON_INFO_IN", typeof(PERSON_INFO_IN));
			starter.RegisterObjectType("ISZL.PERSON_INFO_Z", typeof(PERSON_INFO_Z));
			// DN_INFO_DIAGNOSIS belongs by name with the DN_INFO classes above but is registered
			// only here.
			starter.RegisterObjectType("ISZL.DN_INFO_DIAGNOSIS", typeof(DN_INFO_DIAGNOSIS));
			// PACKAGE_TYPE and PACKAGE_TYPE_ROLES are the last two calls, so they are registered
			// after every other class in this method.
			starter.RegisterObjectType("ISZL.PACKAGE_TYPE", typeof(PACKAGE_TYPE));
			starter.RegisterObjectType("ISZL.PACKAGE_TYPE_ROLES", typeof(PACKAGE_TYPE_ROLES));
		}
	}
}
