/*
 * Runs when a hospitalization record is saved, at the start stage, before passing control to the
 * base handler. It loads the fields it needs and stamps new records with a creation time. It
 * copies the card number onto each motion record and merges the date and time fields. It rejects
 * the save if another record in the same calendar year and organization uses the same card number.
 * It then links or updates a matching referral.
 */
using System;
using System.Collections.Generic;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.UI;
using PriteTra.Expression;
using ISZL.Entities;
using VCLib.Common;
using VCLib.Exceptions;
using VCLib.Server.Commands.Specific.MODB;

namespace ISZL.Server.Handlers
{
    internal class HospitalizationSaveNotifyHandler : BaseHandler
    {
        /// <summary>
        /// Возвращает ключи уведомлений.
        /// </summary>
        public override List<ProcessKey> GetNotifyKeys()
        {
            // Keeps the base class's keys and adds the Save process on ISZL.HOSPITALIZATION, so
            // Notify is called for those saves.
            List<ProcessKey> result = base.GetNotifyKeys();
            result.Add(new ProcessKey("Save", "ISZL.HOSPITALIZATION"));
            return result;
        }

        /// <summary>
        /// Вызывается для процесса и объекта Save, Start-стадии, ISZL.HOSPITALIZATION.
        /// </summary>
        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            // Only the Start stage does any work here; every other stage goes straight to
            // base.Notify below.
            switch (stage)
            {
                case NotifyStage.Start:
                    {
                        // If the process object is not a HOSPITALIZATION, break skips all the work
                        // below, but base.Notify still runs.
                        HOSPITALIZATION hospitalization = process.Object as HOSPITALIZATION;
                        if (hospitalization == null)
                            break;

                        // Replaces FetchAttributes with the fields read later: date, time, card
                        // number, referral fields, the motion collection, and the MCOD code
                        // reached four ways (main organization, branch, division, and the
                        // division's branch). Fetch must run after these paths are set and before
                        // anything reads them.
                        hospitalization.FetchAttributes = new PathsCollection(HOSPITALIZATION.siaHOSPITALIZATION_DATE);
                        hospitalization.FetchAttributes.Add(HOSPITALIZATION.siaHOSPITALIZATION_TIME);
                        hospitalization.FetchAttributes.Add(HOSPITALIZATION.siaMED_CARD_NUMBER);
                        hospitalization.FetchAttributes.Add(HOSPITALIZATION.siaREFERRAL_NUMBER);
                        hospitalization.FetchAttributes.Add(HOSPITALIZATION.siaREFERRAL_DATE);
                        hospitalization.FetchAttributes.Add(HOSPITALIZATION.sipReferralLpu);
                        hospitalization.FetchAttributes.Add(HOSPITALIZATION.silHospitalizationReferral);
                        hospitalization.FetchAttributes.Add(HOSPITALIZATION.sicMotionInHospitals);
                        hospitalization.FetchAttributes.Add(new Path(HOSPITALIZATION.sipLpuMain,
                                                                     F003_MO.siaMCOD));
                        hospitalization.FetchAttributes.Add(new Path(HOSPITALIZATION.sipBranchObj,
                                                                     BRANCH.sipF003Mo,
                                                                     F003_MO.siaMCOD));
                        hospitalization.FetchAttributes.Add(new Path(HOSPITALIZATION.sipDivisionObj,
                                                                     DIVISION.sipF003Mo,
                                                                     F003_MO.siaMCOD));
                        hospitalization.FetchAttributes.Add(new Path(HOSPITALIZATION.sipDivisionObj,
                                                                     DIVISION.sipBranch,
                                                                     BRANCH.sipF003Mo,
                                                                     F003_MO.siaMCOD));
                        hospitalization.Fetch();

                        // Only new records get CreateDateTime, taken from LocalConfiguration, so
                        // the time of an existing record is never overwritten.
                        if (hospitalization.IsNew)
                            hospitalization.CreateDateTime.Value = LocalConfiguration.GetDateTime();

                        // Overwrites the card number on each motion record with the
                        // hospitalization's card number, so they stay equal after every save.
                        foreach (BaseObject motion in hospitalization.MotionInHospitals)
                            (motion as MOTION_IN_HOSPITAL).MED_CARD_NUMBER.Value
                                = hospitalization.MED_CARD_NUMBER.Value;

                        // If either field changed, rebuilds the time as the date part of
                        // HOSPITALIZATION_DATE plus the time of day of HOSPITALIZATION_TIME. For
                        // example, a date D with a time field at 14:30 gives D at 14:30, whatever
                        // date the time field held.
                        if (hospitalization.HOSPITALIZATION_DATE.WasEdited
                            || hospitalization.HOSPITALIZATION_TIME.WasEdited)
                            hospitalization.HOSPITALIZATION_TIME.Value
                                = hospitalization.HOSPITALIZATION_DATE.Date.Add
                                      (hospitalization.HOSPITALIZATION_TIME.Value.TimeOfDay);

                        // The duplicate check applies to new records that have a card number.
                        // Existing records are rechecked when their card number was edited.
                        if ((hospitalization.IsNew || hospitalization.MED_CARD_NUMBER.WasEdited)
                            && !hospitalization.MED_CARD_NUMBER.IsNull)
                        {
                            // A second fetch with a fresh collection loads the division's F003Mo
                            // objects, directly and through its branch, before GetF003MoCode is
                            // called for the first criterion.
                            hospitalization.FetchAttributes = new PathsCollection();
                            hospitalization.FetchAttributes.Add(new Path(HOSPITALIZATION.sipDivisionObj,
                                                                         DIVISION.sipBranch, BRANCH.sipF003Mo));
                            hospitalization.FetchAttributes.Add(new Path(HOSPITALIZATION.sipDivisionObj,
                                                                         DIVISION.sipF003Mo));
                            hospitalization.Fetch();

                            // firstDate is January 1 of the hospitalization's year. Together with
                            // the Less bound at firstDate.AddYears(1), the search covers exactly
                            // that calendar year: a record dated in March matches from January 1
                            // inclusive up to the next January 1 exclusive.
                            DateTime start = hospitalization.HOSPITALIZATION_DATE.Value;
                            DateTime firstDate = new DateTime(start.Year, 1, 1);

                            Criteria criteria = new Criteria();
                            // Candidate duplicates must have the same main organization code as
                            // this record.
                            criteria.Add(new Criterion(new Path(HOSPITALIZATION.sipLpuMain),
                                                       new ConstOperand(hospitalization.GetF003MoCode())));
                            // The check is narrowed further only when the local organization is an
                            // MO, general card numbering is off, and this record has an IDUMP
                            // value. The candidates must then also share that IDUMP, so card
                            // numbers repeat freely across different IDUMP values.
                            MO mo = LocalConfiguration.Organization as MO;
                            if (mo != null)
                            {
                                if (!mo.GeneralCardNumbering.Value
                                    && hospitalization.GetAttribute(new Path(HOSPITALIZATION.sipV006MedicalTerms,
                                                                             V006_MEDICAL_TERMS.siaIDUMP)) != null)
                                {
                                    criteria.Add(new Criterion(new Path(HOSPITALIZATION.sipV006MedicalTerms,
                                                                        V006_MEDICAL_TERMS.siaIDUMP),
                                                               new ConstOperand(hospitalization.V006MedicalTerms.IDUMP.
                                                                                    Value)));
                                }
                            }
                            criteria.Add(new Criterion(new Path(HOSPITALIZATION.siaHospitalizationID),
                                                       new ConstOperand(hospitalization.HospitalizationID.Value), true));
                            criteria.Add(new Criterion(new Path(HOSPITALIZATION.siaMED_CARD_NUMBER),
                                                       new ConstOperand(hospitalization.MED_CARD_NUMBER.Value)));
                            criteria.Add(new Criterion(new Path(HOSPITALIZATION.siaHOSPITALIZATION_DATE),
                                                       new ConstOperand(firstDate),
                                                       CriterionOperator.GreaterOrEqual));
                            criteria.Add(new Criterion(new Path(HOSPITALIZATION.siaHOSPITALIZATION_DATE),
                                                       new ConstOperand(firstDate.AddYears(1)), CriterionOperator.Less));
                            criteria.Add(new Criterion(new Path(HOSPITALIZATION.silCancelHospitalization),
                                                       new BaseObjectOperand("ISZL.CANCEL_HOSPITALIZATION", null, null)));

                            // Top = 1 because only the existence of a match matters. Any hit
                            // throws ClientInformationException with a Warning icon, which ends
                            // this Start-stage handling before base.Notify runs.
                            Query query = new Query("ISZL.HOSPITALIZATION", criteria);
                            query.Top = 1;
                            QueryResult result = query.Run();
                            if (result.Count > 0)
                                throw new ClientInformationException("Существует история болезни с таким номером",
                                                                     "Ошибка выполнения операции",
                                                                     MessageBoxIcon.Warning);
                        }

                        // Referral handling needs all four inputs: card number, referral number,
                        // referral date and referral LPU. If any is missing, the referral is left
                        // untouched.
                        if (!hospitalization.MED_CARD_NUMBER.IsNull && !hospitalization.REFERRAL_NUMBER.IsNull
                            && !hospitalization.REFERRAL_DATE.IsNull && hospitalization.ReferralLpu != null)
                        {
                            // A referral that is already linked is kept. Otherwise
                            // HOSPITALIZATION.GetReferral looks one up, and a null result leaves
                            // the link empty.
                            if (hospitalization.HospitalizationReferral == null)
                            {
                                HOSPITALIZATION_REFERRAL hospitalizationReferral
                                    = HOSPITALIZATION.GetReferral(hospitalization);
                                if (hospitalizationReferral != null)
                                    hospitalization.HospitalizationReferral = hospitalizationReferral;
                            }

                            // Whether the referral was linked earlier or just now, its
                            // HospitalisationDate is set to this record's date on every qualifying
                            // save.
                            if (hospitalization.HospitalizationReferral != null)
                                hospitalization.HospitalizationReferral.HospitalisationDate.Value
                                    = hospitalization.HOSPITALIZATION_DATE.Value;
                        }
                    }
                    break;
            }

            // Runs for every stage, after the Start-stage work. It is not reached if the duplicate
            // check throws.
            base.Notify(stage, process, processOutput);
        }
    }
}
