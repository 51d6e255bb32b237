/*
 * Extends the platform users holder so each cached user also carries branch, organization, post
 * and role details. The constructor sets the stored entity to USERS, and GetRequiredAttributes
 * adds attribute paths to the base set: the branch's codes, name and divisions, the organization
 * in full and by subtype, the post's branch code, role names and module types, and insurance agent
 * fields.
 */
using ISZL.Entities;
using PriteTra.Expression;
using VCLib.Entities;

namespace ISZL.Server
{
    public class UsersHolder : PriteTra.Server.Holders.UsersHolder
    {
        public UsersHolder()
        {
            // Entries are stored as this application's USERS entity.
            this.storedEntity = USERS.DataType.ToShortString();
        }

        protected override PathsCollection GetRequiredAttributes()
        {
            PathsCollection colRP = base.GetRequiredAttributes();
            //по умолчанию филиал
            colRP.Add(new Path(USERS.sipBranch, BRANCH.sipF003Mo, F003_MO.siaMCOD));
            colRP.Add(new Path(USERS.sipBranch, BRANCH.sipF003Mo, F003_MO.siaNAM_MOK));
            colRP.Add(new Path(USERS.sipBranch, BRANCH.sipVCLibDivisions));
            colRP.Add(new Path(USERS.sipBranch, BRANCH.siaBR_CODE));
            colRP.Add(new Path(USERS.sipBranch, BRANCH.siaNAME));

            // Step.All requests every attribute of the organization, here directly and on the next
            // line qualified as an MO.
            colRP.Add(new Path(USERS.sipOrganization, Step.All));
            colRP.Add(new Path(USERS.sipOrganization, new StepAs(MO.DataType.ToShortString()), Step.All));
            colRP.Add(new Path(USERS.sipBranch, BRANCH.siaBR_CODE));
            //по умолчанию отделение
            colRP.Add(new Path(USERS.sipPost, POST.sipDivision, DIVISION.sipBranch, BRANCH.sipF003Mo,
                F003_MO.siaMCOD));

            //роли
            colRP.Add(new Path(BASE_USERS.sicUSER_ROLES, USERS_ROLES.sipRoleID, ROLES.sicROLE_MODULES,
                ROLE_CLIENT_MODULES.sipClientModuleID,
                CLIENT_MODULES.siaModuleType));
            colRP.Add(new Path(BASE_USERS.sicUSER_ROLES, USERS_ROLES.sipRoleID, ROLES.siaRoleName));
            colRP.Add(new Path(BASE_USERS.sicUSER_ROLES, USERS_ROLES.sipRoleID, ROLES.siaRoleDesc));
            //организация, которой принадлежит пользователь
            colRP.Add(new Path(USERS.sipOrganization, new StepAs(MO.DataType.ToShortString()), MO.sipF003Mo, F003_MO.siaMCOD));
            colRP.Add(new Path(USERS.sipOrganization, new StepAs(MO.DataType.ToShortString()), MO.sipF003Mo, F003_MO.siaNAM_MOK));
            // Each StepAs path applies to one organization subtype: MO reaches its F003 record,
            // FOND its F_001_Tfoms record and SMO its F_002_Smo record, each with all attributes.
            colRP.Add(new Path(USERS.sipOrganization, new StepAs(MO.DataType.ToShortString()), MO.sipF003Mo, Step.All));
            colRP.Add(new Path(USERS.sipOrganization, new StepAs(FOND.DataType.ToShortString()), FOND.sipF_001_Tfoms, Step.All));
            colRP.Add(new Path(USERS.sipOrganization, new StepAs(SMO.DataType.ToShortString()), SMO.sipF_002_Smo, Step.All));

            // поля КПК
            colRP.Add(new Path(ZENDEZO.Entities.USERS.sipDictInsuranceAgent, ZENDEZO.Entities.DICT_INSURANCE_AGENT.siaFIO));
            // Both insurance agent fields come through the DictInsuranceAgent link of the ZENDEZO
            // USERS entity, not the ISZL one.
            colRP.Add(new Path(ZENDEZO.Entities.USERS.sipDictInsuranceAgent, ZENDEZO.Entities.DICT_INSURANCE_AGENT.sichDegree));

            return colRP;
        }
    }
}
