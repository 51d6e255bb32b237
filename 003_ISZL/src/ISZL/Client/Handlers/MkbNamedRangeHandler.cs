/*
 * Builds MKB named ranges from MKB records on the client, since Prepare clears SendOnServer.
 * Called without an object, CreateFromMKB10 opens a multi-select ISZL.MKB list. That list carries
 * a range name in the list parameters' CustomObject. Called on MKB objects, CreateFromMKB10 saves
 * one single-code range per selected record. CreateRangeFromMKB10 saves one range spanning exactly
 * two records. Notify supplies the default name "Подлежащие ДН" in the "dn" context, both for the
 * create flow and for a new range opened in a form.
 */
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.Processes;
using PriteTra.Processes.UI;
using ISZL.Entities;
using System.Collections.Generic;
using System.Linq;
using VCLib.Common;
using VCLib.Exceptions;

namespace ISZL.Client.Handlers;

internal class MkbNamedRangeHandler : BaseHandler
{
  /// <summary>
  /// These two processes are prepared by this handler itself, not only observed.
  /// </summary>
  public override List<ProcessKey> GetProcessKeys()
  {
    var keys = base.GetProcessKeys();
    keys.Add(new ProcessKey("CreateFromMKB10", null));
    keys.Add(new ProcessKey("CreateRangeFromMKB10", null));
    return keys;
  }

  public override List<ProcessKey> GetNotifyKeys()
  {
    var keys = base.GetNotifyKeys();
    keys.Add(new ProcessKey("CreateFromMKB10", null));
    keys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.MKB_NAMED_RANGE"));
    return keys;
  }

  public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
  {
    if (stage == NotifyStage.Execute)
      switch (process.Name)
      {
        case "CreateFromMKB10":
          // A name is set only for the top-level call without an object. Prepare reads it back
          // through GetData("MkbRangeName") when building the list parameters.
          if (process.Object == null)
            if (process.GetParameter("ListFormParametersParamName") is StandardListFormParameters parameters && parameters.Context == "dn")
              process.SetDataValue("MkbRangeName", "Подлежащие ДН");
          break;
        case "COMMAND_OPEN_FORM":
          var cntx = process.GetParameter("Context") as string;
          // Only a new range opened in the "dn" context gets the default name. An existing range
          // keeps its own name.
          if ((process.Object is MKB_NAMED_RANGE nr) && (nr.IsNew) && (cntx == "dn"))
            nr.Name.Value = "Подлежащие ДН";
          break;
      }
  }

  public override void Prepare(Process process, ProcessOutput processOutput)
  {
    process.SendOnServer = false;
    switch (process.Object)
    {
      case null:
        switch (process.Name)
        {
          case "CreateFromMKB10":
            var parameters = new StandardListFormParameters()
            {
              MultiSelect = true,

              Entity = "ISZL.MKB",
              Context = "ISZL.MKB_NAMED_RANGE",
              CustomObject = process.GetData("MkbRangeName") as string
            };
            // The list form's CustomObject carries the range name, so the MKB branch below can
            // reuse it without asking the user.
            process.Add(OpenListProcess.Create(parameters));
            break;
        }
        return;
      case MKB mkb:
        switch (process.Name)
        {
          case "CreateFromMKB10":
          case "CreateRangeFromMKB10":
            // Processing stops here because this branch does all the saving.
            process.StopProcessing = true;
            var uq = new UserQueryOperand(DataType.STRING_TYPE, "Наименование диапазона");
            var rangeName = (process.GetParameter("ListFormParametersParamName") as StandardListFormParameters)?.CustomObject as string;
            // With no name from the list parameters, the user is asked for one. Cancelling, or an
            // answer that is not a string, ends the process without saving anything.
            if (string.IsNullOrEmpty(rangeName))
            {
              if (UserQueryOperand.ResolveUserQueryOperands(new LexemList(uq))
                && (uq.Evaluate() is string s))
                rangeName = s;
              else
                return;
            }

            var ids = new List<System.Guid>();
            // Collects the MkbID of each MKB object in the process group. Objects that are not
            // MKB, or that have a null ID, are skipped.
            foreach (var pID in GroupProcess.ExtractProcessObjects(process, p => (p.Object as MKB)?.MkbID.Value))
            {
              if (pID.HasValue)
                ids.Add(pID.Value);
            }
            // Loads only the codes of the selected records through an IN criterion on their IDs.
            var q = new Query("ISZL.MKB", new Criterion(
                  MKB.siaMkbID, new ConstOperand(ids.ToArray()), CriterionOperator.IN))
            {
              ReturnAttributes = new PathsCollection(MKB.siaMCBCode)
            };
            var result = q.Run();
            if (process.Name == "CreateRangeFromMKB10")
            {
              // A range needs exactly two diagnoses: the lower code becomes the lower bound and
              // the higher code the upper bound.
              if (result.Count != 2)
                throw new ClientInformationException("Процесс ожидает 2 записи МКБ-10 для добавления диапазона", "Ошибка выполнения операции");
              var from = (MKB)result[0];
              var to = (MKB)result[1];
              // The codes are compared ordinally. For example, a result of "J10" then "A00" is
              // swapped, giving MkbFrom "A00" and MkbTo "J10".
              if (string.Compare(from.MCBCode.Value, to.MCBCode.Value, System.StringComparison.Ordinal) > 0)
                (from, to) = (to, from);
              var namedRange = MKB_NAMED_RANGE.GetInstance();
              namedRange.Name.Value = rangeName;
              namedRange.MkbFrom.Value = from.MCBCode.Value;
              namedRange.MkbTo.Value = to.MCBCode.Value;
              SaveProcess.Run(namedRange);
            }
            else
            {
              var app = new Apartment();
              var plist = new List<Process>();
              // Each record becomes a range whose MkbFrom and MkbTo are both its own code. All
              // ranges share one Apartment and are saved together with a single GroupProcess.Run
              // call.
              foreach (MKB m in result)
              {
                var namedRange = MKB_NAMED_RANGE.GetInstance(true, app);
                namedRange.Name.Value = rangeName;
                namedRange.MkbFrom.Value = m.MCBCode.Value;
                namedRange.MkbTo.Value = m.MCBCode.Value;
                plist.Add(SaveProcess.Create(namedRange));
              }
              GroupProcess.Run(plist, false);
            }
            break;
        }
        break;
    }
  }
}
