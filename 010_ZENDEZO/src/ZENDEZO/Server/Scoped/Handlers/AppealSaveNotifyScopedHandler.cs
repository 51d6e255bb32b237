/*
 * Before a Save of an appeal whose status was edited, determines the current user's role from the
 * client modules available in the scope. It stores the result as the IsAdminCC and IsNotSMO
 * process data values. AppealSaveHolder reads those values when reopening an appeal or processing
 * status 15. Nothing is set for other statuses or when the status is unchanged.
 */
using PriteTra.Common;
using PriteTra.Common.Fields;
using System;
using System.Collections.Generic;
using ZENDEZO.Entities;
using ZENDEZO.Entities.Enums;
using APPEAL_STATUS = ZENDEZO.Entities.Enums.APPEAL_STATUS;
using VCLib.Common;
using VCLib.Common.Holders.ClientModules;
using VCLib.Exceptions;
using VCLib.Extensions.BaseObject;
using VCLib.WebApi.Scoped.Handlers;
using VCLib.WebApi.Scoped.Holders;

namespace ZENDEZO.Server.Scoped.Handlers
{
    internal class AppealSaveNotifyScopedHandler : BaseHandler, IScopedHandler
    {
        public static readonly ComponentKey Key = new ComponentKey("ZENDEZO", "AppealSaveNotifyScopedHandler");

        /// <summary>
        /// Resolved in Initialize and used to check which client modules the current user has.
        /// </summary>
        private ComponentInfo _clientModuleHolder;

        public override void Initialize(ComponentInfo info)
        {
            base.Initialize(info);
            _clientModuleHolder = info.Provider.GetComponentInfo(ClientModulesHolder.Key);
        }

        public override List<ProcessKey> GetNotifyKeys()
        {
            var keys = base.GetNotifyKeys();
            keys.Add(new ProcessKey("Save", "ZENDEZO.APPEAL_TO_CALL_CENTER"));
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
                            {
                                var obj = process.Object as APPEAL_TO_CALL_CENTER;
                                // Saves of other object types are ignored.
                                if (obj == null)
                                    return;
                                if (obj.Status.WasEdited)
                                {
                                    // The user counts as an administrator when the
                                    // CallCenterAdminClientModule is available.
                                    bool isAdminCC = _clientModuleHolder.Get<ClientModulesHolder>().TryGetModule(
                                        new ComponentKey("ZENDEZO", "CallCenterAdminClientModule"),
                                        out _);
                                    if (obj.Status.Value == (int)APPEAL_STATUS.OPEN)
                                    {
                                        // Reopening needs only the administrator flag.
                                        process.SetDataValue("IsAdminCC", isAdminCC);
                                    }
                                    // IsNotSMO is true only when none of the three SMO operator
                                    // modules is available and the user is not an administrator.
                                    // For example, a second-level SMO operator gets false, and a
                                    // user with none of these modules gets true.
                                    if (obj.Status.Value == 15)
                                    {
                                        bool isNotSmo =
                                            !_clientModuleHolder.Get<ClientModulesHolder>().TryGetModule(
                                                new ComponentKey("ZENDEZO", "CallCenterSmoFirstLevelOperatorClientModule"),
                                                out _)
                                            &&
                                            !_clientModuleHolder.Get<ClientModulesHolder>().TryGetModule(
                                                new ComponentKey("ZENDEZO", "CallCenterSmoSecondLevelOperatorClientModule"),
                                                out _)
                                            &&
                                            !_clientModuleHolder.Get<ClientModulesHolder>().TryGetModule(
                                                new ComponentKey("ZENDEZO", "CallCenterSmoThirdLevelOperatorClientModule"),
                                                out _)
                                            &&
                                            !isAdminCC;
                                        process.SetDataValue("IsNotSMO", isNotSmo);
                                        process.SetDataValue("IsAdminCC", isAdminCC);
                                    }
                                }
                            }
                            break;
                    }
                    break;
            }
        }
    }
}
