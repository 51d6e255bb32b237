/*
 * Pre-fills a new recommendation from a hospitalization when its card is opened. On the Execute
 * stage of COMMAND_OPEN_FORM, the handler acts only if the process object is a new RECOMMENDATION
 * and the "ListCustomObject" parameter holds a HOSPITALIZATION. In that case it forces the form to
 * open modally and copies the insured person, referral organization, care type, MKB code,
 * diagnosis, card number and planned date. Each field except the referral organization is copied
 * only when the source value is not null.
 */
using System;
using System.Collections.Generic;
using PriteTra.Common;
using PriteTra.Processes.UI;
using ISZL.Entities;
using static VCLib.Client.UserInterface.MainForm;
using VCLib.Common;
using VCLib.Extensions.BaseObject;

namespace ISZL.Client.Handlers;

/// <summary>
/// Перехват выполнения процесса "COMMAND_OPEN_FORM"
/// Копирует данные из госпитализации в заявление
/// </summary>
internal class HospitalizationFormHandler : BaseHandler
{
  /// <inheritdoc/>
  public override List<ProcessKey> GetNotifyKeys()
  {
    // Adds the open-form command for the ISZL.RECOMMENDATION entity to the keys the base handler
    // already listens to.
    var keys = base.GetNotifyKeys();

    // Выполнение процесса "Открыть карточку заявления"
    keys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.RECOMMENDATION"));

    return keys;
  }

  /// <inheritdoc/>
  public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
  {
    // Other stages and other process names fall through with no effect.
    if (stage == NotifyStage.Execute && process.Name == "COMMAND_OPEN_FORM")
    {
      // All three conditions must hold, so an existing recommendation, or a card opened without a
      // hospitalization parameter, is left untouched.
      if (process.Object is RECOMMENDATION recommendation &&
        recommendation.IsNew &&
        process.GetParameter("ListCustomObject") is HOSPITALIZATION hosp) {
          process.SetParameterValue("ForceModal", true);
          // Кэшируем для отображения быстро
          recommendation.Hospitalization = hosp;

          // A null insured on the hospitalization does not clear an insured already set on the
          // recommendation.
          if (recommendation.Hospitalization.Insured != null)
            recommendation.Insured = recommendation.Hospitalization.Insured;

          // ЛПУ направления
          recommendation.REFERRAL_MO.Value = recommendation.Hospitalization.LpuMain?.PrimaryKey?.ToString();

          // ВИД ПОМОЩИ
          if (!recommendation.Hospitalization.USL_OK.IsNull)
            recommendation.USL_OK.Value = recommendation.Hospitalization.USL_OK.Value;

          // МКБ
          if (!recommendation.Hospitalization.MKB.IsNull)
            recommendation.MKB.Value = recommendation.Hospitalization.MKB.Value;

          // Диагноз
          if (!recommendation.Hospitalization.Diagnosis.IsNull)
            recommendation.Diagnosis.Value = recommendation.Hospitalization.Diagnosis.Value;

          // Номер карты
          if (!recommendation.Hospitalization.MED_CARD_NUMBER.IsNull)
            recommendation.MED_CARD_NUMBER.Value = recommendation.Hospitalization.MED_CARD_NUMBER.Value;

          // Дата планируемой госпитализации
          if (!recommendation.Hospitalization.HOSPITALIZATION_DATE.IsNull)
            recommendation.Din.Value = recommendation.Hospitalization.HOSPITALIZATION_DATE.Value;
      }
    }
  }
}
