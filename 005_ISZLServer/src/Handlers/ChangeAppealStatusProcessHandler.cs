/*
 * Handles "ChangeAppealStatusProcess". The base status change runs first. Then only the appeal's
 * Otv_t value is reloaded. When the local organization is a FOND and Otv_t is 2, it becomes 1;
 * when it is an SMO and Otv_t is 1, it becomes 2. In either case the appeal is assigned to the
 * local organization. The appeal is saved every time.
 */
using System;
using System.Collections.Generic;

using ZENDEZO.Entities;

using VCLib.Common;
using VCLib.Server;

using PriteTra.Common;
using PriteTra.DataAccess;
using PriteTra.Expression;
using ISZL.Entities;
using LocalConfiguration = ISZL.Entities.LocalConfiguration;

namespace ISZL.Server.Handlers
{
    public class ChangeAppealStatusProcessHandler : ZENDEZO.Server.ChangeAppealStatusProcessHandler
    {
        public override List<ProcessKey> GetProcessKeys()
        {
            var kys = base.GetProcessKeys();
            kys.Add(new ProcessKey("ChangeAppealStatusProcess", null));
            return kys;
        }

        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                case "ChangeAppealStatusProcess":
                    var ca = (ISZL.Entities.APPEAL_TO_CALL_CENTER)process.Object;
                    base.ChangeAppealStatus(ca, processOutput, process);

                    // The fetch list is replaced with Otv_t alone, so this Fetch reloads just that
                    // attribute after the base status change.
                    ca.FetchAttributes = new PathsCollection();
                    ca.FetchAttributes.Add(new Path(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sichOtv_t));
                    ca.Fetch();
                    // Any other organization type or Otv_t value skips both branches, and only
                    // Save runs.
                    if (LocalConfiguration.Organization is ISZL.Entities.FOND && ca.Otv_t.Value.Equals(2))
                    {
                        ca.Otv_t.Value = 1;
                        ca.Organization = LocalConfiguration.Organization;
                    }
                    else if (LocalConfiguration.Organization is ISZL.Entities.SMO && ca.Otv_t.Value.Equals(1))
                    {
                        ca.Otv_t.Value = 2;
                        ca.Organization = LocalConfiguration.Organization;
                    }
                    // Save runs whether or not Otv_t or Organization were changed.
                    ca.Save();
                    break;
            }
        }
    }
}
