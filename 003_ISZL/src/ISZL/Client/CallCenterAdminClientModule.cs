/*
 * Extends the base call-center admin module so that opening an insurance-agent dictionary record
 * shows DictInsuranceAgentForm. GetProcessKeys adds the open-form key for that entity, so Prepare
 * receives those requests. After the base handling, Prepare builds the form, binds the record and
 * this module, and queues a nested open-form process that is kept on the client.
 */
using PriteTra.Common;
using PriteTra.Processes.UI;
using PriteTra.UI.Common;
using System;
using System.Collections.Generic;
using ZENDEZO.Client;
using ZENDEZO.Entities;
using VCLib.Common;
using DICT_INSURANCE_AGENT = ISZL.Entities.DICT_INSURANCE_AGENT;

namespace ISZL.Client
{
    internal class CallCenterAdminClientModule : ZENDEZO.Client.CallCenterAdminClientModule
    {
        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> result = base.GetProcessKeys();
            result.Add(new ProcessKey(PROC_STANDARD_OPEN_FORM, DICT_INSURANCE_AGENT.Description.Name));
            return result;
        }
        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            base.Prepare(process, processOutput);

            string context = process.GetParameter(KEY_FORM_CONTEXT) as string;

            BaseObject bo = null;
            if (process.Object is BaseObject)
            {
                bo = (BaseObject)process.Object;
            }

            switch (process.Name)
            {
                case PROC_STANDARD_OPEN_FORM:
                    IForm form = null;
                    // This path needs a record: bo stays null unless process.Object is a
                    // BaseObject, and the record's description name picks the form. Other entities
                    // leave form null, so no nested process is added.
                    switch (bo.Description.Name)
                    {
                        case DICT_INSURANCE_AGENT.Description.Name:
                            form = new DictInsuranceAgentForm();
                            break;
                    }
                    if (form != null)
                    {
                        ((IFormOwner)form).Data = bo;
                        ((IComponentContainer)form).SchemaComponent = (VCLib.ISchemaComponent)this;
                        process.Add(new Process(PROC_STANDARD_OPEN_FORM, form));
                    }
                    process.SendOnServer = false;
                    break;
            }
        }
    }
}
