/*
 * Client-side module for the DN features: it adds toolbar and menu commands, builds a list of
 * insured persons still due for DN, and handles those commands locally. InitializeModule decides
 * which commands appear, from the feature flags it receives and which of the Fond, Smo and Doctor
 * DN modules are loaded. GetProcessKeys declares the process names that Prepare's switch handles.
 * Prepare then opens entity forms, runs ZIP imports through ImportDataProcess or opens the insured
 * search form. Every branch sets SendOnServer to false, so the work is done on the client.
 */
using PriteTra.Expression;
using PriteTra.Common;
using VCLib.Common;
using System.Windows.Forms;
using PriteTra.UI.Common;
using PriteTra.Client.ClientModules;
using System.IO;
using System;
using System.Collections;
using System.Collections.Generic;
using ISZL.Entities;
using ISZL.Processes;
using ISZL.Expression;
using PriteTra.Common.FieldFormat;
using PriteTra.Common.UI;
using PriteTra.Processes.UI;
using PriteTra.Expression.Services;
using PriteTra.Expression.Operands;
using PriteTra.Expression.Operators;
using Path = PriteTra.Expression.Path;

namespace ISZL.Client
{
	internal class DnBaseClientModule : VCLib.Client.ClientModuleBase
	{
		public static int Tabs = 0;
        public const string Context = "dn";
		/// <summary>
		/// Identifies this module; IsLoaded and the other DN modules' IsLoaded checks rely on this
		/// pairing of module group and name.
		/// </summary>
		public static VCLib.Common.ComponentKey Key = new VCLib.Common.ComponentKey("ISZL", "DnBaseClientModule");
		public const string FindInsuredForDN = "FindInsuredForDN";

		public static bool IsLoaded()
		{
			return PriteTra.Client.ClientModules.ClientModulesProcessor.IsModuleLoaded(Key);
		}

