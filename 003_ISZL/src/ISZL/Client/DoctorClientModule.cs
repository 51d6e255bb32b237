/*
 * Adds the doctor-facing hospitalization referral features to the client shell. InitializeModule
 * adds toolbar commands and prebuilt referral lists, each filtered to the configured main medical
 * organisation and, when known, the user's division. Prepare runs the toolbar processes on the
 * client by opening search forms. Notify opens the matching editor form for referral,
 * cancellation, hospitalization, motion and VMP entities, depending on the requested context. Two
 * static helpers move a medical document's file content between disk and the entity.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using PriteTra.Common;
using VCLib.Common;
using VCLib.Client;
using ISZL.Entities;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using PriteTra.UI.Common;
using System.IO;
using System.Diagnostics;
using System.Threading;
using Path = PriteTra.Expression.Path;

namespace ISZL.Client
{
	internal class DoctorClientModule : ClientModuleBase
	{
		public static ComponentKey Key = new ComponentKey("ISZL", "DoctorClientModule");
		/// <summary>
		/// Set to true only in InitializeModule, when the features table has a "VmpReferral" entry,
		/// and never reset. Notify also reads it to decide whether a VMP referral form may open.
		/// </summary>
		public static bool VmpReferral = false;
		public const string Context = "doctor";
		public const string DoNewReferralProcessName = "DoNewReferral";
		public const string DoNewVmpReferralProcessName = "DoNewVmpReferral";
		public const string FindRefferalProcessNameForDoctor = "FindRefferalForDoctor";

		public override void InitializeModule(CommandCollection commands, Hashtable features)
		{
			// Without a configured main organisation, nothing is registered: no toolbar buttons,
			// no menu lists, and VmpReferral keeps its current value.
			if (LocalConfiguration.LpuMain != null)
			{
				if (features["VmpReferral"] != null)
				{
					VmpReferral = true;
				}

				CommandCollection doctorToolBar = commands.GetCollection("ТулбарДляДокторов");
				doctorToolBar.AddToToolBar(new ProcessCommand("Создать направление", DoNewReferralProcessName), "ISZL.Client", "ISZL.Client.Resources.ActualSizeHS.ico", PriteTra.Common.UI.CommandDisplayStyle.Large);
				doctorToolBar.AddToToolBar(new ProcessCommand("Поиск направления", FindRefferalProcessNameForDoctor), "ISZL.Client", "ISZL.Client.Resources.ActualSizeHS.ico", PriteTra.Common.UI.CommandDisplayStyle.Large);
				if (VmpReferral)
				{
					doctorToolBar.AddToToolBar(new ProcessCommand("Создать направление на ВМП", DoNewVmpReferralProcessName), "ISZL.Client", "ISZL.Client.Resources.ActualSizeHS.ico", PriteTra.Common.UI.CommandDisplayStyle.Large);
				}


				CommandCollection polyClinicManu = commands.GetCollection("Поликлиника");
				PriteTra.Common.UI.StandardListFormParameters doctorReferral = new PriteTra.Common.UI.StandardListFormParameters();
				doctorReferral.Caption = "Направления на госпитализацию";
				doctorReferral.Entity = "ISZL.HOSPITALIZATION_REFERRAL";
				doctorReferral.Context = DoctorClientModule.Context;
				doctorReferral.StyleType = "COLOR_TYPE";

				Criteria lexCriteria = new Criteria();
				// The first list keeps referrals with the other-region flag equal to 0. The "other
				// regions" list below uses 1, so the two lists split the same referrals.
				lexCriteria.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sichANOTHER_REGION), new ConstOperand(0)));
				// Or-group: the referral matches if its source branch's organisation or its own
				// source organisation equals the configured main organisation.
				Criteria cr = new Criteria(ConditionType.Or);
				cr.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipBranchFrom, BRANCH.sipF003Mo), new BaseObjectOperand(LocalConfiguration.LpuMain)));
				cr.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipLpuMainFrom), new BaseObjectOperand(LocalConfiguration.LpuMain)));
				lexCriteria.Add(cr);
				// Only referrals that have no hospitalization yet and have not been cancelled.
				lexCriteria.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipHospitalization), new ConstOperand(null)));
				lexCriteria.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.silCancelHospitalizationReferral), new ConstOperand(null)));

				// Null-conditional chain: guid becomes null if the branch, its division link or
				// the division ID is missing. In that case CreateCriteria adds no division filter.
				Guid? guid = LocalConfiguration.Branch?.VCLibDivisions?.DivisionID?.Value;

				// The lambda captures the variable lexCriteria, not its current object. Each call
				// therefore adds to whichever Criteria lexCriteria refers to at that moment. That
				// is why it is called only after lexCriteria is reassigned and filled for each
				// list.
				Action<Path> CreateCriteria = (path) => {
					if (guid != null)
					{
						Criteria divisionsCategory = new Criteria(ConditionType.Or);
						divisionsCategory.Add(new Criterion(path, new BaseObjectOperand("VCLib.DIVISIONS", null)));
						divisionsCategory.Add(new Criterion(path, new ConstOperand(guid)));
						// Or-group of three: the branch division given by
						// BaseObjectOperand("VCLib.DIVISIONS", null), the user's own division, or
						// a TreeQuery over VCLib.DIVISIONS descendants filtered by parent ID equal
						// to that division.
						divisionsCategory.Add(new TreeQuery("VCLib.DIVISIONS", TreeQueryType.Descendants, path, new Criterion(new Path(VCLib.Entities.DIVISIONS.sipParentID), new ConstOperand(guid)), 0, 0));
						lexCriteria.Add(divisionsCategory);
					}
				};

				CreateCriteria(new Path(HOSPITALIZATION_REFERRAL.sipBranchFrom, BRANCH.sipVCLibDivisions));


				doctorReferral.HiddenFilterLexem = lexCriteria;
				polyClinicManu.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(doctorReferral)));

				doctorReferral = new PriteTra.Common.UI.StandardListFormParameters();
				doctorReferral.Caption = "Отмененные направления";
				doctorReferral.Entity = "ISZL.HOSPITALIZATION_REFERRAL";
				doctorReferral.Context = DoctorClientModule.Context;

				// The cancelled list has no region or hospitalization condition, only the
				// organisation group and the cancellation criterion.
				lexCriteria = new Criteria();
				cr = new Criteria(ConditionType.Or);
				cr.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipBranchFrom, BRANCH.sipF003Mo), new BaseObjectOperand(LocalConfiguration.LpuMain)));
				cr.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipLpuMainFrom), new BaseObjectOperand(LocalConfiguration.LpuMain)));

				lexCriteria.Add(cr);
				// Same cancellation path as the first list, but the Criterion gets an extra third
				// argument of true.
				lexCriteria.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.silCancelHospitalizationReferral), new ConstOperand(null), true));

				CreateCriteria(new Path(HOSPITALIZATION_REFERRAL.sipBranchFrom, BRANCH.sipVCLibDivisions));

				doctorReferral.HiddenFilterLexem = lexCriteria;
				polyClinicManu.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(doctorReferral)));


				doctorReferral = new PriteTra.Common.UI.StandardListFormParameters();
				doctorReferral.Caption = "Направления в другие регионы";
				doctorReferral.Entity = "ISZL.HOSPITALIZATION_REFERRAL";
				// This list opens with the "doctor_edit" context instead of "doctor". Notify
				// accepts both for every entity it handles.
				doctorReferral.Context = "doctor_edit";

				lexCriteria = new Criteria();
				lexCriteria.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sichANOTHER_REGION), new ConstOperand(1)));
				cr = new Criteria(ConditionType.Or);
				cr.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipBranchFrom, BRANCH.sipF003Mo), new BaseObjectOperand(LocalConfiguration.LpuMain)));
				cr.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipLpuMainFrom), new BaseObjectOperand(LocalConfiguration.LpuMain)));
				lexCriteria.Add(cr);
				lexCriteria.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.silCancelHospitalizationReferral), new ConstOperand(null)));

				CreateCriteria(new Path(HOSPITALIZATION_REFERRAL.sipBranchFrom, BRANCH.sipVCLibDivisions));


				doctorReferral.HiddenFilterLexem = lexCriteria;
				polyClinicManu.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(doctorReferral)));

				if (VmpReferral)
				{
					doctorReferral = new PriteTra.Common.UI.StandardListFormParameters();
					doctorReferral.Caption = "Направления на ВМП";
					doctorReferral.Entity = "ISZL.VMP_REFERRAL";
					doctorReferral.Context = DoctorClientModule.Context;
					doctorReferral.StyleType = "COLOR_TYPE";

					// VMP referrals are filtered only by their own main-organisation link, with no
					// division criterion. The Or-group holds a single criterion.
					lexCriteria = new Criteria();
					cr = new Criteria(ConditionType.Or);
					cr.Add(new Criterion(new Path(VMP_REFERRAL.sipLpuMain), new BaseObjectOperand(LocalConfiguration.LpuMain)));
					lexCriteria.Add(cr);

					doctorReferral.HiddenFilterLexem = lexCriteria;
					polyClinicManu.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(doctorReferral)));
				}
			}
		}

		/// <summary>
		/// Asks the client module processor whether a module with this Key is loaded.
		/// </summary>
		public static bool IsLoaded()
		{
			return PriteTra.Client.ClientModules.ClientModulesProcessor.IsModuleLoaded(DoctorClientModule.Key);
		}

		/// <summary>
		/// Declares the process keys this module handles. The VMP process key is listed whether or
		/// not the VMP feature is on.
		/// </summary>
		public override List<ProcessKey> GetProcessKeys()
		{
			List<ProcessKey> list = base.GetProcessKeys();
			list.Add(new ProcessKey(DoctorClientModule.FindRefferalProcessNameForDoctor, null));
			list.Add(new ProcessKey(DoctorClientModule.DoNewReferralProcessName, null));
			list.Add(new ProcessKey(DoctorClientModule.DoNewVmpReferralProcessName, null));
			list.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.HOSPITALIZATION_REFERRAL"));
			list.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.CANCEL_HOSPITALIZATION_REFERRAL"));
			list.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.HOSPITALIZATION"));
			list.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.MOTION_IN_HOSPITAL"));
			list.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.VMP_REFERRAL"));
			return list;
		}

		/// <summary>
		/// The base Prepare runs first. Each case clears SendOnServer so that the process stays on
		/// the client and only drives a form.
		/// </summary>
		public override void Prepare(VCLib.Common.Process process, ProcessOutput processOutput)
		{
			base.Prepare(process, processOutput);
			PriteTra.Common.BaseObject doctorRefferal = (PriteTra.Common.BaseObject)process.Object;
			switch (process.Name)
			{
				case DoctorClientModule.DoNewReferralProcessName:
					process.SendOnServer = false;
					// The second argument true is the same flag that OpenFormProcess.Run receives
					// in CreateDocument. The FindType value picks hospital or VMP referral mode.
					VCLib.Common.Process createReferral = OpenFormProcess.Create(new FindInsuredForRefferalForm(FindInsuredForRefferalForm.FindType.HospReferral), true, DoctorClientModule.Context);
					ProcessOutput createReferralResult = createReferral.Run();

					break;
				case DoctorClientModule.DoNewVmpReferralProcessName:
					process.SendOnServer = false;
					VCLib.Common.Process createVmpReferral = OpenFormProcess.Create(new FindInsuredForRefferalForm(FindInsuredForRefferalForm.FindType.VmpReferral), true, DoctorClientModule.Context);
					ProcessOutput createVmpReferralResult = createVmpReferral.Run();

					break;
				case DoctorClientModule.FindRefferalProcessNameForDoctor:
					process.SendOnServer = false;
					VCLib.Common.Process findForDoctor;
					ProcessOutput findForDoctorResult;
					// The search form reopens for as long as its result for this process is a
					// HOSPITALIZATION_REFERRAL. If the user picks a referral, the form opens
					// again; if it returns anything else, or null, the loop ends.
					do
					{
						findForDoctor = OpenFormProcess.Create(new FindHospitalizationReferralForm(), true, DoctorClientModule.Context);
						findForDoctorResult = findForDoctor.Run();
					} while ((findForDoctorResult[findForDoctor] as HOSPITALIZATION_REFERRAL) != null);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Subscribes Notify to form-open requests for the same five entities that GetProcessKeys
		/// lists.
		/// </summary>
		public override List<ProcessKey> GetNotifyKeys()
		{
			List<ProcessKey> notifyKeys = base.GetNotifyKeys();
			notifyKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.HOSPITALIZATION_REFERRAL"));
			notifyKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.CANCEL_HOSPITALIZATION_REFERRAL"));
			notifyKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.HOSPITALIZATION"));
			notifyKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.MOTION_IN_HOSPITAL"));
			notifyKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.VMP_REFERRAL"));
			return notifyKeys;
		}

		public override void Notify(NotifyStage stage, VCLib.Common.Process process, ProcessOutput processOutput)
		{
			base.Notify(stage, process, processOutput);
			// Acts only before the process runs, and only when a data object, not some other
			// value, is being opened.
			if (stage == NotifyStage.Before && process.Name == "COMMAND_OPEN_FORM" && process.Object is PriteTra.Common.BaseObject)
			{
				process.SendOnServer = false;
				PriteTra.UI.Common.IForm form = null;
				PriteTra.Common.BaseObject PritetraObject = process.Object as PriteTra.Common.BaseObject;
				// The context comes from the list parameters set in InitializeModule ("doctor" or
				// "doctor_edit") or from the caller, e.g. "readonly". A context not handled for an
				// entity leaves form null.
				string context = process.GetParameter("Context") as string;
				switch (PritetraObject.Description.Name)
				{
					case "ISZL.HOSPITALIZATION_REFERRAL":
						// "readonly" is accepted only here and for hospitalizations, not for
						// cancellations, motions or VMP referrals.
						if (context == "doctor_edit" || context == DoctorClientModule.Context || context == "readonly")
						{
							if (PritetraObject.IsNew)
							{
								HOSPITALIZATION_REFERRAL hospreferral = (HOSPITALIZATION_REFERRAL)PritetraObject;
								// Only new objects whose CreatePlace is still null get the default
								// 0. A value already set, or an existing record, is left as it is.
								if (hospreferral.CreatePlace.IsNull)
								{
									hospreferral.CreatePlace.Value = 0;
								}
							}
							form = new HospitalizationReferralForm();
						}
						break;
					case "ISZL.CANCEL_HOSPITALIZATION_REFERRAL":
						if (context == "doctor_edit" || context == DoctorClientModule.Context)
						{
							if (PritetraObject.IsNew)
							{
								var hospreferral = (CANCEL_HOSPITALIZATION_REFERRAL)PritetraObject;
								if (hospreferral.CreatePlace.IsNull)
								{
									hospreferral.CreatePlace.Value = 0;
								}
							}
							form = new CancelHospitalizationReferralForm();
						}
						break;
					case "ISZL.HOSPITALIZATION":
						if (context == "doctor_edit" || context == DoctorClientModule.Context || context == "readonly")
						{
							form = new HospitalizationForm();
						}
						break;
					case "ISZL.MOTION_IN_HOSPITAL":
						if (context == "doctor_edit" || context == DoctorClientModule.Context)
						{
							form = new MotionInHospitalForm();
						}
						break;
					case "ISZL.VMP_REFERRAL":
						if (context == "doctor_edit" || context == DoctorClientModule.Context)
						{
							// VMP referral forms open only when the feature was enabled during
							// InitializeModule.
							if (DoctorClientModule.VmpReferral)
							{
								form = new VmpReferralForm();
							}
						}
						break;
					default:
						break;
				}

				// When a form was chosen, it is bound to the object and this module, forced modal,
				// and opened through a nested COMMAND_OPEN_FORM process that carries the form.
				if (form != null)
				{
					form.Data = PritetraObject;
					form.SchemaComponent = this;
					process.SetParameterValue("ForceModal", true);
					process.Add(new VCLib.Common.Process("COMMAND_OPEN_FORM", form));
				}
			}
		}

		/// <summary>
		/// Loads only the file name attribute, then writes the content to a temp file and opens it
		/// with the shell's default handler for its extension.
		/// </summary>
		public static void OpenDocument(DIRECTION_MEDICAL_DOCUMENTATION dmd)
		{
			dmd.FetchAttributes = new PriteTra.Expression.PathsCollection();
			dmd.FetchAttributes.Add(new PriteTra.Expression.Path(VCLib.Entities.FILE.siaName));
			dmd.Fetch(false);
			var ex = System.IO.Path.GetExtension(dmd.Name.Value);
			// The random name keeps the original extension so that the shell can pick an
			// application. For example, Name "report.pdf" gives something like "k3j2xq0a.v1r.pdf".
			string newName = System.IO.Path.GetRandomFileName() + ex;
			string path = System.IO.Path.Combine(VCLib.Client.Utils.UserTempDirectory, newName);
			byte[] file = null;
			// Uses content already loaded on the entity; otherwise it asks GetFileContentProcess
			// for it.
			if (dmd.Content.HasValue == false || dmd.Content.IsNull)
			{
				file = VCLib.Processes.GetFileContentProcess.Run(dmd);
			}
			else
			{
				file = (byte[])dmd.Content.Value;
			}
			File.WriteAllBytes(path, file);

			var p = new System.Diagnostics.Process();
			var psi = new System.Diagnostics.ProcessStartInfo(path);
			psi.CreateNoWindow = false;
			// UseShellExecute lets the operating system open a document path with its associated
			// program, instead of treating the path as an executable.
			psi.UseShellExecute = true;
			psi.WindowStyle = ProcessWindowStyle.Normal;
			p.StartInfo = psi;
			p.Start();
		}

		public static void CreateDocument(DIRECTION_MEDICAL_DOCUMENTATION dmd)
		{
			// Dialog filter pairs in "description|patterns" form, with patterns separated by ';'.
			// "All Files" comes first.
			string filter = "All Files (*.*)|*.*|" +
			  "Video Files (avi qt mov mpg mpeg m1v)|*.avi;*.qt;*.mov;*.mpg;*.mpeg;*.m1v|" +
			  "Audio files (wav mpa mp2 mp3 au aif aiff snd)|*.wav;*.mpa;*.mp2;*.mp3;*.au;*.aif;*.aiff;*.snd|" +
			  "MIDI Files (mid midi rmi)|*.mid;*.midi;*.rmi|" +
			  "Image Files (jpg bmp gif tga)|*.jpg;*.bmp;*.gif;*.tga|" +
			  "Document Files (doc docx rft xls xlsx)|*.doc;*.docx;*.rft;*.xls;*.xlsx";

			VCLib.Client.DataForms.Administration.ChoiceInsertDocMetodForm choiceForm = new VCLib.Client.DataForms.Administration.ChoiceInsertDocMetodForm(filter, false);
			// The choice form's result is used only if it is a non-empty string. Otherwise the
			// document is left unchanged.
			string FileName = PriteTra.Processes.UI.OpenFormProcess.Run(choiceForm, true) as string;
			if (!string.IsNullOrEmpty(FileName))
			{
				// The bytes are stored before the name is set, so Content holds the file even when
				// the source is later deleted.
				dmd.Content.Value = File.ReadAllBytes(FileName);
				// Case-sensitive substring check on the whole path. A scan-allowed choice whose
				// path contains "Scan" gets a fixed name with the original extension, and its file
				// is deleted after a one-second pause. Any other file keeps its own file name.
				if (choiceForm.AllowScan && FileName.Contains("Scan"))
				{
					dmd.Name.Value = "Selnovio" + System.IO.Path.GetExtension(FileName);
					Thread.Sleep(1000);
					File.Delete(FileName);
				}
				else
				{
					dmd.Name.Value = System.IO.Path.GetFileName(FileName);
				}
			}


		}
	}
}
