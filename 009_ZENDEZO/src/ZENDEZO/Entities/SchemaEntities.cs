/*
 * Registers fourteen ZENDEZO entity names with their data-object classes on a Starter.
 */
using PriteTra.Common;

namespace ZENDEZO.Entities
{
    public static class SchemaEntities
    {
        public const string SchemaName = "ZENDEZO";

        /// <summary>
        /// Each string must equal the entity name the class passes to its base constructor and uses
        /// in GetInstance, as DICT_SERVICE_MO does with its _Entity constant. Renaming one side
        /// without the other breaks the match, and a class missing from this list gets no entry
        /// here.
        /// </summary>
        public static void RegisterObjectTypes(Starter starter)
        {
            starter.RegisterObjectType( "ZENDEZO.APPEAL_WAY", typeof(APPEAL_WAY) );
            starter.RegisterObjectType( "ZENDEZO.APPEAL_TYPE", typeof(APPEAL_TYPE) );
            starter.RegisterObjectType( "ZENDEZO.APPEAL_THEME", typeof(APPEAL_THEME) );
            starter.RegisterObjectType( "ZENDEZO.DEFAULT_APPEAL_TYPE_FEATURE", typeof(DEFAULT_APPEAL_TYPE_FEATURE) );
            starter.RegisterObjectType( "ZENDEZO.APPEAL_FILE", typeof(APPEAL_FILE) );
            starter.RegisterObjectType( "ZENDEZO.APPEAL_STATUSES", typeof(APPEAL_STATUSES) );
            starter.RegisterObjectType( "ZENDEZO.APPEAL_TO_CALL_CENTER", typeof(APPEAL_TO_CALL_CENTER) );
            starter.RegisterObjectType( "ZENDEZO.APPEAL_COMPLAINTS", typeof(APPEAL_COMPLAINTS) );
            starter.RegisterObjectType( "ZENDEZO.PERSON_INFO", typeof(PERSON_INFO) );
            starter.RegisterObjectType( "ZENDEZO.PERSON_INFO_Z", typeof(PERSON_INFO_Z) );
            starter.RegisterObjectType( "ZENDEZO.PERSON_INFO_IN", typeof(PERSON_INFO_IN) );
            starter.RegisterObjectType( "ZENDEZO.DICT_INSURANCE_AGENT", typeof(DICT_INSURANCE_AGENT) );
            starter.RegisterObjectType( "ZENDEZO.DICT_SERVICE_MO", typeof(DICT_SERVICE_MO) );
            starter.RegisterObjectType( "ZENDEZO.USERS", typeof(USERS) );
        }
    }
}
