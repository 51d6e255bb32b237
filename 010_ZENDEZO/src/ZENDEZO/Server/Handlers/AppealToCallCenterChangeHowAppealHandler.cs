/*
 * Handles AppealToCallCenterHowChangesProcess for appeals. It fetches the attributes that the
 * how-changed context needs and resets the fields that depend on the How value and the admin flag.
 * The updated appeal is then placed in the process output under the process.
 */
using System;
using System.Collections.Generic;
using PriteTra.Common;
using ZENDEZO.Entities;
using ZENDEZO.Entities.Common;

using VCLib.Common;

namespace ZENDEZO.Server.Handlers
{
  public class AppealToCallCenterChangeHowAppealHandler : BaseHandler
  {
    /// <summary>
    /// The component key that registers this handler.
    /// </summary>
    public static ComponentKey Key = new ComponentKey("ZENDEZO", "AppealToCallCenterChangeHowAppealHandler");

    public override List<ProcessKey> GetProcessKeys()
    {
      List<ProcessKey> processKeys = base.GetProcessKeys();
      // Binds the handler to the process name for the appeal entity type only.
      processKeys.Add(new ProcessKey("AppealToCallCenterHowChangesProcess", "ZENDEZO.APPEAL_TO_CALL_CENTER"));
      return processKeys;
    }

    public override void Prepare(Process process, ProcessOutput processOutput)
    {
      APPEAL_TO_CALL_CENTER appeal_to_call_center = (APPEAL_TO_CALL_CENTER) process.Object;
      // When true, closing-date data is kept for How values 0 and 3.
      bool isFromAdmin = process.GetParameterValue<bool>("IsFromAdminParam");
      // Attributes are fetched before HowChanged reads How and overwrites fields, so the values it
      // reads are current.
      appeal_to_call_center.FetchAttributes = appeal_to_call_center.GetRequiredAttributes(new HowChangedContext());
      appeal_to_call_center.Fetch();
      this.HowChanged(appeal_to_call_center, isFromAdmin);
      // The output is keyed by the process, which lets the caller pick up the modified appeal.
      processOutput[(object) process] = (object) appeal_to_call_center;
    }

    private void HowChanged(APPEAL_TO_CALL_CENTER appeal_to_call_center, bool fromAdmin)
    {
      // Redirected is cleared on every path, whatever the How value.
      appeal_to_call_center.Redirected.IsNull = true;
      if (!appeal_to_call_center.How.IsNull)
      {
        // CallbackPlatform stays as it is only when How is 1; for any other value it becomes
        // false.
        if (!appeal_to_call_center.How.Value.Equals(1))
          appeal_to_call_center.CallbackPlatform.Value = false;
        // For How 0 or 3 the writing-related fields are cleared; for example, How 3 from a
        // non-admin also clears DateClose, while the same change from an admin keeps it.
        if (appeal_to_call_center.How.Value.Equals(0) || appeal_to_call_center.How.Value.Equals(3))
        {
          if (!fromAdmin)
            appeal_to_call_center.DateClose.IsNull = true;
          appeal_to_call_center.DateTimeWriting.IsNull = true;
          appeal_to_call_center.NumberWriting.IsNull = true;
          appeal_to_call_center.AddressedToBoss.Value = false;
        }
        // For any non-null How, DataPlan is overwritten with the value of the calculated plan date
        // attribute.
        appeal_to_call_center.SetAttribute(APPEAL_TO_CALL_CENTER.siaDataPlan, appeal_to_call_center.GetAttribute(APPEAL_TO_CALL_CENTER.siaCalculateDatePlan));
      }
      else
      {
        // With How unset, every dependent field is cleared, DataPlan included, and the admin flag
        // is ignored.
        appeal_to_call_center.DateClose.IsNull = true;
        appeal_to_call_center.DateTimeWriting.IsNull = true;
        appeal_to_call_center.NumberWriting.IsNull = true;
        appeal_to_call_center.AddressedToBoss.Value = false;
        appeal_to_call_center.DataPlan.IsNull = true;
      }
    }
  }
}
