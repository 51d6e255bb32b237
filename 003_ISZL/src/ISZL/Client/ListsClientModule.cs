/*
 * Registers list and custom-form commands in the client command tree, and opens or prints custom
 * forms. InitializeModule adds two settings lists when the ShowSettings feature is present. It
 * then reads the configured list records and, for each one whose user groups include the current
 * user, places an open-list command in a folder built from the list's slash-separated name, with
 * FindCollectionsTree walking the folders. GetProcessKeys declares the open-form and Print
 * processes that Prepare then handles, and DefineCommands offers Print on custom-form objects.
 * Before a custom form is created or edited, Prepare checks its stored permission expression, when
 * there is one, against the current user.
 */
using PriteTra;
using PriteTra.Client.UI.ListForms;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.Processes.Documents;
using PriteTra.Processes.UI;
using PriteTra.UI.Common;
using ISZL.Client;
using ISZL.Entities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using VCLib.Client;
using VCLib.Client.UI;
using VCLib.Common;
using VCLib.Common.Collections;
using VCLib.Entities;
using VCLib.Expressions;
using VCLib.SDProcessing;

namespace ISZL.Client
{

    class ListsClientModule : ClientModuleBase, ICommandsProvider
    {
        public const string Context = "operator";
        
        public const string ListsProcessClient = "ListsProcessClient";

        /// <summary>
        /// IsLoaded passes this key to the client module processor to ask whether the module is
        /// loaded.
        /// </summary>
        public static ComponentKey Key = new ComponentKey("ISZL", "ListsClientModule");
        
        public const string ListsProc = "ListsProc";


        public override void InitializeModule(CommandCollection commands, Hashtable features)
        {
            StandardListFormParameters par = new StandardListFormParameters();

            #region Назначение перечней и кастомных форм

            // The settings commands appear only when the features table holds a non-null
            // ShowSettings entry; the entry's value itself is not read.
            if (features["ShowSettings"] != null)
            {
                CommandCollection coll = commands.GetCollection("Модуль Администратора/Администрирование");

                par = new StandardListFormParameters();
                par.Caption = "Настройки списков";
                par.Entity = LISTS_ENTITY.Name;
                // The list settings allow selecting several rows, while the custom form settings
                // below allow only one.
                par.MultiSelect = true;

                RootCommand cmd = RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(par));
                coll.Add(cmd);

                par = new StandardListFormParameters();
                par.Caption = "Настройки кастомных форм";
                par.Entity = PROPERTY_CUSTOM_FORM_BASE.Name;
                par.MultiSelect = false;

                cmd = RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(par));
                coll.Add(cmd);
            }

            #endregion

            #region Открытие форм по параметрам
            // This cacheable query loads the list records with every attribute the loop below
            // reads, so the loop works from one result: the entity names, the schema name, the
            // colour style, and each user group with its filter.
            Query query = new Query(LISTS_ENTITY.Name);
            query.Cacheable = true;
            PathsCollection paths = new PathsCollection(Step.All);
            paths.Add(new Path(new ILexem[] { LISTS_ENTITY.sipEntities, ENTITIES.siaEntName }));
            paths.Add(new Path(new ILexem[] { LISTS_ENTITY.sipEntities, ENTITIES.sipBaseEntity, ENTITIES.siaEntName }));
            paths.Add(new Path(new ILexem[] { LISTS_ENTITY.sipEntities, ENTITIES.siaIsAdditional }));
            //родительская схема
            paths.Add(new Path(new ILexem[] { LISTS_ENTITY.sipEntities, ENTITIES.sipSchema, SCHEMA.siaSchemaName }));
            //Настройка цвета таблицы
            paths.Add(new Path(LISTS_ENTITY.sichColorStyle as Step));
            //Группы пользователей
            paths.Add(new Path(new ILexem[] { LISTS_ENTITY.sicListsEntityUsersGroups, LISTS_ENTITY_USERS_GROUP.sipUsersGroup }));
            paths.Add(new Path(new ILexem[] { LISTS_ENTITY.sicListsEntityUsersGroups, LISTS_ENTITY_USERS_GROUP.sipUsersGroup, USERS_GROUP.siaFilter }));


            query.ReturnAttributes = paths;
            query.Condition = new Criterion(new Path(LISTS_ENTITY.sipEntities), new BaseObjectOperand("VCLib.ENTITIES", null, null), true);
            QueryResult qr = query.Run();

