/*
 * Applies the shared Matches logic as a side effect of saving an appeal. During the Prepare stage
 * of a Save it fetches the needed attributes and copies the applicant data into the insured data,
 * or clears it.
 */
using System;
using System.Collections.Generic;
using PriteTra.Common;
using ZENDEZO.Entities;
using VCLib.Common;

namespace ZENDEZO.Server.Handlers
{
  public class AppealToCallCenterMatchesChangesNotifyHandler : AppealToCallCenterMatchesChangesBaseHandler
  {
    public static ComponentKey Key = new ComponentKey("ZENDEZO", "AppealToCallCenterMatchesChangesNotifyHandler");

    public override List<ProcessKey> GetNotifyKeys()
    {
      List<ProcessKey> notifyKeys = base.GetNotifyKeys();
      // Subscribes to the Save process for appeals, so every appeal save triggers Notify.
      notifyKeys.Add(new ProcessKey("Save", "ZENDEZO.APPEAL_TO_CALL_CENTER"));
      return notifyKeys;
    }

    public override void Notify(
      NotifyStage stage,
      VCLib.Common.Process process,
      ProcessOutput processOutput)
    {
      NotifyStage notifyStage = stage;
      switch (notifyStage)
      {
        // Only the Prepare stage does any work; every other stage is ignored.
        case NotifyStage.Prepare:
          APPEAL_TO_CALL_CENTER matches = (APPEAL_TO_CALL_CENTER) process.Object;
          // Fetches just the attributes that MatchesChangedContext requires before MatchesChanged
          // reads them.
          matches.FetchAttributes = matches.GetRequiredAttributes(new MatchesChangedContext());
          matches.Fetch();
          this.MatchesChanged(matches);
          break;
      }
    }
  }
}
