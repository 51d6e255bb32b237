/*
 * Enforces appeal status rules around saves of ZENDEZO.APPEAL_TO_CALL_CENTER. Before a Save, it
 * loads the required attributes and fills an empty number and planned date. It then records a
 * status history row and, if the status changed, handles direct writes, reopening and the
 * status-15 path. Last, it processes a redirection by creating a copy for the other organization
 * type and queuing its save on the same process. After KERNEL_UPDATE it rejects edits to an appeal
 * whose stored status is CLOSED, unless the edit reopens it. The IsAdminCC and IsNotSMO flags come
 * from process data set by AppealSaveNotifyScopedHandler. Copies are saved with avoidInfiniteLoop
 * set, so their own Save skips the redirection step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Common;
using ZENDEZO.Entities;
using ZENDEZO.Entities.Common;
using ZENDEZO.Entities.Enums;
using APPEAL_STATUS = ZENDEZO.Entities.Enums.APPEAL_STATUS;
using ZENDEZO.Entities.Holders;
using VCLib.Common;
using VCLib.Exceptions;
using BASE_USERS = VCLib.Entities.BASE_USERS;
using VCLib.Extensions.BaseObject;
using PriteTra;
using PriteTra.Processes;
using PriteTra.Expression;

namespace ZENDEZO.Server.Holders
{
    public class AppealSaveHolder : HolderBase
    {
        /// <summary>
        /// Resolved in Initialize. SendCopy reads the configured appeal ways from it.
        /// </summary>
        private ComponentInfo appealWayHolder;

        /// <summary>
        /// Thrown when the role flags expected in process data are missing.
        /// </summary>
        private const string notEnougthData = "Недостаточно сведений о роли пользователя!";

        public static readonly ComponentKey Key = new ComponentKey("ZENDEZO", "AppealSaveHolder");
        public override void Initialize(ComponentInfo info)
        {
            base.Initialize(info);
            appealWayHolder = info.Provider.GetComponentInfo(AppealWayHolder.Key);
        }
        public override List<ProcessKey> GetNotifyKeys()
        {
            List<ProcessKey> keys = base.GetNotifyKeys();
            keys.Add(new ProcessKey("Save", "ZENDEZO.APPEAL_TO_CALL_CENTER"));
            keys.Add(new ProcessKey("KERNEL_UPDATE", "ZENDEZO.APPEAL_TO_CALL_CENTER"));
            return keys;
        }

        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                case "Save":
                    switch (stage)
                    {
                        case NotifyStage.Before:
                            var appealToCallCenter = (APPEAL_TO_CALL_CENTER)process.Object;
                            // Only the copy's save queued by SendCopy sets this flag; a missing
                            // value counts as false.
                            bool avoidInfiniteLoop = (bool?)process.GetDataValue("avoidInfiniteLoop") ?? false;

                            // Loads the attributes declared for the save notification context
                            // before the checks below read them.
                            appealToCallCenter.FetchAttributes = appealToCallCenter.GetRequiredAttributes(new SaveNotifyAttributesContext());
                            appealToCallCenter.Fetch(false);

                            // A number is generated only when none is set, so resaving an appeal
                            // keeps its number.
                            if (appealToCallCenter.Number.IsNull)
                                appealToCallCenter.Number.Value = appealToCallCenter.GenerateNumber(null);
                            // An empty planned date is taken from the calculated planned date.
                            if (appealToCallCenter.DataPlan.IsNull)
                            {
                                appealToCallCenter.SetAttribute(APPEAL_TO_CALL_CENTER.siaDataPlan,
                                                               appealToCallCenter.GetAttribute(APPEAL_TO_CALL_CENTER.siaCalculateDatePlan));
                            }

                            // Besides adding a history row, this reports whether the appeal is new
                            // or its status was edited; only then does the switch below run.
                            bool statusChanged = createStatusHistory(appealToCallCenter);
                            if (statusChanged)
                            {
                                switch (appealToCallCenter.Status.Value)
                                {
                                    // A direct written status is turned into PROCESSED at once,
                                    // and a second history row records that step. The changing
                                    // user is the responsible user when that is a USERS, otherwise
                                    // the current user.
                                    case (int)APPEAL_STATUS.WRITE_DIRECT:
                                            appealToCallCenter.Status.Value = (int)APPEAL_STATUS.PROCESSED;
                                            appealToCallCenter.ChangedUser = (appealToCallCenter.ResponsibleUser as USERS) ?? LocalConfiguration.CurrentUser;
                                            createStatusHistory(appealToCallCenter);
                                        break;
                                    // Reopening compares against the stored copy of the appeal.
                                    // Only an administrator may reopen, and only an appeal that is
                                    // stored as CLOSED; each other case throws.
                                    case (int)APPEAL_STATUS.OPEN:
                                        var theSameStatus = appealToCallCenter.GetTheSame<APPEAL_TO_CALL_CENTER>();
                                        theSameStatus.FetchAttributes = new PathsCollection(APPEAL_TO_CALL_CENTER.sichStatus);
                                        theSameStatus.Fetch();
                                        object isAdminCC = process.GetDataValue("IsAdminCC");
                                        if (isAdminCC == null)
                                        {
                                            throw new ClientInformationException(notEnougthData, "Ошибка выполнения операции", PriteTra.Common.UI.MessageBoxIcon.Error);
                                        }
                                        if ((bool)isAdminCC)
                                        {
                                            if (theSameStatus.Status.Value == (int)APPEAL_STATUS.CLOSED)
                                            {
                                                // Reopening queues a delete of the linked accepted
                                                // appeal on the same process and clears the link.
                                                if (!appealToCallCenter.AcceptedAppeal.IsNull)
                                                {
                                                    var baseEntityForDelete = PriteTra.Common.BaseObject.GetInstance("ZENDEZO.APPEAL_TO_CALL_CENTER", appealToCallCenter.AcceptedAppeal.Value);
                                                    process.Add(DeleteProcess.Create(baseEntityForDelete));
                                                    appealToCallCenter.AcceptedAppeal.IsNull = true;
                                                }
                                            }
                                            else
                                            {
                                                throw new ClientInformationException("Открыть обращение возможно только при условии что оно закрыто!" + "\nПроверьте текущий статус обращения", "Ошибка выполнения операции", PriteTra.Common.UI.MessageBoxIcon.Error);
                                            }
                                        }
                                        else
                                        {
                                            throw new ClientInformationException("Открыть обращение может только Администратор КЦ!" + "\nПроверьте свою учётную запись", "Ошибка выполнения операции", PriteTra.Common.UI.MessageBoxIcon.Error);
                                        }
                                        break;
                                    // For status 15, the stored status is read before any change.
                                    case 15:
                                        var theSameStatus2 = appealToCallCenter.GetTheSame<APPEAL_TO_CALL_CENTER>();
                                        theSameStatus2.FetchAttributes = new PathsCollection(APPEAL_TO_CALL_CENTER.sichStatus);
                                        theSameStatus2.Fetch();
                                        // A written appeal with no close date throws for users
                                        // flagged IsNotSMO. Other users continue, and the date is
                                        // filled in at the end of this case.
                                        if (appealToCallCenter.IsWriting)
                                        {
                                            if (appealToCallCenter.DateClose.IsNull)
                                            {
                                                object isSMO = process.GetDataValue("IsNotSMO");
                                                if (isSMO == null)
                                                {
                                                    throw new ClientInformationException(notEnougthData, "Ошибка выполнения операции", PriteTra.Common.UI.MessageBoxIcon.Error);
                                                }
                                                if ((bool)isSMO)
                                                {
                                                    throw new ClientInformationException("Дата закрытия обращения - обязательное поле при закрытии письменного обращения!",
                                                        "Ошибка выполнения операции", PriteTra.Common.UI.MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                        object isAdminCC2 = process.GetDataValue("IsAdminCC");
                                        if (isAdminCC2 == null)
                                        {
                                            throw new ClientInformationException(notEnougthData, "Ошибка выполнения операции", PriteTra.Common.UI.MessageBoxIcon.Error);
                                        }
                                        // For an administrator, SetCloseStatus runs first unless
                                        // the stored status is one of the five WRITE_ statuses.
                                        // Either way, the status then becomes CLOSED with its own
                                        // history row. For other users, the status is whatever
                                        // SetCloseStatus sets.
                                        if ((bool)isAdminCC2)
                                        {
                                            if (theSameStatus2.Status.Value != (int)APPEAL_STATUS.WRITE_ANSWERD &&
                                                theSameStatus2.Status.Value != (int)APPEAL_STATUS.WRITE_BLOCKED &&
                                                theSameStatus2.Status.Value != (int)APPEAL_STATUS.WRITE_DENIED &&
                                                theSameStatus2.Status.Value != (int)APPEAL_STATUS.WRITE_INCORECT &&
                                                theSameStatus2.Status.Value != (int)APPEAL_STATUS.WRITE_WAITED)
                                            {
                                                appealToCallCenter.SetCloseStatus();
                                                createStatusHistory(appealToCallCenter);
                                            }
                                            appealToCallCenter.Status.Value = (int)APPEAL_STATUS.CLOSED;
                                            createStatusHistory(appealToCallCenter);
                                        }
                                        else
                                        {
                                            appealToCallCenter.SetCloseStatus();
                                            createStatusHistory(appealToCallCenter);
                                        }
                                        // Fallback close date when none was given or set by the
                                        // history step.
                                        if (appealToCallCenter.DateClose.IsNull)
                                        {
                                            appealToCallCenter.DateClose.Value = LocalConfiguration.GetDateTime();
                                        }
                                        break;
                                }
                            }
                            // Redirection is handled only when Redirected was edited to a value.
                            // The status is then derived from the redirect type. A value of 0
                            // targets FOND, and any other value targets SMO.
                            if (!avoidInfiniteLoop)
                            {
                                if (appealToCallCenter.Redirected.WasEdited && !appealToCallCenter.Redirected.IsNull)
                                {
                                    appealToCallCenter.Status.Value = APPEAL_TO_CALL_CENTER.AppealStatusStatusByRedirectType(appealToCallCenter.Redirected.Value);
                                    createStatusHistory(appealToCallCenter);
                                    OrganizationType currentUserOrgType = (LocalConfiguration.CurrentUser?.OrganizationType) ?? OrganizationType.OTHER;
                                    OrganizationType toOrgType = appealToCallCenter.Redirected.Value.Equals(0) ? OrganizationType.FOND : OrganizationType.SMO;
                                    // With no current user the type is OTHER, so it never matches
                                    // and a copy is always sent.
                                    if (!(currentUserOrgType == toOrgType))
                                    {
                                        SendCopy(appealToCallCenter, toOrgType, process);
                                        // Unless the IsSendAppeal parameter is true, the original
                                        // is closed after its copy is sent.
                                        if (!GetParameterValueBool("IsSendAppeal", false))
                                        {
                                            appealToCallCenter.Status.Value = (int)APPEAL_STATUS.CLOSED;
                                        }
                                        createStatusHistory(appealToCallCenter);                                     
                                    }
                                    // Clearing Redirected stops the next save from redirecting
                                    // again.
                                    appealToCallCenter.Redirected.IsNull = true;
                                }
                            }
                            break;
                    }
                    break;
                case "KERNEL_UPDATE":
                    switch (stage)
                    {
                        case NotifyStage.After:
                            var appealToCallCenter = (APPEAL_TO_CALL_CENTER)process.Object;

                            var theSameStatus = appealToCallCenter.GetTheSame<APPEAL_TO_CALL_CENTER>();
                            theSameStatus.FetchAttributes = new PathsCollection(APPEAL_TO_CALL_CENTER.sichStatus);
                            theSameStatus.Fetch();

                            // A stored CLOSED appeal may only be updated by changing its status to
                            // OPEN. Any update without a status edit, or with another status,
                            // throws.
                            if (theSameStatus.Status.Value == (int)APPEAL_STATUS.CLOSED)
                            {
                                if (appealToCallCenter.Status.WasEdited)
                                {
                                    if (appealToCallCenter.Status.Value != (int)APPEAL_STATUS.OPEN)
                                        throw new ClientInformationException("Обращение закрыто, редактирование запрещено", "Ошибка выполнения операции", PriteTra.Common.UI.MessageBoxIcon.Error);
                                }
                                else
                                    throw new ClientInformationException("Обращение закрыто, редактирование запрещено", "Ошибка выполнения операции", PriteTra.Common.UI.MessageBoxIcon.Error);
                            }
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Does nothing and returns false unless the appeal is new or its status was edited.
        /// Otherwise it appends an APPEAL_STATUSES child. It copies the user and date from the
        /// appeal only if those were edited, and fills Result from the result choice. It then
        /// writes the child's user, date and status back onto the appeal, so those appeal fields
        /// match the latest history row.
        /// </summary>
        private static bool createStatusHistory(APPEAL_TO_CALL_CENTER appeal)
        {
            if (appeal.IsNew || appeal.Status.WasEdited)
            {
                // Closing without a close date stamps the current date and time.
                if (appeal.Status.Value == (int)APPEAL_STATUS.CLOSED && appeal.DateClose.IsNull)
                {
                    appeal.DateClose.Value = LocalConfiguration.GetDateTime();
                }
                APPEAL_STATUSES status = appeal.AppealStatusess.AddNewChild() as APPEAL_STATUSES;
                if (appeal.Fields[APPEAL_TO_CALL_CENTER.sipChangedUser].WasEdited && appeal.ChangedUser != null)
                {
                    status.Users = (BASE_USERS)appeal.ChangedUser;
                }
                if (appeal.StatusModificationDate.WasEdited && !appeal.StatusModificationDate.IsNull)
                {
                    status.DateTime.Value = appeal.StatusModificationDate.Value;
                }
                if (!appeal.Status.IsNull)
                {
                    status.Status.Value = appeal.Status.Value;
                }
                status.Result.Value = appeal.GetAttributeAsString(APPEAL_TO_CALL_CENTER.sichResultChoice);
                appeal.SetAttribute(APPEAL_TO_CALL_CENTER.sipChangedUser, status.GetAttribute(APPEAL_STATUSES.sipUsers));
                appeal.SetAttribute(APPEAL_TO_CALL_CENTER.siaStatusModificationDate, status.GetAttribute(APPEAL_STATUSES.siaDateTime));
                appeal.SetAttribute(APPEAL_TO_CALL_CENTER.sichStatus, status.GetAttribute(APPEAL_STATUSES.sichStatus));
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns null and sends nothing when Otv_t is 3 or 4. Otherwise it creates a new appeal
        /// through the original's Apartment and links it from AcceptedAppeal. It copies fields
        /// under the redirect copy context and sets status, answer type and way for the target
        /// organization type. It then queues the copy's save on the parent process and returns the
        /// copy.
        /// </summary>
        protected virtual APPEAL_TO_CALL_CENTER SendCopy(APPEAL_TO_CALL_CENTER appealToCopy, OrganizationType toOrgType, Process parentProcess)
        {
            if (!(appealToCopy.Otv_t.Value.Equals(3) || appealToCopy.Otv_t.Value.Equals(4)))
            {
                var appealCopy = (APPEAL_TO_CALL_CENTER)appealToCopy.Apartment.GetInstance(appealToCopy.Description, true);
                appealToCopy.AcceptedAppeal.Value = appealCopy.AppealToCallCenterID.Value;
                VCLib.Common.CopyFieldsContext context = new VCLib.Common.CopyFieldsContext { Context = APPEAL_TO_CALL_CENTER.SendCopyOnRedirectContext };
                VCLib.Common.Utilities.CopyFields(appealToCopy, appealCopy, true, context);
                // The way organization is set only when the current user has an OrganizationID.
                if (LocalConfiguration.CurrentUser?.OrganizationID is Guid)
                    appealCopy.WayOrganizationID.Value = (Guid)LocalConfiguration.CurrentUser?.OrganizationID;
                appealCopy.Status.Value = APPEAL_TO_CALL_CENTER.AppealStatusStatusByRedirectType(appealToCopy.Redirected.Value);
                if (toOrgType == OrganizationType.SMO)
                {
                    appealCopy.Otv_t.Value = (int)AnswerTypes.SMO;
                    // Uses the first way configured for FOMS_INNER. With none configured, the
                    // redirect fails with a client error.
                    if (appealWayHolder.Get<Entities.Holders.AppealWayHolder>().TryGetValue((int)AppealWaysTypes.FOMS_INNER, out var appealWays) && appealWays.Count > 0)
                        appealCopy.Way = appealWays.First();
                    else
                        throw new ClientInformationException("Для данного кода вендера (ФОМС) нет настроенного источника поступления", "Ошибка при перенаправлении обращения", PriteTra.Common.UI.MessageBoxIcon.Error);
                }
                else if (toOrgType == OrganizationType.FOND)
                {
                    appealCopy.Otv_t.Value = (int)AnswerTypes.FOMS;
                    // Same lookup for OTHER_FOMS when the target is FOND.
                    if (appealWayHolder.Get<Entities.Holders.AppealWayHolder>().TryGetValue((int)AppealWaysTypes.OTHER_FOMS, out var appealWays) && appealWays.Count > 0)
                        appealCopy.Way = appealWays.First();
                    else
                        throw new ClientInformationException("Для данного кода вендера (Иная организация) нет настроенного источника поступления", "Ошибка при перенаправлении обращения", PriteTra.Common.UI.MessageBoxIcon.Error);
                }

                // avoidInfiniteLoop makes the copy's own Before-Save skip the redirection block,
                // so the copy cannot redirect back.
                var saveProcess = SaveProcess.Create(appealCopy);
                saveProcess.SetDataValue("avoidInfiniteLoop", true);
                parentProcess.Add(saveProcess);
                return appealCopy;
            }
            return null;
        }
    }
}
