/*
 * Runs the shared Matches logic when AppealToCallCenterMatchesChangesProcess is executed for an
 * appeal and stores the appeal as that process's output.
 */
using PriteTra.Common;
using System;
using System.Collections.Generic;
using ZENDEZO.Entities;
using VCLib.Common;

namespace ZENDEZO.Server.Handlers
{
  public class AppealToCallCenterMatchesChangesHandler : AppealToCallCenterMatchesChangesBaseHandler
  {
    /// <summary>
    /// The component key that registers this handler.
    /// </summary>
    public static ComponentKey Key = new ComponentKey("ZENDEZO", "AppealToCallCenterMatchesChangesHandler");

    public override List<ProcessKey> GetProcessKeys()
    {
      List<ProcessKey> processKeys = base.GetProcessKeys();
      // Binds the handler to that process for the appeal entity type only.
      processKeys.Add(new ProcessKey("AppealToCallCenterMatchesChangesProcess", "ZENDEZO.APPEAL_TO_CALL_CENTER"));
      return processKeys;
    }

    public override void Prepare(Process process, ProcessOutput processOutput)
    {
      APPEAL_TO_CALL_CENTER matches = (APPEAL_TO_CALL_CENTER) process.Object;
      // Unlike the notify handler, nothing is fetched first, so the appeal is used exactly as the
      // process received it.
      this.MatchesChanged(matches);
      processOutput[(object) process] = (object) matches;
    }
  }
}
