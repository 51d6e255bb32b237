/*
 * Builds derived fields on an appeal before it is saved, and renumbers copies sent to another
 * organization. On the Before stage of a "Save" process whose object is the local
 * APPEAL_TO_CALL_CENTER, it fetches the appeal's number, creation time and organization code. It
 * then generates a number if none is set, and copies the organization ID behind each edited
 * organization reference into the matching ID attribute. The base Notify then runs for every stage
 * and process. SendCopy lets the base build the copy, then regenerates its number from the source
 * appeal's organization code when that code is a non-empty string.
 */
using PriteTra.Common;
using PriteTra.Entities;
using PriteTra.Expression;
using ISZL.Entities;
using System;
using ZENDEZO.Entities;
using VCLib.Common;
using VCLib.EntitiesKernelData;
using VCLib.Processes;
using APPEAL_TO_CALL_CENTER = ISZL.Entities.APPEAL_TO_CALL_CENTER;
using LocalConfiguration = ISZL.Entities.LocalConfiguration;

namespace ISZL.Server.Holders
{
    class AppealSaveHolder : ZENDEZO.Server.Holders.AppealSaveHolder
    {
        /// <summary>
        /// Local work comes before base.Notify, so the base holder sees the appeal with its number
        /// and ID attributes already filled in.
        /// </summary>
        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                case "Save":
                    switch (stage)
                    {
                        case NotifyStage.Before:
                            var obj = process.Object;
                            // The test uses the alias to ISZL.Entities.APPEAL_TO_CALL_CENTER, so
                            // any other object skips straight to the base call.
                            if (obj is APPEAL_TO_CALL_CENTER)
                            {
                                var appeal = obj as APPEAL_TO_CALL_CENTER;
                                var fetchAttributes = new PathsCollection
                                {
                                    APPEAL_TO_CALL_CENTER.siaNumber,
                                    APPEAL_TO_CALL_CENTER.siaDateTimeCreate,
                                    new Path(APPEAL_TO_CALL_CENTER.sipOrganization, ORGANIZATION.siaCode)
                                };
                                // The fetch list names the number, creation time and organization
                                // code, so they are requested before Number is tested below.
                                appeal.FetchAttributes = fetchAttributes;
                                appeal.Fetch();
                                if (appeal.Number.IsNull)
                                {
                                    // When no local organization is configured, the
                                    // null-conditional passes null as the code to GenerateNumber.
                                    appeal.Number.Value = appeal.GenerateNumber(LocalConfiguration.Organization?.Code.Value);
                                }
                                // подстановка кода места возникновения обращения при разборе заявлений без субъектной привязки
                                if (appeal.Fields[APPEAL_TO_CALL_CENTER.sipWayOrganization].WasEdited)
                                {
                                    // Only an edited reference is copied, so an untouched
                                    // reference keeps its stored ID; the ID is read through the
                                    // reference's ORGANIZATION.siaOrganizationID path.
                                    appeal.SetAttribute(APPEAL_TO_CALL_CENTER.siaWayOrganizationID, appeal.GetAttribute(new Path(APPEAL_TO_CALL_CENTER.sipWayOrganization, ORGANIZATION.siaOrganizationID)));
                                }
                                // The returning, main and complaint organization references follow
                                // the same edited-then-copy rule, each into its own ID attribute.
                                if (appeal.Fields[APPEAL_TO_CALL_CENTER.sipReturningMOSMO].WasEdited)
                                {
                                    appeal.SetAttribute(APPEAL_TO_CALL_CENTER.siaReturningMOSMOID, appeal.GetAttribute(new Path(APPEAL_TO_CALL_CENTER.sipReturningMOSMO, ORGANIZATION.siaOrganizationID)));
                                }
                                if (appeal.Fields[APPEAL_TO_CALL_CENTER.sipOrganization].WasEdited)
                                {
                                    appeal.SetAttribute(APPEAL_TO_CALL_CENTER.siaOrganizationID, appeal.GetAttribute(new Path(APPEAL_TO_CALL_CENTER.sipOrganization, ORGANIZATION.siaOrganizationID)));
                                }
                                if (appeal.Fields[APPEAL_TO_CALL_CENTER.sipComplaintOrganization].WasEdited)
                                {
                                    appeal.SetAttribute(APPEAL_TO_CALL_CENTER.siaComplaintOrganizationID, appeal.GetAttribute(new Path(APPEAL_TO_CALL_CENTER.sipComplaintOrganization, ORGANIZATION.siaOrganizationID)));
                                }
                            }
                            break;
                    }
                    break;
            }
            // Reached for every process name and stage, not only the Save Before case above.
            base.Notify(stage, process, processOutput);
        }

        protected override ZENDEZO.Entities.APPEAL_TO_CALL_CENTER SendCopy(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER appealToCopy, OrganizationType toOrgType, Process parentProcess)
        {
            var appealCopy = base.SendCopy(appealToCopy, toOrgType, parentProcess);
            // The as-cast gives null for a base-type appeal; the null-conditional then makes the
            // whole expression null, the string pattern fails and okatoTO stays null.
            var appealIsZL = appealToCopy as APPEAL_TO_CALL_CENTER;
            string okatoTO = null;
            if ((appealIsZL?.GetAttribute(new Path(APPEAL_TO_CALL_CENTER.sipOrganization, ORGANIZATION.siaCode))) is string str)
            {
                okatoTO = str;
            }
            // A missing or empty organization code leaves the number that base.SendCopy assigned
            // unchanged.
            if (!String.IsNullOrEmpty(okatoTO))
            {
                appealCopy.Number.Value = appealCopy.GenerateNumber(okatoTO);
            }
            return appealCopy;
        }
    }
}
