/*
 * Adds the Save process of ISZL.APPEAL_TO_CALL_CENTER to the notify keys of
 * IsStoredFieldInitializer. After a save, it reads the mapping stored under
 * IsStoredMappingAttributes in the entity's description custom data and applies it to the saved
 * object through ParseAndSetStoredFieldsFromCustom, then hands every stage on to the base handler.
 */
using System;
using System.Collections.Generic;
using PriteTra.Common.Fields;
using PriteTra.Common;
using PriteTra.Expression;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Exceptions;
using VCLib.SDProcessing;
using ISZL.Entities;
using PriteTra.Common.UI;
using PriteTra.Description;
using ProcessKey = PriteTra.Common.ProcessKey;

namespace ISZL.Server.Handlers
{
    internal class AppealStoredSaveHandler : ISZL.Server.Handlers.Web.IsStoredFieldInitializer
    {
        public override System.Collections.Generic.List<PriteTra.Common.ProcessKey> GetNotifyKeys()
        {
            System.Collections.Generic.List<PriteTra.Common.ProcessKey> allKeys = base.GetNotifyKeys();
            allKeys.Add(new PriteTra.Common.ProcessKey("Save", "ISZL.APPEAL_TO_CALL_CENTER"));
            return allKeys;
        }

        public override void Notify(PriteTra.Common.NotifyStage stage, VCLib.Common.Process process, VCLib.Common.ProcessOutput processOutput)
        {
            switch (stage)
            {
                case PriteTra.Common.NotifyStage.After:
                    ISZL.Entities.APPEAL_TO_CALL_CENTER entity = process.Object as ISZL.Entities.APPEAL_TO_CALL_CENTER;
                    // The as-cast means objects of any other type are skipped silently instead of
                    // failing.
                    if (entity != null)
                    {
                        PriteTra.Description.IObjectDescription description = PriteTra.Common.BaseObject.GetObjectDescription(entity.DataIndex);
                        ParseAndSetStoredFieldsFromCustom(entity, description.Custom[IsStoredMappingAttributes]);
                    }
                    break;
            }
            // Reached for every stage, so base handling runs after the stored fields have been
            // set.
            base.Notify(stage, process, processOutput);
        }
    }
}
