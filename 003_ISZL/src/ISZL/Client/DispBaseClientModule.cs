/*
 * Adds the preventive-measure commands to the client, declares which processes the module handles,
 * and carries those processes out on the client side. InitializeModule puts import commands in the
 * administrator menu (each one only if its feature key is present), three list-form commands, and
 * an optional manual-selection command. Prepare looks at the process name and either opens forms,
 * imports a ZIP file and saves the returned files, creates DISP_DIRECT records from a query over
 * insured persons, or writes DISP_DIRECT_IDENT content to disk. Every case it handles sets
 * SendOnServer to false. DefineCommands changes the per-object menus. The two unload cases share
 * the static pickedUnloadPath and an UnloadPath parameter on the head process.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using PriteTra;
using PriteTra.Processes;
using PriteTra.Processes.UI;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Client;
using PriteTra.Client.ClientModules;
using PriteTra.UI.Common;
using PriteTra.Expression;
using PriteTra.Printing;
using PriteTra.Printing.IO;
using VCLib;
using VCLib.Common;
using VCLib.Extensions;
using VCLib.Extensions.BaseObject;
using ISZL.Entities;
using ISZL.Processes;
using VCLib.Expressions;
using PriteTra.Common.Logic;
using ZENDEZO.Extensions;
using System.Configuration;
using DispDirectListForm = ISZL.Client.DataForms.DispDirect.DispDirectListForm;

namespace ISZL.Client
{
    /// <summary>
    /// Client module that is also an ICommandsProvider, so besides handling its own processes it
    /// can change the command menus built for individual objects in DefineCommands.
    /// </summary>
    class DispBaseClientModule : VCLib.Client.ClientModuleBase, ICommandsProvider
    {
        /// <summary>
        /// Context value given to every list-form parameter set built in InitializeModule and to
        /// the insured card opened from FindPatient.
        /// </summary>
        public const string Context = "prof";
        /// <summary>
        /// Identity of this module; IsLoaded passes it to ClientModulesProcessor.IsModuleLoaded.
        /// </summary>
        public static ComponentKey Key = new ComponentKey("ISZL", "DispBaseClientModule");


        #region Методы
        /// <summary>
        /// Each import command is added only when its feature key is in the features table (any
        /// non-null value counts). The three list commands under the preventive-measures collection
        /// are always added. The manual direction command needs the CanAddDispDirectManually
        /// feature.
        /// </summary>
        public override void InitializeModule(CommandCollection commands, Hashtable features)
        {
            // The administrator submenu is fetched lazily by the first import feature that is
            // present and then reused, so it is fetched at most once when several import features
            // are enabled.
            CommandCollection cols = null;

            #region Загрузка в биллинг
            if (features["DispIdentLoad"] != null)
            {
                cols = commands.GetCollectionForMenu("Модуль Администратора/Сервис/Профмероприятие");
                cols.AddToMenu(new ProcessCommand("Загрузить на идентификацию", "DispIdentLoad"));
            }

            if (features["DispListLoad"] != null)
            {
                if (cols == null)
                {
                    cols = commands.GetCollectionForMenu("Модуль Администратора/Сервис/Профмероприятие");
                }
                cols.AddToMenu(new ProcessCommand("Загрузить списки направленных", "DispListLoad"));
            }

            if (features["DispFactListLoad"] != null)
            {
                if (cols == null)
                {
                    cols = commands.GetCollectionForMenu("Модуль Администратора/Сервис/Профмероприятие");
                }
                cols.AddToMenu(new ProcessCommand("Загрузить факты прохождения", "DispFactListLoad"));
            }

            if (features["InterviewListLoad"] != null)
            {
                if (cols == null)
                {
                    cols = commands.GetCollectionForMenu("Модуль Администратора/Сервис/Профмероприятие");
                }
                cols.AddToMenu(new ProcessCommand("Загрузить результаты опросов", "InterviewListLoad"));
            }

            if (features["DispInfoLoad"] != null)
            {
                if (cols == null)
                {
                    cols = commands.GetCollectionForMenu("Модуль Администратора/Сервис/Профмероприятие");
                }
                // The feature key here is DispInfoLoad, but the command starts the process
                // InfoListLoad; InfoListLoad is the name that GetProcessKeys registers and that
                // Prepare handles.
                cols.AddToMenu(new ProcessCommand("Загрузить информирование", "InfoListLoad"));
            }
            #endregion

            #region Коллекции с профмеропиятиями
            // Each command in this region starts a process named OpenDirectedToProf,
            // OpenInfoAboutProf or OpenFactsAboutProf, with its StandardListFormParameters as the
            // process object. Prepare relies on that object type to build the matching list form.
            CommandCollection coll = commands.GetCollection("Профмероприятия");
            StandardListFormParameters standardListFormParameters = new StandardListFormParameters();
            standardListFormParameters.Caption = "Профмероприятия";
            standardListFormParameters.Entity = ISZL.Entities.DISP_DIRECT.metaClass.Name;
            standardListFormParameters.Context = Context;
            // Only the DISP_DIRECT list sets a style type and turns off list-state saving; the
            // info and fact lists keep the defaults of StandardListFormParameters.
            standardListFormParameters.StyleType = "COLOR_TYPE";
            standardListFormParameters.SaveListState = false;
            standardListFormParameters.MultiSelect = true;
            coll.Add(RootCommand.CreateForAction(ProcessCommand.CreateForEntity("Подлежащие", "OpenDirectedToProf", standardListFormParameters)));

            StandardListFormParameters ListFormParameters = new StandardListFormParameters();
            ListFormParameters.Caption = "Информирование";
            ListFormParameters.Entity = ISZL.Entities.DISP_DIRECT_INFO.metaClass.Name;
            ListFormParameters.MultiSelect = true;
            ListFormParameters.Context = Context;
            coll.Add(RootCommand.CreateForAction(ProcessCommand.CreateForEntity("Информирования", "OpenInfoAboutProf", ListFormParameters)));

            StandardListFormParameters FactListFormParameters = new StandardListFormParameters();
            FactListFormParameters.Caption = "Факты прохождения";
            FactListFormParameters.Entity = ISZL.Entities.DISP_DIRECT_FACT.metaClass.Name;
            FactListFormParameters.MultiSelect = true;
            FactListFormParameters.Context = Context;
            coll.Add(RootCommand.CreateForAction(ProcessCommand.CreateForEntity("Факты прохождения", "OpenFactsAboutProf", FactListFormParameters)));
            #endregion

            #region Возможность формирования направлений
            if (features["CanAddDispDirectManually"] != null)
            {
                CommandCollection col = commands.GetCollectionForMenu("Модуль Администратора/Сервис/Профмероприятие");
                StandardListFormParameters standardListFormParametersDmu = new StandardListFormParameters();

                // The hidden filter limits which INSURED rows the selection form can offer. The
                // first two criteria are added only when the local organization is an MO; the
                // attachment and death-date criteria are added for every organization type.
                Criteria hiddenFilter = new Criteria();
                if (LocalConfiguration.Organization is ISZL.Entities.MO)
                {
                    // The path goes from the insured person's actual attachment to the MO and then
                    // to its F003 record, and is compared with LocalConfiguration.Mo, so an MO
                    // user sees only persons attached to the local MO.
                    hiddenFilter.Add(new Criterion(
                        new Path(new ILexem[]
                    {
                        ISZL.Entities.INSURED.sipActualMoAttachment, ISZL.Entities.MO_ATTACHMENT.sipMo, 
                        ISZL.Entities.MO.sipF003Mo
                    }),
                    new BaseObjectOperand(LocalConfiguration.Mo)
                ));

                    hiddenFilter.Add(new Criterion(
                        new Path(ISZL.Entities.INSURED.sipActualInsuredPolicyRecord),
                        new BaseObjectOperand("ISZL.INSURED_POLICY_RECORD"),
                        true
                        ));
                }

                // Same form as the policy-record criterion above: the path, an operand made from
                // the entity type name, and the flag true.
                hiddenFilter.Add(new Criterion(
                        new Path(ISZL.Entities.INSURED.sipActualMoAttachment),
                        new BaseObjectOperand("ISZL.MO_ATTACHMENT"),
                        true
                ));

                // The date of death is compared with a null constant operand.
                hiddenFilter.Add(new Criterion(
                        new Path(ISZL.Entities.INSURED.siaDateDeath),
                        new ConstOperand(null)
                ));
                standardListFormParametersDmu.HiddenFilterLexem = hiddenFilter;
                standardListFormParametersDmu.Caption = "Сформировать направления";
                standardListFormParametersDmu.Entity = ISZL.Entities.INSURED.metaClass.Name;
                standardListFormParametersDmu.MultiSelect = true;
                standardListFormParametersDmu.Context = Context;
                standardListFormParametersDmu.PreventFirstSearch = true;
                // The command starts CreateDispSelectionProcess and passes this parameter set as
                // the process object. Prepare casts that object straight to
                // StandardListFormParameters.
                col.AddToMenu(new ProcessCommand(standardListFormParametersDmu.Caption, "CreateDispSelectionProcess", standardListFormParametersDmu));
            }

            #endregion
        }

        /// <summary>
        /// True when ClientModulesProcessor reports that the module with this Key is loaded.
        /// </summary>
        public static bool IsLoaded()
        {
            return ClientModulesProcessor.IsModuleLoaded(Key);
        }

        /// <summary>
        /// Gives the full path of fileName inside folder, and throws InvalidOperationException when
        /// the resolved path would fall outside that folder. Every disk write in Prepare goes
        /// through this method, so a file name that comes from an import result or from a stored
        /// record cannot place a file elsewhere.
        /// </summary>
        private static string CombineInFolder(string folder, string fileName)
        {
            // A null or empty folder stands for the current working directory.
            string baseFull = System.IO.Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            // GetFullPath resolves "..", and Path.Combine returns fileName unchanged when it is
            // rooted. Example: folder C:\out with fileName ..\x.zip resolves to C:\x.zip; an
            // absolute fileName D:\x.zip stays D:\x.zip. Both then fail the prefix test.
            string full = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseFull, fileName));
            // The trailing separator keeps a sibling folder from passing the test: with base
            // C:\out the prefix is C:\out\, so C:\outside\f.zip is rejected. A root such as C:\
            // already ends in the separator and is used as it is, to avoid C:\\.
            string prefix = baseFull.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) ? baseFull : baseFull + System.IO.Path.DirectorySeparatorChar;
            // The comparison ignores case, as Windows file paths do.
            if (!full.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Недопустимое имя файла: " + fileName);
            }
            return full;
        }


        /// <summary>
        /// The folder last picked for an unload in this run; the next folder prompt starts in it
        /// rather than in the UnloadDDIPath setting (the loaded settings are read-only).
        /// </summary>
        private static string pickedUnloadPath;

        /// <summary>
        /// Adds this module's keys to the base list. The entity-bound COMMAND_OPEN_FORM keys name
        /// the same ten entities that the COMMAND_OPEN_FORM case in Prepare switches on. The two
        /// unload keys are bound to DISP_DIRECT_IDENT, and the rest are plain process names.
        /// </summary>
        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> result = base.GetProcessKeys();
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", ISZL.Entities.DISP_DIRECT_INFO.metaClass.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", ISZL.Entities.DISP_DIRECT_INFO_TYPE.metaClass.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", ISZL.Entities.DISP_DIRECT.metaClass.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", ISZL.Entities.DISP_DIRECT_STATUS.metaClass.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", ISZL.Entities.DISP_DIRECT_FACT.metaClass.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", ISZL.Entities.DISP_DIRECT_FACT_USL.metaClass.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", ISZL.Entities.PATIENT_CONTACT.metaClass.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", ISZL.Entities.DISP_DIRECT_ANKETA1.metaClass.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", ISZL.Entities.DISP_DIRECT_ANKETA2.metaClass.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", ISZL.Entities.V016_DISPT.metaClass.Name));
            result.Add(new ProcessKey("UnloadInContentProc", ISZL.Entities.DISP_DIRECT_IDENT.metaClass.Name));
            result.Add(new ProcessKey("UnloadOutContentProc", ISZL.Entities.DISP_DIRECT_IDENT.metaClass.Name));
            result.Add(new ProcessKey("FindPatient"));
            result.Add(new ProcessKey("DispIdentLoad"));
            result.Add(new ProcessKey("DispListLoad"));
            result.Add(new ProcessKey("DispFactListLoad"));
            result.Add(new ProcessKey("InfoListLoad"));
            result.Add(new ProcessKey("InterviewListLoad"));
            result.Add(new ProcessKey("OpenDirectedToProf"));
            result.Add(new ProcessKey("OpenInfoAboutProf"));
            result.Add(new ProcessKey("OpenFactsAboutProf"));
            result.Add(new ProcessKey("CreateDispSelectionProcess"));
            result.Add(new ProcessKey("GetSelection"));
            result.Add(new ProcessKey("SelectDispDirects"));
            return result;
        }

        /// <summary>
        /// Calls the base first, then dispatches on process.Name. Form-opening cases add a
        /// COMMAND_OPEN_FORM sub-process that carries the form instead of showing the form here.
        /// Import and unload cases show WinForms dialogs and write files directly. A process name
        /// with no case only gets the base handling and keeps its SendOnServer value.
        /// </summary>
        public override void Prepare(VCLib.Common.Process process, VCLib.Common.ProcessOutput processOutput)
        {
            base.Prepare(process, processOutput);
            // dataObject stays null whenever the process object is not a BaseObject, for example
            // the StandardListFormParameters carried by the list commands.
            BaseObject dataObject = null;

            if (process.Object is BaseObject)
            {
                dataObject = (BaseObject)process.Object;
            }

            switch (process.Name)
            {

                case "COMMAND_OPEN_FORM":
                    
                    string context = process.GetParameter("Context") as string;

                    IForm form = null;

                    // This case reads dataObject.Description, so it requires the process object to
                    // be a BaseObject. An entity name with no case leaves form null, and then no
                    // sub-process is added.
                    switch (dataObject.Description.Name)
                    {
                        case ISZL.Entities.DISP_DIRECT_INFO_TYPE.metaClass.Name:
                            // The info-type dictionary uses the generic AutoDataForm instead of a
                            // dedicated form class.
                            form = new AutoDataForm();
                            break;
                        case ISZL.Entities.DISP_DIRECT.metaClass.Name:
                            form = new DispDirectForm();
                            break;
                        case ISZL.Entities.DISP_DIRECT_INFO.metaClass.Name:
                            form = new DispDirectInfoForm();
                            break;
                        case ISZL.Entities.DISP_DIRECT_STATUS.metaClass.Name:
                            form = new DispDirectStatusForm();
                            break;
                        case ISZL.Entities.DISP_DIRECT_FACT.metaClass.Name:
                            form = new DispDirectFactForm();
                            break;
                        case ISZL.Entities.DISP_DIRECT_FACT_USL.metaClass.Name:
                            form = new DispDirectFactUslForm();
                            break;
                        case ISZL.Entities.PATIENT_CONTACT.metaClass.Name:
                            form = new PatientContactForm();
                            break;
                        case ISZL.Entities.DISP_DIRECT_ANKETA1.metaClass.Name:
                            form = new DispDirectAnketa1Form();
                            break;
                        case ISZL.Entities.DISP_DIRECT_ANKETA2.metaClass.Name:
                            form = new DispDirectAnketa2Form();
                            break;
                        case ISZL.Entities.V016_DISPT.metaClass.Name:
                            form = new V016DisptForm();
                            break;
                    }

                    if (form != null)
                    {
                        form.Data = (BaseObject)dataObject;
                        form.SchemaComponent = this;
                        // The form is bound to the object and to this module, then wrapped in its
                        // own COMMAND_OPEN_FORM sub-process that does the actual opening.
                        process.Add(new VCLib.Common.Process("COMMAND_OPEN_FORM", form));
                    }
                    process.SendOnServer = false;

                    break;

                case "FindPatient":
                    // Runs the insured search form first and waits for its output. The object it
                    // returns is looked up in that output by the search process itself.
                    VCLib.Common.Process fCard = OpenFormProcess.Create(
                        new FindInsuredCardForm(),
                        true
                        );
                    VCLib.Common.ProcessOutput fRes = fCard.Run();
                    BaseObject fPat = fRes[fCard] as BaseObject;
                    // When the search returns no BaseObject (for example, the user closes the
                    // form), nothing is opened. Otherwise the result is cast to INSURED and its
                    // card is queued with the module Context, after ForceModal is set to false on
                    // this process.
                    if (fPat != null)
                    {
                        process.SetParameterValue("ForceModal", false);
                        process.Add(OpenFormProcess.Create(
                            (INSURED)fPat,
                            false,
                            Context
                            ));
                    }
                    process.SendOnServer = false;
                    break;
                // The five import cases below share one path: choose a single ZIP, read all of it,
                // skip an empty file, fill a PROCESS_IMPORT_OBJECT, run ImportDataProcess, and, if
                // files come back, write them into a folder the user picks. They differ only in
                // the LoadType and LoadMode pair and in the message shown when no files come back.
                case "DispIdentLoad":

                    OpenFileDialog dIOpenFileDialog = new OpenFileDialog();
                    dIOpenFileDialog.Multiselect = false;
                    dIOpenFileDialog.Filter = "ZIP файл (*.zip)|*.zip";
                    if (dIOpenFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        byte[] file = System.IO.File.ReadAllBytes(dIOpenFileDialog.FileName);
                        // A zero-byte file is skipped without any message.
                        if (file.Length > 0)
                        {
                            // LoadFrom is 0 in every import case. This case alone uses LoadType 2
                            // and LoadMode 3; the other four use LoadType 0 with LoadMode 0, 4, 1
                            // or 2.
                            PROCESS_IMPORT_OBJECT process_import_object = (PROCESS_IMPORT_OBJECT)BaseObject.GetInstance("ISZL.PROCESS_IMPORT_OBJECT", true);
                            process_import_object.LoadFrom.Value = 0;
                            process_import_object.LoadType.Value = 2;
                            process_import_object.LoadMode.Value = 3;
                            process_import_object.Content.Value = file;
                            // Only the bare file name is sent with the content, not the local
                            // directory.
                            process_import_object.Filename.Value = System.IO.Path.GetFileName(dIOpenFileDialog.FileName);

                            // The result's Files is keyed by file name, and each entry holds a
                            // byte array. Those entries are the only output that gets written to
                            // disk.
                            QueueResult queueResult = ImportDataProcess.Run(process_import_object);
                            if (queueResult.Files.Count > 0)
                            {
                                FolderBrowserDialog fbd = new FolderBrowserDialog();
                                fbd.ShowNewFolderButton = true;
                                // The folder prompt starts in the folder of the chosen ZIP.
                                // Cancelling it discards the returned files.
                                fbd.SelectedPath = System.IO.Path.GetDirectoryName(dIOpenFileDialog.FileName);
                                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    string exittselectedpath = fbd.SelectedPath;
                                    foreach (var item in queueResult.Files.Keys)
                                    {
                                        // Each key becomes a file name inside the chosen folder,
                                        // and an existing file with that name is overwritten. A
                                        // key that resolves outside the folder makes
                                        // CombineInFolder throw, and files written before it
                                        // remain.
                                        System.IO.File.WriteAllBytes(CombineInFolder(exittselectedpath, item), queueResult.Files[item].File);
                                    }
                                }
                            }
                            else
                            {
                                // For the identification load an empty result counts as an error.
                                // The four other import cases show a success message in the same
                                // situation.
                                System.Windows.Forms.MessageBox.Show("Ошибка, обратитесь к разработчикам", "Загрузка на идентификацию не вернула результат");
                            }
                        }
                    }
                    process.SendOnServer = false;
                    break;

                case "DispListLoad":

                    OpenFileDialog d2Dialog = new OpenFileDialog();
                    d2Dialog.Multiselect = false;
                    d2Dialog.Filter = "ZIP файл (*.zip)|*.zip";
                    if (d2Dialog.ShowDialog() == DialogResult.OK)
                    {
                        byte[] file = System.IO.File.ReadAllBytes(d2Dialog.FileName);
                        if (file.Length > 0)
                        {
                            PROCESS_IMPORT_OBJECT process_import_object = (PROCESS_IMPORT_OBJECT)BaseObject.GetInstance("ISZL.PROCESS_IMPORT_OBJECT", true);
                            process_import_object.LoadFrom.Value = 0;
                            // List load: LoadType 0, LoadMode 0. Returned files are saved; an
                            // empty result is reported as a successful load.
                            process_import_object.LoadType.Value = 0;
                            process_import_object.LoadMode.Value = 0;
                            process_import_object.Content.Value = file;
                            process_import_object.Filename.Value = System.IO.Path.GetFileName(d2Dialog.FileName);

                            QueueResult queueResult = ImportDataProcess.Run(process_import_object);
                            if (queueResult.Files.Count > 0)
                            {
                                FolderBrowserDialog fbd = new FolderBrowserDialog();
                                fbd.ShowNewFolderButton = true;
                                fbd.SelectedPath = System.IO.Path.GetDirectoryName(d2Dialog.FileName);
                                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    string exittselectedpath = fbd.SelectedPath;
                                    foreach (var item in queueResult.Files.Keys)
                                    {
                                        System.IO.File.WriteAllBytes(CombineInFolder(exittselectedpath, item), queueResult.Files[item].File);
                                    }
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Успешно загружен", "Загрузка списков ПМ");
                            }
                        }
                    }
                    process.SendOnServer = false;
                    break;

                case "DispFactListLoad":

                    OpenFileDialog d3OpenFileDialog = new OpenFileDialog();
                    d3OpenFileDialog.Multiselect = false;
                    d3OpenFileDialog.Filter = "ZIP файл (*.zip)|*.zip";
                    if (d3OpenFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        byte[] file = System.IO.File.ReadAllBytes(d3OpenFileDialog.FileName);
                        if (file.Length > 0)
                        {
                            PROCESS_IMPORT_OBJECT process_import_object = (PROCESS_IMPORT_OBJECT)BaseObject.GetInstance("ISZL.PROCESS_IMPORT_OBJECT", true);
                            process_import_object.LoadFrom.Value = 0;
                            process_import_object.LoadType.Value = 0;
                            // Fact load: LoadType 0, LoadMode 4. Otherwise the same as the list
                            // load.
                            process_import_object.LoadMode.Value = 4;
                            process_import_object.Content.Value = file;
                            process_import_object.Filename.Value = System.IO.Path.GetFileName(d3OpenFileDialog.FileName);

                            QueueResult queueResult = ImportDataProcess.Run(process_import_object);
                            if (queueResult.Files.Count > 0)
                            {
                                FolderBrowserDialog fbd = new FolderBrowserDialog();
                                fbd.ShowNewFolderButton = true;
                                fbd.SelectedPath = System.IO.Path.GetDirectoryName(d3OpenFileDialog.FileName);
                                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    string exittselectedpath = fbd.SelectedPath;
                                    foreach (var item in queueResult.Files.Keys)
                                    {
                                        System.IO.File.WriteAllBytes(CombineInFolder(exittselectedpath, item), queueResult.Files[item].File);
                                    }
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Успешно загружен", "Загрузка фактов прохождения ПМ");
                            }
                        }
                    }
                    process.SendOnServer = false;
                    break;

                case "InfoListLoad":

                    OpenFileDialog d4OpenFileDialog = new OpenFileDialog();
                    d4OpenFileDialog.Multiselect = false;
                    d4OpenFileDialog.Filter = "ZIP файл (*.zip)|*.zip";
                    if (d4OpenFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        byte[] file = System.IO.File.ReadAllBytes(d4OpenFileDialog.FileName);
                        if (file.Length > 0)
                        {
                            PROCESS_IMPORT_OBJECT process_import_object = (PROCESS_IMPORT_OBJECT)BaseObject.GetInstance("ISZL.PROCESS_IMPORT_OBJECT", true);
                            process_import_object.LoadFrom.Value = 0;
                            process_import_object.LoadType.Value = 0;
                            // Info load: LoadType 0, LoadMode 1. This is the case the DispInfoLoad
                            // feature command reaches.
                            process_import_object.LoadMode.Value = 1;
                            process_import_object.Content.Value = file;
                            process_import_object.Filename.Value = System.IO.Path.GetFileName(d4OpenFileDialog.FileName);

                            QueueResult queueResult = ImportDataProcess.Run(process_import_object);
                            if (queueResult.Files.Count > 0)
                            {
                                FolderBrowserDialog fbd = new FolderBrowserDialog();
                                fbd.ShowNewFolderButton = true;
                                fbd.SelectedPath = System.IO.Path.GetDirectoryName(d4OpenFileDialog.FileName);
                                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    string exittselectedpath = fbd.SelectedPath;
                                    foreach (var item in queueResult.Files.Keys)
                                    {
                                        System.IO.File.WriteAllBytes(CombineInFolder(exittselectedpath, item), queueResult.Files[item].File);
                                    }
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Успешно загружен", "Загрузка сведений об индивидуальном информировании");
                            }
                        }
                    }
                    process.SendOnServer = false;
                    break;

                case "InterviewListLoad":
                    OpenFileDialog d6OpenFileDialog = new OpenFileDialog();
                    d6OpenFileDialog.Multiselect = false;
                    d6OpenFileDialog.Filter = "ZIP файл (*.zip)|*.zip";
                    if (d6OpenFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        byte[] file = System.IO.File.ReadAllBytes(d6OpenFileDialog.FileName);
                        if (file.Length > 0)
                        {
                            PROCESS_IMPORT_OBJECT process_import_object = (PROCESS_IMPORT_OBJECT)BaseObject.GetInstance("ISZL.PROCESS_IMPORT_OBJECT", true);
                            process_import_object.LoadFrom.Value = 0;
                            process_import_object.LoadType.Value = 0;
                            // Interview load: LoadType 0, LoadMode 2.
                            process_import_object.LoadMode.Value = 2;
                            process_import_object.Content.Value = file;
                            process_import_object.Filename.Value = System.IO.Path.GetFileName(d6OpenFileDialog.FileName);

                            QueueResult queueResult = ImportDataProcess.Run(process_import_object);
                            if (queueResult.Files.Count > 0)
                            {
                                FolderBrowserDialog fbd = new FolderBrowserDialog();
                                fbd.ShowNewFolderButton = true;
                                fbd.SelectedPath = System.IO.Path.GetDirectoryName(d6OpenFileDialog.FileName);
                                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    string exittselectedpath = fbd.SelectedPath;
                                    foreach (var item in queueResult.Files.Keys)
                                    {
                                        System.IO.File.WriteAllBytes(CombineInFolder(exittselectedpath, item), queueResult.Files[item].File);
                                    }
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Успешно загружен", "Загрузка сведений о результатах опросов");
                            }
                        }
                    }
                    process.SendOnServer = false;
                    break;

                // The three list cases each build their list form only when the process object is
                // the StandardListFormParameters set up in InitializeModule. With any other object
                // nothing is queued.
                case "OpenDirectedToProf":
                    IForm dDF = null;
                    if (process.Object is StandardListFormParameters)
                    {
                        dDF = new DispDirectListForm((StandardListFormParameters)process.Object);
                    }

                    if (dDF != null)
                    {
                        // dataObject is null unless the process object is a BaseObject, so the
                        // form gets whatever was found at the start of Prepare.
                        dDF.Data = (BaseObject)dataObject;
                        dDF.SchemaComponent = this;
                        process.Add(new VCLib.Common.Process("COMMAND_OPEN_FORM", dDF));

                    }
                    process.SendOnServer = false;
                    break;
                case "OpenInfoAboutProf":
                    IForm dIF = null;
                    if (process.Object is StandardListFormParameters)
                    {
                        dIF = new DispDirectInfoListForm((StandardListFormParameters)process.Object);
                    }

                    if (dIF != null)
                    {
                        dIF.Data = (BaseObject)dataObject;
                        dIF.SchemaComponent = this;
                        process.Add(new VCLib.Common.Process("COMMAND_OPEN_FORM", dIF));

                    }
                    process.SendOnServer = false;
                    break;
                case "OpenFactsAboutProf":
                    IForm dFF = null;
                    if (process.Object is StandardListFormParameters)
                    {
                        dFF = new DispDirectFactListForm((StandardListFormParameters)process.Object);
                    }

                    if (dFF != null)
                    {
                        dFF.Data = (BaseObject)dataObject;
                        dFF.SchemaComponent = this;
                        process.Add(new VCLib.Common.Process("COMMAND_OPEN_FORM", dFF));

                    }
                    process.SendOnServer = false;
                    break;

                case "CreateDispSelectionProcess":
                    // Unlike the list cases there is no type check; a process object of another
                    // type throws InvalidCastException. The second argument is true only when the
                    // local organization is a FOND.
                    IForm dispDSF = new DispDirectSelectionForm((StandardListFormParameters)process.Object, (LocalConfiguration.Organization is FOND));
                    // The form is bound to a new SELECTION instance. The SelectDispDirects case
                    // later reads that object back through its selection parameter, taking MO and
                    // Year from it.
                    ISZL.Entities.SELECTION selectionIntance = (ISZL.Entities.SELECTION)BaseObject.GetInstance(ISZL.Entities.SELECTION.metaClass.Name, true);
                    dispDSF.Data = (BaseObject)selectionIntance;
                    dispDSF.SchemaComponent = this;
                    process.Add(new VCLib.Common.Process("COMMAND_OPEN_FORM", dispDSF));
                    process.SendOnServer = false;
                    break;

                // Creates one saved SELECTION record and one DISP_DIRECT per insured person found,
                // then writes true to the output if any were created. If the query returns no rows
                // it deletes the selection and writes false.
                case "SelectDispDirects":
            #region proc
                    // The parameter must hold a boxed int and numericUpDownValue a boxed decimal;
                    // any other type throws InvalidCastException on unboxing. The count limits how
                    // many insured rows the query returns.
                    int countOfInsured = (int)process.GetParameterValue("countOfInsured");

                    PriteTra.Expression.Criteria criteria = process.GetParameterValue("Criteria") as PriteTra.Expression.Criteria;
                    Decimal numericUpDownValue = (decimal)process.GetParameterValue("numericUpDownValue");
                    string typePmItem = process.GetParameterValue("typePmItem") as string;

                    ISZL.Entities.DICT_PLAN_PM dictPlanPmItem = process.GetParameterValue("dictPlanPm") as ISZL.Entities.DICT_PLAN_PM;

                    ISZL.Entities.SELECTION selection = process.GetParameterValue<ISZL.Entities.SELECTION>("selection");

                    Query q = new Query(ISZL.Entities.INSURED.metaClass.Name)
                    {
                        Top = countOfInsured,
                        Condition = criteria
                    };
                    // OrderBy and OrderByDescending are parallel lists, so the single true sorts
                    // by policy number in descending order. Together with Top, this means the
                    // largest policy numbers are taken first.
                    q.OrderBy = new LexemList { new Path(new ILexem[] { ISZL.Entities.INSURED.sipActualInsuredPolicyRecord, ISZL.Entities.INSURED_POLICY_RECORD.sipPolicy, ISZL.Entities.POLICY.siaNumber }) };
                    q.OrderByDescending = new System.Collections.ArrayList();
                    q.OrderByDescending.Add(true);

                    // The returned attributes are the insured fields that the loop below copies
                    // into each DISP_DIRECT, including the attachment MO, the SMO and the policy
                    // number, series and type code.
                    q.ReturnAttributes = new PathsCollection();
                    q.ReturnAttributes.Add(ISZL.Entities.INSURED.siaBirthday);
                    q.ReturnAttributes.Add(ISZL.Entities.INSURED.siaLastName);
                    q.ReturnAttributes.Add(ISZL.Entities.INSURED.siaFirstName);
                    q.ReturnAttributes.Add(ISZL.Entities.INSURED.siaENP);
                    q.ReturnAttributes.Add(ISZL.Entities.INSURED.siaPatronymic);
                    q.ReturnAttributes.Add(ISZL.Entities.INSURED.sipV005Sex);
                    q.ReturnAttributes.Add(new Path(new ILexem[] { ISZL.Entities.INSURED.sipActualMoAttachment, ISZL.Entities.MO_ATTACHMENT.sipMo }));
                    q.ReturnAttributes.Add(new Path(new ILexem[] { ISZL.Entities.INSURED.sipActualInsuredPolicyRecord, ISZL.Entities.INSURED_POLICY_RECORD.sipSmo }));
                    q.ReturnAttributes.Add(new Path(new ILexem[] { ISZL.Entities.INSURED.sipActualInsuredPolicyRecord, ISZL.Entities.INSURED_POLICY_RECORD.sipPolicy, ISZL.Entities.POLICY.siaNumber }));
                    q.ReturnAttributes.Add(new Path(new ILexem[] { ISZL.Entities.INSURED.sipActualInsuredPolicyRecord, ISZL.Entities.INSURED_POLICY_RECORD.sipPolicy, ISZL.Entities.POLICY.siaSeries }));
                    q.ReturnAttributes.Add(new Path(new ILexem[] { ISZL.Entities.INSURED.sipActualInsuredPolicyRecord, ISZL.Entities.INSURED_POLICY_RECORD.sipPolicy, ISZL.Entities.POLICY.sipOmsType, ISZL.Entities.F008_OMS_TYPE.siaIDDOC }));
                    
                    // Convert.ToInt32 rounds a decimal to the nearest integer, with ties going to
                    // the even number; a whole value such as 2024m becomes 2024. This year goes
                    // into each DISP_DIRECT, while the SELECTION takes its Year from the selection
                    // parameter.
                    int year = Convert.ToInt32(numericUpDownValue);
                    
                    // Looks up the dispensary type whose IDDT equals typePmItem. Indexing the
                    // result at [0] requires at least one match.
                    Query dispVRqQuery = new Query(V016_DISPT.metaClass.Name)
                    {
                        Top = 1,
                        Condition = new Criterion(new Path(ISZL.Entities.V016_DISPT.siaIDDT), new ConstOperand(typePmItem))
                    };

                    ISZL.Entities.V016_DISPT dispVRqQueryResult = dispVRqQuery.Run()[0] as ISZL.Entities.V016_DISPT;


                    ISZL.Entities.SELECTION_CONTROL selectionControlItem = dictPlanPmItem.SelectionControl;

                    // A plan without a SELECTION_CONTROL gets one at this point. It is created
                    // from the plan's Apartment, linked in both directions and saved with the
                    // plan, so later selections for the same plan reuse it.
                    if (selectionControlItem == null)
                    {
                        selectionControlItem = dictPlanPmItem.Apartment.GetInstance(ISZL.Entities.SELECTION_CONTROL.metaClass.Name, true) as ISZL.Entities.SELECTION_CONTROL;
                        selectionControlItem.DictPlanPm = dictPlanPmItem;
                        dictPlanPmItem.SelectionControl = selectionControlItem;
                        dictPlanPmItem.Save();
                    }

                    // The selection is saved before the insured query runs. That is why the branch
                    // for zero rows has to delete it again.
                    ISZL.Entities.SELECTION selectionForDispDirects = BaseObject.GetInstance(ISZL.Entities.SELECTION.metaClass.Name, true) as ISZL.Entities.SELECTION;
                    selectionForDispDirects.SelectionControl = selectionControlItem;
                    selectionForDispDirects.V016Dispt = dispVRqQueryResult;
                    selectionForDispDirects.DateAndTimeOfSelection.Value = LocalConfiguration.GetDateTime();
                    // Извлечение xml схемы для критерии селектора
                    PriteTra.Expression.XmlHRSerializer serioalazer = new PriteTra.Expression.XmlHRSerializer();
                    // The filter criteria are stored as XML on the selection, so the record keeps
                    // the conditions it was built from.
                    selectionForDispDirects.SelectionCriteria.Value = serioalazer.WriteXml(criteria);

                    selectionForDispDirects.Users = LocalConfiguration.CurrentUser;
                    selectionForDispDirects.MO = selection.MO;
                    selectionForDispDirects.Year.Value = selection.Year.Value;
                    selectionForDispDirects.Save();
                    QueryResult qresult = q.Run();
                    bool result = false;
                    // result starts as false. Here it is returned unchanged; the other branch
                    // returns its negation, true.
                    if (qresult.Count == 0)
                    {
                        selectionForDispDirects.Delete();
                        processOutput[process] = result;
                    }
                    else
                    {
                        foreach (BaseObject iBOResult in qresult)
                        {
                            INSURED insuredItem = iBOResult as INSURED;
                            // Each direction is linked to the selection through its own
                            // DISP_DIRECT_LINK, and the link is added to the link collections of
                            // both the direction and the selection.
                            ISZL.Entities.DISP_DIRECT dispDirectItem = BaseObject.GetInstance(ISZL.Entities.DISP_DIRECT.metaClass.Name, true) as ISZL.Entities.DISP_DIRECT;
                            DISP_DIRECT_LINK dispDirectLinkItem = BaseObject.GetInstance(ISZL.Entities.DISP_DIRECT_LINK.metaClass.Name, true) as ISZL.Entities.DISP_DIRECT_LINK;
                            dispDirectLinkItem.Selection = selectionForDispDirects.GetTheSame<ISZL.Entities.SELECTION>();
                            dispDirectLinkItem.DispDirect = dispDirectItem;
                            dispDirectItem.DispDirectLinks.Add(dispDirectLinkItem);
                            selectionForDispDirects.DispDirectLinks.Add(dispDirectLinkItem);

                            dispDirectItem.Insured = insuredItem;

                            ISZL.Entities.INSURED_POLICY_RECORD insuredPolicyRecord = insuredItem.GetAttribute(
                               ISZL.Entities.INSURED.sipActualInsuredPolicyRecord
                               ) as ISZL.Entities.INSURED_POLICY_RECORD;
                            // The policy record and SMO are copied only when present; otherwise
                            // the direction keeps whatever the new instance holds.
                            if (insuredPolicyRecord != null)
                            {
                                dispDirectItem.InsuredPolicyRecord = insuredPolicyRecord;
                                if (insuredPolicyRecord.Smo != null)
                                {
                                    dispDirectItem.Smo = insuredPolicyRecord.Smo;
                                }
                            }

                            // Null surname, first name, patronymic and ENP values are copied as
                            // null instead of reading Value from a null attribute.
                            dispDirectItem.FAM.Value = insuredItem.LastName.IsNull ? null : insuredItem.LastName.Value;
                            dispDirectItem.IM.Value = insuredItem.FirstName.IsNull ? null : insuredItem.FirstName.Value;
                            dispDirectItem.OT.Value = insuredItem.Patronymic.IsNull ? null : insuredItem.Patronymic.Value;
                            dispDirectItem.DR.Value = insuredItem.Birthday.Value;
                            dispDirectItem.Sex = insuredItem.V005Sex;

                            ISZL.Entities.MO_ATTACHMENT moAttachment = insuredItem.GetAttribute(
                               ISZL.Entities.INSURED.sipActualMoAttachment
                               ) as ISZL.Entities.MO_ATTACHMENT;
                            // The MO is fetched with only its Code attribute before it is assigned
                            // to the direction.
                            if ((moAttachment != null) && (moAttachment.Mo != null))
                            {
                                moAttachment.Mo.FetchAttributes = new PathsCollection(ISZL.Entities.ORGANIZATION.siaCode);
                                moAttachment.Mo.Fetch();
                                dispDirectItem.Mo = moAttachment.Mo;
                            }

                            dispDirectItem.ENP.Value = insuredItem.ENP.IsNull ? null : insuredItem.ENP.Value;

                            if (insuredPolicyRecord != null)
                            {
                                dispDirectItem.NPOLIS.Value = insuredPolicyRecord.Policy.Number.Value;
                                dispDirectItem.SPOLIS.Value = insuredPolicyRecord.Policy.Series.Value;
                                dispDirectItem.VPOLIS.Value = insuredPolicyRecord.Policy.OmsType.IDDOC.Value;
                            }

                            dispDirectItem.YEAR.Value = year;
                            dispDirectItem.V016Dispt = dispVRqQueryResult;
                            // MONTH_Q is the birth month; a birthday of 15 March gives 3.
                            dispDirectItem.MONTH_Q.Value = insuredItem.Birthday.Value.Month;
                            // Each direction is saved on its own inside the loop, so an exception
                            // part-way leaves the directions already saved together with the saved
                            // selection.
                            dispDirectItem.Save();
                        }
                        processOutput[process] = !result;
                    }
            #endregion
                    process.SendOnServer = false;
                    break;
                // The two unload cases differ only in the content attribute they fetch and write:
                // ContentIn here, ContentOut in the next case. Each writes the record's FileName
                // into a folder chosen once per head process.
                case "UnloadInContentProc":
                    DISP_DIRECT_IDENT dISP_IN_DIRECT_IDENT = dataObject as DISP_DIRECT_IDENT;
                    if (dISP_IN_DIRECT_IDENT != null)
                    {
                        // The head process carries the chosen folder. A null value means no one
                        // has asked yet, a path means reuse it, and an empty string means the user
                        // cancelled. Other processes under the same head process therefore prompt
                        // at most once.
                        string UnloadPath = process.GetHeadProcess().GetParameterValue("UnloadPath") as string;
                        if (UnloadPath == null)
                        {
                            FolderBrowserDialog dr = new FolderBrowserDialog();
                            // The prompt starts in the folder picked last during this run, or if
                            // none, in the UnloadDDIPath application setting. An empty string from
                            // either source leaves the dialog at its default.
                            string defaultUnloadPath = pickedUnloadPath ?? ConfigurationManager.AppSettings?["UnloadDDIPath"];
                            if (defaultUnloadPath != null && !string.IsNullOrEmpty(defaultUnloadPath))
                            {
                                dr.SelectedPath = defaultUnloadPath;
                            }
                            if (dr.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                // The picked folder is stored both in the static field, for later
                                // runs of the prompt, and in the head process, for the other
                                // records in the same operation.
                                pickedUnloadPath = dr.SelectedPath;
                                UnloadPath = dr.SelectedPath;
                                process.GetHeadProcess().SetParameterValue("UnloadPath", UnloadPath);
                            }
                            else
                            {
                                // Storing an empty string on cancel makes the remaining processes
                                // under this head process skip the write without prompting again.
                                process.GetHeadProcess().SetParameterValue("UnloadPath", string.Empty);
                                process.SendOnServer = false;
                                break;
                            }
                        }
                        else
                        {
                            // Another process under the same head process was already cancelled,
                            // so this record is skipped.
                            if (UnloadPath == string.Empty)
                            {
                                process.SendOnServer = false;
                                break;
                            }
                        }
                        // Only the file name and the incoming content are fetched, then written
                        // with CombineInFolder. An existing file with that name is overwritten.
                        dISP_IN_DIRECT_IDENT.FetchAttributes = new PathsCollection();
                        dISP_IN_DIRECT_IDENT.FetchAttributes.Add(DISP_DIRECT_IDENT.siaFileName);
                        dISP_IN_DIRECT_IDENT.FetchAttributes.Add(DISP_DIRECT_IDENT.siaContentIn);
                        dISP_IN_DIRECT_IDENT.Fetch();
                        System.IO.File.WriteAllBytes(CombineInFolder(UnloadPath, dISP_IN_DIRECT_IDENT.FileName.Value), dISP_IN_DIRECT_IDENT.ContentIn.Value);
                    }
                    process.SendOnServer = false;
                    break;

                case "UnloadOutContentProc":
                    DISP_DIRECT_IDENT dISP_OUT_DIRECT_IDENT = dataObject as DISP_DIRECT_IDENT;
                    if (dISP_OUT_DIRECT_IDENT != null)
                    {
                        string UnloadPath = process.GetHeadProcess().GetParameterValue("UnloadPath") as string;
                        if (UnloadPath == null)
                        {
                            FolderBrowserDialog dr = new FolderBrowserDialog();
                            string defaultUnloadPath = pickedUnloadPath ?? ConfigurationManager.AppSettings?["UnloadDDIPath"];
                            if (defaultUnloadPath != null && !string.IsNullOrEmpty(defaultUnloadPath))
                            {
                                dr.SelectedPath = defaultUnloadPath;
                            }
                            if (dr.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                pickedUnloadPath = dr.SelectedPath;
                                UnloadPath = dr.SelectedPath;
                                process.GetHeadProcess().SetParameterValue("UnloadPath", UnloadPath);
                            }
                            else
                            {
                                process.GetHeadProcess().SetParameterValue("UnloadPath", string.Empty);
                                process.SendOnServer = false;
                                break;
                            }
                        }
                        else
                        {
                            if (UnloadPath == string.Empty)
                            {
                                process.SendOnServer = false;
                                break;
                            }
                        }
                        dISP_OUT_DIRECT_IDENT.FetchAttributes = new PathsCollection();
                        dISP_OUT_DIRECT_IDENT.FetchAttributes.Add(DISP_DIRECT_IDENT.siaFileName);
                        // Fetches the outgoing content; the rest matches UnloadInContentProc.
                        dISP_OUT_DIRECT_IDENT.FetchAttributes.Add(DISP_DIRECT_IDENT.siaContentOut);
                        dISP_OUT_DIRECT_IDENT.Fetch();
                        System.IO.File.WriteAllBytes(CombineInFolder(UnloadPath, dISP_OUT_DIRECT_IDENT.FileName.Value), dISP_OUT_DIRECT_IDENT.ContentOut.Value);
                    }
                    process.SendOnServer = false;
                    break;
            }
        }
        #endregion

        #region ICommandProvider Members

        /// <summary>
        /// Changes the per-object command menu: the three direction entities lose the standard
        /// new-object command, so their lists offer no record creation through it, and
        /// DISP_DIRECT_IDENT gains two object commands.
        /// </summary>
        public void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
            if ((bo is ISZL.Entities.DISP_DIRECT)
                || (bo is ISZL.Entities.DISP_DIRECT_INFO) || (bo is ISZL.Entities.DISP_DIRECT_FACT))
            {
                collection.RemoveByName(BaseObject.NewObjectCommandName);
            }
            if (bo is ISZL.Entities.DISP_DIRECT_IDENT)
            {
                // These commands start the UnloadInContentProc and UnloadOutContentProc processes,
                // which GetProcessKeys registers for DISP_DIRECT_IDENT and Prepare handles with
                // the record as the process object.
                collection.AddToMenu(ProcessCommand.CreateForObject("Выгрузить входящий контент", "UnloadInContentProc"));
                collection.AddToMenu(ProcessCommand.CreateForObject("Выгрузить исходящий контент", "UnloadOutContentProc"));
            }
        }

        #endregion
    }
}
