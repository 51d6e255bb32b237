/*
 * Customizes the call-center client. It sets the main window title and stops startup for users
 * with no employee link unless the admin module is loaded. It also handles the find-insured,
 * open-form, delete, restore and close processes for appeals. GetProcessKeys registers these
 * processes so Prepare receives them; Prepare runs the base handling first and keeps each handled
 * process on the client. Delete and close work on a batch: the first process of a group collects
 * every selected appeal into a list stored on the head process under "GetSelection", and later
 * siblings find that list and return.
 */
using PriteTra.Client.ClientModules;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.UI;
using PriteTra.Client.ClientModules;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Processes.UI;
using PriteTra.UI.Common;
using ISZL.Entities;
using PriteTra.Expression;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using PriteTra.Client.ClientModules;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Processes.UI;
using PriteTra.UI.Common;
using ISZL.Entities;
using System;
using System.Collections;
using System.Collections.Generic;
using ZENDEZO.Entities;
using VCLib.Client;
using VCLib.Common;
using VCLib.Expressions;
using VCLib.SDProcessing;
using APPEAL_TO_CALL_CENTER = ISZL.Entities.APPEAL_TO_CALL_CENTER;
using USERS = ISZL.Entities.USERS;
using ORGANIZATION = ISZL.Entities.ORGANIZATION;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons; // not the platform's PriteTra.Common.UI ones

