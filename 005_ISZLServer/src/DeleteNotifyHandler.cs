/*
 * Hooks into delete processes of the server's entities. For most entity types it first loads
 * dependent references and collections of the object being deleted and detaches them; for a few it
 * aborts the delete under set conditions, and for others it queues a stored-procedure process
 * keyed by the object's primary key. GetNotifyKeys registers the handler for the Delete process,
 * and Notify then dispatches on the runtime type of process.Object through an else-if chain, so
 * only the first matching branch runs. In every fetching branch the FetchAttributes list is set
 * before Fetch, and the detach calls come after it.
 */
using System;
using System.Collections.Generic;

using PriteTra.Schema;
using VCLib.Expressions;
using PriteTra.Expression;
using VCLib.Common;

using PriteTra.Common;
using ZENDEZO.Entities;
using VCLib.Entities;
using ISZL.Entities;
using VCLib.Server.Expressions;
using VCLib.Tools;
using PriteTra.Processes;
using System.Collections;

namespace ISZL.Server
{
    class DeleteNotifyHandler : BaseHandler
    {
        /// <summary>
        /// Extends the base key list rather than replacing it, so keys from BaseHandler stay
        /// registered alongside Delete.
        /// </summary>
        public override List<ProcessKey> GetNotifyKeys()
        {
            List<ProcessKey> keys = base.GetNotifyKeys();

            keys.Add(new ProcessKey("Delete"));

            return keys;
        }