            // The current user's ID is compared below with the user IDs that each group filter
            // selects.
            BASE_USERS current = LocalConfiguration.CurrentUser;

            // A list record with no user groups adds no command. A record matching several groups
            // still adds only one, because IsAdd ends both inner loops after the first match.
            foreach (LISTS_ENTITY listentity in qr)
            {
                bool IsAdd = false;//Если нет группы пользователей
                foreach (LISTS_ENTITY_USERS_GROUP group in listentity.ListsEntityUsersGroups)
                {
                    QueryValue qv = new QueryValue();
                    qv.EntityName = "VCLib.BASE_USERS";
                    // The group's stored filter is deserialized into a condition on BASE_USERS,
                    // and the query returns the UserID of each matching user, so the user belongs
                    // to the group when the current ID is among the results.
                    qv.Condition = XmlHRSerializer.ReadString(group.UsersGroup.Filter.Value) as Lexem;
                    qv.Value = BASE_USERS.siaUserID;
                    QueryValueResult result = qv.Run();
                    List<object[]> users = result;
                    //Если пользователь состоит в группе
                    foreach (object[] _uid in users)
                    {
                        if (current.UserID.Value == (Guid)_uid[0])
                        {
                            IsAdd = true;
                            par = new StandardListFormParameters();
                            // The caption is the last segment of the slash-separated list name;
                            // for example, Reports/Monthly/Beds gives Beds.
                            par.Caption = System.IO.Path.GetFileName(listentity.ListName.Value);
                            par.Entity = listentity.Entities.EntName.Value;
                            par.Context = listentity.Context.Value;
                            par.MultiSelect = listentity.MultiSelect.Value;
                            if (!listentity.ColorStyle.IsNull)
                            {
                                // A colour style of 0 selects COLOR_TYPE and any other value
                                // selects COLOR_TYPE2; a null style keeps the default StyleType.
                                par.StyleType = listentity.ColorStyle.Value == 0
                                    ? "COLOR_TYPE"
                                    : "COLOR_TYPE2";
                            }
                            // Empty or missing filter strings leave the form without a preferred
                            // or hidden filter; non-empty ones are deserialized into filter
                            // conditions.
                            if (!string.IsNullOrEmpty(listentity.PreferedFilter.Value))
                            {
                                par.PreferedFilterLexem = XmlHRSerializer.ReadString(listentity.PreferedFilter.Value) as Lexem;
                            }
                            if (!string.IsNullOrEmpty(listentity.HiddenFilter.Value))
                            {
                                par.HiddenFilterLexem = XmlHRSerializer.ReadString(listentity.HiddenFilter.Value) as Lexem;
                            }
                            // The list name is split into segments; for Reports/Monthly/Beds the
                            // top folder is Reports.
                            List<string> paths2 = new List<string>();
                            paths2.AddRange(listentity.ListName.Value.Split('/'));
                            var pathcollection = paths2[0];
                            Command com = commands.FindByName(pathcollection);

                            // When no command named after the top folder exists yet, a
                            // SetTreeLinks placement is registered for that name.
                            if (com == null)
                            {
                                PriteTra.Client.Configuration.CommandPlacements.Add(new PriteTra.Client.ClientModules.CommandPlacement(pathcollection, "SetTreeLinks", string.Empty));
                            }

                            // Dropping the last segment leaves only the folders.
                            // Reports/Monthly/Beds puts the command in Reports, then Monthly,
                            // while a name without slashes puts it straight into the root
                            // collection.
                            paths2.RemoveAt(paths2.Count - 1);
                            (FindCollectionsTree(commands, paths2)).Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(par)));
                        }
                        if (IsAdd) break;
                    }
                    if (IsAdd) break;
                }

            }

            #endregion

        }


        public static bool IsLoaded()
        {
            return PriteTra.Client.ClientModules.ClientModulesProcessor.IsModuleLoaded(ListsClientModule.Key);
            
        }

        /// <summary>
        /// Рекурсивная функция для нахождения папки с контролами
        /// </summary>
        private static CommandCollection FindCollectionsTree(CommandCollection commands, List<string> path)
        {
            // Each call takes the first remaining segment, opens that child collection, removes
            // the segment from the caller's list and recurses. The loop body therefore runs at
            // most once per call, and returning inside it means the changed list is never
            // enumerated further. For [Reports, Monthly] it opens Reports, then Monthly, and
            // returns once the list is empty, which also leaves the caller's list empty.
            if (path.Count > 0)
            {
                foreach (string collection in path)
                {
                    CommandCollection coll = commands.GetCollection(collection);
                    path.Remove(collection);
                    return FindCollectionsTree(coll, path);
                }
            }
            return commands;
        }



        /// <summary>
        /// Routes to this module the opening of forms for list settings, custom forms and custom
        /// form settings, and the printing of custom forms.
        /// </summary>
        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> result = base.GetProcessKeys();
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", LISTS_ENTITY.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", CUSTOM_FORM_BASE.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", PROPERTY_CUSTOM_FORM_BASE.Name));
            result.Add(new ProcessKey("Print", CUSTOM_FORM_BASE.Name));
            return result;
        }

        public override void Prepare(VCLib.Common.Process process, ProcessOutput processOutput)
        {
            // The open-form branch reads the description through this cast, so it expects the
            // process object to be a BaseObject.
            BaseObject bo = process.Object as BaseObject;
            switch (process.Name)
            {
                case "COMMAND_OPEN_FORM":

                    string context = process.GetParameter("Context") as string;

                    IForm form = null;

                    // List settings and custom form settings get their own forms. Any other object
                    // opens a CustomForm only when it is a CUSTOM_FORM_BASE; otherwise no form is
                    // added.
                    switch (bo.Description.Name)
                    {
                        case LISTS_ENTITY.Name:
                            form = new ListsSettingForm();
                            break;
                        case PROPERTY_CUSTOM_FORM_BASE.Name:
                            form = new PropertyCustomForm();
                            break;
                        default:
                            CUSTOM_FORM_BASE base_form = bo as CUSTOM_FORM_BASE;
                            if (base_form != null)
                            {
                                form = new CustomForm();

                                // A new object has no link to its form settings yet, so the
                                // settings record whose entity name equals the object's short name
                                // is looked up. With Top set to 1, a count of 1 means a match was
                                // found; finding none raises an error.
                                if (bo.IsNew)
                                {
                                    //Поиск кастомной формы
                                    Query query = new Query(PROPERTY_CUSTOM_FORM_BASE.Name);
                                    Criteria crits = new Criteria();
                                    crits.Add(new Criterion(new Path(new ILexem[] { PROPERTY_CUSTOM_FORM_BASE.sipEntities, ENTITIES.siaEntName }), new ConstOperand(bo.Description.ShortName)));
                                    query.Condition = crits;
                                    query.Top = 1;
                                    query.ReturnAttributes.Add(new Path(Step.All));
                                    QueryResult qr = query.Run();

                                    if (qr.Count == 1)
                                    {


                                        PROPERTY_CUSTOM_FORM_BASE property = qr[0] as PROPERTY_CUSTOM_FORM_BASE;

                                        base_form.PropertyCustomFormBase = qr[0] as PROPERTY_CUSTOM_FORM_BASE;

                                        if (!property.Lexem.IsNull)
                                        {
                                            ILexem lexem = XmlHRSerializer.ReadString(property.Lexem.Value) as ILexem;

                                            // The current user is refetched with exactly the
                                            // attributes the expression needs before it is
                                            // evaluated. Here a false result refuses creation by
                                            // throwing, while the same false result for an
                                            // existing object below only makes the form read-only.
                                            LocalConfiguration.CurrentUser.FetchAttributes = LexemProcessor.GetRequiredAttributes(lexem);//Получение записи пользователя
                                            LocalConfiguration.CurrentUser.Fetch(false);

                                            if (lexem != null && !(bool)lexem.Evaluate(LocalConfiguration.CurrentUser, null))
                                            {
                                                throw new Exception("У пользователя нет прав на создание данного объекта");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        throw new Exception("Нет формы для отображения данного объекта");
                                    }
                                }
                                else
                                {
                                    // An existing object already links to its settings, so only
                                    // the settings' expression, designer and property name are
                                    // fetched before the expression is checked.
                                    bo.FetchAttributes.Add(new Path(new ILexem[] { CUSTOM_FORM_BASE.sipPropertyCustomFormBase, PROPERTY_CUSTOM_FORM_BASE.siaLexem }));
                                    bo.FetchAttributes.Add(new Path(new ILexem[] { CUSTOM_FORM_BASE.sipPropertyCustomFormBase, PROPERTY_CUSTOM_FORM_BASE.siaDesigner }));
                                    bo.FetchAttributes.Add(new Path(new ILexem[] { CUSTOM_FORM_BASE.sipPropertyCustomFormBase, PROPERTY_CUSTOM_FORM_BASE.siaPropertyName }));
                                    bo.Fetch(false);
                                    if (!base_form.PropertyCustomFormBase.Lexem.IsNull)
                                    {
                                        ILexem lexem = XmlHRSerializer.ReadString(base_form.PropertyCustomFormBase.Lexem.Value) as ILexem;

                                        LocalConfiguration.CurrentUser.FetchAttributes = LexemProcessor.GetRequiredAttributes(lexem);//Получение записи пользователя
                                        LocalConfiguration.CurrentUser.Fetch(false);

                                        if (lexem != null && !(bool)lexem.Evaluate(LocalConfiguration.CurrentUser, null))
                                        {
                                            form.ForceReadOnly = true;
                                        }
                                    }
                                }
                                form.Data = bo;
                                form.SchemaComponent = this;
                                (form as CustomForm).CustomFormInitialize(null);
                            }
                            break;
                    }

                    if (form != null)
                    {
                        form.Context = context;
                        form.Data = bo;
                        form.SchemaComponent = this;
                        // The chosen form is passed on as a child open-form process. The original
                        // process is kept from going to the server whether or not a form was
                        // found.
                        process.Add(new VCLib.Common.Process("COMMAND_OPEN_FORM", form));
                    }
                    process.SendOnServer = false;
                    break;


                case "Print":
                    // Printing needs the template file's name and content, fetched through the
                    // form settings link; without a template file a message is shown and nothing
                    // is generated.
                    CUSTOM_FORM_BASE custom_form = process.Object as CUSTOM_FORM_BASE;
                    custom_form.FetchAttributes.Add(new Path(new ILexem[] { CUSTOM_FORM_BASE.sipPropertyCustomFormBase , PROPERTY_CUSTOM_FORM_BASE.sipFile, FILE.siaName}));
                    custom_form.FetchAttributes.Add(new Path(new ILexem[] { CUSTOM_FORM_BASE.sipPropertyCustomFormBase , PROPERTY_CUSTOM_FORM_BASE.sipFile, FILE.siaContent}));
                    custom_form.Fetch(false);
                    if (custom_form.PropertyCustomFormBase.File == null)
                    {
                        MessageBox.Show($"Не задан шаблон для печати протокола");
                        return;
                    }
                    // The document is generated from the in-memory object, with the template
                    // passed as parameters and generation forced onto the server. The run's output
                    // is indexed by this process to get its report list, and only the first report
                    // is opened.
                    Process createProc = new Process("CREATE_DOCUMENT_FROM_MEMORY", custom_form);

                    createProc.SetParameterValue("FORCE_SERVER_SIDE_GENERATION", true);//Принудительная генрерация на сервере
                    createProc.SetParameterValue("TemplateName", custom_form.PropertyCustomFormBase.File.Name.Value);
                    createProc.SetParameterValue("TemplateContent", custom_form.PropertyCustomFormBase.File.Content.Value);
                    ReportResults reports = createProc.Run()[createProc] as ReportResults;//1элемент из коллекции результатов - коллекция отчетов
                    if (reports != null && reports.Count > 0)
                    {
                        Utils.OpenFile(reports[0], false);
                    }


                    process.SendOnServer = false;
                        break;
             
            }
        }

        #region ICommands
        public void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
            // Print appears among all commands for every custom form object, but in the menu only
            // when its form settings have a template file, which is fetched first.
            CUSTOM_FORM_BASE custom_form = bo as CUSTOM_FORM_BASE;
            if(custom_form != null)
            {
                if(requestType == CommandsRequestType.GetAllCommands)
                {
                    collection.AddToAll(ProcessCommand.CreateForObject("Печать", "Print"));
                } 
                else if(requestType == CommandsRequestType.GetMenuCommads)
                {
                    custom_form.FetchAttributes.Add(new Path(new ILexem[] { CUSTOM_FORM_BASE.sipPropertyCustomFormBase, PROPERTY_CUSTOM_FORM_BASE.sipFile}));
                    custom_form.Fetch(false);
                    if (custom_form.PropertyCustomFormBase.File != null)
                    {
                        collection.AddToMenu(ProcessCommand.CreateForObject("Печать", "Print"));
                    }
                }
            }
        }
        #endregion
    }
}
