/*
 * Implements the MoveAppealBack process. The process object is a list of appeal Guids, and each
 * matching appeal gets status code 11 and the comment from the process parameter. Its DateClose is
 * cleared, and a save subprocess is queued for it. A missing or empty list does nothing.
 */
using PriteTra.Common;
using PriteTra.Expression;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZENDEZO.Entities;
using ZENDEZO.Entities.Common;
using ZENDEZO.Processes;
using VCLib.Extensions.Lexem;
using VCLib.Processes;
using ProcessOutput = VCLib.Common.ProcessOutput;

namespace ZENDEZO.Server.Handlers
{
  internal class MoveAppealBackProcessHandler : BaseHandler
  {
    public override List<ProcessKey> GetProcessKeys()
    {
      List<ProcessKey> processKeys = base.GetProcessKeys();
      // The null entity name binds the handler to the process name without tying it to any entity
      // type.
      processKeys.Add(new ProcessKey("MoveAppealBack", (string) null));
      return processKeys;
    }

    public override void Prepare(VCLib.Common.Process process, ProcessOutput processOutput)
    {
      switch (process.Name)
      {
        case "MoveAppealBack":
          List<Guid> guidList = process.Object as List<Guid>;
          // Any object that is not a List<Guid>, or an empty list, leaves the process with nothing
          // to do.
          if (guidList == null || guidList.Count <= 0)
            break;
          PathsCollection pathsCollection1 = new PathsCollection();
          // The returned attributes include the ones that save notifications need, plus
          // ChangedUser, so the queued saves run with those values loaded.
          pathsCollection1.Add(BaseObject.GetRequiredAttributes("ZENDEZO.APPEAL_TO_CALL_CENTER", new SaveNotifyAttributesContext()));
          pathsCollection1.Add(APPEAL_TO_CALL_CENTER.sipChangedUser);
          PathsCollection pathsCollection2 = pathsCollection1;
          // Selects the appeals whose ID is in the list; Guids with no matching appeal are simply
          // left out of the results.
          Query query = new Query("ZENDEZO.APPEAL_TO_CALL_CENTER", APPEAL_TO_CALL_CENTER.siaAppealToCallCenterID.In((ILexem) new ConstOperand((object) guidList)));
          // The query runs with ReadUncommitted isolation.
          query.IsolationLevel = IsolationLevel.ReadUncommitted;
          Query appealsQuery = query;
          appealsQuery.ReturnAttributes = pathsCollection2;
          foreach (APPEAL_TO_CALL_CENTER appealToCallCenter in appealsQuery.Run().OfType<APPEAL_TO_CALL_CENTER>())
          {
            appealToCallCenter.Status.Value = 11;
            // Every appeal gets the same comment; a parameter that is not a string gives null.
            appealToCallCenter.Comments.Value = process.GetParameterValue("MoveAppealBackCommentParam") as string;
            appealToCallCenter.DateClose.IsNull = true;
            // Each save is added to this process as a child, not run here, so the changes are
            // written when the process runs its children.
            process.Add(PriteTra.Processes.SaveProcess.Create((BaseObject) appealToCallCenter));
          }
          break;
      }
    }
  }
}