        public override void Notify(NotifyStage stage, VCLib.Common.Process process, ProcessOutput processOutput)
        {
            // Acts only at the Process stage and only when the process carries a BaseObject; any
            // other stage or object type returns without effect.
            if (stage == NotifyStage.Process && process.Object is BaseObject)
            {
                BaseObject obj = (BaseObject)process.Object;

                if (process.Name == "Delete")
                {
                    if (obj is ADDING_DOCUMENT)
                    {
                        ADDING_DOCUMENT examDoc = (ADDING_DOCUMENT)obj;
                        // A new PathsCollection replaces any earlier fetch list, so only the paths
                        // added here are requested by Fetch.
                        examDoc.FetchAttributes = new PathsCollection();
                        examDoc.FetchAttributes.Add(ADDING_DOCUMENT.silAddingDocumentFile);
                        examDoc.FetchAttributes.Add(ADDING_DOCUMENT.sicAddDocumentLinkRoless);
                        examDoc.Fetch();
                        // Runs after the fetch: the file reference is nulled and the link
                        // collection emptied, so the object no longer points at them as the delete
                        // goes on.
                        examDoc.AddingDocumentFile = null;
                        examDoc.AddDocumentLinkRoless.RemoveAll();
                    }
                    else if (obj is NEWS_BOX)
                    {
                        NEWS_BOX examDoc = (NEWS_BOX)obj;
                        examDoc.FetchAttributes = new PathsCollection();
                        examDoc.FetchAttributes.Add(NEWS_BOX.sicNewsBoxLinkModules);
                        examDoc.FetchAttributes.Add(NEWS_BOX.sicNewsBoxLinkUserss);
                        examDoc.FetchAttributes.Add(NEWS_BOX.sicNewsBoxLinkAddDocuments);
                        examDoc.Fetch();
                        // Each of the three collections fetched above is emptied before the delete
                        // proceeds.
                        examDoc.NewsBoxLinkAddDocuments.RemoveAll();
                        examDoc.NewsBoxLinkModules.RemoveAll();
                        examDoc.NewsBoxLinkUserss.RemoveAll();
                    }
                    else if (obj is CANCEL_HOSPITALIZATION || obj is CANCEL_HOSPITALIZATION_REFERRAL)
                    {
                        // Deletion is allowed only when the process carries a Delete parameter
                        // equal to true; a missing parameter or false aborts the process. The
                        // value must be a boxed bool, since it is cast directly.
                        if (process.GetParameterValue("Delete") == null || !(bool)process.GetParameterValue("Delete"))
                        {
                            process.Abort("Удаление запрещено!");
                        }
                    }
                    else if (obj is HOSPITALIZATION)
                    {
                        HOSPITALIZATION examDoc = (HOSPITALIZATION)obj;
                        examDoc.FetchAttributes = new PathsCollection();
                        // The path runs from the hospitalization through its referral to the
                        // referral's own hospitalization link, so both sides of the relation are
                        // loaded before the reference is cleared.
                        examDoc.FetchAttributes.Add(new PriteTra.Expression.Path(HOSPITALIZATION.silHospitalizationReferral, HOSPITALIZATION_REFERRAL.sipHospitalization));
                        examDoc.Fetch(true);
                        examDoc.HospitalizationReferral = null;
                    }
                    else if (obj is ISZL.Entities.APPEAL_TO_CALL_CENTER)
                    {
                        ISZL.Entities.APPEAL_TO_CALL_CENTER appeal = (ISZL.Entities.APPEAL_TO_CALL_CENTER)obj;
                        appeal.FetchAttributes = new PathsCollection(
                        new PriteTra.Expression.Path(ISZL.Entities.APPEAL_TO_CALL_CENTER.sicAppealStatusess)
                        , new PriteTra.Expression.Path(ISZL.Entities.APPEAL_TO_CALL_CENTER.sicAppealFiles)
                                    , new PriteTra.Expression.Path(ISZL.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoZ)
                                    , new PriteTra.Expression.Path(ISZL.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoIn));
                        appeal.Fetch();
                        // Both person references are cleared and both collections emptied only
                        // after Fetch, because the four paths above are what Fetch was asked to
                        // load.
                        appeal.PersonInfoZ = null;
                        appeal.PersonInfoIn = null;
                        appeal.AppealStatusess.RemoveAll();
                        appeal.AppealFiles.RemoveAll();
                    }
                    else if (obj is DN_ITEM)
                    {
                        DN_ITEM plan = (DN_ITEM)obj;
                        // Loads the presences and facts collections so the two RemoveAll calls
                        // below act on fetched data.
                        plan.FetchAttributes = new PathsCollection(new PriteTra.Expression.Path(DN_ITEM.sicPresences), new PriteTra.Expression.Path(DN_ITEM.sicDnFacts));
                        plan.Fetch();
                        plan.Presences.RemoveAll();
                        plan.DnFacts.RemoveAll();
                    }
                    else if (obj is SELECTION selection)
                    {
                        selection.FetchAttributes = new PathsCollection();
                        selection.FetchAttributes.Add(SELECTION.sicDispDirectLinks);
                        selection.Fetch();
                        selection.DispDirectLinks.RemoveAll();
                    }
                    else if (obj is SELECTION_CONTROL selectionControl)
                    {
                        selectionControl.FetchAttributes = new PathsCollection();
                        selectionControl.FetchAttributes.Add(SELECTION_CONTROL.sicSelections);
                        selectionControl.Fetch();
                        selectionControl.Selections.RemoveAll();
                    }
                    else if (obj is DICT_PLAN_PM dictPlanPm)
                    {
                        dictPlanPm.FetchAttributes = new PathsCollection();
                        // Fetches through the selection control into its selections, which the
                        // check below needs.
                        dictPlanPm.FetchAttributes.Add(new PriteTra.Expression.Path(DICT_PLAN_PM.silSelectionControl, SELECTION_CONTROL.sicSelections));
                        dictPlanPm.Fetch();
                        // With no selection control the null-conditional yields null, and null > 0
                        // is false, so the delete goes on. It is aborted only when a control
                        // exists and holds at least one selection, e.g. Count 2.
                        if (dictPlanPm.SelectionControl?.Selections.Count > 0)
                        {
                            process.Abort("Удаление запрещено из-за существующего отбора для данного плана профилактических мероприятий.");
                        }
                    }
                    else if (obj is DN_INFO_FILE dnInfoFile)
                    {
                        dnInfoFile.FetchAttributes = new PathsCollection();
                        dnInfoFile.FetchAttributes.Add(new PriteTra.Expression.Path(DN_INFO_FILE.sicDnInfos));
                        dnInfoFile.Fetch();
                        dnInfoFile.DnInfos.RemoveAll();
                    }
                    else if (obj is DISP_DIRECT_FILE)
                    {
                        // For this and the branches below no fetch is done. Instead a
                        // stored-procedure process is added to the current process, with the
                        // object's primary key as its single parameter.
                        Hashtable @params = new Hashtable();
                        @params.Add("@FileID", obj.PrimaryKey);
                        process.Add(ExecStoredProcedureProcess.Create("sp_DispDirectFileDel", @params));
                    }
                    else if (obj is SMO_EXPERTISE_ACT smoExpertiseAct)
                    {
                        Hashtable @params = new Hashtable();
                        @params.Add("ActID", smoExpertiseAct.PrimaryKey);
                        process.Add(ExecStoredProcedureProcess.Create("sp_DropSmoAct", @params));
                    }
                    else if (obj is SCHET schet)
                    {
                        Hashtable @params = new Hashtable();
                        @params.Add("@SchetID", schet.PrimaryKey);
                        // Same pattern as the file branches, keyed by the SCHET primary key under
                        // @SchetID.
                        process.Add(ExecStoredProcedureProcess.Create("sp_SchetDelete", @params));
                    }
                    else if (obj is DISP_DIRECT_FACT_FILE)
                    {
                        Hashtable @params = new Hashtable();
                        @params.Add("@FileID", obj.PrimaryKey);
                        process.Add(ExecStoredProcedureProcess.Create("sp_DispDirectFactFileDel", @params));
                    }
                }
            }
        }

    }
}
