/*
 * Edits one hospitalization referral: CustomInitControls binds most controls to referral
 * attributes, RefreshData recomputes which controls are editable or enabled from the referral's
 * state, the context and configuration flags, and event handlers keep plain code attributes in
 * step with the reference objects the user picks. The destination is chosen either MO-first
 * (ProfileChoiceButton_Click) or bed-profile-first (DivisionChoiceButton_Click), and both write
 * the same division, branch, MO and medical-terms attributes. Dialogs for cancelling,
 * transferring, adding files and creating a hospitalization work on a Clone of the referral and
 * MergeFrom it back only when the dialog returns a result. Saving runs validation, the
 * SaveReferral process and an insured lookup as one group. The firstRefresh flag, shared by
 * RefreshData and several handlers, separates loading-time control changes from user edits.
 */
using ISZL.Entities;
using ISZL.Processes;
using PriteTra;
using PriteTra.Common;
using PriteTra.Controls.ObjectList;
using PriteTra.Expression;
using PriteTra.Processes;
using PriteTra.Processes.UI;
using PriteTra.UI;
using PriteTra.UI.Common;
using Insured.Common;
using System;
using System.Collections.Generic;
using VCLib.Client;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Processes;
using System.Windows.Forms;

namespace ISZL.Client
{
	/// <summary>
	/// Data form for a HOSPITALIZATION_REFERRAL, reached through the HospitalizationReferral
	/// property; InitializeComponent sets it to save and close in one step.
	/// </summary>
	public class HospitalizationReferralForm : ISZLDataForm
	{
		/// <summary>
		/// Existence filter over AMOUNT_BED, built once in the constructor; it is LpuLinkBox's
		/// hidden filter at start and is ANDed into the criteria LpuLinkBox_OnSelecting rebuilds,
		/// so the MO lookup only lists MOs matched by a bed record.
		/// </summary>
		private CriterionExists lpuLinkBoxFilter;

		private PriteTra.UI.VCLibDateBox ReferralDateVCLibDateBox;
		private PriteTra.UI.DbcTextBox PolisSerialDbcTextBox;
		private PriteTra.UI.DbcTextBox PolisNumberDbcTextBox;
		private PriteTra.UI.DbcTextBox FirstNameDbcTextBox;
		private PriteTra.UI.DbcTextBox LastNameDbcTextBox;
		private PriteTra.UI.DbcTextBox FatherNameDbcTextBox;
		private PriteTra.UI.VCLibDateBox BirthdayVCLibDateBox;
		private PriteTra.UI.VCLibDateBox PlannedDateVCLibDateBox;
		private PriteTra.UI.VCLibLinkBox F002SmoVCLibLinkBox;
		private System.Windows.Forms.Label ReferralDateLabel;
		private System.Windows.Forms.Label HospitalizationTypeLabel;
		private System.Windows.Forms.Label LpuMainToLabel;
		private System.Windows.Forms.Label BranchToLabel;
		private System.Windows.Forms.Label DivisionToLabel;
		private System.Windows.Forms.Label PolicyFormLabel;
		private System.Windows.Forms.Label PolisSerialLabel;
		private System.Windows.Forms.Label LastNameLabel;
		private System.Windows.Forms.Label SexLabel;
		private System.Windows.Forms.Label BirthdayLabel;
		private System.Windows.Forms.Label PhoneLabel;
		private System.Windows.Forms.Label MkbCodeLabel;
		private System.Windows.Forms.Label F002SmoLabel;
		private System.Windows.Forms.Label DocCodeLabel;
		private PriteTra.UI.ISZLMaskedTextBox MobilePhoneTextBox;
		private PriteTra.UI.DbcTextBox RefNumberTextBox;
		private System.Windows.Forms.GroupBox PatientGroupBox;
		private System.Windows.Forms.Button CancelButton;
		private PriteTra.UI.GlassButton GetNumberButton;
		private PriteTra.UI.MKBCodeLinkBox MkbLinkBox;
		private System.Windows.Forms.TabControl MOTabControl;
		private System.Windows.Forms.TabPage ProfileTabPage;
		private System.Windows.Forms.TabPage MOTabPage;
		private System.Windows.Forms.Button DivisionChoiceButton;
		/// <summary>
		/// DivisionTextBox, BranchTextBox and their code boxes on the profile tab, and
		/// Division1LinkBox, Branch1TextBox and their code boxes on the MO tab, are bound to the
		/// same referral attributes, so both tabs show one destination.
		/// </summary>
		private PriteTra.UI.DbcTextBox DivisionTextBox;
		private PriteTra.UI.DbcTextBox BranchTextBox;
		private PriteTra.UI.DbcTextBox Branch1TextBox;
		private PriteTra.UI.DbcLinkBox2 Division1LinkBox;
		private System.Windows.Forms.Button ProfileChoiceButton;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private PriteTra.UI.DbcTextBox DiagnosisTextBox;
		/// <summary>
		/// Not bound to a data path: its selection is seeded from LpuMainTo on the first refresh,
		/// read by ProfileChoiceButton_Click, and reaches the referral only when that handler
		/// copies it into LpuMainTo.
		/// </summary>
		private PriteTra.UI.LinkBox LpuLinkBox;
		private System.Windows.Forms.Button PrintButton;
		/// <summary>
		/// Has no data path; RefreshData derives its state from the SMO's Local flag on the first
		/// refresh, and it only decides which SMOs F002SmoVCLibLinkBox_OnSelecting offers.
		/// </summary>
		private PriteTra.UI.DbcCheckBox NonresidentDbcCheckBox;
		private System.Windows.Forms.Button SelectPlannedDateButton;
		private System.Windows.Forms.TabControl MainTabControl;
		private System.Windows.Forms.TabPage InfoTabPage;
		private System.Windows.Forms.TabPage FilesTabPage;
		private PriteTra.UI.DbcListView2 FileListView;
		private System.Windows.Forms.LinkLabel FileAddLinkLabel;
		private System.Windows.Forms.LinkLabel FileDelLinkLabel;
		private PriteTra.UI.DbcTextBox DocCodeISZLTextBox;
		private PriteTra.UI.DbcTextBox RegNumberTextBox;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.GroupBox ReferralGroupBox;
		private PriteTra.UI.VCLibLinkBox LpuMainToVCLibLinkBox;
		private PriteTra.UI.VCLibDateBox TransferDateBox;
		private System.Windows.Forms.Label label11;
		private PriteTra.UI.VCLibLinkBox LpuFromLinkBox;
		private PriteTra.UI.VCLibLinkBox DivisionTypeComboBoxTbl;
		private PriteTra.UI.VCLibLinkBox DivisionType1ComboBoxTbl;
		private PriteTra.UI.VCLibLinkBox V020LibLinkBox;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label12;
		private PriteTra.UI.DbcTextBox SbbTextBox;
		private PriteTra.UI.VCLibDateBox VmpTalonDateVcLibDateBox;
		private System.Windows.Forms.Label label13;
		/// <summary>
		/// Plain checkbox with no data path: it is checked while either VMP field holds a value,
		/// and its CheckedChanged handler is attached in RefreshData rather than in
		/// InitializeComponent.
		/// </summary>
		private System.Windows.Forms.CheckBox VmpCheckBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label14;
		private PriteTra.UI.DbcTextBox VmpTalonNumberDbcTextBox;
		private PriteTra.UI.DbcComboBoxTbl AnotherRegionDbcComboBoxTbl;
		private System.Windows.Forms.Label label15;
		private PriteTra.UI.VCLibLinkBox HospitalizationTypevcLibLinkBox;
		private PriteTra.UI.VCLibLinkBox PolicyFormVcLibLinkBox;
		private PriteTra.UI.VCLibLinkBox SexVcLibLinkBox;
		private PriteTra.UI.VCLibLinkBox PostVcLibLinkBox;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button TransferButton;
		private System.Windows.Forms.LinkLabel CreateHospLinkLabel;
		private PriteTra.UI.DbcTextBox V020CodeDbcTextBox;
		private System.Windows.Forms.Button HospDateButton;
		private PriteTra.UI.VCLibDateBox HospitalisationDateDateBox;
		private PriteTra.UI.DbcTextBox divisionCode1DbcTextBox;
		private PriteTra.UI.DbcTextBox branchCode1DbcTextBox;
		private PriteTra.UI.DbcTextBox divisionCode2DbcTextBox;
		private PriteTra.UI.DbcTextBox branchCode2DbcTextBox;
		private System.Windows.Forms.Label v002ProfileLabel;
		private PriteTra.UI.VCLibLinkBox v002ProfileLinkBox;
		private PriteTra.UI.DbcTextBox v002ProfileTextBox;

		/// <summary>
		/// True until the end of the first RefreshData; handlers check it so control changes made
		/// while the form loads are not treated as user edits that clear dependent data.
		/// </summary>
		private bool firstRefresh = true;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Typed view of the edited object; every handler reads and writes the referral through
		/// this cast, so the bound object must be a HOSPITALIZATION_REFERRAL.
		/// </summary>
		private HOSPITALIZATION_REFERRAL HospitalizationReferral => (HOSPITALIZATION_REFERRAL)base.DataObjectAtPath;

		public HospitalizationReferralForm()
		{
			// The filter is built before InitializeComponent, so it is ready before any later
			// setup assigns it to LpuLinkBox.
			lpuLinkBoxFilter = new CriterionExists();
			((QueryBase)lpuLinkBoxFilter).EntityName = "ISZL.AMOUNT_BED";
			// criteria ANDs the MO match with the division and bed conditions added below;
			// criteria2 is an OR of the two ways a bed's division can belong to the MO being
			// listed.
			Criteria criteria = new Criteria();
			Criteria criteria2 = new Criteria(ConditionType.Or);
			// First alternative: bed → division → branch → MO code must equal the MCOD of the MO
			// row of the enclosing query (OwnerQueryLevel = 1).
			criteria2.Add(new Criterion(new Path(new ILexem[4]
			{
				AMOUNT_BED.sipDivisionObj,
				DIVISION.sipBranch,
				BRANCH.sipF003Mo,
				F003_MO.siaMCOD
			}), new Path(F003_MO.siaMCOD)
			{
				OwnerQueryLevel = 1
			}));
			// Second alternative covers divisions attached directly to an MO with no branch
			// between them.
			criteria2.Add(new Criterion(new Path(new ILexem[3]
			{
				AMOUNT_BED.sipDivisionObj,
				DIVISION.sipF003Mo,
				F003_MO.siaMCOD
			}), new Path(F003_MO.siaMCOD)
			{
				OwnerQueryLevel = 1
			}));
			criteria.Add(criteria2);
			// The remaining conditions constrain the bed's division by its medical terms and
			// ACTIVE flag and constrain the bed's V020 bed-profile link; their extra true
			// arguments are passed to Criterion as they stand.
			criteria.Add(new Criterion(new Path(new ILexem[2]
			{
				AMOUNT_BED.sipDivisionObj,
				DIVISION.sipV006MedicalTerms
			}), new ConstOperand(3), true));
			criteria.Add(new Criterion(new Path(new ILexem[2]
			{
				AMOUNT_BED.sipDivisionObj,
				DIVISION.siaACTIVE
			}), new ConstOperand(true)));
			criteria.Add(new Criterion(new Path(AMOUNT_BED.sipV020StructureBed), new BaseObjectOperand("ISZL.V020_STRUCTURE_BED", (object)null, (string)null), true));
			((QueryBase)lpuLinkBoxFilter).Condition = criteria;
			InitializeComponent();
		}