		/// <summary>
		/// Builds the commands once per module start. Which menu items appear depends on the
		/// features table and on which sibling DN modules are loaded, so the same build can show
		/// different menus.
		/// </summary>
		public override void InitializeModule(CommandCollection commands, Hashtable features)
		{
			CommandCollection findCommand;
			// LocalAdminClientModule.FindInsuredAdded is a shared static flag, so whichever module
			// initializes first adds the single "Поиск ЗЛ" toolbar button and later modules skip
			// it.
			if (!LocalAdminClientModule.FindInsuredAdded)
			{
				findCommand = commands.GetCollection("ТулбарДляМО");
				findCommand.AddToToolBar(new PriteTra.Common.ProcessCommand("Поиск ЗЛ", DnBaseClientModule.FindInsuredForDN), "ISZL.Client", "ISZL.Client.Resources.find_insured.ico", CommandDisplayStyle.Definition);
				LocalAdminClientModule.FindInsuredAdded = true;
			}
			// Stays null unless "loadDN" or "loadDNInfo" is set; each block fetches the admin
			// service menu itself before using it.
			CommandCollection ReportCommand = null;
			CommandCollection servicesCommand = commands.GetCollection("Диспансерное наблюдение");

			if (features["loadDN"] != null)
			{
				ReportCommand = commands.GetCollectionForMenu("Модуль Администратора/Сервис/Диспансерное наблюдение");

				// Fact and list loading are offered only when the Fond module runs alone; for
				// example, Fond plus Smo loaded hides both items.
				if(DnFondClientModule.IsLoaded() && !DnSmoClientModule.IsLoaded() && !DnDoctorClientModule.IsLoaded())
                {
					ReportCommand.AddToMenu(new PriteTra.Common.ProcessCommand("Загрузить факты прохождения", "DNFactLoad"));
					ReportCommand.AddToMenu(new PriteTra.Common.ProcessCommand("Загрузить состоящих на ДН", "DNListLoad"));
				}

				if (features["loadDNIdent"] != null)
				{
					ReportCommand.AddToMenu(new PriteTra.Common.ProcessCommand("Загрузить на идентификацию", "DNIdentLoad"));
				}
			}

			if (features["loadDNInfo"] != null)
			{
				if (ReportCommand == null)
					ReportCommand = commands.GetCollectionForMenu("Модуль Администратора/Сервис/Диспансерное наблюдение");

				// Information loading is offered when Fond is loaded, or when Smo is loaded
				// without Doctor; Doctor with Smo and no Fond shows nothing here.
				if(DnFondClientModule.IsLoaded() || (DnSmoClientModule.IsLoaded() && !DnDoctorClientModule.IsLoaded()))
                {
					ReportCommand.AddToMenu(new PriteTra.Common.ProcessCommand("Загрузить информирование", "DNInfoLoad"));
				}
			}


			Criteria filter = new Criteria();

			Criteria filterInner = new Criteria();
			// OwnerQueryLevel = 1 points the right-hand path at the enclosing SCHET_SLUCH query,
			// so each DN_ITEM is compared with the insured person of the outer case's record.
			filterInner.Add(new Criterion(new Path(DN_ITEM.sipInsured), new Path(new ILexem[] { SCHET_SLUCH.sipSchetZap, SCHET_ZAP.sipInsured }) { OwnerQueryLevel = 1 }));

			// OR group: the item's DS_DISP code may match either the case's DS1 or its DS2.
			Criteria filterInner1 = new Criteria(ConditionType.OR);
			filterInner1.Add(new Criterion(new Path(new ILexem[] { DN_ITEM.sipDS_DISP, MKB.siaMCBCode }), new Path(SCHET_SLUCH.siaDS1 ){ OwnerQueryLevel = 1 }));
			filterInner1.Add(new Criterion(new Path(new ILexem[] { DN_ITEM.sipDS_DISP, MKB.siaMCBCode }), new Path(SCHET_SLUCH.siaDS2) { OwnerQueryLevel = 1 }));
			filterInner.Add(filterInner1);

			// True when the insured person has no observation item yet for one of the case's
			// diagnoses.
			CriterionExists lexem = new CriterionExists(DN_ITEM.NameOfType, filterInner);
			lexem.Not = true;

			Criteria filterInner2 = new Criteria();
			// Correlates the case subquery with the outer INSURED list row, so only the person's
			// own cases count.
			filterInner2.Add(new Criterion(new Path(new ILexem[] { SCHET_SLUCH.sipSchetZap, SCHET_ZAP.sipInsured }), new Path(INSURED.siaInsuredID ){ OwnerQueryLevel = 1}));

			Criteria filterInner3 = new Criteria(ConditionType.OR);
			// Each diagnosis is tested against the named MKB range through IsInMkbNamedRange;
			// either one falling in the range is enough.
			filterInner3.Add(new IsInMkbNamedRange(SCHET_SLUCH.siaDS1, "Подлежащие ДН"));
			filterInner3.Add(new IsInMkbNamedRange(SCHET_SLUCH.siaDS2, "Подлежащие ДН"));
			filterInner2.Add(filterInner3);
			
			// The combined filter requires a case for this person with a diagnosis in the
			// "Подлежащие ДН" range (DS1 or DS2) and no matching observation item yet.
			filterInner2.Add(lexem);
            CriterionExists existsSchetSluch = new CriterionExists(SCHET_SLUCH.NameOfType, filterInner2);


            filter.Add(existsSchetSluch);

            // With Doctor loaded, rows are limited to persons whose current attachment is to the
            // locally configured MO.
            if (DnDoctorClientModule.IsLoaded())
            {
				filter.Add(new Criterion(new Path(new ILexem[] { INSURED.sipActualMoAttachment, MO_ATTACHMENT.sipMo, MO.sipF003Mo }), new BaseObjectOperand(ISZL.Entities.LocalConfiguration.Mo, null)));
			}
			// With Smo loaded, rows are limited to persons whose current policy record names the
			// locally configured SMO; if Doctor is also loaded both limits apply together.
			if(DnSmoClientModule.IsLoaded())
            {
				filter.Add(new Criterion(new Path(new ILexem[] { INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo, SMO.sipF_002_Smo }), new BaseObjectOperand(ISZL.Entities.LocalConfiguration.Smo, null)));
			}
			// Compares the death date with a null constant operand, adding a further condition to
			// every list built here.
			filter.Add(new Criterion(new Path(INSURED.siaDateDeath), new ConstOperand((ConstOperand)null)));



			// The filter goes in as HiddenFilterLexem, so the list always carries these conditions
			// on top of any the user adds.
			StandardListFormParameters parameters = new StandardListFormParameters();
			parameters.Caption = "Подлежащие ДН";
			parameters.Entity = INSURED.NameOfType;
			parameters.MultiSelect = true;
            parameters.Context = Context;
            parameters.HiddenFilterLexem = filter;

			servicesCommand.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parameters)));

		}

		/// <summary>
		/// Extends the base keys with the four entity form openings, the four load commands added
		/// to the menu above and the search command, matching the cases in Prepare.
		/// </summary>
		public override System.Collections.Generic.List<PriteTra.Common.ProcessKey> GetProcessKeys()
		{
			System.Collections.Generic.List<ProcessKey> keys = base.GetProcessKeys();
			keys.Add(new ProcessKey("COMMAND_OPEN_FORM", DN_ITEM.NameOfType));
			keys.Add(new ProcessKey("COMMAND_OPEN_FORM", DN_INFO.NameOfType));
			keys.Add(new ProcessKey("COMMAND_OPEN_FORM", DN_FACT.NameOfType));
			keys.Add(new ProcessKey("COMMAND_OPEN_FORM", DN_PRESENCE.NameOfType));

			keys.Add(new ProcessKey("DNInfoLoad"));
			keys.Add(new ProcessKey("DNFactLoad"));
			keys.Add(new ProcessKey("DNListLoad"));
			keys.Add(new ProcessKey("DNIdentLoad"));
			keys.Add(new ProcessKey(FindInsuredForDN));
			return keys;
		}

		/// <summary>
		/// process.Object is cast with as, so any branch that reads baseObj needs the process
		/// object to be a BaseObject.
		/// </summary>
		public override void Prepare(VCLib.Common.Process process, VCLib.Common.ProcessOutput processOutput)
		{
			BaseObject baseObj = process.Object as BaseObject;

			switch (process.Name)
			{
				// Here process.Object must be a BaseObject with a Description, since its Name is
				// read without a null check.
				case "COMMAND_OPEN_FORM":
					string context = process.GetParameter("Context") as string;
					IForm schemaForm = null;
					switch (baseObj.Description.Name)
					{
						case DN_ITEM.NameOfType:
							// FromInsured is read as a nullable bool; a missing or non-bool value
							// reaches DnItemForm as null.
							bool? isDNInsured = process.GetParameterValue("FromInsured") as bool?;
							schemaForm = new DnItemForm(isDNInsured);
							break;

						case DN_FACT.NameOfType:
							schemaForm = new DnFactForm();
							break;

						case DN_INFO.NameOfType:
							schemaForm = new DnInfoForm();
							break;

						case DN_PRESENCE.NameOfType:
							schemaForm = new DnPresenceForm();
							break;
							

					}
					// For an entity type not listed above no form is made and no child process is
					// added, yet SendOnServer is still cleared below.
					if (schemaForm != null)
					{
						schemaForm.Data = baseObj;
						schemaForm.SchemaComponent = this;
						// The chosen form goes into a nested COMMAND_OPEN_FORM process after it
						// has been given the object and this module as its schema component.
						process.Add(new VCLib.Common.Process("COMMAND_OPEN_FORM", schemaForm));
					}

					process.SendOnServer = false;
					break;

				// The four load cases share one flow: pick a single ZIP, read it whole, import it,
				// then either save the returned files or show a message. Only LoadMode, LoadType
				// and the message text differ between them.
				case "DNInfoLoad":

					OpenFileDialog dialog = new OpenFileDialog();
					dialog.Multiselect = false;
					dialog.Filter = "ZIP файл (*.zip)|*.zip";
					
					if (dialog.ShowDialog() == DialogResult.OK)
					{
						byte[] data = File.ReadAllBytes(dialog.FileName);
						// An empty file is ignored with no message, and so is a cancelled file
						// dialog.
						if (data.Length > 0)
						{
							var processImport = (ISZL.Entities.PROCESS_IMPORT_OBJECT)BaseObject.GetInstance("ISZL.PROCESS_IMPORT_OBJECT", true);
							// This case uses LoadFrom 0, LoadType 0 and LoadMode 6; the fact, list
							// and identification cases use modes 7, 8 and 9.
							processImport.LoadFrom.Value = 0;
							processImport.LoadType.Value = 0;
							processImport.LoadMode.Value = 6;
							processImport.Content.Value = data;
							processImport.Filename.Value = System.IO.Path.GetFileName(dialog.FileName);

							var result = ISZL.Processes.ImportDataProcess.Run(processImport);
							// When the import returns files, they replace the success message; the
							// user then picks an output folder, starting from the ZIP's directory.
							if (result.Files.Count > 0)
							{
								FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
								folderBrowserDialog.ShowNewFolderButton = true;
								folderBrowserDialog.SelectedPath = System.IO.Path.GetDirectoryName(dialog.FileName);
								if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
								{
									string folderPath = folderBrowserDialog.SelectedPath;
									// Each file is written under its dictionary key in the chosen
									// folder, and File.WriteAllBytes overwrites any file already
									// there. Cancelling the folder dialog drops the files.
									foreach (string fileName in result.Files.Keys)
									{
										File.WriteAllBytes(System.IO.Path.Combine(folderPath, fileName), result.Files[fileName].File);
									}
								}
							}
							else
							{
								MessageBox.Show("Успешно загружен", "Загрузка информирования ДН");
							}
						}
					}

					process.SendOnServer = false;
					break;

				case "DNFactLoad":

					OpenFileDialog dialog2 = new OpenFileDialog();
					dialog2.Multiselect = false;
					dialog2.Filter = "ZIP файл (*.zip)|*.zip";

					if (dialog2.ShowDialog() == DialogResult.OK)
					{
						byte[] data = File.ReadAllBytes(dialog2.FileName);
						if (data.Length > 0)
						{
							// Same flow as the information load, with LoadMode 7.
							var processImport = (ISZL.Entities.PROCESS_IMPORT_OBJECT)BaseObject.GetInstance("ISZL.PROCESS_IMPORT_OBJECT", true);
							processImport.LoadFrom.Value = 0;
							processImport.LoadType.Value = 0;
							processImport.LoadMode.Value = 7;
							processImport.Content.Value = data;
							processImport.Filename.Value = System.IO.Path.GetFileName(dialog2.FileName);

							var result = ISZL.Processes.ImportDataProcess.Run(processImport);
							if (result.Files.Count > 0)
							{
								FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
								folderBrowserDialog.ShowNewFolderButton = true;
								folderBrowserDialog.SelectedPath = System.IO.Path.GetDirectoryName(dialog2.FileName);
								if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
								{
									string folderPath = folderBrowserDialog.SelectedPath;
									foreach (string fileName in result.Files.Keys)
									{
										File.WriteAllBytes(System.IO.Path.Combine(folderPath, fileName), result.Files[fileName].File);
									}
								}
							}
							else
							{
								MessageBox.Show("Успешно загружен", "Загрузка фактов ДН");
							}
						}
					}

					process.SendOnServer = false;
					break;

				case "DNListLoad":

					OpenFileDialog dialog3 = new OpenFileDialog();
					dialog3.Multiselect = false;
					dialog3.Filter = "ZIP файл (*.zip)|*.zip";

					if (dialog3.ShowDialog() == DialogResult.OK)
					{
						byte[] data = File.ReadAllBytes(dialog3.FileName);
						if (data.Length > 0)
						{
							// Same flow, with LoadMode 8.
							var processImport = (ISZL.Entities.PROCESS_IMPORT_OBJECT)BaseObject.GetInstance("ISZL.PROCESS_IMPORT_OBJECT", true);
							processImport.LoadFrom.Value = 0;
							processImport.LoadType.Value = 0;
							processImport.LoadMode.Value = 8;
							processImport.Content.Value = data;
							processImport.Filename.Value = System.IO.Path.GetFileName(dialog3.FileName);

							var result = ISZL.Processes.ImportDataProcess.Run(processImport);
							if (result.Files.Count > 0)
							{
								FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
								folderBrowserDialog.ShowNewFolderButton = true;
								folderBrowserDialog.SelectedPath = System.IO.Path.GetDirectoryName(dialog3.FileName);
								if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
								{
									string folderPath = folderBrowserDialog.SelectedPath;
									foreach (string fileName in result.Files.Keys)
									{
										File.WriteAllBytes(System.IO.Path.Combine(folderPath, fileName), result.Files[fileName].File);
									}
								}
							}
							else
							{
								MessageBox.Show("Успешно загружен", "Загрузка сведений ДН");
							}
						}
					}

					process.SendOnServer = false;
					break;


				case "DNIdentLoad":
					OpenFileDialog dialog4 = new OpenFileDialog();
					dialog4.Multiselect = false;
					dialog4.Filter = "ZIP файл (*.zip)|*.zip";

					if (dialog4.ShowDialog() == DialogResult.OK)
					{
						byte[] data = File.ReadAllBytes(dialog4.FileName);
						if (data.Length > 0)
						{
							// LoadType is 2 here, unlike 0 in the other three loads, and LoadMode
							// is 9.
							var processImport = (ISZL.Entities.PROCESS_IMPORT_OBJECT)BaseObject.GetInstance("ISZL.PROCESS_IMPORT_OBJECT", true);
							processImport.LoadFrom.Value = 0;
							processImport.LoadType.Value = 2;
							processImport.LoadMode.Value = 9;
							processImport.Content.Value = data;
							processImport.Filename.Value = System.IO.Path.GetFileName(dialog4.FileName);

							var result = ISZL.Processes.ImportDataProcess.Run(processImport);
							if (result.Files.Count > 0)
							{
								FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
								folderBrowserDialog.ShowNewFolderButton = true;
								folderBrowserDialog.SelectedPath = System.IO.Path.GetDirectoryName(dialog4.FileName);
								if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
								{
									string folderPath = folderBrowserDialog.SelectedPath;
									foreach (string fileName in result.Files.Keys)
									{
										File.WriteAllBytes(System.IO.Path.Combine(folderPath, fileName), result.Files[fileName].File);
									}
								}
							}
							else
							{
								MessageBox.Show("Ошибка, обратитесь к разработчикам", "Загрузка на идентификацию не вернула результат");
							}
						}
					}

					process.SendOnServer = false;
					break;

				// Opens the insured search form in Insured mode with the "readonly" argument;
				// formFind.Run() handles the dialog, and its output is not used here.
				case FindInsuredForDN:
					process.SendOnServer = false;
					VCLib.Common.Process formFind = PriteTra.Processes.UI.OpenFormProcess.Create(new FindInsuredForRefferalForm(FindInsuredForRefferalForm.FindType.Insured), true, "readonly");
					VCLib.Common.ProcessOutput outputFind = formFind.Run();
					break;
			}
		}
	}
}
