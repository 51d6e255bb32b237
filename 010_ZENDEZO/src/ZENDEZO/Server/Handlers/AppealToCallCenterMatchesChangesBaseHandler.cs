/*
 * Holds the shared reaction to edits of an appeal's Matches flag. Turning the flag on copies the
 * applicant person info (PersonInfoZ) into the insured person info (PersonInfoIn). Turning it off
 * clears the insured info. Subclasses call MatchesChanged from a process handler or a save
 * notification, and can override the two virtual fill methods.
 */
using System;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.UI;
using Insured.Common;
using ZENDEZO.Entities;
using VCLib.Exceptions;

namespace ZENDEZO.Server.Handlers
{
  public abstract class AppealToCallCenterMatchesChangesBaseHandler : BaseHandler
  {
    /// <summary>
    /// Does nothing unless the Matches field exists and was edited, so saves that leave Matches
    /// alone keep the insured data as it is.
    /// </summary>
    protected void MatchesChanged(APPEAL_TO_CALL_CENTER cc)
    {
      if (!cc.Fields.TryGetField("Matches", out var fieldMatches) || !fieldMatches.WasEdited)
        return;
      if (cc.Matches.Value)
      {
        // Makes sure the applicant info object exists before it is copied.
        PERSON_INFO_Z personInfoZ = cc.GetOrCreatePersonInfoZ<PERSON_INFO_Z>((Func<Apartment, PERSON_INFO_Z>) (a => PERSON_INFO_Z.GetInstance(true, a)));
        this.FillPersonInfoINFromZ(cc);
      }
      else
        this.SetInsuredIN((IProvidePersonInfo) null, cc);
    }

    /// <summary>
    /// Requires a surname on the applicant and then copies the name, birth date, SMOID, ENP and
    /// document series and number to the insured; DOCTYPEID and MOID are not copied.
    /// </summary>
    protected virtual void FillPersonInfoINFromZ(APPEAL_TO_CALL_CENTER cc)
    {
      PERSON_INFO_Z personInfoZ = cc.GetOrCreatePersonInfoZ<PERSON_INFO_Z>((Func<Apartment, PERSON_INFO_Z>) (a => PERSON_INFO_Z.GetInstance(true, a)));
      PERSON_INFO_IN personInfoIn = cc.GetOrCreatePersonInfoIn<PERSON_INFO_IN>((Func<Apartment, PERSON_INFO_IN>) (a => PERSON_INFO_IN.GetInstance(true, a)));
      // Matches is set back to false before the throw, so the appeal is not left marked as
      // matching with nothing copied.
      if (personInfoZ.FAM.IsNull)
      {
        cc.Matches.Value = false;
        // The message asks for either the applicant's policy or a free-form surname, and it is
        // raised as a client-facing error.
        throw new ClientInformationException("Необходимо заполнить либо полис заявителя, либо фамилию в свободной форме", "Ошибка!", MessageBoxIcon.Error, (Exception) null, (VCLib.Common.Process) null);
      }
      cc.PersonInfoIn.FAM.Value = cc.PersonInfoZ.FAM.Value;
      cc.PersonInfoIn.IM.Value = cc.PersonInfoZ.IM.Value;
      cc.PersonInfoIn.OT.Value = cc.PersonInfoZ.OT.Value;
      // The birth date is copied only when present, so an empty applicant date leaves the
      // insured's existing date alone.
      if (!cc.PersonInfoZ.DR.IsNull)
        cc.PersonInfoIn.DR.Value = cc.PersonInfoZ.DR.Value;
      cc.PersonInfoIn.SMOID.Value = cc.PersonInfoZ.SMOID.Value;
      cc.PersonInfoIn.ENP.Value = cc.PersonInfoZ.ENP.Value;
      cc.PersonInfoIn.DOCSER.Value = cc.PersonInfoZ.DOCSER.Value;
      cc.PersonInfoIn.DOCNUM.Value = cc.PersonInfoZ.DOCNUM.Value;
    }

    /// <summary>
    /// With null, every insured field and the appeal's IN_RD are cleared; otherwise the name and
    /// the birth date come from val, and the other insured fields stay as they are.
    /// </summary>
    protected virtual void SetInsuredIN(IProvidePersonInfo val, APPEAL_TO_CALL_CENTER cc)
    {
      PERSON_INFO_IN personInfoIn = cc.GetOrCreatePersonInfoIn<PERSON_INFO_IN>((Func<Apartment, PERSON_INFO_IN>) (a => PERSON_INFO_IN.GetInstance(true, a)));
      if (val == null)
      {
        cc.PersonInfoIn.FAM.IsNull = true;
        cc.PersonInfoIn.IM.IsNull = true;
        cc.PersonInfoIn.OT.IsNull = true;
        cc.PersonInfoIn.DR.IsNull = true;
        cc.PersonInfoIn.ENP.IsNull = true;
        cc.PersonInfoIn.SMOID.IsNull = true;
        cc.PersonInfoIn.DOCTYPEID.IsNull = true;
        cc.PersonInfoIn.DOCSER.IsNull = true;
        cc.PersonInfoIn.DOCNUM.IsNull = true;
        cc.IN_RD.IsNull = true;
        cc.PersonInfoIn.MOID.IsNull = true;
      }
      else
      {
        cc.PersonInfoIn.FAM.Value = val.LastName;
        cc.PersonInfoIn.IM.Value = val.FirstName;
        cc.PersonInfoIn.OT.Value = val.Patronymic;
        // A missing birthday returns early, leaving the insured's current DR untouched.
        if (!val.Birthday.HasValue)
          return;
        cc.PersonInfoIn.DR.Value = val.Birthday.Value;
      }
    }
  }
}
