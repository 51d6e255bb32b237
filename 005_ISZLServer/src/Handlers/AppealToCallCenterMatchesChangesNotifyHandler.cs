/*
 * Adapts the shared notify handler for call-center appeal matching to ISZL entities. At the Result
 * stage it loads the attributes matching needs and then runs the base matching. At the Saving
 * stage it copies the Insured and InsuredPolicyRecord held by the appeal's Z and IN person records
 * into the appeal's four own links. The two overrides keep the IN person record in step with the Z
 * one. They push Z's policy record into IN when Z has one. Otherwise they fill IN field by field
 * from a policy record or an insured person.
 */
using System;
//
using VCLib.Common;
using VCLib.Entities;
//
using ISZL.Entities;
//
using PriteTra.Common;
using PriteTra.DataAccess;
using PriteTra.Expression;
//
using ZENDEZO.Entities;
//
using Insured.Common;
using PERSON_INFO_IN = ISZL.Entities.PERSON_INFO_IN;
using PERSON_INFO_Z = ISZL.Entities.PERSON_INFO_Z;

namespace ISZL.Server.Handlers
{
    class AppealToCallCenterMatchesChangesNotifyHandler : ZENDEZO.Server.Handlers.AppealToCallCenterMatchesChangesNotifyHandler
    {
        /// <summary>
        /// The Result stage matches the person records; the Saving stage takes their insured into the appeal.
        /// </summary>
        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            // Stages other than Result and Saving fall through the switch without any action.
            switch (stage)
            {
                case NotifyStage.Result:
                    //Получаем Обращение для поиска совпадений. Его атрибуты нужно проверить т.к. пришло оно во время бизнес
                    //транзакции "сэйв. Необходимо дораскрыть его асоциации восновном во время непрерывной бизнес транзакции.
                    var cc = (ISZL.Entities.APPEAL_TO_CALL_CENTER)process.Object;

                    // The paths come from the same matching context that base.MatchesChanged
                    // relies on; Fetch must follow the assignment, or the previous attribute set
                    // would be loaded instead.
                    var attrsFetch = cc.GetRequiredAttributes(new MatchesChangedContext());
                    cc.FetchAttributes = attrsFetch;
                    cc.Fetch();

                    // Matching runs only after the fetch, so it sees the loaded associations
                    // rather than unloaded attributes.
                    base.MatchesChanged(cc);
                    break;
                case NotifyStage.Saving:
                    // The appeal's own links, which INSURED's and INSURED_POLICY_RECORD's AppealToCallCenters read, are
                    // those its person records hold once saved (their ProvideInsuredProcess has identified the insured).
                    var appeal = (ISZL.Entities.APPEAL_TO_CALL_CENTER)process.Object;
                    // Thanks to the null-conditional, all four links are always assigned; when a
                    // person record is missing, the link is set to null and any earlier value is
                    // overwritten.
                    appeal.SetAttribute(ISZL.Entities.APPEAL_TO_CALL_CENTER.sipInsuredZ, appeal.ISZLPersonInfoZ?.Insured);
                    appeal.SetAttribute(ISZL.Entities.APPEAL_TO_CALL_CENTER.sipInsuredIn, appeal.ISZLPersonInfoIn?.Insured);
                    appeal.SetAttribute(ISZL.Entities.APPEAL_TO_CALL_CENTER.sipInsuredPolicyRecordZ, appeal.ISZLPersonInfoZ?.InsuredPolicyRecord);
                    appeal.SetAttribute(ISZL.Entities.APPEAL_TO_CALL_CENTER.sipInsuredPolicyRecordIn, appeal.ISZLPersonInfoIn?.InsuredPolicyRecord);
                    break;
            }
        }

        protected override void FillPersonInfoINFromZ(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER cc)
        {
            // The factory builds an ISZL PERSON_INFO_Z, so InsuredPolicyRecord can be read from
            // the returned record.
            PERSON_INFO_Z persInfoZ = cc.GetOrCreatePersonInfoZ<PERSON_INFO_Z>(a => PERSON_INFO_Z.GetInstance(true, a));
            // Если операция паспорт и страховка есть запись то она в Z
            if (persInfoZ.InsuredPolicyRecord != null)
            {
                // This is a virtual call, so the override below handles the record rather than the
                // base method.
                SetInsuredIN(persInfoZ.InsuredPolicyRecord, cc);
            }
            else
            {
                base.FillPersonInfoINFromZ(cc);
            }
        }

        protected override void SetInsuredIN(IProvidePersonInfo val, ZENDEZO.Entities.APPEAL_TO_CALL_CENTER cc)
        {
            // The IN record is fetched before base.SetInsuredIN runs; the assignments below
            // overwrite what the base wrote.
            PERSON_INFO_IN persInfoIN = cc.GetOrCreatePersonInfoIn<PERSON_INFO_IN>(a => PERSON_INFO_IN.GetInstance(true, a));
            base.SetInsuredIN(val, cc);

            //Если пихали null то выставляем и в IN
            if (val == null)
            {
                // A null value clears only these two links; ENP, SMO, document and MOID keep their
                // values.
                persInfoIN.InsuredPolicyRecord = null;
                persInfoIN.Insured = null;
            }
            else
            {
                var iprVal = val as INSURED_POLICY_RECORD;
                if (iprVal != null)
                {
                    // Insured and Smo are both dereferenced, so a policy record is expected to
                    // carry both; the SMO is the F002_SMO reached through SMO.sipF_002_Smo, or
                    // null if that attribute is of another type.
                    persInfoIN.InsuredPolicyRecord = iprVal;
                    persInfoIN.Insured = iprVal.Insured;
                    persInfoIN.ENP.Value = iprVal.Insured.ENP.Value;
                    persInfoIN.SMO = iprVal.Smo.GetAttribute(ISZL.Entities.SMO.sipF_002_Smo) as F002_SMO;
                    // Document fields are copied only when the record has an identity document;
                    // otherwise IN keeps its earlier ones.
                    if (iprVal.IdentityDocument != null)
                    {
                        persInfoIN.DOCTYPEID.Value = iprVal.IdentityDocument.F011DocumentType.IDDOC.Value;
                        persInfoIN.DOCSER.Value = iprVal.IdentityDocument.DocSeries.Value;
                        persInfoIN.DOCNUM.Value = iprVal.IdentityDocument.DocNumber.Value;
                    }

                    // MOID comes from the MO code of the insured's actual attachment and is left
                    // unchanged when there is none.
                    var mocode = iprVal.Insured.GetAttribute(INSURED.sipActualMoAttachment) as MO_ATTACHMENT;
                    if (mocode != null)
                    {
                        persInfoIN.MOID.Value = mocode.Mo.Code.Value;
                    }
                }
                else
                {
                    var iVal = val as INSURED;
                    if (iVal != null)
                    {
                        // For a bare INSURED, the policy record, SMO and document fields of IN are
                        // not touched; any other value type gets only the base call.
                        persInfoIN.Insured = iVal;
                        persInfoIN.ENP.Value = iVal.ENP.Value;
                        var mocode = iVal.GetAttribute(INSURED.sipActualMoAttachment) as MO_ATTACHMENT;

                        if (mocode != null)
                        {
                            persInfoIN.MOID.Value = mocode.Mo.Code.Value;
                        }
                    }
                }
            }
        }
    }
}