namespace ISZL.Client
{
    internal class CallCenterBaseClientModule : ZENDEZO.Client.CallCenterBaseClientModule, PriteTra.ICommandsProvider
    {
        /// <summary>
        /// Static, so one value is shared by every instance; it starts as false.
        /// </summary>
        public static bool FindByLocalSmo = false;
        public override void InitializeModule(CommandCollection commands, Hashtable features)
        {
            ZENDEZO.Entities.USERS user = (ZENDEZO.Entities.USERS)LocalConfiguration.CurrentUser;

            // When the user is linked to an insurance agent, the agent's display name is added to
            // the title. For example, identity "operator1" with agent "Agent A" gives "ИСЗЛ |
            // operator1 (Agent A)".
            if (user.DictInsuranceAgent != null)
            {
                VCLib.Client.UserInterface.MainForm.Form.Text = string.Format("ИСЗЛ | {0} ({1})", LocalConfiguration.CurrentUser.Identity.IdentityName.Value, user.DictInsuranceAgent.DisplayName);
            }
            else
            {
                VCLib.Client.UserInterface.MainForm.Form.Text = string.Format("ИСЗЛ | {0}", LocalConfiguration.CurrentUser.Identity.IdentityName.Value);

                //Проверка на работу с модулем Администратора колл-центра
                if (!ZENDEZO.Client.CallCenterAdminClientModule.IsLoaded())
                {
                    MessageBox.Show("У пользователя колл-центра не заполнено поле сотрудник КЦ. Обратитесь к администратору.", " Модуль колл-центра не доступен!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            base.InitializeModule(commands, features);
        }
        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> result = base.GetProcessKeys();
            // This key has no entity name, and Prepare opens the search form with no data.
            result.Add(new ProcessKey(KEY_PROC_FIND_INSURED_FORM, null));
            result.Add(new ProcessKey(PROC_RESTORE_APPEAL_TO_CALL_CENTER, APPEAL_TO_CALL_CENTER.Description.Name));
            result.Add(new ProcessKey(PROC_DELETE_APPEAL_TO_CALL_CENTER, APPEAL_TO_CALL_CENTER.Description.Name));
            result.Add(new ProcessKey(PROC_STANDARD_OPEN_FORM, APPEAL_TO_CALL_CENTER.Description.Name));
            result.Add(new ProcessKey(PROC_CLOSE_APPEAL_TO_CALL_CENTER, APPEAL_TO_CALL_CENTER.Description.Name));
            result.Add(new ProcessKey(PROC_STANDARD_OPEN_FORM, OTHER_ORGANIZATION.Description.Name));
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
                case KEY_PROC_FIND_INSURED_FORM:
                    {
                        FindInsuredForm form;
                        process.SendOnServer = false;

                        form = new FindInsuredForm();
                        form.Data = null;
                        form.SchemaComponent = (VCLib.ISchemaComponent)this;
                        process.Add(new Process(PROC_STANDARD_OPEN_FORM, form));

                        break;
                    }

                case PROC_STANDARD_OPEN_FORM:
                    {
                        process.SendOnServer = false;
                        IForm form = null;
                        // bo is null unless process.Object is a BaseObject, so this path expects a
                        // record. Only APPEAL_TO_CALL_CENTER and OTHER_ORGANIZATION get a form
                        // here; other entities leave form null.
                        switch (bo.Description.Name)
                        {
                            case APPEAL_TO_CALL_CENTER.Description.Name:
                                form = new AppealToCallCenterForm();
                                break;
                            case OTHER_ORGANIZATION.Description.Name:
                                form = new OtherOrganizationForm();
                                break;
                        }
                        // Unlike the admin module, this form also receives the request's form
                        // context.
                        if (form != null)
                        {
                            ((IFormOwner)form).Data = bo;
                            ((IComponentContainer)form).SchemaComponent = (VCLib.ISchemaComponent)this;
                            ((IFormOwner)form).Context = context;
                            process.Add(new Process(PROC_STANDARD_OPEN_FORM, form));
                        }
                        break;
                    }

                case PROC_DELETE_APPEAL_TO_CALL_CENTER:
                    {
                        process.SendOnServer = false;
                        // A selection list already on the head process means the batch was
                        // handled. In a group of processes, the first one to arrive collects every
                        // record and the rest return here, so the reason is asked once and each
                        // appeal is saved once.
                        List<APPEAL_TO_CALL_CENTER> items = process.GetHeadProcess().GetParameterValue("GetSelection") as List<APPEAL_TO_CALL_CENTER>;
                        if (items != null)
                        {
                            return;
                        }
                        List<APPEAL_TO_CALL_CENTER> boList = new List<APPEAL_TO_CALL_CENTER>();
                        process.GetHeadProcess().SetParameterValue("GetSelection", boList);
                        // Inside a PROC_GROUP parent, every sibling whose object is a BaseObject
                        // is collected and cast to the appeal type. A single process adds only its
                        // own object.
                        if (process.ParentProcess != null && process.ParentProcess.Name == PROC_GROUP)
                        {
                            foreach (Process proc in process.ParentProcess)
                            {
                                if (proc.Object is BaseObject nbo)
                                {
                                    APPEAL_TO_CALL_CENTER thisAppeal = (APPEAL_TO_CALL_CENTER)nbo;
                                    boList.Add(thisAppeal);
                                }
                            }
                        }
                        else
                        {
                            APPEAL_TO_CALL_CENTER thisAppeal = (APPEAL_TO_CALL_CENTER)(PriteTra.Common.BaseObject)process.Object;
                            boList.Add(thisAppeal);
                        }
                        // Asks the user for one string value labelled as the deletion reason. The
                        // lookup key used further down must match this label.
                        var reasonQuery = new List<UserQueryOperand>
                        {
                            new UserQueryOperand(DataType.String, "Причина удаления")
                        };
                        var resolved = UserQueryOperand.ResolveUserQueryOperands(reasonQuery);
                        // A null result, or a count other than one, stops the deletion with a
                        // retry message before any appeal is changed.
                        if (resolved == null || resolved.Count != reasonQuery.Count)
                        {
                            MessageBox.Show("Повторите попытку, заполнив поле.");
                            return;
                        }

                        // Each appeal is soft-deleted: it is flagged Deleted, its Redirected value
                        // is cleared, and the reason is copied from the resolved constant operand.
                        // Then the appeals are saved one at a time.
                        foreach (APPEAL_TO_CALL_CENTER item in boList)
                        {
                            item.Deleted.Value = true;
                            (item.Redirected).IsNull = true;
                            item.DeleteReason.Value = (string)((ConstOperand)resolved["Причина удаления"]).Obj;
                            item.Save();
                        }
                        break;
                    }
                case PROC_RESTORE_APPEAL_TO_CALL_CENTER:
                    {
                        process.SendOnServer = false;
                        // Restore works only on this process's own record and undoes the delete.
                        // The flag goes back to false, and both the reason and Redirected are
                        // cleared before saving.
                        APPEAL_TO_CALL_CENTER currentAppeal = (APPEAL_TO_CALL_CENTER)(PriteTra.Common.BaseObject)process.Object;
                        currentAppeal.Deleted.Value = false;
                        currentAppeal.DeleteReason.IsNull = true;
                        currentAppeal.Redirected.IsNull = true;
                        currentAppeal.Save();
                    }
                    break;
                case PROC_CLOSE_APPEAL_TO_CALL_CENTER:
                    {
                        process.SendOnServer = false;
                        // Uses the same once-per-batch guard and record collection as the delete
                        // case.
                        List<APPEAL_TO_CALL_CENTER> items = process.GetHeadProcess().GetParameterValue("GetSelection") as List<APPEAL_TO_CALL_CENTER>;
                        if (items != null)
                        {
                            return;
                        }
                        List<APPEAL_TO_CALL_CENTER> boList = new List<APPEAL_TO_CALL_CENTER>();
                        process.GetHeadProcess().SetParameterValue("GetSelection", boList);
                        if (process.ParentProcess != null && process.ParentProcess.Name == PROC_GROUP)
                        {
                            foreach (Process proc in process.ParentProcess)
                            {
                                if (proc.Object is BaseObject nbo)
                                {
                                    APPEAL_TO_CALL_CENTER thisAppeal = (APPEAL_TO_CALL_CENTER)nbo;
                                    boList.Add(thisAppeal);
                                }
                            }
                        }
                        else
                        {
                            APPEAL_TO_CALL_CENTER thisAppeal = (APPEAL_TO_CALL_CENTER)(PriteTra.Common.BaseObject)process.Object;
                            boList.Add(thisAppeal);
                        }
                        foreach (APPEAL_TO_CALL_CENTER item_bo in boList)
                        {
                            // The fetch attributes are replaced with just the fields the status
                            // check reads, and then Fetch is called before the switch examines
                            // them.
                            item_bo.FetchAttributes = new PathsCollection();
                            item_bo.FetchAttributes.Add(APPEAL_TO_CALL_CENTER.sicAppealStatusess);
                            item_bo.FetchAttributes.Add(APPEAL_TO_CALL_CENTER.siaDateClose);
                            item_bo.FetchAttributes.Add(APPEAL_TO_CALL_CENTER.sipAppealType);
                            item_bo.FetchAttributes.Add(APPEAL_TO_CALL_CENTER.sichRedirected);
                            item_bo.FetchAttributes.Add(APPEAL_TO_CALL_CENTER.sichResultChoice);
                            item_bo.FetchAttributes.Add(new Path(APPEAL_TO_CALL_CENTER.sichStatus));
                            item_bo.Fetch(false);

                            // Statuses 3 to 5 close only when a result choice is set and equals 7.
                            // Statuses 6 to 10 close with no further check. Any other status
                            // leaves the appeal unchanged. For example, status 4 with choice 2 is
                            // skipped, and status 8 is closed.
                            switch (item_bo.Status.Value)
                            {
                                case 3:
                                case 4:
                                case 5:
                                    if (item_bo.ResultChoice.IsNull == false)
                                    {
                                        if (item_bo.ResultChoice.Value.Equals(7))
                                        {
                                            CloseAppeal(item_bo);
                                        }
                                    }                                    
                                    break;

                                case 6:
                                case 7:
                                case 8:
                                case 9:
                                case 10:
                                    CloseAppeal(item_bo);
                                    break;
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Once the base commands are defined, the "Добавить организацию" command is removed for
        /// organization records unless the request comes from the appealOperator context.
        /// </summary>
        public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, PriteTra.CommandsRequestType requestType)
        {
            base.DefineCommands(collection, bo, context, requestType);
            if (bo is ORGANIZATION)
            {
                if (context != "appealOperator")
                {
                    collection.RemoveByName("Добавить организацию");
                }
            }
        }
        /// <summary>
        /// Extends the given path in place with a cast to the ISZL users entity, then its
        /// organization link, then that organization's ID, and returns the same path instance.
        /// </summary>
        protected override Path AppendOrgPath(Path path)
        {
            path.Add(false, new StepAs("ISZL.USERS"), USERS.sipOrganization, ORGANIZATION.siaOrganizationID);
            return path;
        }

        /// <summary>
        /// Builds a criterion that matches appeals whose organization code equals the current
        /// organization code held in the parameters holder.
        /// </summary>
        public override ILexem GetAppealOrganizationLexem()
        {
            return new Criterion
            (
                new Path
                (
                    new StepAs("ISZL.APPEAL_TO_CALL_CENTER"),
                    APPEAL_TO_CALL_CENTER.sipOrganization,
                    ORGANIZATION.siaCode
                ),
                new ParamHolderParam
                (
                    ZENDEZO.Client.ParametersHolder.StepCurrentOrganizationCode
                ),
                false
            );
        }
    }
}
