/*
 * Controls access to the insured person's card once COMMAND_OPEN_FORM has run for an INSURED. In
 * probe mode (CHECK_FORM_ACCESS_ONLY), it only reports whether the InsuredForm open process
 * exists. Otherwise, it replaces the process's children with that form process. Unless
 * UNRESTRICTED_INSURED_VIEW is set, it then checks that the insured's actual attachment
 * organization matches the current user's organization. IsInsuredFormAvailable starts the probe
 * path.
 */
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using OpenFormProcess = VCLib.Processes.UI.OpenFormProcess;
using ISZL.Entities;
using System.Collections.Generic;
using static VCLib.Client.UserInterface.MainForm;
using VCLib.Common;
using VCLib.Exceptions;

namespace ISZL.Client.Handlers;

/// <summary>
/// Перехват выполнения процесса "COMMAND_OPEN_FORM"
/// </summary>
internal class InsuredFormOpenHandler : BaseHandler
{
  private const string UNRESTRICTED_VIEW = "UNRESTRICTED_INSURED_VIEW";
  private const string CHECK_FORM_ACCESS = "CHECK_FORM_ACCESS_ONLY";

  /// <inheritdoc/>
  public override List<ProcessKey> GetNotifyKeys()
  {
    var keys = base.GetNotifyKeys();

    // Выполнение процесса "Открыть карточку застрахованного"
    keys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.INSURED"));

    return keys;
  }

  /// <inheritdoc/>
  public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
  {
    if (stage == NotifyStage.AfterExecute && process.Name == "COMMAND_OPEN_FORM")
    {
      if (process.Object is INSURED insured)
      {
        // Получение информации о застрахованном
        var p = process.GetSuchProcess(OpenFormProcess.Create(new ModForm(this, "ISZL", "InsuredForm", insured), true));
        // In probe mode, the result is whether the form process was found, stored in
        // processOutput, and further processing is stopped.
        if (((process.GetParameter(CHECK_FORM_ACCESS) as bool?)).GetValueOrDefault())
        {
          processOutput[process] = p != null;
          process.StopProcessing = true;
        }
        else
        {
          // Children are removed from the end so the remaining indices stay valid during removal.
          for (var i = process.Count - 1; i >= 0; i--)
            process.RemoveAt(i);
          process.Add(new Process(p));

          if (((process.GetParameter(UNRESTRICTED_VIEW) as bool?)).GetValueOrDefault())
            return;

          // The organization type of the current user chooses the path: MO users are compared
          // through the actual attachment, SMO users through the actual policy record, and any
          // other type skips the check.
          Path path = null;
          switch (LocalConfiguration.CurrentUser.Organization)
          {
            case MO:
              path = new Path(INSURED.sipActualMoAttachment, MO_ATTACHMENT.sipMo);
              break;
            case SMO:
              path = new Path(INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo);
              break;
            default:
              // Человек не относится к той подразделению, которой нам нужно принудительно закрыть доступ
              return;
          }

          // Only the chosen path is fetched. If it yields no organization, no exception is thrown.
          insured.FetchAttributes = new PathsCollection(path);
          insured.Fetch(false);
          var org = insured.GetAttribute(path) as ORGANIZATION;
          if (org != null && !BaseObject.Equals(LocalConfiguration.CurrentUser.Organization, org))
            throw new ClientInformationException("Застрахованный прикреплён к другой организации.\r\nПросмотр карты запрещён","Карта застрахованного");
        }
      }
    }
  }

  /// <summary>
  /// Проверяет, что у нас есть доступ к форме
  /// </summary>
  public static bool IsInsuredFormAvailable(string context)
  {
    // Runs an open-form process for a fresh INSURED instance in probe mode and suppresses the
    // form-not-found exception. The process output is then read as a bool, so a missing or
    // non-bool result gives false.
    var check = OpenFormProcess.Create(INSURED.GetInstance(), true, context);
    check.SetParameterValue(CHECK_FORM_ACCESS, true);
    check.SetParameterValue("HideFormNotFoundException", true);
    return (check.Run()[check] as bool?).GetValueOrDefault();
  }
}