		/// <summary>
		/// Each SetDataPath/Connect pair binds a control to a referral attribute; the controls left
		/// unbound here (LpuLinkBox, NonresidentDbcCheckBox, VmpCheckBox) are driven by hand in
		/// RefreshData and the handlers.
		/// </summary>
		protected override void CustomInitControls()
		{
			RegNumberTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaRegRefNumber);
			Connect((IDataControl)RegNumberTextBox);
			LpuFromLinkBox.SetDataPath(new Path(HOSPITALIZATION_REFERRAL.sipLpuMainFrom));
			Connect((IDataControl)LpuFromLinkBox);
			TransferDateBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaHospTransDate);
			Connect((IDataControl)TransferDateBox);
			AnotherRegionDbcComboBoxTbl.SetDataPath(HOSPITALIZATION_REFERRAL.sichANOTHER_REGION);
			Connect((IDataControl)AnotherRegionDbcComboBoxTbl);
			ReferralDateVCLibDateBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaREFERRAL_DATE);
			Connect((IDataControl)ReferralDateVCLibDateBox);
			HospitalizationTypevcLibLinkBox.SetDataPath(HOSPITALIZATION_REFERRAL.sipV014MedicalForm);
			Connect((IDataControl)HospitalizationTypevcLibLinkBox);
			PolicyFormVcLibLinkBox.SetDataPath(HOSPITALIZATION_REFERRAL.sipF008OmsType);
			Connect((IDataControl)PolicyFormVcLibLinkBox);
			PolisSerialDbcTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaPOLIS_SERIAL);
			Connect((IDataControl)PolisSerialDbcTextBox);
			PolisNumberDbcTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaPOLIS_NUMBER);
			Connect((IDataControl)PolisNumberDbcTextBox);
			FirstNameDbcTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaFIRST_NAME);
			Connect((IDataControl)FirstNameDbcTextBox);
			LastNameDbcTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaLAST_NAME);
			Connect((IDataControl)LastNameDbcTextBox);
			FatherNameDbcTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaFATHER_NAME);
			Connect((IDataControl)FatherNameDbcTextBox);
			SexVcLibLinkBox.SetDataPath(HOSPITALIZATION_REFERRAL.sipV005Sex);
			Connect((IDataControl)SexVcLibLinkBox);
			BirthdayVCLibDateBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaBIRTHDAY);
			Connect((IDataControl)BirthdayVCLibDateBox);
			MobilePhoneTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaPHONE);
			Connect(MobilePhoneTextBox);
			// Both medical-terms boxes share one attribute, one on each search tab; RefreshData
			// makes both read-only unless the referral is for another region.
			DivisionTypeComboBoxTbl.SetDataPath(HOSPITALIZATION_REFERRAL.sipV006MedicalTerms);
			Connect((IDataControl)DivisionTypeComboBoxTbl);
			DivisionType1ComboBoxTbl.SetDataPath(HOSPITALIZATION_REFERRAL.sipV006MedicalTerms);
			Connect((IDataControl)DivisionType1ComboBoxTbl);
			// Fetching MKB.siaName together with the code lets MkbLinkBox_OnEdited copy the
			// diagnosis name straight from the selected object.
			MkbLinkBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaMKB);
			((LinkBox)MkbLinkBox).FetchAttributes = new PathsCollection(new Path(MKB.siaName));
			Connect((IDataControl)MkbLinkBox);
			DiagnosisTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaDiagnosis);
			Connect((IDataControl)DiagnosisTextBox);
			PlannedDateVCLibDateBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaPLANNED_DATE);
			Connect((IDataControl)PlannedDateVCLibDateBox);
			// SMOs are searched by code or short name; which SMOs are listed depends on the
			// nonresident checkbox, through F002SmoVCLibLinkBox_OnSelecting.
			F002SmoVCLibLinkBox.SetDataPath(HOSPITALIZATION_REFERRAL.sipF002Smo);
			((LinkBox)F002SmoVCLibLinkBox).SetSearchPath(new Path(F002_SMO.siaSMOCOD), new Path(F002_SMO.siaNAM_SMOK));
			Connect((IDataControl)F002SmoVCLibLinkBox);
			PostVcLibLinkBox.SetDataPath(HOSPITALIZATION_REFERRAL.sipPost);
			Connect((IDataControl)PostVcLibLinkBox);
			DocCodeISZLTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaDOC_CODE);
			Connect((IDataControl)DocCodeISZLTextBox);
			HospitalisationDateDateBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaHospitalisationDate);
			Connect((IDataControl)HospitalisationDateDateBox);
			RefNumberTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaREFERRAL_NUMBER);
			Connect((IDataControl)RefNumberTextBox);
			// LpuLinkBox is configured by entity instead of being bound: it lists F003_MO rows,
			// fetches their name and MCOD, searches by either, and starts with lpuLinkBoxFilter as
			// hidden filter until LpuLinkBox_OnSelecting replaces it.
			LpuLinkBox.Entity = "ISZL.F003_MO";
			LpuLinkBox.FetchAttributes = new PathsCollection();
			LpuLinkBox.FetchAttributes.Add(new Path(F003_MO.siaNAM_MOK));
			LpuLinkBox.FetchAttributes.Add(new PathsCollection(new Path(F003_MO.siaMCOD)));
			((LinkBox)LpuLinkBox).SetSearchPath(new Path(F003_MO.siaMCOD), new Path(F003_MO.siaNAM_MOK));
			((LinkBox)LpuLinkBox).HiddenFilter = lpuLinkBoxFilter;
			LpuMainToVCLibLinkBox.SetDataPath(new Path(HOSPITALIZATION_REFERRAL.sipLpuMainTo));
			Connect((IDataControl)LpuMainToVCLibLinkBox);
			// Branch and division names are read through the DivisionTo reference, while the code
			// boxes show the separate BRANCH_TO and DIVISION_TO attributes that the choice
			// handlers write.
			BranchTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.sipDivisionTo, DIVISION.sipBranch, BRANCH.siaNAME);
			Connect((IDataControl)BranchTextBox);
			branchCode2DbcTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaBRANCH_TO);
			Connect((IDataControl)branchCode2DbcTextBox);
			DivisionTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.sipDivisionTo, DIVISION.siaNAME);
			Connect((IDataControl)DivisionTextBox);
			divisionCode2DbcTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaDIVISION_TO);
			Connect((IDataControl)divisionCode2DbcTextBox);
			Branch1TextBox.SetDataPath(HOSPITALIZATION_REFERRAL.sipDivisionTo, DIVISION.sipBranch, BRANCH.siaNAME);
			Connect((IDataControl)Branch1TextBox);
			branchCode1DbcTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaBRANCH_TO);
			Connect((IDataControl)branchCode1DbcTextBox);
			divisionCode1DbcTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaDIVISION_TO);
			Connect((IDataControl)divisionCode1DbcTextBox);
			Division1LinkBox.SetDataPath(new Path(HOSPITALIZATION_REFERRAL.sipDivisionTo));
			Connect((IDataControl)Division1LinkBox);
			SbbTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.sipV020StructureBed, V020_STRUCTURE_BED.siaK_PRNAME);
			Connect((IDataControl)SbbTextBox);
			// The list shows the referral's attached documents; SetDelButton hands
			// FileDelLinkLabel to the list for removing the selected item.
			FileListView.SetDataPath(new Path(HOSPITALIZATION_REFERRAL.sicDirectionMedicalDocumentations));
			FileListView.SetDelButton(FileDelLinkLabel);
			Connect((IDataControl)FileListView);
			// The bed profile is searched by name or IDK_PR; V020LibLinkBox_OnEdited copies IDK_PR
			// into the V020_STRUCTURE_BED code attribute.
			V020LibLinkBox.SetDataPath(HOSPITALIZATION_REFERRAL.sipV020StructureBed);
			((LinkBox)V020LibLinkBox).SetSearchPath(new Path(V020_STRUCTURE_BED.siaK_PRNAME), new Path(V020_STRUCTURE_BED.siaIDK_PR));
			Connect((IDataControl)V020LibLinkBox);
			V020CodeDbcTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaV020_STRUCTURE_BED);
			Connect((IDataControl)V020CodeDbcTextBox);
			VmpTalonDateVcLibDateBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaVMP_DATE);
			Connect((IDataControl)VmpTalonDateVcLibDateBox);
			VmpTalonNumberDbcTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaVMP_NUMBER);
			Connect((IDataControl)VmpTalonNumberDbcTextBox);
			// Both profile boxes are read-only in the designer; the value they show is set by
			// ProfileChoiceButton_Click from the chosen bed profile.
			v002ProfileLinkBox.SetDataPath(HOSPITALIZATION.sipV002Profile);
			Connect((IDataControl)v002ProfileLinkBox);
			v002ProfileTextBox.SetDataPath(HOSPITALIZATION.siaV002_PROFILE);
			Connect((IDataControl)v002ProfileTextBox);
		}

		/// <summary>
		/// Recomputes captions and enabled or read-only states from the referral, then calls
		/// base.RefreshData; the order of steps matters because later checks read ForceReadOnly
		/// after the lock-down block may have set it.
		/// </summary>
		public override void RefreshData()
		{
			// A hospitalization can be created only in the hospitalDoctor context, for a referral
			// that is neither cancelled nor already hospitalized, while today is before the
			// referral date plus 30 days or overdue referrals are allowed. Example: a referral
			// dated day D passes on day D+29 and fails from day D+30.
			bool canCreateHospitalization = base.Context == "hospitalDoctor" && HospitalizationReferral.CancelHospitalizationReferral == null && HospitalizationReferral.Hospitalization == null && (LocalConfiguration.GetDateTime().Date < HospitalizationReferral.REFERRAL_DATE.Value.AddDays(30.0) || AdmissionDoctorClientModule.OverdueReferral);
			if (canCreateHospitalization)
			{
				CreateHospLinkLabel.Text = "Создать госпитализацию";
				CreateHospLinkLabel.Visible = true;
				CreateHospLinkLabel.Enabled = true;
				// With canCreateHospitalization true these reduce to one test: the hospitalisation
				// date is editable while no transfer date is recorded and read-only once
				// HospTransDate is set.
				HospitalisationDateDateBox.ForceReadOnly = (!canCreateHospitalization || !HospitalizationReferral.HospTransDate.IsNull);
				HospitalisationDateDateBox.ForceEditable = (canCreateHospitalization && HospitalizationReferral.HospTransDate.IsNull);
			}
			else if (FondClientModule.IsLoaded() && HospitalizationReferral.CancelHospitalizationReferral == null && HospitalizationReferral.Hospitalization != null)
			{
				// When the fund module is loaded and a live hospitalization exists, the link opens
				// it instead; CreateHospLinkLabel_LinkClicked takes the same branch.
				CreateHospLinkLabel.Text = "Открыть госпитализацию";
				CreateHospLinkLabel.Visible = true;
			}
			else
			{
				CreateHospLinkLabel.Visible = false;
			}
			// The two date buttons exclude each other: HospDateButton picks the first
			// hospitalisation date, TransferButton moves it once it exists, and both need
			// canCreateHospitalization.
			TransferButton.Enabled = (canCreateHospitalization && !HospitalizationReferral.HospitalisationDate.IsNull);
			HospDateButton.Enabled = (canCreateHospitalization && HospitalizationReferral.HospitalisationDate.IsNull);
			((LinkBox)DivisionTypeComboBoxTbl).ForceReadOnly = (ForceReadOnly || HospitalizationReferral.ANOTHER_REGION.Value == 0);
			((LinkBox)DivisionType1ComboBoxTbl).ForceReadOnly = (ForceReadOnly || HospitalizationReferral.ANOTHER_REGION.Value == 0);
			// On the first pass only, the nonresident box is derived from the stored SMO (checked
			// for a non-local SMO) and stays editable only while no SMO is chosen; later passes
			// leave the user's choice alone.
			if (firstRefresh)
			{
				NonresidentDbcCheckBox.Checked = (HospitalizationReferral.F002Smo != null && !HospitalizationReferral.F002Smo.Local.Value);
				NonresidentDbcCheckBox.Enabled = (!ForceReadOnly && HospitalizationReferral.F002Smo == null);
			}
			// A saved referral that has a cancellation or a hospitalization is locked: the whole
			// form goes read-only and the buttons that would change it are disabled.
			if (!HospitalizationReferral.IsNew && (HospitalizationReferral.CancelHospitalizationReferral != null || HospitalizationReferral.Hospitalization != null))
			{
				((BaseDataForm)this).ForceReadOnly = true;
				GetNumberButton.Enabled = false;
				SelectPlannedDateButton.Enabled = false;
				FileDelLinkLabel.Enabled = false;
				FileAddLinkLabel.Enabled = false;
				NonresidentDbcCheckBox.Enabled = false;
				LpuLinkBox.ForceReadOnly = true;
			}
			// These read ForceReadOnly after the lock above; the division and profile pickers
			// serve local referrals only (ANOTHER_REGION 0).
			DivisionChoiceButton.Enabled = (!ForceReadOnly && HospitalizationReferral.ANOTHER_REGION.Value == 0);
			ProfileChoiceButton.Enabled = (!ForceReadOnly && HospitalizationReferral.ANOTHER_REGION.Value == 0);
			VmpCheckBox.Enabled = !ForceReadOnly;
			// The checkbox mirrors the data: checked if either VMP field is set.
			VmpCheckBox.Checked = (!HospitalizationReferral.VMP_DATE.IsNull || !HospitalizationReferral.VMP_NUMBER.IsNull);
			// Called with sender this, so the handler only updates the VMP boxes' read-only state
			// without clearing data or marking the form dirty.
			VmpСheckBox_CheckedChanged((object)this, EventArgs.Empty);
			// Removing before adding keeps exactly one subscription although RefreshData runs many
			// times.
			VmpCheckBox.CheckedChanged -= VmpСheckBox_CheckedChanged;
			VmpCheckBox.CheckedChanged += VmpСheckBox_CheckedChanged;
			// When the referral is linked to an insured record, the policy, identity, sex,
			// birthday and SMO fields are locked and the nonresident box is disabled.
			if (!ForceReadOnly && HospitalizationReferral.Insured != null)
			{
				((LinkBox)PolicyFormVcLibLinkBox).ForceReadOnly = true;
				PolisSerialDbcTextBox.ForceReadOnly = true;
				PolisNumberDbcTextBox.ForceReadOnly = true;
				FirstNameDbcTextBox.ForceReadOnly = true;
				LastNameDbcTextBox.ForceReadOnly = true;
				FatherNameDbcTextBox.ForceReadOnly = true;
				((LinkBox)SexVcLibLinkBox).ForceReadOnly = true;
				BirthdayVCLibDateBox.ForceReadOnly = true;
				((LinkBox)F002SmoVCLibLinkBox).ForceReadOnly = true;
				NonresidentDbcCheckBox.Enabled = false;
			}
			// Cancelling is offered only for saved referrals without a hospitalization;
			// CancelButton_Click also reopens an existing cancellation.
			CancelButton.Enabled = (!HospitalizationReferral.IsNew && HospitalizationReferral.Hospitalization == null);
			base.RefreshData();
			// LpuLinkBox has no data path, so on first load it is seeded from LpuMainTo;
			// firstRefresh is still true here, so if the assignment raises OnEdited,
			// LpuLinkBox_OnEdited ignores it and keeps the bed profile.
			if (firstRefresh && HospitalizationReferral.LpuMainTo != null && LpuLinkBox.SelectedObject == null)
			{
				LpuLinkBox.SelectedObject = HospitalizationReferral.LpuMainTo;
			}
			// Cleared last so every first-pass guard above and in the handlers still sees the
			// loading state during this call.
			firstRefresh = false;
		}

		/// <summary>
		/// Adds to the loaded attributes those this form reads: destination codes and references,
		/// links through the hospitalization and the cancellation that RefreshData tests, the SMO
		/// Local flag, the post code, the bed profile's linked structure, the insured link, the
		/// hospitalisation date and the V002 profile id.
		/// </summary>
		public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
		{
			PathsCollection requiredAttributes = base.GetRequiredAttributes(context);
			requiredAttributes.Add(HOSPITALIZATION_REFERRAL.siaDIVISION_TO);
			requiredAttributes.Add(HOSPITALIZATION_REFERRAL.siaBRANCH_TO);
			requiredAttributes.Add(HOSPITALIZATION_REFERRAL.sipLpuMainFrom);
			requiredAttributes.Add(HOSPITALIZATION_REFERRAL.sipLpuMainTo);
			requiredAttributes.Add(HOSPITALIZATION_REFERRAL.sipV006MedicalTerms);
			requiredAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipHospitalization, HOSPITALIZATION.siaBRANCH));
			requiredAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipHospitalization, HOSPITALIZATION.siaDIVISION));
			requiredAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipHospitalization, HOSPITALIZATION.sipLpuMain, F003_MO.siaMCOD));
			requiredAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipHospitalization, HOSPITALIZATION.sipBranchObj, BRANCH.sipF003Mo, F003_MO.siaMCOD));
			requiredAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipHospitalization, HOSPITALIZATION.sipDivisionObj, DIVISION.siaBR_CODE));
			requiredAttributes.Add(HOSPITALIZATION_REFERRAL.silCancelHospitalizationReferral);
			requiredAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipDivisionTo, DIVISION.siaCODE));
			requiredAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipBranchFrom, BRANCH.siaBR_CODE));
			requiredAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipBranchFrom, BRANCH.sipF003Mo, F003_MO.siaMCOD));
			requiredAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipF002Smo, F002_SMO.siaLocal));
			requiredAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipPost, POST.siaCode));
			requiredAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipV020StructureBed, V020_STRUCTURE_BED.sipStructureBed, PriteTra.Common.BaseObject.SSDisplayName));
			requiredAttributes.Add(HOSPITALIZATION_REFERRAL.sipInsured);
			requiredAttributes.Add(HOSPITALIZATION_REFERRAL.sipLpuMainTo);
			requiredAttributes.Add(HOSPITALIZATION_REFERRAL.siaHospitalisationDate);
			requiredAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipV002Profile, V002_PROFILE.siaId));
			return requiredAttributes;
		}

		/// <summary>
		/// Opens the cancellation form, either editing the existing cancellation or building a new
		/// one, and writes back only when the dialog returns a cancellation object.
		/// </summary>
		private void CancelButton_Click(object sender, EventArgs e)
		{
			if (HospitalizationReferral.CancelHospitalizationReferral != null)
			{
				// Works on a clone so closing the dialog without a result leaves the live
				// cancellation unchanged; the clone is merged back only when the returned object
				// is still new.
				CANCEL_HOSPITALIZATION_REFERRAL cancelReferralCopy = (CANCEL_HOSPITALIZATION_REFERRAL)HospitalizationReferral.CancelHospitalizationReferral.Clone();
				Path path = new Path(HOSPITALIZATION_REFERRAL.silCancelHospitalizationReferral);
				VCLib.Common.Process process = OpenFormProcess.Create((object)cancelReferralCopy, true, base.Context, (object)this, path);
				CANCEL_HOSPITALIZATION_REFERRAL cancelReferralResult = process.Run()[(object)process] as CANCEL_HOSPITALIZATION_REFERRAL;
				if (cancelReferralResult != null && cancelReferralResult.IsNew)
				{
					HospitalizationReferral.CancelHospitalizationReferral.MergeFrom(cancelReferralCopy);
					SetDirty();
					RefreshData();
				}
			}
			else
			{
				// The new cancellation is created in the clone's apartment and linked both ways to
				// the referral copy; merging the copy back carries the new cancellation into the
				// live referral.
				HOSPITALIZATION_REFERRAL referralCopy = (HOSPITALIZATION_REFERRAL)HospitalizationReferral.Clone();
				CANCEL_HOSPITALIZATION_REFERRAL cancelReferral = (CANCEL_HOSPITALIZATION_REFERRAL)referralCopy.Apartment.GetInstance("ISZL.CANCEL_HOSPITALIZATION_REFERRAL", true);
				cancelReferral.CreatePlace.Value = 0;
				cancelReferral.HospitalizationReferral = referralCopy;
				referralCopy.CancelHospitalizationReferral = cancelReferral;
				// The cancel source records the context the form runs in: hospitalDoctor gives 1,
				// doctor and doctor_edit give 2, fond gives 3, any other context gives 0.
				if (base.Context == "hospitalDoctor")
				{
					cancelReferral.CANCEL_SOURCE.Value = 1;
				}
				else if (base.Context == "doctor_edit" || base.Context == "doctor")
				{
					cancelReferral.CANCEL_SOURCE.Value = 2;
				}
				else if (base.Context == "fond")
				{
					cancelReferral.CANCEL_SOURCE.Value = 3;
				}
				else
				{
					cancelReferral.CANCEL_SOURCE.Value = 0;
				}
				cancelReferral.Users = LocalConfiguration.CurrentUser;
				if (LocalConfiguration.Branch != null)
				{
					cancelReferral.BranchObj = LocalConfiguration.Branch;
				}
				// If BranchObj is null, the null-conditional chain gives BRANCH a null value.
				cancelReferral.BRANCH.Value = cancelReferral.BranchObj?.BR_CODE?.Value;
				// The referral number, the sending MO, its key and the referral date are copied so
				// the cancellation identifies the referral it belongs to.
				cancelReferral.REFERRAL_NUMBER.Value = referralCopy.REFERRAL_NUMBER.Value;
				cancelReferral.ReferralLpu = referralCopy.LpuMainFrom;
				cancelReferral.SetAttribute(CANCEL_HOSPITALIZATION_REFERRAL.siaREFERRAL_MO, cancelReferral.ReferralLpu?.PrimaryKey);
				cancelReferral.DATE.Value = referralCopy.REFERRAL_DATE.Value;
				Path path2 = new Path(HOSPITALIZATION_REFERRAL.silCancelHospitalizationReferral);
				VCLib.Common.Process process2 = OpenFormProcess.Create((object)cancelReferral, true, base.Context, (object)this, path2);
				CANCEL_HOSPITALIZATION_REFERRAL cancelResult = process2.Run()[(object)process2] as CANCEL_HOSPITALIZATION_REFERRAL;
				if (cancelResult != null)
				{
					HospitalizationReferral.MergeFrom(referralCopy);
					SetDirty();
					RefreshData();
				}
			}
		}

		/// <summary>
		/// Generates the referral number from a counter keyed by referral year and sending MO code;
		/// without a referral date or sending MO it calls IsValid instead.
		/// </summary>
		private void GetNumberButton_Click(object sender, EventArgs e)
		{
			if (!HospitalizationReferral.REFERRAL_DATE.IsNull && HospitalizationReferral.LpuMainFrom != null)
			{
				// Year and MCOD are joined with no separator: a year of 2020 and an MCOD of 500001
				// give the key 2020500001, so each year and MO pair has its own key.
				string entityName = $"{HospitalizationReferral.REFERRAL_DATE.Value.Year}{HospitalizationReferral.LpuMainFrom.MCOD.Value}";
				HospitalizationReferral.REFERRAL_NUMBER.Value = COMMON_GEN_NUMBERS.GenerateNumber("ISZL.HOSPITALIZATION_REFERRAL", entityName).ToString();
				SetDirty();
				RefNumberTextBox.RefreshData();
				// The button is disabled after one number is taken, and the regional number box is
				// redisplayed alongside the new number.
				GetNumberButton.Enabled = false;
				RegNumberTextBox.RefreshData();
			}
			else
			{
				IsValid();
			}
		}

		/// <summary>
		/// Profile-first path: requires a chosen bed profile, lets the user pick a division for it,
		/// then writes the destination from that division.
		/// </summary>
		private void DivisionChoiceButton_Click(object sender, EventArgs e)
		{
			if (HospitalizationReferral.V020StructureBed != null)
			{
				FindDivisionOnStructureBedForm f = new FindDivisionOnStructureBedForm(HospitalizationReferral.V020StructureBed);
				VCLib.Common.Process process = OpenFormProcess.Create((IForm)f, true);
				VCLib.Common.ProcessOutput processOutput = process.Run();
				if (processOutput[(object)process] is DIVISION division)
				{
					// Fetches the division's code, medical terms, both possible MO names and the
					// branch code before they are copied below.
					division.FetchAttributes = new PathsCollection();
					division.FetchAttributes.Add(new Path(DIVISION.siaCODE));
					division.FetchAttributes.Add(new Path(DIVISION.sipV006MedicalTerms));
					division.FetchAttributes.Add(new Path(DIVISION.sipF003Mo, F003_MO.siaNAM_MOK));
					division.FetchAttributes.Add(new Path(DIVISION.sipBranch, BRANCH.sipF003Mo, F003_MO.siaNAM_MOK));
					division.FetchAttributes.Add(new Path(DIVISION.sipBranch, BRANCH.siaBR_CODE));
					division.Fetch(false);
					HospitalizationReferral.DIVISION_TO.Value = division.CODE.Value;
					HospitalizationReferral.BRANCH_TO.Value = division.Branch?.BR_CODE?.Value;
					// The MO is the branch's MO, or the division's own MO when the division hangs
					// directly under an MO.
					HospitalizationReferral.LpuMainTo = (division.Branch?.F003Mo ?? division.F003Mo);
					HospitalizationReferral.V006MedicalTerms = division.V006MedicalTerms;
					SetDirty();
					NeedMoreData();
				}
				// Runs even when the dialog returns nothing, so the button states are recomputed
				// either way.
				RefreshData();
			}
			else
			{
				MessageBox.Show("Выберите профиль койки", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// MO-first path: needs an MO in LpuLinkBox, lets the user pick a bed record of that MO as
		/// of the referral date, writes division, branch, bed profile, MO and medical terms, then
		/// derives the V002 profile from the bed profile.
		/// </summary>
		private void ProfileChoiceButton_Click(object sender, EventArgs e)
		{
			if (LpuLinkBox.SelectedObject != null)
			{
				F003_MO fontMO = (F003_MO)LpuLinkBox.SelectedObject;
				FindDivisionOnLpu f = new FindDivisionOnLpu(HospitalizationReferral.REFERRAL_DATE.Value, fontMO);
				VCLib.Common.Process process = OpenFormProcess.Create((IForm)f, true);
				VCLib.Common.ProcessOutput processOutput = process.Run();
				if (processOutput[(object)process] is AMOUNT_BED amountBed)
				{
					PathsCollection pathsCollection = new PathsCollection();
					pathsCollection.Add(new Path(AMOUNT_BED.sipDivisionObj, PriteTra.Common.BaseObject.SSDisplayName));
					pathsCollection.Add(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.siaCODE));
					pathsCollection.Add(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.sipV006MedicalTerms));
					pathsCollection.Add(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.sipF003Mo, F003_MO.siaNAM_MOK));
					pathsCollection.Add(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.sipBranch, BRANCH.sipF003Mo, F003_MO.siaNAM_MOK));
					pathsCollection.Add(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.sipBranch, BRANCH.siaBR_CODE));
					pathsCollection.Add(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.sipBranch, PriteTra.Common.BaseObject.SSDisplayName));
					pathsCollection.Add(new Path(AMOUNT_BED.sipV020StructureBed, PriteTra.Common.BaseObject.SSDisplayName));
					amountBed.FetchAttributes = pathsCollection;
					amountBed.Fetch(false);
					// Both the code attributes and the reference attributes are set, keeping the
					// code boxes and the name boxes bound to each in step.
					HospitalizationReferral.DIVISION_TO.Value = amountBed.DivisionObj.CODE.Value;
					HospitalizationReferral.SetAttribute(HOSPITALIZATION_REFERRAL.sipDivisionTo, amountBed.DivisionObj);
					HospitalizationReferral.BRANCH_TO.Value = amountBed.DivisionObj.Branch?.BR_CODE?.Value;
					HospitalizationReferral.SetAttribute(HOSPITALIZATION_REFERRAL.sipBranchTo, amountBed.DivisionObj.Branch);
					HospitalizationReferral.V020StructureBed = amountBed.V020StructureBed;
					HospitalizationReferral.LpuMainTo = fontMO;
					HospitalizationReferral.V006MedicalTerms = amountBed.DivisionObj.V006MedicalTerms;
					SetDirty();
					NeedMoreData();
				}
				// This derivation runs whether or not a bed was picked, so it follows the
				// referral's current bed profile; without a linked structure the V002 profile is
				// cleared and the method ends.
				if (HospitalizationReferral.V020StructureBed?.StructureBed == null)
				{
					HospitalizationReferral.V002Profile = null;
					HospitalizationReferral.V002_PROFILE.IsNull = true;
					RefreshData();
					return;
				}
				// Looks up the V002 profile whose Id equals the structure's Code, taking at most
				// one row; no match clears the profile.
				Query query = new Query("ISZL.V002_PROFILE", new Criterion(V002_PROFILE.siaId, new ConstOperand(HospitalizationReferral.V020StructureBed.StructureBed.Code.Value)));
				((QueryBase)query).Top = 1;
				query.ReturnAttributes = new PathsCollection(new PathsList
				{
					PriteTra.Common.BaseObject.SSDisplayName,
					V002_PROFILE.siaId
				});
				QueryResult queryResult = query.Run();
				if (queryResult.Count > 0)
				{
					HospitalizationReferral.V002Profile =  (V002_PROFILE)queryResult[0];
					HospitalizationReferral.V002_PROFILE.Value = HospitalizationReferral.V002Profile.Id.Value;
				}
				else
				{
					HospitalizationReferral.V002Profile = null;
					HospitalizationReferral.V002_PROFILE.IsNull = true;
				}
				RefreshData();
			}
		}

		/// <summary>
		/// After the first load, a new MO invalidates the bed profile and division chosen for the
		/// previous one, so both are cleared before RefreshData recomputes the picker buttons.
		/// </summary>
		private void LpuLinkBox_OnEdited(object sender, EventArgs e)
		{
			if (!firstRefresh)
			{
				HospitalizationReferral.V020StructureBed = null;
				Division1LinkBox.SelectedObject = null;
				ProfileChoiceButton.Enabled = (LpuLinkBox.SelectedObject != null);
				ProfileChoiceButton.Enabled = false;
				ProfileChoiceButton.Refresh();
				RefreshData();
			}
		}

		/// <summary>
		/// Picking an MKB code copies its fetched name into the diagnosis text; clearing the code
		/// leaves the diagnosis as it is.
		/// </summary>
		private void MkbLinkBox_OnEdited(object sender, EventArgs e)
		{
			if (MkbLinkBox.SelectedObject is MKB mkb)
			{
				HospitalizationReferral.Diagnosis.Value = mkb.Name.Value;
				DiagnosisTextBox.RefreshData();
			}
		}

		/// <summary>
		/// Printing needs a saved referral: a new or dirty one must be saved first, and Cancel or a
		/// failed DoSave stops the print.
		/// </summary>
		private void PrintButton_Click(object sender, EventArgs e)
		{
			if (HospitalizationReferral != null)
			{
				if ((HospitalizationReferral.IsNew || IsDirty) && (MessageBox.Show(this, "Данные формы были изменены, для продолжения необходимо их сохранить.\n\rСохранить данные?", "Сохранение", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel || !DoSave()))
				{
					return;
				}
				RefreshData();
				VCLib.Client.Utils.Print(HospitalizationReferral, "HospitalizationReferral");
			}
		}

		/// <summary>
		/// Limits the SMO lookup to non-local SMOs when the nonresident box is checked and to local
		/// ones otherwise.
		/// </summary>
		private void F002SmoVCLibLinkBox_OnSelecting(object sender, EventArgs e)
		{
			if (NonresidentDbcCheckBox.Checked)
			{
				((LinkBox)F002SmoVCLibLinkBox).HiddenFilter = new Criterion(F002_SMO.siaLocal, new ConstOperand(false));
			}
			else
			{
				((LinkBox)F002SmoVCLibLinkBox).HiddenFilter = new Criterion(F002_SMO.siaLocal, new ConstOperand(true));
			}
		}

		/// <summary>
		/// Changing residency clears the SMO, which may not match the new filter; the firstRefresh
		/// guard keeps RefreshData's initial setting of the checkbox from clearing the loaded SMO.
		/// </summary>
		private void NonresidentDbcCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!firstRefresh)
			{
				HospitalizationReferral.F002Smo = null;
				F002SmoVCLibLinkBox.RefreshData();
			}
		}

		/// <summary>
		/// Needs a destination division code and a bed profile; the chosen date becomes both the
		/// planned and the hospitalisation date.
		/// </summary>
		private void SelectPlannedDateButton_Click(object sender, EventArgs e)
		{
			if (HospitalizationReferral.DIVISION_TO.IsEmpty || HospitalizationReferral.V020StructureBed == null)
			{
				MessageBox.Show("Не заполнено отделение или профиль", "Загруженность", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			HospitalisationDateSelectForm f = new HospitalisationDateSelectForm(HospitalizationReferral.DIVISION_TO.Value, HospitalizationReferral.BRANCH_TO.Value, HospitalizationReferral.LpuMainTo?.MCOD?.Value, HospitalizationReferral.V020StructureBed);
			VCLib.Common.Process process = OpenFormProcess.Create((IForm)f, true);
			VCLib.Common.ProcessOutput processOutput = process.Run();
			// A null result means the dialog returned no date; otherwise the result is cast to
			// DateTime.
			if (processOutput[(object)process] != null)
			{
				HospitalizationReferral.PLANNED_DATE.Value = (DateTime)processOutput[(object)process];
				HospitalizationReferral.HospitalisationDate.Value = (DateTime)processOutput[(object)process];
				SetDirty();
				PlannedDateVCLibDateBox.RefreshData();
				HospitalisationDateDateBox.RefreshData();
			}
		}

		/// <summary>
		/// The save is one group of three processes in this order: validation, the SaveReferral
		/// process on the referral, then ProvideInsuredProcess.
		/// </summary>
		protected override VCLib.Common.Process CreateSaveProcess()
		{
			return GroupProcess.Create(new List<VCLib.Common.Process>
			{
				ValidateObjectProcess.Create(HospitalizationReferral, base.Context),
				new VCLib.Common.Process("SaveReferral", (object)HospitalizationReferral),
				ISZL.Processes.ProvideInsuredProcess.Create(HospitalizationReferral)
			});
		}

		/// <summary>
		/// Finds the SaveReferral process in the group by building an equal process for the same
		/// object, and returns its saved referral as RETURNED_OBJECT, falling back to the form's
		/// object when it gives none; the process name must match the one in CreateSaveProcess.
		/// </summary>
		protected override void MergeSaveProcessResult(VCLib.Common.Process saveProcess, VCLib.Common.ProcessOutput saveProcessOutput)
		{
			VCLib.Common.Process such = saveProcess.GetSuchProcess(new VCLib.Common.Process("SaveReferral", HospitalizationReferral.GetTheSameObject()));
			HOSPITALIZATION_REFERRAL savedReferral = saveProcessOutput[(object)such] as HOSPITALIZATION_REFERRAL;
			saveProcessOutput[(object)"RETURNED_OBJECT"] = (savedReferral ?? HospitalizationReferral);
			base.MergeSaveProcessResult(saveProcess, saveProcessOutput);
		}

		/// <summary>
		/// Same checks and dialog as SelectPlannedDateButton_Click, but only the hospitalisation
		/// date is set; the full RefreshData then disables this button and enables TransferButton.
		/// </summary>
		private void HospDateButton_Click(object sender, EventArgs e)
		{
			if (HospitalizationReferral.DIVISION_TO.IsEmpty || HospitalizationReferral.V020StructureBed == null)
			{
				MessageBox.Show("Не заполнено отделение или профиль", "Загруженность", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			HospitalisationDateSelectForm f = new HospitalisationDateSelectForm(HospitalizationReferral.DIVISION_TO.Value, HospitalizationReferral.BRANCH_TO.Value, HospitalizationReferral.LpuMainTo?.MCOD?.Value, HospitalizationReferral.V020StructureBed);
			VCLib.Common.Process process = OpenFormProcess.Create((IForm)f, true);
			VCLib.Common.ProcessOutput processOutput = process.Run();
			if (processOutput[(object)process] != null)
			{
				HospitalizationReferral.HospitalisationDate.Value = (DateTime)processOutput[(object)process];
				SetDirty();
				RefreshData();
			}
		}

		/// <summary>
		/// The new document is added to a clone and merged into the live referral only if
		/// CreateDocument filled its content, so an abandoned file leaves the referral unchanged.
		/// </summary>
		private void FileAddLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			HOSPITALIZATION_REFERRAL referralCopy = (HOSPITALIZATION_REFERRAL)HospitalizationReferral.Clone();
			DIRECTION_MEDICAL_DOCUMENTATION document = (DIRECTION_MEDICAL_DOCUMENTATION)referralCopy.DirectionMedicalDocumentations.AddNewChild();
			DoctorClientModule.CreateDocument(document);
			if (!((FILE)document).Content.IsNull)
			{
				HospitalizationReferral.MergeFrom(referralCopy);
				SetDirty();
				FileListView.RefreshData();
			}
		}

		/// <summary>
		/// Activating a row opens that document.
		/// </summary>
		private void FileListView_ItemActivate(object sender, EventArgs e)
		{
			DoctorClientModule.OpenDocument((DIRECTION_MEDICAL_DOCUMENTATION)FileListView.SelectedObject);
		}

		/// <summary>
		/// A dirty referral must be saved first; the transfer form edits a clone, and its result is
		/// merged only when it comes back saved.
		/// </summary>
		private void TransferButton_Click(object sender, EventArgs e)
		{
			if (IsDirty && (MessageBox.Show(this, "Данные формы были изменены, для продолжения необходимо их сохранить.\n\rСохранить данные?", "Сохранение", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel || !DoSave()))
			{
				return;
			}
            if (HospitalizationReferral.Hospitalization == null && !HospitalizationReferral.HospitalisationDate.IsNull)
            {
                VCLib.Common.Process process = OpenFormProcess.Create(HospitalizationReferral.Clone(), true, "TransferHospitalisation", (object)this);
                HOSPITALIZATION_REFERRAL transferredReferral = process.Run()[(object)process] as HOSPITALIZATION_REFERRAL;
                if (transferredReferral != null && !transferredReferral.IsNew)
                {
                    // A recorded transfer date becomes the new hospitalisation date; while a
                    // hospitalization can still be created, RefreshData then makes the date box
                    // read-only because HospTransDate is set.
                    if (!transferredReferral.HospTransDate.IsNull)
                    {
                        transferredReferral.HospitalisationDate.Value = transferredReferral.HospTransDate.Value;
                    }
                    HospitalizationReferral.MergeFrom(transferredReferral);
                    SetDirty();
                    RefreshData();
                }
            }
			else
			{
				MessageBox.Show(this, "Не установлена дата госпитализации!", "Перенос госпитализации.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Switching region clears the division and MO selections made for the previous list. The
		/// MO tab is removed when ANOTHER_REGION is 1 and inserted first otherwise; the LpuMainTo
		/// box and medical-terms boxes are editable only when ANOTHER_REGION is not 0.
		/// </summary>
		private void AnotherRegionCheckBox_OnEdited(object sender, EventArgs e)
		{
			Division1LinkBox.SelectedObject = null;
			((LinkBox)LpuMainToVCLibLinkBox).ForceReadOnly = (HospitalizationReferral.ANOTHER_REGION.Value == 0);
			LpuLinkBox.SelectedObject = null;
			if (HospitalizationReferral.ANOTHER_REGION.Value == 1)
			{
				MOTabControl.TabPages.Remove(MOTabPage);
			}
			else
			{
				MOTabControl.TabPages.Insert(0, MOTabPage);
			}
			((LinkBox)DivisionTypeComboBoxTbl).ForceReadOnly = (HospitalizationReferral.ANOTHER_REGION.Value == 0);
			((LinkBox)DivisionType1ComboBoxTbl).ForceReadOnly = (HospitalizationReferral.ANOTHER_REGION.Value == 0);
			SetDirty();
			RefreshData();
		}

		/// <summary>
		/// Rebuilt every time the lookup opens, since it depends on ANOTHER_REGION: MOs whose Local
		/// flag equals (ANOTHER_REGION == 0); for local referrals also an MO with a bed record
		/// under branch → division or directly under a division; always ANDed with
		/// lpuLinkBoxFilter.
		/// </summary>
		private void LpuLinkBox_OnSelecting(object sender, EventArgs e)
		{
			Criteria criteria = new Criteria();
			criteria.Add(new Criterion(F003_MO.siaLocal, new ConstOperand((HospitalizationReferral.ANOTHER_REGION.Value == 0))));
			if (HospitalizationReferral.ANOTHER_REGION.Value == 0)
			{
				Criteria criteria2 = new Criteria(ConditionType.Or);
				CriterionChildExists criterionChildExists = new CriterionChildExists();
				criterionChildExists.Path = new Path(F003_MO.sicBranchs);
				((QueryBase)criterionChildExists).EntityName = "ISZL.BRANCH";
				CriterionChildExists criterionChildExists2 = new CriterionChildExists();
				criterionChildExists2.Path = new Path(BRANCH.sicDivisions);
				((QueryBase)criterionChildExists2).EntityName = "ISZL.DIVISION";
				CriterionChildExists criterionChildExists3 = new CriterionChildExists();
				criterionChildExists3.Path = new Path(DIVISION.sicAmountBeds);
				((QueryBase)criterionChildExists3).EntityName = "ISZL.AMOUNT_BED";
				((QueryBase)criterionChildExists2).Condition = criterionChildExists3;
				((QueryBase)criterionChildExists).Condition = criterionChildExists2;
				criteria2.Add(criterionChildExists);
				CriterionChildExists criterionChildExists4 = new CriterionChildExists();
				criterionChildExists4.Path = new Path(F003_MO.sicDivisions);
				((QueryBase)criterionChildExists4).EntityName = "ISZL.DIVISION";
				CriterionChildExists criterionChildExists5 = new CriterionChildExists();
				criterionChildExists5.Path = new Path(DIVISION.sicAmountBeds);
				((QueryBase)criterionChildExists5).EntityName = "ISZL.AMOUNT_BED";
				((QueryBase)criterionChildExists4).Condition = criterionChildExists5;
				criteria2.Add(criterionChildExists4);
				criteria.Add(criteria2);
			}
			criteria.Add(lpuLinkBoxFilter);
			LpuLinkBox.HiddenFilter = criteria;
		}

		/// <summary>
		/// Lists posts whose begin and end dates pass the comparisons against today, the end date
		/// possibly empty; with a configured MO only posts whose division belongs to it, through a
		/// branch or directly; a configured branch becomes the preferred filter.
		/// </summary>
		private void PostVcLibLinkBox_OnSelecting(object sender, EventArgs e)
		{
			DateTime date = LocalConfiguration.GetDateTime().Date;
			Criteria criteria = new Criteria();
			criteria.Add(new Criterion(POST.siaDateBegin, new ConstOperand(date), (CriterionOperator)4));
			Criteria criteria2 = new Criteria(ConditionType.Or);
			criteria2.Add(new Criterion(POST.siaDateEnd, new ConstOperand((ConstOperand)null)));
			criteria2.Add(new Criterion(POST.siaDateEnd, new ConstOperand(date), (CriterionOperator)2));
			criteria.Add(criteria2);
			if (LocalConfiguration.LpuMain != null)
			{
				Criteria criteria3 = criteria;
				Criteria criteria4 = new Criteria(ConditionType.Or);
				criteria4.Add(new Criterion(new Path(POST.sipDivision, DIVISION.sipBranch, BRANCH.sipF003Mo), new BaseObjectOperand((PriteTra.Common.BaseObject)LocalConfiguration.LpuMain)));
				criteria4.Add(new Criterion(new Path(POST.sipDivision, DIVISION.sipF003Mo), new BaseObjectOperand((PriteTra.Common.BaseObject)LocalConfiguration.LpuMain)));
				criteria3.Add(criteria4);
			}
			if (LocalConfiguration.Branch != null)
			{
				((LinkBox)PostVcLibLinkBox).PreferredFilter = new Criterion(new Path(POST.sipDivision, DIVISION.sipBranch), new BaseObjectOperand((PriteTra.Common.BaseObject)LocalConfiguration.Branch));
			}
			((LinkBox)PostVcLibLinkBox).HiddenFilter = criteria;
		}

		/// <summary>
		/// Hides bed profiles whose begin and end dates fail the comparisons against today (the end
		/// may be empty); for local referrals it prefers profiles with a bed record valid at
		/// CURRENT_DATE whose IDK_PR equals the listed profile's.
		/// </summary>
		private void V020LibLinkBox_OnSelecting(object sender, EventArgs e)
		{
			Criteria criteria = new Criteria();
			Criteria criteria2 = new Criteria(ConditionType.Or);
			criteria2.Add(new Criterion(V020_STRUCTURE_BED.siaDATEEND, new ConstOperand(LocalConfiguration.GetDateTime().Date), (CriterionOperator)2));
			criteria2.Add(new Criterion(V020_STRUCTURE_BED.siaDATEEND, new ConstOperand((ConstOperand)null)));
			criteria.Add(criteria2);
			criteria.Add(new Criterion(V020_STRUCTURE_BED.siaDATEBEG, new ConstOperand(LocalConfiguration.GetDateTime().Date), (CriterionOperator)4));
			if (HospitalizationReferral.ANOTHER_REGION.Value == 0)
			{
				CriterionExists criterionExists = new CriterionExists();
				((QueryBase)criterionExists).EntityName = "ISZL.AMOUNT_BED";
				Criteria criteria3 = new Criteria();
				criteria3.Add(new Criterion(AMOUNT_BED.siaDATE_BEGIN, new ParamHolderParam(new StepString("CURRENT_DATE")), (CriterionOperator)4));
				Criteria criteria4 = new Criteria(ConditionType.Or);
				criteria4.Add(new Criterion(AMOUNT_BED.siaDATE_END, new ConstOperand((ConstOperand)null)));
				criteria4.Add(new Criterion(AMOUNT_BED.siaDATE_END, new ParamHolderParam(new StepString("CURRENT_DATE")), (CriterionOperator)2));
				criteria3.Add(criteria4);
				criteria3.Add(new Criterion(new Path(AMOUNT_BED.sipV020StructureBed, V020_STRUCTURE_BED.siaIDK_PR), new Path(V020_STRUCTURE_BED.siaIDK_PR)
				{
					OwnerQueryLevel = 1
				}));
				((QueryBase)criterionExists).Condition = criteria3;
				((LinkBox)V020LibLinkBox).PreferredFilter = criterionExists;
			}
			((LinkBox)V020LibLinkBox).HiddenFilter = criteria;
		}

		/// <summary>
		/// Copies the profile's IDK_PR into the code attribute, or nulls it, and clears the
		/// division chosen for the old profile; RefreshData then sets DivisionChoiceButton.Enabled
		/// again from ForceReadOnly and ANOTHER_REGION.
		/// </summary>
		private void V020LibLinkBox_OnEdited(object sender, EventArgs e)
		{
			if (HospitalizationReferral.V020StructureBed != null)
			{
				HospitalizationReferral.V020_STRUCTURE_BED.Value = HospitalizationReferral.V020StructureBed.IDK_PR.Value;
				DivisionChoiceButton.Enabled = true;
			}
			else
			{
				HospitalizationReferral.V020_STRUCTURE_BED.IsNull = true;
				DivisionChoiceButton.Enabled = false;
			}
			Division1LinkBox.SelectedObject = null;
			DivisionChoiceButton.Refresh();
			RefreshData();
		}

		/// <summary>
		/// sender == this marks a call from RefreshData, which only changes the read-only state of
		/// the VMP boxes. A user uncheck also nulls both VMP fields, and any user toggle marks the
		/// form dirty and redisplays the boxes.
		/// </summary>
		private void VmpСheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (sender != this && !VmpCheckBox.Checked)
			{
				HospitalizationReferral.VMP_DATE.IsNull = true;
				HospitalizationReferral.VMP_NUMBER.IsNull = true;
			}
			VmpTalonDateVcLibDateBox.ForceReadOnly = (ForceReadOnly || !VmpCheckBox.Checked);
			VmpTalonNumberDbcTextBox.ForceReadOnly = (ForceReadOnly || !VmpCheckBox.Checked);
			if (sender != this)
			{
				SetDirty();
				VmpTalonDateVcLibDateBox.RefreshData();
				VmpTalonNumberDbcTextBox.RefreshData();
			}
		}

		/// <summary>
		/// Mirrors the chosen policy type's IDDOC into POLICY_TYPE, null when cleared; the handlers
		/// for hospitalization type, sex and SMO do the same with IDFRMMP, IDPOL and SMOCOD.
		/// </summary>
		private void PolicyFormVcLibLinkBox_OnEdited(object sender, EventArgs e)
		{
			if (HospitalizationReferral.F008OmsType == null)
			{
				HospitalizationReferral.POLICY_TYPE.IsNull = true;
			}
			else
			{
				HospitalizationReferral.POLICY_TYPE.Value = HospitalizationReferral.F008OmsType.IDDOC.Value;
			}
		}

		private void HospitalizationTypevcLibLinkBox_OnEdited(object sender, EventArgs e)
		{
			if (HospitalizationReferral.V014MedicalForm == null)
			{
				HospitalizationReferral.HOSPITALIZATION_TYPE.IsNull = true;
			}
			else
			{
				HospitalizationReferral.HOSPITALIZATION_TYPE.Value = HospitalizationReferral.V014MedicalForm.IDFRMMP.Value;
			}
		}

		private void SexVcLibLinkBox_OnEdited(object sender, EventArgs e)
		{
			if (HospitalizationReferral.V005Sex == null)
			{
				HospitalizationReferral.SEX.IsNull = true;
			}
			else
			{
				HospitalizationReferral.SEX.Value = HospitalizationReferral.V005Sex.IDPOL.Value;
			}
		}

		/// <summary>
		/// Copies the post's code into DOC_CODE; a cleared post leaves DOC_CODE null through the
		/// null-conditional chain.
		/// </summary>
		private void PostVcLibLinkBox_OnEdited(object sender, EventArgs e)
		{
			HospitalizationReferral.DOC_CODE.Value = HospitalizationReferral.Post?.Code?.Value;
			DocCodeISZLTextBox.RefreshData();
		}

		private void F002SmoVCLibLinkBox_OnEdited(object sender, EventArgs e)
		{
			if (HospitalizationReferral.F002Smo == null)
			{
				HospitalizationReferral.SMO.IsNull = true;
			}
			else
			{
				HospitalizationReferral.SMO.Value = HospitalizationReferral.F002Smo.SMOCOD.Value;
			}
		}

		/// <summary>
		/// With the fund module loaded and an existing hospitalization, opens a clone of it.
		/// Otherwise builds a new hospitalization from a clone of the referral, after checking the
		/// hospitalisation date against the 30-day limit.
		/// </summary>
		private void CreateHospLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (FondClientModule.IsLoaded() && HospitalizationReferral.Hospitalization != null)
			{
				HOSPITALIZATION hospitalization = (HOSPITALIZATION)HospitalizationReferral.Hospitalization.Clone();
				OpenFormProcess.Create(hospitalization, true, base.Context, true).Run();
			}
			else
			{
				if (HospitalizationReferral.HospitalisationDate.IsNull)
				{
					return;
				}
				// This limit tests the hospitalisation date, not today: for a referral dated day
				// D, a date of D+29 passes and D+30 is refused unless overdue referrals are
				// allowed.
				if (HospitalizationReferral.HospitalisationDate.Value >= HospitalizationReferral.REFERRAL_DATE.Value.AddDays(30.0) && !AdmissionDoctorClientModule.OverdueReferral)
				{
					MessageBox.Show(this, "Истёк срок действия направления!", "Госпитализация.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				HOSPITALIZATION_REFERRAL referralCopy = (HOSPITALIZATION_REFERRAL)HospitalizationReferral.Clone();
				HOSPITALIZATION newHospitalization = (HOSPITALIZATION)referralCopy.Apartment.GetInstance("ISZL.HOSPITALIZATION", true);
				// The hospitalization is filled from the referral copy and, when AutoAddMotion is
				// set, given a default motion before its form opens.
				newHospitalization.InitializeFrom(referralCopy);
				if (AdmissionDoctorClientModule.AutoAddMotion)
				{
					newHospitalization.UpdateDefaultMotion();
				}
				VCLib.Common.Process process = OpenFormProcess.Create((object)newHospitalization, true, "newHospitalisation");
				HOSPITALIZATION savedHospitalization = process.Run()[(object)process] as HOSPITALIZATION;
				// Once the hospitalization is saved, the referral is reloaded with DoRefresh and
				// the form's dirty flag is reset.
				if (savedHospitalization != null)
				{
					DoRefresh();
					_IsDirty = false;
				}
			}
		}

		/// <summary>
		/// Same MO criteria as LpuLinkBox_OnSelecting plus an IsActive requirement, without
		/// lpuLinkBoxFilter.
		/// </summary>
		private void LpuMainToVCLibLinkBox_OnSelecting(object sender, EventArgs e)
		{
			Criteria criteria = new Criteria();
			criteria.Add(new Criterion(F003_MO.siaLocal, new ConstOperand((HospitalizationReferral.ANOTHER_REGION.Value == 0))));
			criteria.Add(new Criterion(F003_MO.siaIsActive, new ConstOperand(true)));
			if (HospitalizationReferral.ANOTHER_REGION.Value == 0)
			{
				Criteria criteria2 = new Criteria(ConditionType.Or);
				CriterionChildExists criterionChildExists = new CriterionChildExists();
				criterionChildExists.Path = new Path(F003_MO.sicBranchs);
				((QueryBase)criterionChildExists).EntityName = "ISZL.BRANCH";
				CriterionChildExists criterionChildExists2 = new CriterionChildExists();
				criterionChildExists2.Path = new Path(BRANCH.sicDivisions);
				((QueryBase)criterionChildExists2).EntityName = "ISZL.DIVISION";
				CriterionChildExists criterionChildExists3 = new CriterionChildExists();
				criterionChildExists3.Path = new Path(DIVISION.sicAmountBeds);
				((QueryBase)criterionChildExists3).EntityName = "ISZL.AMOUNT_BED";
				((QueryBase)criterionChildExists2).Condition = criterionChildExists3;
				((QueryBase)criterionChildExists).Condition = criterionChildExists2;
				criteria2.Add(criterionChildExists);
				CriterionChildExists criterionChildExists4 = new CriterionChildExists();
				criterionChildExists4.Path = new Path(F003_MO.sicDivisions);
				((QueryBase)criterionChildExists4).EntityName = "ISZL.DIVISION";
				CriterionChildExists criterionChildExists5 = new CriterionChildExists();
				criterionChildExists5.Path = new Path(DIVISION.sicAmountBeds);
				((QueryBase)criterionChildExists5).EntityName = "ISZL.AMOUNT_BED";
				((QueryBase)criterionChildExists4).Condition = criterionChildExists5;
				criteria2.Add(criterionChildExists4);
				criteria.Add(criteria2);
			}
			((LinkBox)LpuMainToVCLibLinkBox).HiddenFilter = criteria;
		}

		/// <summary>
		/// Emptying the referral number also clears the regional number.
		/// </summary>
		private void RefNumberTextBox_OnEdited(object sender, EventArgs e)
		{
			  if (HospitalizationReferral.REFERRAL_NUMBER.IsEmpty) HospitalizationReferral.RegRefNumber.Value = null;
			this.SetDirty();
			this.RegNumberTextBox.RefreshData();
		}

		/// <summary>
		/// Re-applies the 30-day test from RefreshData when the referral date changes; with no date
		/// the link is disabled.
		/// </summary>
		private void ReferralDateVCLibDateBox_OnEdited(object sender, EventArgs e)
		{
			if (CreateHospLinkLabel.Visible)
			{
				CreateHospLinkLabel.Enabled = (!HospitalizationReferral.REFERRAL_DATE.IsNull && (LocalConfiguration.GetDateTime().Date < HospitalizationReferral.REFERRAL_DATE.Value.AddDays(30.0) || AdmissionDoctorClientModule.OverdueReferral));
			}
		}

		private void DivisionTypeComboBoxTbl_OnEdited(object sender, EventArgs e)
		{
			// USL_OK mirrors the IDUMP of the selected medical terms, and is cleared when the
			// terms are cleared.
			if (HospitalizationReferral.V006MedicalTerms == null)
			{
				HospitalizationReferral.USL_OK.IsNull = true;
			}
			else
			{
				HospitalizationReferral.USL_OK.Value = HospitalizationReferral.V006MedicalTerms.IDUMP.Value;
			}
			// Re-applies the read-only and picker states after the terms change.
			RefreshData();
		}

		/// <summary>
		/// The date decides which of HospDateButton and TransferButton is enabled, so the form is
		/// refreshed.
		/// </summary>
		private void HospitalisationDateDateBox_OnEdited(object sender, EventArgs e)
		{
			RefreshData();
		}

		/// <summary>
		/// Disposes the designer components before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: two main tabs (referral info and files), two destination search tabs, a
		/// fixed 677×628 size, and event wiring for every handler above except VmpCheckBox's, which
		/// RefreshData attaches.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ReferralDateLabel = new System.Windows.Forms.Label();
			this.HospitalizationTypeLabel = new System.Windows.Forms.Label();
			this.LpuMainToLabel = new System.Windows.Forms.Label();
			this.BranchToLabel = new System.Windows.Forms.Label();
			this.DivisionToLabel = new System.Windows.Forms.Label();
			this.PolicyFormLabel = new System.Windows.Forms.Label();
			this.PolisSerialLabel = new System.Windows.Forms.Label();
			this.LastNameLabel = new System.Windows.Forms.Label();
			this.SexLabel = new System.Windows.Forms.Label();
			this.BirthdayLabel = new System.Windows.Forms.Label();
			this.PhoneLabel = new System.Windows.Forms.Label();
			this.MkbCodeLabel = new System.Windows.Forms.Label();
			this.F002SmoLabel = new System.Windows.Forms.Label();
			this.DocCodeLabel = new System.Windows.Forms.Label();
			this.ReferralDateVCLibDateBox = new PriteTra.UI.VCLibDateBox();
			this.PolisSerialDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.PolisNumberDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.FirstNameDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.LastNameDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.FatherNameDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.BirthdayVCLibDateBox = new PriteTra.UI.VCLibDateBox();
			this.PlannedDateVCLibDateBox = new PriteTra.UI.VCLibDateBox();
			this.F002SmoVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
			this.MobilePhoneTextBox = new PriteTra.UI.ISZLMaskedTextBox();
			this.RefNumberTextBox = new PriteTra.UI.DbcTextBox();
			this.PatientGroupBox = new System.Windows.Forms.GroupBox();
			this.NonresidentDbcCheckBox = new PriteTra.UI.DbcCheckBox();
			this.SexVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
			this.PolicyFormVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
			this.CancelButton = new System.Windows.Forms.Button();
			this.GetNumberButton = new PriteTra.UI.GlassButton();
			this.MkbLinkBox = new PriteTra.UI.MKBCodeLinkBox();
			this.MOTabControl = new System.Windows.Forms.TabControl();
			this.MOTabPage = new System.Windows.Forms.TabPage();
			this.v002ProfileTextBox = new PriteTra.UI.DbcTextBox();
			this.v002ProfileLinkBox = new PriteTra.UI.VCLibLinkBox();
			this.v002ProfileLabel = new System.Windows.Forms.Label();
			this.branchCode1DbcTextBox = new PriteTra.UI.DbcTextBox();
			this.divisionCode1DbcTextBox = new PriteTra.UI.DbcTextBox();
			this.V020CodeDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.SbbTextBox = new PriteTra.UI.DbcTextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.DivisionType1ComboBoxTbl = new PriteTra.UI.VCLibLinkBox();
			this.LpuLinkBox = new PriteTra.UI.LinkBox();
			this.Branch1TextBox = new PriteTra.UI.DbcTextBox();
			this.Division1LinkBox = new PriteTra.UI.DbcLinkBox2();
			this.ProfileChoiceButton = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.ProfileTabPage = new System.Windows.Forms.TabPage();
			this.branchCode2DbcTextBox = new PriteTra.UI.DbcTextBox();
			this.divisionCode2DbcTextBox = new PriteTra.UI.DbcTextBox();
			this.V020LibLinkBox = new PriteTra.UI.VCLibLinkBox();
			this.label17 = new System.Windows.Forms.Label();
			this.DivisionTypeComboBoxTbl = new PriteTra.UI.VCLibLinkBox();
			this.LpuMainToVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
			this.BranchTextBox = new PriteTra.UI.DbcTextBox();
			this.DivisionTextBox = new PriteTra.UI.DbcTextBox();
			this.DivisionChoiceButton = new System.Windows.Forms.Button();
			this.DiagnosisTextBox = new PriteTra.UI.DbcTextBox();
			this.PrintButton = new System.Windows.Forms.Button();
			this.SelectPlannedDateButton = new System.Windows.Forms.Button();
			this.MainTabControl = new System.Windows.Forms.TabControl();
			this.InfoTabPage = new System.Windows.Forms.TabPage();
			this.HospDateButton = new System.Windows.Forms.Button();
			this.HospitalisationDateDateBox = new PriteTra.UI.VCLibDateBox();
			this.TransferButton = new System.Windows.Forms.Button();
			this.PostVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.LpuFromLinkBox = new PriteTra.UI.VCLibLinkBox();
			this.TransferDateBox = new PriteTra.UI.VCLibDateBox();
			this.ReferralGroupBox = new System.Windows.Forms.GroupBox();
			this.CreateHospLinkLabel = new System.Windows.Forms.LinkLabel();
			this.AnotherRegionDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
			this.VmpCheckBox = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.RegNumberTextBox = new PriteTra.UI.DbcTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.VmpTalonNumberDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.VmpTalonDateVcLibDateBox = new PriteTra.UI.VCLibDateBox();
			this.label13 = new System.Windows.Forms.Label();
			this.HospitalizationTypevcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
			this.DocCodeISZLTextBox = new PriteTra.UI.DbcTextBox();
			this.FilesTabPage = new System.Windows.Forms.TabPage();
			this.FileListView = new PriteTra.UI.DbcListView2();
			this.FileAddLinkLabel = new System.Windows.Forms.LinkLabel();
			this.FileDelLinkLabel = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.PatientGroupBox.SuspendLayout();
			this.MOTabControl.SuspendLayout();
			this.MOTabPage.SuspendLayout();
			this.ProfileTabPage.SuspendLayout();
			this.MainTabControl.SuspendLayout();
			this.InfoTabPage.SuspendLayout();
			this.ReferralGroupBox.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.FilesTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// ReferralDateLabel
			// 
			this.ReferralDateLabel.AutoSize = true;
			this.ReferralDateLabel.Location = new System.Drawing.Point(7, 22);
			this.ReferralDateLabel.Name = "ReferralDateLabel";
			this.ReferralDateLabel.Size = new System.Drawing.Size(36, 13);
			this.ReferralDateLabel.TabIndex = 0;
			this.ReferralDateLabel.Text = "Дата:";
			// 
			// HospitalizationTypeLabel
			// 
			this.HospitalizationTypeLabel.AutoSize = true;
			this.HospitalizationTypeLabel.Location = new System.Drawing.Point(7, 50);
			this.HospitalizationTypeLabel.Name = "HospitalizationTypeLabel";
			this.HospitalizationTypeLabel.Size = new System.Drawing.Size(114, 13);
			this.HospitalizationTypeLabel.TabIndex = 2;
			this.HospitalizationTypeLabel.Text = "Вид госпитализации:";
			// 
			// LpuMainToLabel
			// 
			this.LpuMainToLabel.AutoSize = true;
			this.LpuMainToLabel.Location = new System.Drawing.Point(6, 35);
			this.LpuMainToLabel.Name = "LpuMainToLabel";
			this.LpuMainToLabel.Size = new System.Drawing.Size(27, 13);
			this.LpuMainToLabel.TabIndex = 4;
			this.LpuMainToLabel.Text = "МО:";
			// 
			// BranchToLabel
			// 
			this.BranchToLabel.AutoSize = true;
			this.BranchToLabel.Location = new System.Drawing.Point(6, 60);
			this.BranchToLabel.Name = "BranchToLabel";
			this.BranchToLabel.Size = new System.Drawing.Size(90, 13);
			this.BranchToLabel.TabIndex = 6;
			this.BranchToLabel.Text = "Подразделение:";
			// 
			// DivisionToLabel
			// 
			this.DivisionToLabel.AutoSize = true;
			this.DivisionToLabel.Location = new System.Drawing.Point(6, 86);
			this.DivisionToLabel.Name = "DivisionToLabel";
			this.DivisionToLabel.Size = new System.Drawing.Size(65, 13);
			this.DivisionToLabel.TabIndex = 8;
			this.DivisionToLabel.Text = "Отделение:";
			// 
			// PolicyFormLabel
			// 
			this.PolicyFormLabel.AutoSize = true;
			this.PolicyFormLabel.Location = new System.Drawing.Point(6, 22);
			this.PolicyFormLabel.Name = "PolicyFormLabel";
			this.PolicyFormLabel.Size = new System.Drawing.Size(68, 13);
			this.PolicyFormLabel.TabIndex = 14;
			this.PolicyFormLabel.Text = "Вид полиса:";
			// 
			// PolisSerialLabel
			// 
			this.PolisSerialLabel.AutoSize = true;
			this.PolisSerialLabel.Location = new System.Drawing.Point(294, 22);
			this.PolisSerialLabel.Name = "PolisSerialLabel";
			this.PolisSerialLabel.Size = new System.Drawing.Size(78, 13);
			this.PolisSerialLabel.TabIndex = 16;
			this.PolisSerialLabel.Text = "Серия/номер:";
			// 
			// LastNameLabel
			// 
			this.LastNameLabel.AutoSize = true;
			this.LastNameLabel.Location = new System.Drawing.Point(7, 75);
			this.LastNameLabel.Name = "LastNameLabel";
			this.LastNameLabel.Size = new System.Drawing.Size(37, 13);
			this.LastNameLabel.TabIndex = 22;
			this.LastNameLabel.Text = "ФИО:";
			// 
			// SexLabel
			// 
			this.SexLabel.AutoSize = true;
			this.SexLabel.Location = new System.Drawing.Point(241, 101);
			this.SexLabel.Name = "SexLabel";
			this.SexLabel.Size = new System.Drawing.Size(30, 13);
			this.SexLabel.TabIndex = 26;
			this.SexLabel.Text = "Пол:";
			// 
			// BirthdayLabel
			// 
			this.BirthdayLabel.AutoSize = true;
			this.BirthdayLabel.Location = new System.Drawing.Point(6, 105);
			this.BirthdayLabel.Name = "BirthdayLabel";
			this.BirthdayLabel.Size = new System.Drawing.Size(89, 13);
			this.BirthdayLabel.TabIndex = 28;
			this.BirthdayLabel.Text = "Дата рождения:";
			// 
			// PhoneLabel
			// 
			this.PhoneLabel.AutoSize = true;
			this.PhoneLabel.Location = new System.Drawing.Point(392, 101);
			this.PhoneLabel.Name = "PhoneLabel";
			this.PhoneLabel.Size = new System.Drawing.Size(55, 13);
			this.PhoneLabel.TabIndex = 30;
			this.PhoneLabel.Text = "Телефон:";
			// 
			// MkbCodeLabel
			// 
			this.MkbCodeLabel.AutoSize = true;
			this.MkbCodeLabel.Location = new System.Drawing.Point(5, 330);
			this.MkbCodeLabel.Name = "MkbCodeLabel";
			this.MkbCodeLabel.Size = new System.Drawing.Size(55, 13);
			this.MkbCodeLabel.TabIndex = 32;
			this.MkbCodeLabel.Text = "Код МКБ:";
			// 
			// F002SmoLabel
			// 
			this.F002SmoLabel.AutoSize = true;
			this.F002SmoLabel.Location = new System.Drawing.Point(6, 49);
			this.F002SmoLabel.Name = "F002SmoLabel";
			this.F002SmoLabel.Size = new System.Drawing.Size(83, 13);
			this.F002SmoLabel.TabIndex = 40;
			this.F002SmoLabel.Text = "Страховая МО:";
			// 
			// DocCodeLabel
			// 
			this.DocCodeLabel.AutoSize = true;
			this.DocCodeLabel.Location = new System.Drawing.Point(530, 278);
			this.DocCodeLabel.Name = "DocCodeLabel";
			this.DocCodeLabel.Size = new System.Drawing.Size(61, 13);
			this.DocCodeLabel.TabIndex = 42;
			this.DocCodeLabel.Text = "Код врача:";
			// 
			// ReferralDateVCLibDateBox
			// 
			this.ReferralDateVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ReferralDateVCLibDateBox.EditTextInShortDateFromat = true;
			this.ReferralDateVCLibDateBox.Location = new System.Drawing.Point(49, 19);
			this.ReferralDateVCLibDateBox.Name = "ReferralDateVCLibDateBox";
			this.ReferralDateVCLibDateBox.Size = new System.Drawing.Size(120, 20);
			this.ReferralDateVCLibDateBox.TabIndex = 0;
			this.ReferralDateVCLibDateBox.OnEdited += new System.EventHandler(this.ReferralDateVCLibDateBox_OnEdited);
			// 
			// PolisSerialDbcTextBox
			// 
			this.PolisSerialDbcTextBox.Location = new System.Drawing.Point(378, 19);
			this.PolisSerialDbcTextBox.Name = "PolisSerialDbcTextBox";
			this.PolisSerialDbcTextBox.Size = new System.Drawing.Size(86, 20);
			this.PolisSerialDbcTextBox.TabIndex = 1;
			// 
			// PolisNumberDbcTextBox
			// 
			this.PolisNumberDbcTextBox.Location = new System.Drawing.Point(470, 19);
			this.PolisNumberDbcTextBox.Name = "PolisNumberDbcTextBox";
			this.PolisNumberDbcTextBox.Size = new System.Drawing.Size(176, 20);
			this.PolisNumberDbcTextBox.TabIndex = 2;
			// 
			// FirstNameDbcTextBox
			// 
			this.FirstNameDbcTextBox.Location = new System.Drawing.Point(277, 72);
			this.FirstNameDbcTextBox.Name = "FirstNameDbcTextBox";
			this.FirstNameDbcTextBox.Size = new System.Drawing.Size(170, 20);
			this.FirstNameDbcTextBox.TabIndex = 6;
			// 
			// LastNameDbcTextBox
			// 
			this.LastNameDbcTextBox.Location = new System.Drawing.Point(101, 72);
			this.LastNameDbcTextBox.Name = "LastNameDbcTextBox";
			this.LastNameDbcTextBox.Size = new System.Drawing.Size(170, 20);
			this.LastNameDbcTextBox.TabIndex = 5;
			// 
			// FatherNameDbcTextBox
			// 
			this.FatherNameDbcTextBox.Location = new System.Drawing.Point(453, 72);
			this.FatherNameDbcTextBox.Name = "FatherNameDbcTextBox";
			this.FatherNameDbcTextBox.Size = new System.Drawing.Size(193, 20);
			this.FatherNameDbcTextBox.TabIndex = 7;
			// 
			// BirthdayVCLibDateBox
			// 
			this.BirthdayVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.BirthdayVCLibDateBox.EditTextInShortDateFromat = true;
			this.BirthdayVCLibDateBox.Location = new System.Drawing.Point(101, 101);
			this.BirthdayVCLibDateBox.Name = "BirthdayVCLibDateBox";
			this.BirthdayVCLibDateBox.Size = new System.Drawing.Size(120, 20);
			this.BirthdayVCLibDateBox.TabIndex = 8;
			// 
			// PlannedDateVCLibDateBox
			// 
			this.PlannedDateVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PlannedDateVCLibDateBox.EditTextInShortDateFromat = true;
			this.PlannedDateVCLibDateBox.Location = new System.Drawing.Point(197, 511);
			this.PlannedDateVCLibDateBox.Name = "PlannedDateVCLibDateBox";
			this.PlannedDateVCLibDateBox.Size = new System.Drawing.Size(97, 20);
			this.PlannedDateVCLibDateBox.TabIndex = 8;
			// 
			// F002SmoVCLibLinkBox
			// 
			this.F002SmoVCLibLinkBox.AllowDrop = true;
			this.F002SmoVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.F002SmoVCLibLinkBox.EnteredText = "";
			this.F002SmoVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.F002SmoVCLibLinkBox.Location = new System.Drawing.Point(101, 46);
			this.F002SmoVCLibLinkBox.Name = "F002SmoVCLibLinkBox";
			this.F002SmoVCLibLinkBox.Size = new System.Drawing.Size(446, 20);
			this.F002SmoVCLibLinkBox.TabIndex = 3;
			this.F002SmoVCLibLinkBox.OnEdited += new System.EventHandler(this.F002SmoVCLibLinkBox_OnEdited);
			this.F002SmoVCLibLinkBox.OnSelecting += new System.EventHandler(this.F002SmoVCLibLinkBox_OnSelecting);
			// 
			// MobilePhoneTextBox
			// 
			this.MobilePhoneTextBox.Editing = false;
			this.MobilePhoneTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MobilePhoneTextBox.Location = new System.Drawing.Point(453, 96);
			this.MobilePhoneTextBox.Mask = "+7 (000) 000-00-00";
			this.MobilePhoneTextBox.Name = "MobilePhoneTextBox";
			this.MobilePhoneTextBox.SelectOnFocus = true;
			this.MobilePhoneTextBox.Size = new System.Drawing.Size(193, 21);
			this.MobilePhoneTextBox.TabIndex = 10;
			// 
			// RefNumberTextBox
			// 
			this.RefNumberTextBox.Location = new System.Drawing.Point(249, 19);
			this.RefNumberTextBox.Name = "RefNumberTextBox";
			this.RefNumberTextBox.Size = new System.Drawing.Size(113, 20);
			this.RefNumberTextBox.TabIndex = 2;
			this.RefNumberTextBox.OnEdited += new System.EventHandler(this.RefNumberTextBox_OnEdited);
			// 
			// PatientGroupBox
			// 
			this.PatientGroupBox.Controls.Add(this.NonresidentDbcCheckBox);
			this.PatientGroupBox.Controls.Add(this.PolicyFormLabel);
			this.PatientGroupBox.Controls.Add(this.F002SmoVCLibLinkBox);
			this.PatientGroupBox.Controls.Add(this.F002SmoLabel);
			this.PatientGroupBox.Controls.Add(this.MobilePhoneTextBox);
			this.PatientGroupBox.Controls.Add(this.PhoneLabel);
			this.PatientGroupBox.Controls.Add(this.BirthdayVCLibDateBox);
			this.PatientGroupBox.Controls.Add(this.BirthdayLabel);
			this.PatientGroupBox.Controls.Add(this.SexLabel);
			this.PatientGroupBox.Controls.Add(this.FatherNameDbcTextBox);
			this.PatientGroupBox.Controls.Add(this.LastNameDbcTextBox);
			this.PatientGroupBox.Controls.Add(this.LastNameLabel);
			this.PatientGroupBox.Controls.Add(this.PolisSerialLabel);
			this.PatientGroupBox.Controls.Add(this.FirstNameDbcTextBox);
			this.PatientGroupBox.Controls.Add(this.PolisSerialDbcTextBox);
			this.PatientGroupBox.Controls.Add(this.PolisNumberDbcTextBox);
			this.PatientGroupBox.Controls.Add(this.SexVcLibLinkBox);
			this.PatientGroupBox.Controls.Add(this.PolicyFormVcLibLinkBox);
			this.PatientGroupBox.Location = new System.Drawing.Point(4, 376);
			this.PatientGroupBox.Name = "PatientGroupBox";
			this.PatientGroupBox.Size = new System.Drawing.Size(652, 127);
			this.PatientGroupBox.TabIndex = 6;
			this.PatientGroupBox.TabStop = false;
			this.PatientGroupBox.Text = "Информация о застрахованном:";
			// 
			// NonresidentDbcCheckBox
			// 
			this.NonresidentDbcCheckBox.AutoSize = true;
			this.NonresidentDbcCheckBox.Location = new System.Drawing.Point(553, 49);
			this.NonresidentDbcCheckBox.Name = "NonresidentDbcCheckBox";
			this.NonresidentDbcCheckBox.Size = new System.Drawing.Size(93, 17);
			this.NonresidentDbcCheckBox.TabIndex = 4;
			this.NonresidentDbcCheckBox.Text = "Иногородний";
			this.NonresidentDbcCheckBox.UseVisualStyleBackColor = true;
			this.NonresidentDbcCheckBox.CheckedChanged += new System.EventHandler(this.NonresidentDbcCheckBox_CheckedChanged);
			// 
			// SexVcLibLinkBox
			// 
			this.SexVcLibLinkBox.AllowDrop = true;
			this.SexVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.SexVcLibLinkBox.EnteredText = "";
			this.SexVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.SexVcLibLinkBox.Location = new System.Drawing.Point(277, 98);
			this.SexVcLibLinkBox.Name = "SexVcLibLinkBox";
			this.SexVcLibLinkBox.Size = new System.Drawing.Size(109, 21);
			this.SexVcLibLinkBox.TabIndex = 9;
			this.SexVcLibLinkBox.OnEdited += new System.EventHandler(this.SexVcLibLinkBox_OnEdited);
			// 
			// PolicyFormVcLibLinkBox
			// 
			this.PolicyFormVcLibLinkBox.AllowDrop = true;
			this.PolicyFormVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PolicyFormVcLibLinkBox.EnteredText = "";
			this.PolicyFormVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PolicyFormVcLibLinkBox.Location = new System.Drawing.Point(101, 19);
			this.PolicyFormVcLibLinkBox.Name = "PolicyFormVcLibLinkBox";
			this.PolicyFormVcLibLinkBox.Size = new System.Drawing.Size(187, 21);
			this.PolicyFormVcLibLinkBox.TabIndex = 4;
			this.PolicyFormVcLibLinkBox.OnEdited += new System.EventHandler(this.PolicyFormVcLibLinkBox_OnEdited);
			// 
			// CancelButton
			// 
			this.CancelButton.Location = new System.Drawing.Point(4, 567);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(323, 23);
			this.CancelButton.TabIndex = 13;
			this.CancelButton.Text = "Отмена направления";
			this.CancelButton.UseVisualStyleBackColor = true;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// GetNumberButton
			// 
			this.GetNumberButton.BackColor = System.Drawing.Color.Transparent;
			this.GetNumberButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GetNumberButton.ForeColor = System.Drawing.Color.Black;
			this.GetNumberButton.GlowColor = System.Drawing.Color.Teal;
			this.GetNumberButton.Location = new System.Drawing.Point(175, 16);
			this.GetNumberButton.Name = "GetNumberButton";
			this.GetNumberButton.Size = new System.Drawing.Size(68, 25);
			this.GetNumberButton.TabIndex = 1;
			this.GetNumberButton.Text = "Номер ->";
			this.GetNumberButton.Click += new System.EventHandler(this.GetNumberButton_Click);
			// 
			// MkbLinkBox
			// 
			this.MkbLinkBox.AllowDrop = true;
			this.MkbLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.MkbLinkBox.EnteredText = "";
			this.MkbLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MkbLinkBox.Location = new System.Drawing.Point(66, 327);
			this.MkbLinkBox.Name = "MkbLinkBox";
			this.MkbLinkBox.Size = new System.Drawing.Size(107, 20);
			this.MkbLinkBox.TabIndex = 4;
			this.MkbLinkBox.OnEdited += new System.EventHandler(this.MkbLinkBox_OnEdited);
			// 
			// MOTabControl
			// 
			this.MOTabControl.Controls.Add(this.MOTabPage);
			this.MOTabControl.Controls.Add(this.ProfileTabPage);
			this.MOTabControl.Location = new System.Drawing.Point(6, 98);
			this.MOTabControl.Name = "MOTabControl";
			this.MOTabControl.SelectedIndex = 0;
			this.MOTabControl.Size = new System.Drawing.Size(640, 163);
			this.MOTabControl.TabIndex = 6;
			// 
			// MOTabPage
			// 
			this.MOTabPage.Controls.Add(this.v002ProfileTextBox);
			this.MOTabPage.Controls.Add(this.v002ProfileLinkBox);
			this.MOTabPage.Controls.Add(this.v002ProfileLabel);
			this.MOTabPage.Controls.Add(this.branchCode1DbcTextBox);
			this.MOTabPage.Controls.Add(this.divisionCode1DbcTextBox);
			this.MOTabPage.Controls.Add(this.V020CodeDbcTextBox);
			this.MOTabPage.Controls.Add(this.SbbTextBox);
			this.MOTabPage.Controls.Add(this.label12);
			this.MOTabPage.Controls.Add(this.DivisionType1ComboBoxTbl);
			this.MOTabPage.Controls.Add(this.LpuLinkBox);
			this.MOTabPage.Controls.Add(this.Branch1TextBox);
			this.MOTabPage.Controls.Add(this.Division1LinkBox);
			this.MOTabPage.Controls.Add(this.ProfileChoiceButton);
			this.MOTabPage.Controls.Add(this.label5);
			this.MOTabPage.Controls.Add(this.label7);
			this.MOTabPage.Controls.Add(this.label8);
			this.MOTabPage.Location = new System.Drawing.Point(4, 22);
			this.MOTabPage.Name = "MOTabPage";
			this.MOTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.MOTabPage.Size = new System.Drawing.Size(632, 137);
			this.MOTabPage.TabIndex = 1;
			this.MOTabPage.Text = "Поиск по МО";
			this.MOTabPage.UseVisualStyleBackColor = true;
			// 
			// v002ProfileTextBox
			// 
			this.v002ProfileTextBox.ForceReadOnly = true;
			this.v002ProfileTextBox.Location = new System.Drawing.Point(102, 110);
			this.v002ProfileTextBox.Name = "v002ProfileTextBox";
			this.v002ProfileTextBox.Size = new System.Drawing.Size(55, 20);
			this.v002ProfileTextBox.TabIndex = 189;
			// 
			// v002ProfileLinkBox
			// 
			this.v002ProfileLinkBox.AllowDrop = true;
			this.v002ProfileLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.v002ProfileLinkBox.EnteredText = "";
			this.v002ProfileLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.v002ProfileLinkBox.ForceReadOnly = true;
			this.v002ProfileLinkBox.Location = new System.Drawing.Point(163, 110);
			this.v002ProfileLinkBox.Name = "v002ProfileLinkBox";
			this.v002ProfileLinkBox.Size = new System.Drawing.Size(214, 20);
			this.v002ProfileLinkBox.TabIndex = 188;
			// 
			// v002ProfileLabel
			// 
			this.v002ProfileLabel.AutoSize = true;
			this.v002ProfileLabel.Location = new System.Drawing.Point(6, 105);
			this.v002ProfileLabel.Name = "v002ProfileLabel";
			this.v002ProfileLabel.Size = new System.Drawing.Size(77, 26);
			this.v002ProfileLabel.TabIndex = 187;
			this.v002ProfileLabel.Text = "Профиль\r\nмед. помощи:";
			// 
			// branchCode1DbcTextBox
			// 
			this.branchCode1DbcTextBox.Enabled = false;
			this.branchCode1DbcTextBox.Location = new System.Drawing.Point(102, 32);
			this.branchCode1DbcTextBox.Name = "branchCode1DbcTextBox";
			this.branchCode1DbcTextBox.Size = new System.Drawing.Size(55, 20);
			this.branchCode1DbcTextBox.TabIndex = 186;
			// 
			// divisionCode1DbcTextBox
			// 
			this.divisionCode1DbcTextBox.Enabled = false;
			this.divisionCode1DbcTextBox.Location = new System.Drawing.Point(102, 58);
			this.divisionCode1DbcTextBox.Name = "divisionCode1DbcTextBox";
			this.divisionCode1DbcTextBox.Size = new System.Drawing.Size(55, 20);
			this.divisionCode1DbcTextBox.TabIndex = 185;
			// 
			// V020CodeDbcTextBox
			// 
			this.V020CodeDbcTextBox.Enabled = false;
			this.V020CodeDbcTextBox.Location = new System.Drawing.Point(102, 85);
			this.V020CodeDbcTextBox.Name = "V020CodeDbcTextBox";
			this.V020CodeDbcTextBox.Size = new System.Drawing.Size(55, 20);
			this.V020CodeDbcTextBox.TabIndex = 4;
			// 
			// SbbTextBox
			// 
			this.SbbTextBox.Enabled = false;
			this.SbbTextBox.Location = new System.Drawing.Point(163, 85);
			this.SbbTextBox.Name = "SbbTextBox";
			this.SbbTextBox.Size = new System.Drawing.Size(463, 20);
			this.SbbTextBox.TabIndex = 5;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 88);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(83, 13);
			this.label12.TabIndex = 184;
			this.label12.Text = "Профили коек:";
			// 
			// DivisionType1ComboBoxTbl
			// 
			this.DivisionType1ComboBoxTbl.AllowDrop = true;
			this.DivisionType1ComboBoxTbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DivisionType1ComboBoxTbl.EnteredText = "";
			this.DivisionType1ComboBoxTbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.DivisionType1ComboBoxTbl.Location = new System.Drawing.Point(383, 110);
			this.DivisionType1ComboBoxTbl.Name = "DivisionType1ComboBoxTbl";
			this.DivisionType1ComboBoxTbl.Size = new System.Drawing.Size(243, 21);
			this.DivisionType1ComboBoxTbl.TabIndex = 7;
			// 
			// LpuLinkBox
			// 
			this.LpuLinkBox.AllowDrop = true;
			this.LpuLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.LpuLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.LpuLinkBox.Location = new System.Drawing.Point(102, 6);
			this.LpuLinkBox.Name = "LpuLinkBox";
			this.LpuLinkBox.Size = new System.Drawing.Size(350, 20);
			this.LpuLinkBox.TabIndex = 0;
			this.LpuLinkBox.TabStop = false;
			this.LpuLinkBox.OnSelecting += new System.EventHandler(this.LpuLinkBox_OnSelecting);
			this.LpuLinkBox.OnEdited += new System.EventHandler(this.LpuLinkBox_OnEdited);
			// 
			// Branch1TextBox
			// 
			this.Branch1TextBox.Enabled = false;
			this.Branch1TextBox.Location = new System.Drawing.Point(163, 32);
			this.Branch1TextBox.Name = "Branch1TextBox";
			this.Branch1TextBox.Size = new System.Drawing.Size(463, 20);
			this.Branch1TextBox.TabIndex = 2;
			// 
			// Division1LinkBox
			// 
			this.Division1LinkBox.AllowDrop = true;
			this.Division1LinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Division1LinkBox.Enabled = false;
			this.Division1LinkBox.EnteredText = "";
			this.Division1LinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Division1LinkBox.Location = new System.Drawing.Point(163, 58);
			this.Division1LinkBox.Name = "Division1LinkBox";
			this.Division1LinkBox.Size = new System.Drawing.Size(463, 20);
			this.Division1LinkBox.TabIndex = 3;
			// 
			// ProfileChoiceButton
			// 
			this.ProfileChoiceButton.Enabled = false;
			this.ProfileChoiceButton.ForeColor = System.Drawing.Color.DarkRed;
			this.ProfileChoiceButton.Location = new System.Drawing.Point(458, 6);
			this.ProfileChoiceButton.Name = "ProfileChoiceButton";
			this.ProfileChoiceButton.Size = new System.Drawing.Size(168, 21);
			this.ProfileChoiceButton.TabIndex = 1;
			this.ProfileChoiceButton.Text = "Подобрать профиль койки";
			this.ProfileChoiceButton.UseVisualStyleBackColor = true;
			this.ProfileChoiceButton.Click += new System.EventHandler(this.ProfileChoiceButton_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 35);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(90, 13);
			this.label5.TabIndex = 155;
			this.label5.Text = "Подразделение:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 9);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(27, 13);
			this.label7.TabIndex = 154;
			this.label7.Text = "МО:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 61);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(65, 13);
			this.label8.TabIndex = 156;
			this.label8.Text = "Отделение:";
			// 
			// ProfileTabPage
			// 
			this.ProfileTabPage.Controls.Add(this.branchCode2DbcTextBox);
			this.ProfileTabPage.Controls.Add(this.divisionCode2DbcTextBox);
			this.ProfileTabPage.Controls.Add(this.V020LibLinkBox);
			this.ProfileTabPage.Controls.Add(this.label17);
			this.ProfileTabPage.Controls.Add(this.DivisionTypeComboBoxTbl);
			this.ProfileTabPage.Controls.Add(this.LpuMainToVCLibLinkBox);
			this.ProfileTabPage.Controls.Add(this.BranchTextBox);
			this.ProfileTabPage.Controls.Add(this.DivisionTextBox);
			this.ProfileTabPage.Controls.Add(this.DivisionChoiceButton);
			this.ProfileTabPage.Controls.Add(this.BranchToLabel);
			this.ProfileTabPage.Controls.Add(this.LpuMainToLabel);
			this.ProfileTabPage.Controls.Add(this.DivisionToLabel);
			this.ProfileTabPage.Location = new System.Drawing.Point(4, 22);
			this.ProfileTabPage.Name = "ProfileTabPage";
			this.ProfileTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.ProfileTabPage.Size = new System.Drawing.Size(632, 137);
			this.ProfileTabPage.TabIndex = 0;
			this.ProfileTabPage.Text = "Поиск по профилю";
			this.ProfileTabPage.UseVisualStyleBackColor = true;
			// 
			// branchCode2DbcTextBox
			// 
			this.branchCode2DbcTextBox.Enabled = false;
			this.branchCode2DbcTextBox.Location = new System.Drawing.Point(101, 57);
			this.branchCode2DbcTextBox.Name = "branchCode2DbcTextBox";
			this.branchCode2DbcTextBox.Size = new System.Drawing.Size(55, 20);
			this.branchCode2DbcTextBox.TabIndex = 187;
			// 
			// divisionCode2DbcTextBox
			// 
			this.divisionCode2DbcTextBox.Enabled = false;
			this.divisionCode2DbcTextBox.Location = new System.Drawing.Point(101, 83);
			this.divisionCode2DbcTextBox.Name = "divisionCode2DbcTextBox";
			this.divisionCode2DbcTextBox.Size = new System.Drawing.Size(55, 20);
			this.divisionCode2DbcTextBox.TabIndex = 186;
			// 
			// V020LibLinkBox
			// 
			this.V020LibLinkBox.AllowDrop = true;
			this.V020LibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.V020LibLinkBox.EnteredText = "";
			this.V020LibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.V020LibLinkBox.Location = new System.Drawing.Point(102, 6);
			this.V020LibLinkBox.Name = "V020LibLinkBox";
			this.V020LibLinkBox.Size = new System.Drawing.Size(380, 20);
			this.V020LibLinkBox.TabIndex = 181;
			this.V020LibLinkBox.OnEdited += new System.EventHandler(this.V020LibLinkBox_OnEdited);
			this.V020LibLinkBox.OnSelecting += new System.EventHandler(this.V020LibLinkBox_OnSelecting);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(6, 10);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(83, 13);
			this.label17.TabIndex = 182;
			this.label17.Text = "Профиль коек:";
			// 
			// DivisionTypeComboBoxTbl
			// 
			this.DivisionTypeComboBoxTbl.AllowDrop = true;
			this.DivisionTypeComboBoxTbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DivisionTypeComboBoxTbl.EnteredText = "";
			this.DivisionTypeComboBoxTbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.DivisionTypeComboBoxTbl.Location = new System.Drawing.Point(428, 83);
			this.DivisionTypeComboBoxTbl.Name = "DivisionTypeComboBoxTbl";
			this.DivisionTypeComboBoxTbl.Size = new System.Drawing.Size(198, 21);
			this.DivisionTypeComboBoxTbl.TabIndex = 180;
			this.DivisionTypeComboBoxTbl.OnEdited += new System.EventHandler(this.DivisionTypeComboBoxTbl_OnEdited);
			// 
			// LpuMainToVCLibLinkBox
			// 
			this.LpuMainToVCLibLinkBox.AllowDrop = true;
			this.LpuMainToVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.LpuMainToVCLibLinkBox.EnteredText = "";
			this.LpuMainToVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.LpuMainToVCLibLinkBox.ForceReadOnly = true;
			this.LpuMainToVCLibLinkBox.Location = new System.Drawing.Point(102, 31);
			this.LpuMainToVCLibLinkBox.Name = "LpuMainToVCLibLinkBox";
			this.LpuMainToVCLibLinkBox.Size = new System.Drawing.Size(524, 20);
			this.LpuMainToVCLibLinkBox.TabIndex = 35;
			this.LpuMainToVCLibLinkBox.OnSelecting += new System.EventHandler(this.LpuMainToVCLibLinkBox_OnSelecting);
			// 
			// BranchTextBox
			// 
			this.BranchTextBox.Enabled = false;
			this.BranchTextBox.Location = new System.Drawing.Point(162, 57);
			this.BranchTextBox.Name = "BranchTextBox";
			this.BranchTextBox.Size = new System.Drawing.Size(464, 20);
			this.BranchTextBox.TabIndex = 3;
			// 
			// DivisionTextBox
			// 
			this.DivisionTextBox.Enabled = false;
			this.DivisionTextBox.Location = new System.Drawing.Point(162, 83);
			this.DivisionTextBox.Name = "DivisionTextBox";
			this.DivisionTextBox.Size = new System.Drawing.Size(260, 20);
			this.DivisionTextBox.TabIndex = 4;
			// 
			// DivisionChoiceButton
			// 
			this.DivisionChoiceButton.Enabled = false;
			this.DivisionChoiceButton.ForeColor = System.Drawing.Color.DarkRed;
			this.DivisionChoiceButton.Location = new System.Drawing.Point(488, 6);
			this.DivisionChoiceButton.Name = "DivisionChoiceButton";
			this.DivisionChoiceButton.Size = new System.Drawing.Size(138, 21);
			this.DivisionChoiceButton.TabIndex = 1;
			this.DivisionChoiceButton.Text = "Подобрать МО";
			this.DivisionChoiceButton.UseVisualStyleBackColor = true;
			this.DivisionChoiceButton.Click += new System.EventHandler(this.DivisionChoiceButton_Click);
			// 
			// DiagnosisTextBox
			// 
			this.DiagnosisTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.DiagnosisTextBox.Location = new System.Drawing.Point(179, 327);
			this.DiagnosisTextBox.Multiline = true;
			this.DiagnosisTextBox.Name = "DiagnosisTextBox";
			this.DiagnosisTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.DiagnosisTextBox.Size = new System.Drawing.Size(477, 43);
			this.DiagnosisTextBox.TabIndex = 5;
			// 
			// PrintButton
			// 
			this.PrintButton.Location = new System.Drawing.Point(335, 567);
			this.PrintButton.Name = "PrintButton";
			this.PrintButton.Size = new System.Drawing.Size(317, 23);
			this.PrintButton.TabIndex = 14;
			this.PrintButton.Text = "Печать направления";
			this.PrintButton.UseVisualStyleBackColor = true;
			this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
			// 
			// SelectPlannedDateButton
			// 
			this.SelectPlannedDateButton.Location = new System.Drawing.Point(4, 509);
			this.SelectPlannedDateButton.Name = "SelectPlannedDateButton";
			this.SelectPlannedDateButton.Size = new System.Drawing.Size(187, 23);
			this.SelectPlannedDateButton.TabIndex = 7;
			this.SelectPlannedDateButton.Text = "Подбор плановой даты";
			this.SelectPlannedDateButton.UseVisualStyleBackColor = true;
			this.SelectPlannedDateButton.Click += new System.EventHandler(this.SelectPlannedDateButton_Click);
			// 
			// MainTabControl
			// 
			this.MainTabControl.Controls.Add(this.InfoTabPage);
			this.MainTabControl.Controls.Add(this.FilesTabPage);
			this.MainTabControl.Location = new System.Drawing.Point(3, 3);
			this.MainTabControl.Name = "MainTabControl";
			this.MainTabControl.SelectedIndex = 0;
			this.MainTabControl.Size = new System.Drawing.Size(672, 623);
			this.MainTabControl.TabIndex = 0;
			// 
			// InfoTabPage
			// 
			this.InfoTabPage.Controls.Add(this.HospDateButton);
			this.InfoTabPage.Controls.Add(this.HospitalisationDateDateBox);
			this.InfoTabPage.Controls.Add(this.TransferButton);
			this.InfoTabPage.Controls.Add(this.PostVcLibLinkBox);
			this.InfoTabPage.Controls.Add(this.label9);
			this.InfoTabPage.Controls.Add(this.label11);
			this.InfoTabPage.Controls.Add(this.LpuFromLinkBox);
			this.InfoTabPage.Controls.Add(this.TransferDateBox);
			this.InfoTabPage.Controls.Add(this.ReferralGroupBox);
			this.InfoTabPage.Controls.Add(this.PrintButton);
			this.InfoTabPage.Controls.Add(this.CancelButton);
			this.InfoTabPage.Controls.Add(this.PatientGroupBox);
			this.InfoTabPage.Controls.Add(this.DocCodeISZLTextBox);
			this.InfoTabPage.Controls.Add(this.SelectPlannedDateButton);
			this.InfoTabPage.Controls.Add(this.MkbLinkBox);
			this.InfoTabPage.Controls.Add(this.PlannedDateVCLibDateBox);
			this.InfoTabPage.Controls.Add(this.DocCodeLabel);
			this.InfoTabPage.Controls.Add(this.MkbCodeLabel);
			this.InfoTabPage.Controls.Add(this.DiagnosisTextBox);
			this.InfoTabPage.Location = new System.Drawing.Point(4, 22);
			this.InfoTabPage.Name = "InfoTabPage";
			this.InfoTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.InfoTabPage.Size = new System.Drawing.Size(664, 597);
			this.InfoTabPage.TabIndex = 0;
			this.InfoTabPage.Text = "Общая информация";
			this.InfoTabPage.UseVisualStyleBackColor = true;
			// 
			// HospDateButton
			// 
			this.HospDateButton.Enabled = false;
			this.HospDateButton.Location = new System.Drawing.Point(4, 538);
			this.HospDateButton.Name = "HospDateButton";
			this.HospDateButton.Size = new System.Drawing.Size(187, 23);
			this.HospDateButton.TabIndex = 11;
			this.HospDateButton.Text = "Подбор даты госпитализации";
			this.HospDateButton.UseVisualStyleBackColor = true;
			this.HospDateButton.Click += new System.EventHandler(this.HospDateButton_Click);
			// 
			// HospitalisationDateDateBox
			// 
			this.HospitalisationDateDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.HospitalisationDateDateBox.EditTextInShortDateFromat = true;
			this.HospitalisationDateDateBox.ForceReadOnly = true;
			this.HospitalisationDateDateBox.Location = new System.Drawing.Point(197, 540);
			this.HospitalisationDateDateBox.Name = "HospitalisationDateDateBox";
			this.HospitalisationDateDateBox.Size = new System.Drawing.Size(97, 20);
			this.HospitalisationDateDateBox.TabIndex = 12;
			this.HospitalisationDateDateBox.OnEdited += new System.EventHandler(this.HospitalisationDateDateBox_OnEdited);
			// 
			// TransferButton
			// 
			this.TransferButton.Enabled = false;
			this.TransferButton.Location = new System.Drawing.Point(360, 509);
			this.TransferButton.Name = "TransferButton";
			this.TransferButton.Size = new System.Drawing.Size(187, 23);
			this.TransferButton.TabIndex = 9;
			this.TransferButton.Text = "Перенести дату госпитализации";
			this.TransferButton.UseVisualStyleBackColor = true;
			this.TransferButton.Click += new System.EventHandler(this.TransferButton_Click);
			// 
			// PostVcLibLinkBox
			// 
			this.PostVcLibLinkBox.AllowDrop = true;
			this.PostVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PostVcLibLinkBox.EnteredText = "";
			this.PostVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PostVcLibLinkBox.Location = new System.Drawing.Point(66, 275);
			this.PostVcLibLinkBox.Name = "PostVcLibLinkBox";
			this.PostVcLibLinkBox.Size = new System.Drawing.Size(458, 20);
			this.PostVcLibLinkBox.TabIndex = 1;
			this.PostVcLibLinkBox.OnEdited += new System.EventHandler(this.PostVcLibLinkBox_OnEdited);
			this.PostVcLibLinkBox.OnSelecting += new System.EventHandler(this.PostVcLibLinkBox_OnSelecting);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(5, 278);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(34, 13);
			this.label9.TabIndex = 179;
			this.label9.Text = "Врач:";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(5, 304);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(27, 13);
			this.label11.TabIndex = 177;
			this.label11.Text = "МО:";
			// 
			// LpuFromLinkBox
			// 
			this.LpuFromLinkBox.AllowDrop = true;
			this.LpuFromLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.LpuFromLinkBox.EnteredText = "";
			this.LpuFromLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.LpuFromLinkBox.ForceReadOnly = true;
			this.LpuFromLinkBox.Location = new System.Drawing.Point(66, 301);
			this.LpuFromLinkBox.Name = "LpuFromLinkBox";
			this.LpuFromLinkBox.Size = new System.Drawing.Size(590, 20);
			this.LpuFromLinkBox.TabIndex = 3;
			// 
			// TransferDateBox
			// 
			this.TransferDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.TransferDateBox.EditTextInShortDateFromat = true;
			this.TransferDateBox.ForceReadOnly = true;
			this.TransferDateBox.Location = new System.Drawing.Point(553, 511);
			this.TransferDateBox.Name = "TransferDateBox";
			this.TransferDateBox.Size = new System.Drawing.Size(97, 20);
			this.TransferDateBox.TabIndex = 10;
			// 
			// ReferralGroupBox
			// 
			this.ReferralGroupBox.Controls.Add(this.CreateHospLinkLabel);
			this.ReferralGroupBox.Controls.Add(this.AnotherRegionDbcComboBoxTbl);
			this.ReferralGroupBox.Controls.Add(this.VmpCheckBox);
			this.ReferralGroupBox.Controls.Add(this.GetNumberButton);
			this.ReferralGroupBox.Controls.Add(this.ReferralDateVCLibDateBox);
			this.ReferralGroupBox.Controls.Add(this.label15);
			this.ReferralGroupBox.Controls.Add(this.label10);
			this.ReferralGroupBox.Controls.Add(this.RefNumberTextBox);
			this.ReferralGroupBox.Controls.Add(this.ReferralDateLabel);
			this.ReferralGroupBox.Controls.Add(this.RegNumberTextBox);
			this.ReferralGroupBox.Controls.Add(this.HospitalizationTypeLabel);
			this.ReferralGroupBox.Controls.Add(this.MOTabControl);
			this.ReferralGroupBox.Controls.Add(this.groupBox1);
			this.ReferralGroupBox.Controls.Add(this.HospitalizationTypevcLibLinkBox);
			this.ReferralGroupBox.Location = new System.Drawing.Point(6, 6);
			this.ReferralGroupBox.Name = "ReferralGroupBox";
			this.ReferralGroupBox.Size = new System.Drawing.Size(652, 263);
			this.ReferralGroupBox.TabIndex = 0;
			this.ReferralGroupBox.TabStop = false;
			this.ReferralGroupBox.Text = "Информация о направлении";
			// 
			// CreateHospLinkLabel
			// 
			this.CreateHospLinkLabel.AutoSize = true;
			this.CreateHospLinkLabel.Location = new System.Drawing.Point(513, -1);
			this.CreateHospLinkLabel.Name = "CreateHospLinkLabel";
			this.CreateHospLinkLabel.Size = new System.Drawing.Size(136, 13);
			this.CreateHospLinkLabel.TabIndex = 184;
			this.CreateHospLinkLabel.TabStop = true;
			this.CreateHospLinkLabel.Text = "Создать госпитализацию";
			this.CreateHospLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CreateHospLinkLabel_LinkClicked);
			// 
			// AnotherRegionDbcComboBoxTbl
			// 
			this.AnotherRegionDbcComboBoxTbl.ChoiceAttributeMode = true;
			this.AnotherRegionDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AnotherRegionDbcComboBoxTbl.FormattingEnabled = true;
			this.AnotherRegionDbcComboBoxTbl.Location = new System.Drawing.Point(498, 66);
			this.AnotherRegionDbcComboBoxTbl.Name = "AnotherRegionDbcComboBoxTbl";
			this.AnotherRegionDbcComboBoxTbl.Size = new System.Drawing.Size(147, 21);
			this.AnotherRegionDbcComboBoxTbl.TabIndex = 5;
			this.AnotherRegionDbcComboBoxTbl.OnEdited += new System.EventHandler(this.AnotherRegionCheckBox_OnEdited);
			// 
			// VmpCheckBox
			// 
			this.VmpCheckBox.AutoSize = true;
			this.VmpCheckBox.Location = new System.Drawing.Point(143, 48);
			this.VmpCheckBox.Name = "VmpСheckBox";
			this.VmpCheckBox.Size = new System.Drawing.Size(84, 17);
			this.VmpCheckBox.TabIndex = 183;
			this.VmpCheckBox.TabStop = false;
			this.VmpCheckBox.Text = "Талон ВМП";
			this.VmpCheckBox.UseVisualStyleBackColor = true;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(498, 48);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(85, 13);
			this.label15.TabIndex = 179;
			this.label15.Text = "Другой регион:";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(368, 22);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(119, 13);
			this.label10.TabIndex = 179;
			this.label10.Text = "Региональный номер:";
			// 
			// RegNumberTextBox
			// 
			this.RegNumberTextBox.ForceReadOnly = true;
			this.RegNumberTextBox.Location = new System.Drawing.Point(498, 19);
			this.RegNumberTextBox.Name = "RegNumberTextBox";
			this.RegNumberTextBox.Size = new System.Drawing.Size(147, 20);
			this.RegNumberTextBox.TabIndex = 3;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.VmpTalonNumberDbcTextBox);
			this.groupBox1.Controls.Add(this.VmpTalonDateVcLibDateBox);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Location = new System.Drawing.Point(133, 49);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(359, 48);
			this.groupBox1.TabIndex = 182;
			this.groupBox1.TabStop = false;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(179, 21);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(44, 13);
			this.label14.TabIndex = 185;
			this.label14.Text = "Номер:";
			// 
			// VmpTalonNumberDbcTextBox
			// 
			this.VmpTalonNumberDbcTextBox.Location = new System.Drawing.Point(229, 18);
			this.VmpTalonNumberDbcTextBox.Name = "VmpTalonNumberDbcTextBox";
			this.VmpTalonNumberDbcTextBox.Size = new System.Drawing.Size(120, 20);
			this.VmpTalonNumberDbcTextBox.TabIndex = 184;
			this.VmpTalonNumberDbcTextBox.TabStop = false;
			// 
			// VmpTalonDateVcLibDateBox
			// 
			this.VmpTalonDateVcLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.VmpTalonDateVcLibDateBox.EditTextInShortDateFromat = true;
			this.VmpTalonDateVcLibDateBox.Location = new System.Drawing.Point(53, 18);
			this.VmpTalonDateVcLibDateBox.Name = "VmpTalonDateVcLibDateBox";
			this.VmpTalonDateVcLibDateBox.Size = new System.Drawing.Size(120, 20);
			this.VmpTalonDateVcLibDateBox.TabIndex = 180;
			this.VmpTalonDateVcLibDateBox.TabStop = false;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(11, 21);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(36, 13);
			this.label13.TabIndex = 181;
			this.label13.Text = "Дата:";
			// 
			// HospitalizationTypevcLibLinkBox
			// 
			this.HospitalizationTypevcLibLinkBox.AllowDrop = true;
			this.HospitalizationTypevcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.HospitalizationTypevcLibLinkBox.EnteredText = "";
			this.HospitalizationTypevcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.HospitalizationTypevcLibLinkBox.Location = new System.Drawing.Point(9, 66);
			this.HospitalizationTypevcLibLinkBox.Name = "HospitalizationTypevcLibLinkBox";
			this.HospitalizationTypevcLibLinkBox.Size = new System.Drawing.Size(112, 20);
			this.HospitalizationTypevcLibLinkBox.TabIndex = 4;
			this.HospitalizationTypevcLibLinkBox.OnEdited += new System.EventHandler(this.HospitalizationTypevcLibLinkBox_OnEdited);
			// 
			// DocCodeISZLTextBox
			// 
			this.DocCodeISZLTextBox.ForceReadOnly = true;
			this.DocCodeISZLTextBox.Location = new System.Drawing.Point(597, 275);
			this.DocCodeISZLTextBox.Name = "DocCodeISZLTextBox";
			this.DocCodeISZLTextBox.Size = new System.Drawing.Size(59, 20);
			this.DocCodeISZLTextBox.TabIndex = 2;
			// 
			// FilesTabPage
			// 
			this.FilesTabPage.Controls.Add(this.FileListView);
			this.FilesTabPage.Controls.Add(this.FileAddLinkLabel);
			this.FilesTabPage.Controls.Add(this.FileDelLinkLabel);
			this.FilesTabPage.Location = new System.Drawing.Point(4, 22);
			this.FilesTabPage.Name = "FilesTabPage";
			this.FilesTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.FilesTabPage.Size = new System.Drawing.Size(664, 597);
			this.FilesTabPage.TabIndex = 1;
			this.FilesTabPage.Text = "Прикрепленные документы";
			this.FilesTabPage.UseVisualStyleBackColor = true;
			// 
			// FileListView
			// 
			this.FileListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.FileListView.CanAddObjects = false;
			this.FileListView.ForceReadOnly = false;
			this.FileListView.FullRowSelect = true;
			this.FileListView.GridLines = true;
			this.FileListView.HideSelection = false;
			this.FileListView.Location = new System.Drawing.Point(3, 22);
			this.FileListView.Name = "FileListView";
			this.FileListView.OwnerDraw = true;
			this.FileListView.SelectedObject = null;
			this.FileListView.ShowItemToolTips = true;
			this.FileListView.Size = new System.Drawing.Size(655, 569);
			this.FileListView.StyleType = null;
			this.FileListView.TabIndex = 25;
			this.FileListView.UseCompatibleStateImageBehavior = false;
			this.FileListView.View = System.Windows.Forms.View.Details;
			this.FileListView.ItemActivate += new System.EventHandler(this.FileListView_ItemActivate);
			// 
			// FileAddLinkLabel
			// 
			this.FileAddLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.FileAddLinkLabel.AutoSize = true;
			this.FileAddLinkLabel.Location = new System.Drawing.Point(545, 6);
			this.FileAddLinkLabel.Name = "FileAddLinkLabel";
			this.FileAddLinkLabel.Size = new System.Drawing.Size(57, 13);
			this.FileAddLinkLabel.TabIndex = 23;
			this.FileAddLinkLabel.TabStop = true;
			this.FileAddLinkLabel.Text = "Добавить";
			this.FileAddLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.FileAddLinkLabel_LinkClicked);
			// 
			// FileDelLinkLabel
			// 
			this.FileDelLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.FileDelLinkLabel.AutoSize = true;
			this.FileDelLinkLabel.Location = new System.Drawing.Point(608, 6);
			this.FileDelLinkLabel.Name = "FileDelLinkLabel";
			this.FileDelLinkLabel.Size = new System.Drawing.Size(50, 13);
			this.FileDelLinkLabel.TabIndex = 24;
			this.FileDelLinkLabel.TabStop = true;
			this.FileDelLinkLabel.Text = "Удалить";
			// 
			// HospitalizationReferralForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.MainTabControl);
			this.FetchMode = default(PriteTra.UI.FetchMode);
			this.FormSaveBehaviour = PriteTra.UI.SaveBehaviour.SaveAndClose;
			this.MaximumSize = new System.Drawing.Size(677, 628);
			this.MinimumSize = new System.Drawing.Size(677, 628);
			this.Name = "HospitalizationReferralForm";
			this.Size = new System.Drawing.Size(677, 628);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.PatientGroupBox.ResumeLayout(false);
			this.PatientGroupBox.PerformLayout();
			this.MOTabControl.ResumeLayout(false);
			this.MOTabPage.ResumeLayout(false);
			this.MOTabPage.PerformLayout();
			this.ProfileTabPage.ResumeLayout(false);
			this.ProfileTabPage.PerformLayout();
			this.MainTabControl.ResumeLayout(false);
			this.InfoTabPage.ResumeLayout(false);
			this.InfoTabPage.PerformLayout();
			this.ReferralGroupBox.ResumeLayout(false);
			this.ReferralGroupBox.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.FilesTabPage.ResumeLayout(false);
			this.FilesTabPage.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
