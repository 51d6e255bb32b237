/*
 * Implements ProlongAppealProcess. It loads an appeal's plan dates and sets the second plan date
 * from the first: one day later for a non-writing appeal, and for a writing appeal 19 days later
 * if it is addressed to the boss or 29 days otherwise. It then saves the appeal.
 */
using System;
using System.Collections.Generic;
using PriteTra.Common;
using ZENDEZO.Entities;
using VCLib.Common;

namespace ZENDEZO.Server.Handlers
{
  public class ProlongAppealProcessHandler : BaseHandler
  {
    public override List<ProcessKey> GetProcessKeys()
    {
      List<ProcessKey> processKeys = base.GetProcessKeys();
      // The null entity name registers the handler on the process name alone.
      processKeys.Add(new ProcessKey("ProlongAppealProcess", (string) null));
      return processKeys;
    }

    public override void Prepare(VCLib.Common.Process process, ProcessOutput processOutput)
    {
      switch (process.Name)
      {
        case "ProlongAppealProcess":
          Guid appealGuid = process.GetParameterValue<Guid>("GuidAppealParam");
          bool isWriting = process.GetParameterValue<bool>("IsWritingParam");
          APPEAL_TO_CALL_CENTER appeal = (APPEAL_TO_CALL_CENTER) process.Object;
          // These attributes are added to the appeal's existing fetch list, so the other
          // attributes requested for it are fetched as well.
          appeal.FetchAttributes.Add(APPEAL_TO_CALL_CENTER.siaDataPlan);
          appeal.FetchAttributes.Add(APPEAL_TO_CALL_CENTER.siaDataPlan2);
          appeal.FetchAttributes.Add(APPEAL_TO_CALL_CENTER.siaAddressedToBoss);
          appeal.Fetch();
          // A new appeal, or one without DataPlan, is left unsaved and unchanged.
          if (!appeal.IsNew && !appeal.DataPlan.IsNull)
          {
            // Example: with DataPlan on day D, a writing appeal not addressed to the boss gets
            // DataPlan2 on day D plus 29, and a non-writing one gets day D plus 1.
            if (!isWriting)
              appeal.DataPlan2.Value = appeal.DataPlan.Value.AddDays(1);
            else if (appeal.AddressedToBoss.Value)
              appeal.DataPlan2.Value = appeal.DataPlan.Value.AddDays(19);
            else
              appeal.DataPlan2.Value = appeal.DataPlan.Value.AddDays(29);
            // The save happens directly inside Prepare, not as a child process.
            appeal.Save();
          }
          break;
      }
      // base.Prepare runs for every process name, after any prolongation.
      base.Prepare(process, processOutput);
    }
  }
}
