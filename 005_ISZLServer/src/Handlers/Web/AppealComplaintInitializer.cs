/*
 * Listens to both WebInitObjectProcess and Save of ISZL.APPEAL_COMPLAINTS. After either one, it
 * applies the stored-field mapping from the description's custom data under
 * IsStoredMappingAttributes to the object. Stored fields are therefore filled both when a web form
 * initialises the object and when it is saved, and base handling always runs afterwards.
 */
using System;
using PriteTra.Common;
using VCLib.Common;
using VCLib.SDProcessing;
using ISZL.Entities;
using PriteTra.Description;
using ProcessKey = PriteTra.Common.ProcessKey;

namespace ISZL.Server.Handlers.Web
{
    internal class AppealComplaintInitializer : IsStoredFieldInitializer
    {
        public override System.Collections.Generic.List<PriteTra.Common.ProcessKey> GetNotifyKeys()
        {
            System.Collections.Generic.List<PriteTra.Common.ProcessKey> allKeys = base.GetNotifyKeys();
            allKeys.Add(new PriteTra.Common.ProcessKey("WebInitObjectProcess", "ISZL.APPEAL_COMPLAINTS"));
            allKeys.Add(new PriteTra.Common.ProcessKey("Save", "ISZL.APPEAL_COMPLAINTS"));
            return allKeys;
        }

        public override void Notify(PriteTra.Common.NotifyStage stage, VCLib.Common.Process process, VCLib.Common.ProcessOutput processOutput)
        {
            switch (stage)
            {
                case PriteTra.Common.NotifyStage.After:
                    // Only these two process names are handled; other keys registered by the base
                    // class pass through unchanged.
                    switch (process.Name)
                    {
                        case "Save":
                        case "WebInitObjectProcess":
                            // Direct cast: an object of another type throws InvalidCastException,
                            // and a null object fails when DataIndex is read.
                            ISZL.Entities.APPEAL_COMPLAINTS obj = (ISZL.Entities.APPEAL_COMPLAINTS)process.Object;
                            PriteTra.Description.IObjectDescription description = PriteTra.Common.BaseObject.GetObjectDescription(obj.DataIndex);
                            ParseAndSetStoredFieldsFromCustom(obj, description.Custom[IsStoredMappingAttributes]);
                            break;
                    }
                    break;
            }
            base.Notify(stage, process, processOutput);
        }
    }
}
