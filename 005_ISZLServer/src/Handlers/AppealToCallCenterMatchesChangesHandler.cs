/*
 * Adapts the shared call-center appeal matching handler to ISZL entities. Prepare runs the base
 * matching on the appeal and returns that same appeal as the output. The overrides keep the ISZL
 * "IN" person record in step with the "Z" one. When Z already holds an insured policy record, that
 * record is pushed into IN; otherwise the base behaviour runs. SetInsuredIN calls the base first,
 * then copies the insured, ENP, SMO, identity document and current MO attachment code into IN,
 * depending on the value's type.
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
    public class AppealToCallCenterMatchesChangesHandler : ZENDEZO.Server.Handlers.AppealToCallCenterMatchesChangesHandler
    {
        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            // The process object must be an ISZL APPEAL_TO_CALL_CENTER; any other type makes this
            // cast throw InvalidCastException.
            var cc = (ISZL.Entities.APPEAL_TO_CALL_CENTER)process.Object;
            // Функция выполнится только при поиске
            base.MatchesChanged(cc);
            processOutput[process] = cc;
        }

        protected override void FillPersonInfoINFromZ(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER cc)
        {
            // The factory builds an ISZL PERSON_INFO_Z, so the record returned has the ISZL fields
            // used below.
            PERSON_INFO_Z persInfoZ = cc.GetOrCreatePersonInfoZ<PERSON_INFO_Z>(a=>PERSON_INFO_Z.GetInstance(true, a));
            // Если операция паспорт и страховка есть запись то она в Z
            if (persInfoZ.InsuredPolicyRecord != null)
            {
                // This is a virtual call, so it runs the override below rather than the base
                // method.
                SetInsuredIN(persInfoZ.InsuredPolicyRecord, cc);
            }
            else
            {
                base.FillPersonInfoINFromZ(cc);
            }
        }

        protected override void SetInsuredIN(IProvidePersonInfo val, ZENDEZO.Entities.APPEAL_TO_CALL_CENTER cc)
        {
            // The IN record is obtained before the base call; the fields set below are written
            // after the base has run.
            PERSON_INFO_IN persInfoIN = cc.GetOrCreatePersonInfoIn<PERSON_INFO_IN>(a => PERSON_INFO_IN.GetInstance(true, a));
            base.SetInsuredIN(val, cc);

            //Если пихали null то выставляем и в IN
            if (val == null)
            {
                // Only the two links are cleared; ENP, document, SMO and MOID keep whatever they
                // held.
                persInfoIN.InsuredPolicyRecord = null;
                persInfoIN.Insured = null;
            }
            else
            {
                var iprVal = val as INSURED_POLICY_RECORD;
                if (iprVal != null)
                {
                    // A policy record is expected to carry both an Insured and an Smo, because
                    // both are dereferenced without a null check.
                    persInfoIN.InsuredPolicyRecord = iprVal;
                    persInfoIN.Insured = iprVal.Insured;
                    persInfoIN.ENP.Value = iprVal.Insured.ENP.Value;
                    persInfoIN.SMO = iprVal.Smo.GetAttribute(ISZL.Entities.SMO.sipF_002_Smo) as F002_SMO;
                    // Document type, series and number are copied only when the record has an
                    // identity document; otherwise the earlier values stay.
                    if (iprVal.IdentityDocument != null)
                    {
                        persInfoIN.DOCTYPEID.Value = iprVal.IdentityDocument.F011DocumentType.IDDOC.Value;
                        persInfoIN.DOCSER.Value = iprVal.IdentityDocument.DocSeries.Value;
                        persInfoIN.DOCNUM.Value = iprVal.IdentityDocument.DocNumber.Value;
                    }

                    // MOID is taken from the insured's actual MO attachment; without an attachment
                    // it is left unchanged.
                    var mocode = iprVal.Insured.GetAttribute(INSURED.sipActualMoAttachment) as MO_ATTACHMENT;
                    if (mocode != null)
                    {
                        persInfoIN.MOID.Value = mocode.Mo.Code.Value;
                    }
                }
                else
                {
                    // For a bare INSURED, only the insured, ENP and MOID are set;
                    // InsuredPolicyRecord, SMO and document keep their values. Other
                    // IProvidePersonInfo types get only the base call.
                    var iVal = val as INSURED;
                    if (iVal != null)
                    {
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
