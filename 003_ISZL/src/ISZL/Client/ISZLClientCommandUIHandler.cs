/*
 * Intercepts client command processes before they run. A COMMAND_OPEN_LIST request is answered
 * entirely on the client by opening a list form, and the opened form's Data becomes the process
 * output. A COMMAND_OPEN_FORM request for a custom form first gets its designer layout loaded, and
 * then the base handler continues. For lists, the process object may be a plain entity name or a
 * StandardListFormParameters. ISZL.MKB gets its own tree control, entities mapped in
 * TreeListControls get their mapped control type, and the rest get a StandardListForm or a child
 * OpenListProcess. The list branch never calls base.Prepare.
 */
using System;
using System.Reflection;
using PriteTra.Client;
using PriteTra.Client.Holders.UI;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Processes.UI;
using PriteTra.UI;
using PriteTra.UI.Common;
using PriteTra.UI.UserInterface;
using PriteTra.UI.UserLists;
using PriteTra.UI.UserLists.Interfaces;
using PriteTra.Expression;
using PriteTra.UI.Common.Interfaces;
using ISZL.Entities;
using VCLib.Client;
using VCLib.Common;
using VCLib.Common.Holders.ClientModules;

namespace ISZL.Client
{
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    internal class ISZLClientCommandUIHandler : ClientCommandUIHandler
    {
        /// <summary>
        /// Module key of this handler, used by IsLoaded to ask the client module processor whether
        /// a module with this key is loaded.
        /// </summary>
        public static ComponentKey Key = new ComponentKey("ISZL", "ISZLClientCommandUIHandler");

        public static bool IsLoaded()
        {
            return PriteTra.Client.ClientModules.ClientModulesProcessor.IsModuleLoaded(ISZLClientCommandUIHandler.Key);
        }

        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            if (process.Name == "COMMAND_OPEN_LIST")
            {
                // At most one of these two casts can succeed for a given object, so either entity
                // holds a bare entity name or parameters holds a full parameter set, and the other
                // stays null.
                string entity = process.Object as string;
                StandardListFormParameters parameters = process.Object as StandardListFormParameters;
                if (parameters != null && parameters.Entity == "ISZL.MKB")
                {
                    //Определение необходимости модального открытия формы
                    object forceModalObject = process.GetParameterValue("ForceModal");
                    // ForceModal may be missing or not a bool, and any such value means a
                    // non-modal open.
                    bool forceModal;
                    if (forceModalObject is bool)
                        forceModal = (bool)forceModalObject;
                    else
                        forceModal = false;

                    IForm owner = process.GetDataValue("Owner") as IForm;

                    MKBTreeListControl newListForm = new MKBTreeListControl(parameters.Entity, forceModal);
                    newListForm.ListParams = parameters;
                    // The ?. makes the output null when OpenUserForm returns null; otherwise the
                    // output is the form's Data.
                    processOutput[process] = MainForm.Form.OpenUserForm(
                        newListForm, null, owner, forceModal, null, null, null, null, null)
                        ?.Data;
                    process.SendOnServer = false;
                }
                else
                {
                    //Попытка найти элемент коллекции клиентов, отвечающий за данный список
                    Type controlType = null;
                    // With Context equal to PLAIN_LIST the TreeListControls lookup is skipped, so
                    // controlType stays null and the entity opens as an ordinary list.
                    if ((string)process.GetParameterValue("Context") != "PLAIN_LIST")
                    {
                        // A bare entity name takes precedence; the entity from parameters is used
                        // only when the process object was not a string.
                        if (entity == null && parameters != null)
                        {
                            entity = parameters.Entity;
                        }
                        if (entity != null && TreeListControls != null && TreeListControls.Count > 0)
                        {
                            // The mapped value must be a Type deriving from VCLibTreeListControl
                            // with a constructor taking a string and a bool, because it is created
                            // with Activator.CreateInstance and then cast.
                            controlType = (Type)TreeListControls[entity];
                        }
                    }
                    if (controlType == null)
                    {
                        // Without a parameters object no form is opened here: a parameter set is
                        // built from the entity name, and a child OpenListProcess carrying it is
                        // added under this process.
                        if (parameters == null)
                        {
                            parameters = new StandardListFormParameters();
                            parameters.Entity = (string)process.Object;
                            // GetObjectDescription supplies the entity's description as the
                            // default caption, and a caption that is already set is kept.
                            if (string.IsNullOrEmpty(parameters.Caption))
                            {
                                parameters.Caption = BaseObject.GetObjectDescription(parameters.Entity).Description;
                            }

                            // Важно! Необходимо явно указать что используем свой ListParams
                            Process prepareProcess = OpenListProcess.Create(parameters);
                            //Добавление процесса установки параметров под процесс текущего узла
                            process.Add(prepareProcess);
                        }
                        else
                        {
                            StandardListForm newListForm = new StandardListForm();
                            if (String.IsNullOrEmpty(parameters.Caption))
                            {
                                parameters.Caption = BaseObject.GetObjectDescription(parameters.Entity).Description;
                            }

                            newListForm.ListParams = parameters;
                            IForm owner = process.GetDataValue("Owner") as IForm;

                            //Определение необходимости модального открытия формы
                            object force = process.GetParameterValue("ForceModal");
                            bool forceModal = false;
                            if (force is bool)
                            {
                                forceModal = (bool)force;
                                if (forceModal)
                                {
                                    //Задание признака закрытия формы списка при выборе объекта
                                    parameters.CloseOnSelect = true;
                                }
                            }
                            var result = MainForm.Form.OpenUserForm(newListForm, null, owner, forceModal, null, null, null, null, null)?.Data;
                            processOutput[process] = result;
                        }
                    }
                    else
                    {
                        //Определение необходимости модального открытия формы
                        object forceModalObject = process.GetParameterValue("ForceModal");
                        bool forceModal;
                        if (forceModalObject is bool)
                            forceModal = (bool)forceModalObject;
                        else
                            forceModal = false;

                        IForm owner = process.GetDataValue("Owner") as IForm;

                        VCLibTreeListControl newListForm = (VCLibTreeListControl)Activator.CreateInstance(controlType, entity, forceModal);
                        // Unlike the standard path, a bare entity name here gets a fresh parameter
                        // set, so a mapped control is always opened directly.
                        if (parameters == null)
                        {
                            parameters = new StandardListFormParameters();
                            parameters.Entity = entity;
                        }
                        if (String.IsNullOrEmpty(parameters.Caption))
                        {
                            parameters.Caption = BaseObject.GetObjectDescription(parameters.Entity).Description;
                        }
                        newListForm.SchemaComponent = this;
                        newListForm.ListParams = parameters;
                        processOutput[process] = MainForm.Form.OpenUserForm(
                            newListForm, null, owner, forceModal, null, null, null, null, null)
                            ?.Data;
                    }
                    // Both outcomes of the non-MKB branch clear SendOnServer, including the one
                    // that only adds a child OpenListProcess.
                    process.SendOnServer = false;
                }
            }
            else
            {
                CustomForm form;
                // The custom-form path needs all three conditions: the COMMAND_OPEN_FORM name, a
                // CustomForm object, and a ModuleForm stored under CLIENT_MODULE_FORM_SET in the
                // parent process data. The null-conditional operators make a missing parent simply
                // fail the test.
                if (process.Name == "COMMAND_OPEN_FORM"
                    && (form = process.Object as CustomForm) != null
                    && process?.ParentProcess?.GetDataValue("CLIENT_MODULE_FORM_SET") is ModuleForm moduleForm)
                {
                    // Looks up the PROPERTY_CUSTOM_FORM_BASE row whose property name equals the
                    // module form's name, asking for at most one row and only its designer
                    // attribute.
                    var q = new Query("ISZL.PROPERTY_CUSTOM_FORM_BASE", new Criterion(
                        PROPERTY_CUSTOM_FORM_BASE.siaPropertyName,
                        new ConstOperand(moduleForm.Name)
                    ));
                    q.Top = 1;
                    q.ReturnAttributes = new PathsCollection(PROPERTY_CUSTOM_FORM_BASE.siaDesigner);
                    var res = q.Run();
                    // When no row matches, the form is left uninitialized and base.Prepare still
                    // runs.
                    if (res.Count == 1)
                    {
                        form.CustomFormInitialize(res[0].GetAttributeAsString(PROPERTY_CUSTOM_FORM_BASE.siaDesigner));
                    }
                }
                // Reached for every command other than COMMAND_OPEN_LIST, whether or not the
                // custom-form branch applied.
                base.Prepare(process, processOutput);
            }
        }

    }
}
