/*
 * Edits one HOSPITALIZATION record in a data form whose controls are laid out in
 * InitializeComponent and bound through data paths. CustomInitControls binds each control,
 * GetRequiredAttributes lists the related data that must be loaded, and RefreshData sets read-only
 * and enabled states from the form's Context string, the closing date and the loaded client
 * modules, then calls UpdateFields. Link-box OnEdited handlers copy the chosen reference object's
 * code into a plain attribute, and several also call UpdateDefaultMotion. OnSelecting handlers
 * narrow lookups with hidden filters. Child dialogs work on clones that are merged back, and the
 * representative toggle moves personal data between the hospitalization and a linked
 * representative record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.UI;
using PriteTra.Controls.ObjectList;
using PriteTra.Controls.SimpleControls;
using PriteTra.Entities;
using PriteTra.Expression;
using PriteTra.Processes;
using PriteTra.Processes.UI;
using PriteTra.UI;
using PriteTra.UI.Common;
using ISZL.Client;
using ISZL.Entities;
using ISZL.Processes;
using ZENDEZO.Client;
using VCLib.Client;
using VCLib.Common;
using VCLib.Entities;
using VCLib.SDProcessing;
using Process = VCLib.Common.Process;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace ISZL.Client
{
    public partial class HospitalizationForm : ISZLDataForm
    {
        /// <summary>
        /// The record being edited is the form's DataObjectAtPath cast to HOSPITALIZATION. Every
        /// handler reads and writes through this property, so they all change the same bound
        /// object.
        /// </summary>
        private HOSPITALIZATION Hospitalization
        {
            get
            {
                return (HOSPITALIZATION)this.DataObjectAtPath;
            }
        }

        /// <summary>
        /// Stays true until the first non-Fond RefreshData ends. While it is true, RefreshData sets
        /// up the nonresident checkbox, and NonresidentDbcCheckBox_CheckedChanged does not clear
        /// the insurer when that setup changes the checkbox state.
        /// </summary>
        private bool firstRefresh = true;
        /// <summary>
        /// Chooses which person the personal-data controls are bound to: the representative when
        /// true, the hospitalization's own fields when false. UpdateFields only honours it while a
        /// representative record exists.
        /// </summary>
        private bool showRepresentative = false;
        /// <summary>
        /// Set only while RefreshData assigns DivisionVCLibLinkBox.SelectedObject in code. If that
        /// assignment raises OnEdited, DivisionVCLibLinkBox_OnEdited sees the flag and skips its
        /// cascade of resets and SetDirty.
        /// </summary>
        private bool _innerDivisionUpdate = false;

        #region Constructor
        public HospitalizationForm()
        {
            InitializeComponent();
            // Black link colour is the starting state. UpdateFields switches it to blue whenever a
            // representative is attached.
            insuredLinkLabel.LinkColor = Color.Black;
        }
        #endregion

        /// <summary>
        /// Binds every editable control to its HOSPITALIZATION attribute or link and connects it to
        /// the form, so later RefreshData calls fill them. UpdateFields later rebinds the seven
        /// personal-data controls to the representative or back again. The paths set here for those
        /// controls are the hospitalization's own fields.
        /// </summary>
        protected override void CustomInitControls()
        {
            PolicyFormVcLibLinkBox.SetDataPath(HOSPITALIZATION.sipF008OmsType);
            this.Connect(PolicyFormVcLibLinkBox);
            PolisSerialDbcTextBox.SetDataPath(HOSPITALIZATION.siaPOLIS_SERIAL);
            this.Connect(PolisSerialDbcTextBox);
            PolisNumberDbcTextBox.SetDataPath(HOSPITALIZATION.siaPOLIS_NUMBER);
            this.Connect(PolisNumberDbcTextBox);
            FirstNameDbcTextBox.SetDataPath(HOSPITALIZATION.siaFIRST_NAME);
            this.Connect(FirstNameDbcTextBox);
            LastNameDbcTextBox.SetDataPath(HOSPITALIZATION.siaLAST_NAME);
            this.Connect(LastNameDbcTextBox);
            FatherNameDbcTextBox.SetDataPath(HOSPITALIZATION.siaFATHER_NAME);
            this.Connect(FatherNameDbcTextBox);
            SexVcLibLinkBox.SetDataPath(HOSPITALIZATION.sipV005Sex);
            this.Connect(SexVcLibLinkBox);
            BirthdayVCLibDateBox.SetDataPath(HOSPITALIZATION.siaBIRTHDAY);
            this.Connect(BirthdayVCLibDateBox);
            MkbLinkBox.SetDataPath(HOSPITALIZATION.siaMKB);
            // The lookup also fetches the MKB name, because MkbLinkBox_OnEdited copies that name
            // into the diagnosis text.
            MkbLinkBox.FetchAttributes = new PathsCollection(new Path(MKB.siaName));
            this.Connect(MkbLinkBox);
            DiagnosisTextBox.SetDataPath(HOSPITALIZATION.siaDiagnosis);
            this.Connect(DiagnosisTextBox);
            ActualDdateHospitalizationVCLibDateBox.SetDataPath(HOSPITALIZATION.siaHOSPITALIZATION_DATE);
            this.Connect(ActualDdateHospitalizationVCLibDateBox);
            // The designer already hides the picker button on this time-only box. It is hidden
            // here as well, next to the time attribute binding.
            ActualTimeHospitalizationVCLibDateBox.ButtonVisible = false;
            ActualTimeHospitalizationVCLibDateBox.SetDataPath(HOSPITALIZATION.siaHOSPITALIZATION_TIME);
            this.Connect(ActualTimeHospitalizationVCLibDateBox);
            MedCardNumberTextBox.SetDataPath(HOSPITALIZATION.siaMED_CARD_NUMBER);
            this.Connect(MedCardNumberTextBox);
            branchDbcTextBox.SetDataPath(HOSPITALIZATION.siaBRANCH);
            this.Connect(branchDbcTextBox);
            BranchVcLibLinkBox.SetDataPath(new Path(HOSPITALIZATION.sipBranchObj));
            this.Connect(BranchVcLibLinkBox);
            divisionDbcTextBox.SetDataPath(HOSPITALIZATION.siaDIVISION);
            this.Connect(divisionDbcTextBox);
            // The division lookup searches the ISZL.DIVISION entity by code and name. Its
            // candidate list is further limited by DivisionLinkBox_OnSelecting.
            DivisionVCLibLinkBox.Entity = "ISZL.DIVISION";
            DivisionVCLibLinkBox.SetSearchPath(new Path(DIVISION.siaCODE), new Path(DIVISION.siaNAME));
            DivisionVCLibLinkBox.SetDataPath(new Path(HOSPITALIZATION.sipDivisionObj));
            this.Connect(DivisionVCLibLinkBox);
            F002SmoVCLibLinkBox.SetDataPath(HOSPITALIZATION.sipF002Smo);
            F002SmoVCLibLinkBox.SetSearchPath(new Path(F002_SMO.siaSMOCOD), new Path(F002_SMO.siaNAM_SMOK));
            this.Connect(F002SmoVCLibLinkBox);
            HospitalizationTypevcLibLinkBox.SetDataPath(HOSPITALIZATION.sipV014MedicalForm);
            this.Connect(HospitalizationTypevcLibLinkBox);
            // The motion list shows four columns matching the designer headers: date in, division
            // name through the division link, date out, and outcome. The two link labels act as
            // its add and delete buttons, and adding and opening rows are handled by
            // MotionListView_OnAdd and MotionListView_OnOpen.
            MotionListView.SetDataPath(new Path(HOSPITALIZATION.sicMotionInHospitals));
            PathsList attributesMotionList = new PathsList();
            attributesMotionList.Add(new Path(MOTION_IN_HOSPITAL.siaDATE_IN));
            attributesMotionList.Add(new Path(MOTION_IN_HOSPITAL.sipDivisionObj, DIVISION.siaNAME));
            attributesMotionList.Add(new Path(MOTION_IN_HOSPITAL.siaDATE_OUT));
            attributesMotionList.Add(new Path(MOTION_IN_HOSPITAL.sichOUTCOME));
            MotionListView.Attributes = attributesMotionList;
            MotionListView.SetAddButton(AddMotionLinkLabel);
            MotionListView.SetDelButton(DelMotionLinkLabel);
            this.Connect(MotionListView);
            V020LibLinkBox.SetDataPath(HOSPITALIZATION.sipV020StructureBed);
            V020LibLinkBox.SetSearchPath(new Path(V020_STRUCTURE_BED.siaIDK_PR), new Path(V020_STRUCTURE_BED.siaK_PRNAME));
            this.Connect(V020LibLinkBox);
            V020TextBox.SetDataPath(HOSPITALIZATION.siaV020_STRUCTURE_BED);
            this.Connect(V020TextBox);

            VmpDateVcLibDateBox.SetDataPath(HOSPITALIZATION.siaVMP_DATE);
            this.Connect(VmpDateVcLibDateBox);
            VmpNumberDbcTextBox.SetDataPath(HOSPITALIZATION.siaVMP_NUMBER);
            this.Connect(VmpNumberDbcTextBox);
            VidVmpVcLibLinkBox.SetDataPath(HOSPITALIZATION.sipV018VidVmp);
            this.Connect(VidVmpVcLibLinkBox);
            MetodVmpVcLibLinkBox.SetDataPath(HOSPITALIZATION.sipV019MetodVmp);
            this.Connect(MetodVmpVcLibLinkBox);

            uslOkLinkBox.SetDataPath(HOSPITALIZATION.siaUSL_OK);
            this.Connect(uslOkLinkBox);
            
            V002ProfileLinkBox.SetDataPath(HOSPITALIZATION.sipV002Profile);
            this.Connect(V002ProfileLinkBox);
            
            V002ProfileTextBox.SetDataPath(HOSPITALIZATION.siaV002_PROFILE);
            this.Connect(V002ProfileTextBox);

            // The hospital organisation box fetches only the display name and searches by MO code
            // or name.
            hospitalMOvcLibLinkBox.SetDataPath(new Path(HOSPITALIZATION.sipLpuMain));
            hospitalMOvcLibLinkBox.FetchAttributes = new PathsCollection(BaseObject.SSDisplayName);
            hospitalMOvcLibLinkBox.SetSearchPath(new Path(F003_MO.siaMCOD), new Path(F003_MO.siaNAM_MOK));
            this.Connect(hospitalMOvcLibLinkBox);
        }

        /// <summary>
        /// Builds the save as a group of two processes. The base form save is listed first, and the
        /// ProvideInsuredProcess created for this hospitalization is listed after it.
        /// </summary>
        protected override Process CreateSaveProcess()
        {
            List<Process> processes = new List<Process>();
            processes.Add(base.CreateSaveProcess());
            processes.Add(ProvideInsuredProcess.Create<HOSPITALIZATION>(Hospitalization));

            return GroupProcess.Create(processes);
        }

        #region Private methods
        /// <summary>
        /// A hospitalization counts as closed once it has a closing date and U.GetDateTimeDiff
        /// reports at least 14 days from that date to the current configured time. For example, a
        /// difference of 13 gives false and 14 gives true. With no closing date the result is
        /// always false. RefreshData and UpdateFields use this to lock editing.
        /// </summary>
        public bool IsClosed
        {
            get
            {
                DateTime? ClosingDate = (DateTime?)Hospitalization.GetAttribute(HOSPITALIZATION.siaCLOSING_DATE);
                return ClosingDate != null && U.GetDateTimeDiff(DatePartEnum.d, ClosingDate.Value, LocalConfiguration.GetDateTime()) >= 14;
            }
        }
        #endregion
        #region Refresh data

        /// <summary>
        /// When the Fond client module is loaded, the whole form is read-only and the context rules
        /// and UpdateFields are skipped. Otherwise the steps run in order: enable toggles, apply
        /// the context and closing lock rules, set button states from the final ForceReadOnly, set
        /// the division box under the guard flag, refresh base bindings, and finally rebind the
        /// person fields.
        /// </summary>
        public override void RefreshData()
        {
            if (FondClientModule.IsLoaded())
            {
                this.ForceReadOnly = true;
                representativeToggle.Enabled = false;
                NonresidentDbcCheckBox.Enabled = false;
                base.RefreshData();
            }
            else
            {
                // Only new and emergency hospitalisation contexts may add or remove a
                // representative. The checkbox mirrors whether a representative record is linked.
                representativeToggle.Enabled = this.Context == "newHospitalisation" || this.Context == "EmergencyHospitalisation";
                representativeToggle.Checked = Hospitalization.RepresentativeHospitalization != null;

                // Runs only on the first refresh. It ticks the nonresident box when the current
                // insurer is not local, and locks the box once an insurer is set. For example, an
                // insurer whose Local value is false gives a ticked, disabled box, while having no
                // insurer gives an unticked, enabled box.
                if (firstRefresh)
                {
                    NonresidentDbcCheckBox.Checked = Hospitalization.F002Smo != null && !(bool)Hospitalization.F002Smo.Local.Value;
                    NonresidentDbcCheckBox.Enabled = Hospitalization.F002Smo == null;
                }

                // A green button signals that the hospitalization already has recommendations.
                if (Hospitalization.Recommendations.Count > 0)
                {
                    recomButton.BackColor = Color.SpringGreen;
                }
                else
                {
                    recomButton.BackColor = Color.Transparent;
                }

                bool hasOutcome = Hospitalization.HasOutcome();
                // Cancelling is offered only for a saved hospitalization without an outcome, and
                // only in the doctor, hospital doctor, new or emergency hospitalisation contexts.
                CancelButton.Enabled =
                    !Hospitalization.IsNew
                    && !hasOutcome
                    && (
                            this.Context == "doctor"
                            || this.Context == "hospitalDoctor"
                            || this.Context == "newHospitalisation"
                            || this.Context == "EmergencyHospitalisation"
                    );

                // This default is overridden by the two later blocks that turn editing of the
                // motion list back on.
                MotionListView.ForceEditable = !IsClosed;
                // A hospital doctor may still change the admission diagnosis code and text while
                // there is no outcome, even if the form becomes read-only.
                if (!hasOutcome && this.Context == "hospitalDoctor")
                {
                    MkbLinkBox.ForceEditable = true;
                    DiagnosisTextBox.ForceEditable = true;
                }

                // A closed hospitalization that has a cancellation, or is saved with at least one
                // motion, becomes read-only in every context. In the recomreadonly context the
                // recommendations button is also hidden here.
                if ((Hospitalization.CancelHospitalization != null
                     || (!Hospitalization.IsNew && Hospitalization.MotionInHospitals.Count > 0)) && IsClosed)
                {
                    if (this.Context == "recomreadonly")
                    {
                        recomButton.Visible = false;
                    }

                    this.ForceReadOnly = true;
                }

                // Outside the new, emergency and hospital doctor contexts, a saved closed
                // hospitalization is read-only. Motions stay editable while no outcome is
                // recorded.
                if (!Hospitalization.IsNew &&
                    this.Context != "newHospitalisation" &&
                    this.Context != "EmergencyHospitalisation" &&
                    this.Context != "hospitalDoctor" &&
                    IsClosed)
                {
                    this.ForceReadOnly = true;
                    if (!hasOutcome)
                    {
                        MotionListView.ForceEditable = true;
                    }
                }

                // A hospital doctor may edit motions of a saved hospitalization that is not yet
                // closed.
                if (!Hospitalization.IsNew &&
                    this.Context == "hospitalDoctor" &&
                    !IsClosed)
                {
                    MotionListView.ForceEditable = true;
                }


                // Generating a card number is allowed only when none exists yet. This check comes
                // after all the ForceReadOnly rules above, so it sees the form's final read-only
                // state.
                specialButton1.Enabled = Hospitalization.MED_CARD_NUMBER.IsNull && !this.ForceReadOnly;

                ReferralButton.Enabled = Hospitalization.HospitalizationReferral != null;
                // The referral button is visible only with the admission doctor module. It is
                // enabled only when a referral is linked, which matches the early return in
                // ReferralButton_Click.
                ReferralButton.Visible = AdmissionDoctorClientModule.IsLoaded();

                if (this.Context != "recomreadonly")
                {
                    recomButton.Visible = RecommendationClientModule.Current.IsLoaded;
                }

                // The guard flag is cleared in finally, so an exception while assigning the
                // division cannot leave DivisionVCLibLinkBox_OnEdited switched off for good.
                _innerDivisionUpdate = true;
                try
                {
                    DivisionVCLibLinkBox.SelectedObject = Hospitalization.GetAttribute(HOSPITALIZATION.sipDivisionObj) as BaseObject;
                    DivisionVCLibLinkBox.ForceReadOnly = this.ForceReadOnly;
                }
                finally
                {
                    _innerDivisionUpdate = false;
                }

                // Base bindings refresh before UpdateFields. UpdateFields then rebinds and
                // refreshes the personal-data controls and sets their read-only state, so its
                // settings are the ones that stay.
                base.RefreshData();

                UpdateFields();

                // Cleared last, so any CheckedChanged raised while this first refresh runs does
                // not reset the insurer.
                firstRefresh = false;
            }
        }

        /// <summary>
        /// Adds to the base list the attributes and link chains this form and its handlers read, so
        /// they are loaded with the record. Examples are the division's branch, MO code and medical
        /// terms used by the division filter and handlers, the insurer's Local flag used by the
        /// nonresident checkbox, the referral, cancellation and recommendations used by the
        /// buttons, and the closing date used by IsClosed.
        /// </summary>
        public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            PathsCollection attributes = base.GetRequiredAttributes(context);
            attributes.Add(new Path(HOSPITALIZATION.siaBRANCH));
            attributes.Add(new Path(HOSPITALIZATION.siaDIVISION));
            attributes.Add(new Path(HOSPITALIZATION.siaSEX));
            attributes.Add(new Path(HOSPITALIZATION.sipLpuMain, F003_MO.siaMCOD));
            attributes.Add(new Path(HOSPITALIZATION.sipBranchObj, BRANCH.sipF003Mo, F003_MO.siaMCOD));
            attributes.Add(new Path(HOSPITALIZATION.sicMotionInHospitals));
            attributes.Add(new Path(HOSPITALIZATION.sipDivisionObj, DIVISION.siaBR_CODE));
            attributes.Add(new Path(HOSPITALIZATION.sipDivisionObj, DIVISION.siaCODE));
            attributes.Add(new Path(HOSPITALIZATION.sipDivisionObj, DIVISION.sipV006MedicalTerms));
            attributes.Add(new Path(HOSPITALIZATION.sipDivisionObj, DIVISION.sipBranch, BRANCH.siaBR_CODE));
            attributes.Add(new Path(HOSPITALIZATION.sipDivisionObj, DIVISION.sipBranch, BRANCH.sipF003Mo, F003_MO.siaMCOD));
            attributes.Add(new Path(HOSPITALIZATION.sipDivisionObj, DIVISION.sipF003Mo, F003_MO.siaMCOD));
            attributes.Add(new Path(HOSPITALIZATION.sipF002Smo, F002_SMO.siaLocal));
            attributes.Add(new Path(HOSPITALIZATION.silHospitalizationReferral));
            attributes.Add(new Path(HOSPITALIZATION.silCancelHospitalization));
            attributes.Add(new Path(HOSPITALIZATION.sipV020StructureBed, V020_STRUCTURE_BED.sipStructureBed, BaseObject.SSDisplayName));
            attributes.Add(new Path(HOSPITALIZATION.sipInsured));
            attributes.Add(new Path(HOSPITALIZATION.sicRecommendations));
            attributes.Add(new Path(HOSPITALIZATION.siaUSL_OK));
            attributes.Add(new Path(HOSPITALIZATION.sipLpuMain));
            attributes.Add(new Path(HOSPITALIZATION.siaCLOSING_DATE));

            // для представителей
            attributes.Add(new Path(HOSPITALIZATION.silRepresentativeHospitalization, REPRESENTATIVE.siaBirthday));
            // The representative's personal fields are loaded so UpdateFields can bind the
            // controls to them and build the label text.
            attributes.Add(new Path(HOSPITALIZATION.silRepresentativeHospitalization, REPRESENTATIVE.siaFirstName));
            attributes.Add(new Path(HOSPITALIZATION.silRepresentativeHospitalization, REPRESENTATIVE.siaLastName));
            attributes.Add(new Path(HOSPITALIZATION.silRepresentativeHospitalization, REPRESENTATIVE.siaPatronymic));
            attributes.Add(new Path(HOSPITALIZATION.silRepresentativeHospitalization, REPRESENTATIVE.siaPolicyNumber));
            attributes.Add(new Path(HOSPITALIZATION.silRepresentativeHospitalization, REPRESENTATIVE.siaPolicySeries));
            attributes.Add(new Path(HOSPITALIZATION.silRepresentativeHospitalization, REPRESENTATIVE.sipInsured));
            attributes.Add(new Path(HOSPITALIZATION.silRepresentativeHospitalization, REPRESENTATIVE.sipV005Sex, BaseObject.SSDisplayName));
            // The insured person's current insurer and policy type are loaded so
            // representativeToggle_Click can restore them on the hospitalization when the
            // representative is removed.
            attributes.Add(new Path(HOSPITALIZATION.sipInsured, INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo, SMO.sipF_002_Smo));
            attributes.Add(new Path(HOSPITALIZATION.sipInsured, INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipPolicy, POLICY.sipOmsType));
            attributes.Add(new Path(HOSPITALIZATION.sipV002Profile, V002_PROFILE.siaId));
            return attributes;
        }

        #endregion Refresh data

        #region Control events
        /// <summary>
        /// Sets the hidden filter of the division lookup. A division must belong to the local main
        /// MO either through its branch or directly, must pass the V006MedicalTerms criterion built
        /// with 3 and true, and must be active. The filter always goes on DivisionVCLibLinkBox,
        /// whichever of the three link boxes wired to this handler raised the event.
        /// </summary>
        private void DivisionLinkBox_OnSelecting(object sender, EventArgs e)
        {
            Criteria c = new Criteria();
            Criteria subC = new Criteria(ConditionType.OR);
            // If no local main MO or MO code is configured, the null-conditional chain gives null
            // as the compared value.
            Criterion localMo = new Criterion(
                new Path(DIVISION.sipBranch, BRANCH.sipF003Mo),
                LocalConfiguration.LpuMain?.MCOD?.Value
            );
            Criterion localDivisionMO = new Criterion(
                new Path(DIVISION.sipF003Mo),
                LocalConfiguration.LpuMain?.MCOD?.Value
            );

            subC.Add(localMo);
            subC.Add(localDivisionMO);
            c.Add(subC);

            c.Add(
                new Criterion(new Path(DIVISION.sipV006MedicalTerms), 3, true)
            );
            c.Add(new Criterion(DIVISION.siaACTIVE, true));
            DivisionVCLibLinkBox.HiddenFilter = c;
        }

        /// <summary>
        /// Opens a clone of the selected motion with the form's context, this form as parent and
        /// the list's data path. If the list is not editable, the form is forced read-only. The
        /// object the process returns is handed back to the list through e.DataObjects.
        /// </summary>
        private void MotionListView_OnOpen(object sender, DbcListViewCancelEventArgs e)
        {
            // Editing a clone means the list's own motion object is not changed while the dialog
            // is open.
            MOTION_IN_HOSPITAL motion = (MOTION_IN_HOSPITAL)MotionListView.SelectedObject.Clone();
            Process process = OpenFormProcess.Create(motion, true, this.Context, this, MotionListView.DataPath);
            if (!MotionListView.ForceEditable)
            {
                process.SetParameterValue("ForceReadOnly", true);
            }

            e.DataObjects.Add((BaseObject)(process.Run()[process] as MOTION_IN_HOSPITAL));
        }

        /// <summary>
        /// Adds the new motion to a clone of the hospitalization rather than the bound record. The
        /// child form and list then decide what is kept, and the count check below sees the clone's
        /// collection including the new motion.
        /// </summary>
        private void MotionListView_OnAdd(object sender, DbcListViewCancelEventArgs e)
        {
            HOSPITALIZATION hospitalization = (HOSPITALIZATION)this.Hospitalization.Clone();
            MOTION_IN_HOSPITAL motion = (MOTION_IN_HOSPITAL)hospitalization.MotionInHospitals.AddNewChild();

            // Every new motion takes the hospitalization date and card number.
            motion.HOSPITALIZATION_DATE.Value = hospitalization.HOSPITALIZATION_DATE.Value;
            motion.MED_CARD_NUMBER.Value = hospitalization.MED_CARD_NUMBER.Value;

            // A count of one means this is the first motion. It is prefilled with the
            // hospitalization's MO code, branch, division, a clone of the bed profile, and a start
            // date equal to the hospitalization date. Later motions leave these empty.
            if (hospitalization.MotionInHospitals.Count == 1)
            {
                motion.MO.Value = hospitalization.GetF003MoCode();
                motion.BRANCH.Value = hospitalization.GetBranchCode();
                motion.DIVISION.Value = hospitalization.DIVISION.Value;
                motion.V020StructureBed = (V020_STRUCTURE_BED)hospitalization.V020StructureBed?.Clone();
                motion.DATE_IN.Value = hospitalization.HOSPITALIZATION_DATE.Value;
            }

            e.DataObjects.Add((BaseObject)OpenFormProcess.Run(motion, true, this.Context, this, MotionListView.DataPath));
        }

        /// <summary>
        /// Picking an MKB code overwrites the diagnosis text with the code's name and refreshes
        /// that box. Clearing the code leaves the text unchanged.
        /// </summary>
        private void MkbLinkBox_OnEdited(object sender, EventArgs e)
        {
            MKB Mkb = (MKB)MkbLinkBox.SelectedObject;
            if (Mkb != null)
            {
                Hospitalization.Diagnosis.Value = Mkb.Name.Value;
                DiagnosisTextBox.RefreshData();
            }
        }

        /// <summary>
        /// Nonresident ticked limits the insurer lookup to records whose Local flag is false.
        /// Unticked limits it to local insurers.
        /// </summary>
        private void F002SmoVCLibLinkBox_OnSelecting(object sender, EventArgs e)
        {
            if (NonresidentDbcCheckBox.Checked)
            {
                F002SmoVCLibLinkBox.HiddenFilter =
                    new Criterion(new Path(F002_SMO.siaLocal), false);
            }
            else
            {
                F002SmoVCLibLinkBox.HiddenFilter =
                    new Criterion(new Path(F002_SMO.siaLocal), true);
            }
        }

        /// <summary>
        /// After the first refresh, changing the nonresident state clears the chosen insurer, so
        /// the box cannot keep an insurer from the other group. The SMO code attribute is not
        /// touched here.
        /// </summary>
        private void NonresidentDbcCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!firstRefresh)
            {
                Hospitalization.F002Smo = null;
                F002SmoVCLibLinkBox.RefreshData();
            }
        }

        /// <summary>
        /// Builds a card-number prefix from the MO code and the hospitalization year, then asks
        /// COMMON_GEN_NUMBERS for the next number with that prefix. For example, MO code 100 and
        /// USL_OK 1 without general card numbering give "100/&lt;year&gt;/1". With general
        /// numbering, no MO organisation, or an empty USL_OK, the prefix stays "100/&lt;year&gt;".
        /// A missing division shows an error. A missing date does nothing at all.
        /// </summary>
        private void specialButton1_Click(object sender, EventArgs e)
        {
            if (!Hospitalization.DIVISION.IsNull)
            {
                if (!Hospitalization.HOSPITALIZATION_DATE.IsNull)
                {
                    string prefix =
                        $"{Hospitalization.GetF003MoCode()}/{Hospitalization.HOSPITALIZATION_DATE.Value.Year}";
                    MO organization = LocalConfiguration.Organization as MO;
                    if (organization != null && !Hospitalization.USL_OK.IsNull)
                    {
                        // Comparing with true treats an empty GeneralCardNumbering value as false,
                        // which adds the USL_OK part.
                        var generalCardNumbering = organization.GeneralCardNumbering.Value == true;
                        if (!generalCardNumbering)
                        {
                            prefix += $"/{Hospitalization.USL_OK.Value}";
                        }
                    }

                    Hospitalization.MED_CARD_NUMBER.Value =
                        COMMON_GEN_NUMBERS.GenerateNumber(HOSPITALIZATION.typeName, prefix).ToString();
                    MedCardNumberTextBox.RefreshData();
                    // The new number goes into the default motion when one is maintained, and the
                    // form is marked changed.
                    UpdateDefaultMotion();
                    SetDirty();
                }
            }
            else
            {
                MessageBox.Show("Не указано отделение!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Does nothing without a linked referral. Otherwise it opens a clone of the referral in
        /// the "Hospitalisation" context, with this form as parent and the referral link as path.
        /// </summary>
        private void ReferralButton_Click(object sender, EventArgs e)
        {
            BaseObject ObjectToEdit = null;
            Path referralPath = null;
            bool directlyRefreshing = false;

            if (Hospitalization.HospitalizationReferral != null)
            {
                ObjectToEdit = (BaseObject)Hospitalization.HospitalizationReferral.Clone();
                referralPath = new Path(HOSPITALIZATION.silHospitalizationReferral);
                directlyRefreshing = false;
            }
            else
            {
                return;
            }

            Process referralProcess = OpenFormProcess.Create(ObjectToEdit, true, "Hospitalisation", this, referralPath);
            BaseObject result = referralProcess.Run()[referralProcess] as BaseObject;
            if (result != null && directlyRefreshing)
            {
                this.Hospitalization.MergeFrom(result, MergeOverwriteMode.NotEmpty);
                RefreshData();
                SetDirty();
            }
        }

        /// <summary>
        /// Cancelling has two branches. An existing cancellation record is edited as a clone.
        /// Otherwise a new cancellation is built on a clone of the hospitalization, and the clone
        /// is merged into the bound record only when the dialog returns an object.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            if (Hospitalization.CancelHospitalization != null)
            {
                CANCEL_HOSPITALIZATION ObjToEdit = (CANCEL_HOSPITALIZATION)Hospitalization.CancelHospitalization.Clone();
                Path pathToCancelHospitalization = new Path(HOSPITALIZATION.silCancelHospitalization);
                Process process = OpenFormProcess.Create(ObjToEdit, true, "Cancel", this, pathToCancelHospitalization);
                CANCEL_HOSPITALIZATION result = process.Run()[process] as CANCEL_HOSPITALIZATION;
                // Only a result that is still new leads to the edited clone's non-empty values
                // being merged into the existing cancellation, followed by a refresh and a dirty
                // mark.
                if (result != null && result.IsNew)
                {
                    Hospitalization.CancelHospitalization.MergeFrom(ObjToEdit, MergeOverwriteMode.NotEmpty);
                    RefreshData();
                    this.SetDirty();
                }
            }
            else
            {
                HOSPITALIZATION hospitalization = (HOSPITALIZATION)Hospitalization.Clone();

                // The new cancellation is created in the clone's apartment and linked both ways to
                // the cloned hospitalization. The later merge then carries the link into the bound
                // record.
                CANCEL_HOSPITALIZATION obj =
                    (CANCEL_HOSPITALIZATION)
                    hospitalization.Apartment.GetInstance(CANCEL_HOSPITALIZATION.typeName, true);
                obj.CreatePlace.Value = 0;

                obj.Hospitalization = hospitalization;
                hospitalization.CancelHospitalization = obj;

                obj.CANCEL_SOURCE.Value = 1;
                // Prefills the current user, the division object and code, the local branch if one
                // is configured, and today's date. The branch code is empty when no branch object
                // is set.
                obj.Users = LocalConfiguration.CurrentUser;
                obj.DivisionObj = Hospitalization.GetAttribute(HOSPITALIZATION.sipDivisionObj) as DIVISION;
                obj.HOSPITALIZATION_DIVISION.Value = Hospitalization.DIVISION.Value;
                if (LocalConfiguration.Branch != null)
                {
                    obj.BranchObj = LocalConfiguration.Branch;
                }

                obj.BRANCH.Value = obj.BranchObj?.BR_CODE?.Value;

                obj.DATE.Value = LocalConfiguration.GetDateTime().Date;


                Path pathToCancelHospitalization = new Path(HOSPITALIZATION.silCancelHospitalization);
                Process process = OpenFormProcess.Create(obj, true, "Cancel", this, pathToCancelHospitalization);
                CANCEL_HOSPITALIZATION result = process.Run()[process] as CANCEL_HOSPITALIZATION;
                if (result != null)
                {
                    // NotEmpty merge mode is used, so the clone's values, including the new
                    // cancellation link, are copied into the bound hospitalization. Refreshing
                    // then re-runs the CancelButton and read-only rules.
                    this.Hospitalization.MergeFrom(hospitalization, MergeOverwriteMode.NotEmpty);
                    RefreshData();
                    SetDirty();
                }
            }
        }

        /// <summary>
        /// Limits the bed-profile lookup to profiles that have a matching AMOUNT_BED record. That
        /// record's profile IDK_PR must equal the candidate's, its division must belong to the MO
        /// and have this hospitalization's division code and, if known, branch code, and it must be
        /// valid on the hospitalization date (today if none).
        /// </summary>
        private void V020LibLinkBox_OnSelecting(object sender, EventArgs e)
        {
            DateTime date = Hospitalization.HOSPITALIZATION_DATE.IsNull
                ? LocalConfiguration.GetDateTime().Date
                : Hospitalization.HOSPITALIZATION_DATE.Value;

            // Falls back to the configured main MO code when the hospitalization's own MO code is
            // null.
            string mcod = Hospitalization.GetF003MoCode() ?? LocalConfiguration.LpuMain.MCOD.Value;

            if (!string.IsNullOrEmpty(mcod))
            {
                Criteria c = new Criteria();

                // The exists subquery runs on AMOUNT_BED. OwnerQueryLevel 1 below points the
                // IDK_PR comparison at the outer V020_STRUCTURE_BED row being filtered.
                var findAmountBed = new CriterionExists()
                {
                    EntityName = AMOUNT_BED.typeName
                };

                var condition = new Criteria();
                // equal idk_pr
                condition.Add(new Criterion(
                    new Path(AMOUNT_BED.sipV020StructureBed, V020_STRUCTURE_BED.siaIDK_PR),
                    new Path(V020_STRUCTURE_BED.siaIDK_PR) { OwnerQueryLevel = 1 }
                ));

                var moCriteria = new Criteria(ConditionType.OR);
                moCriteria.Add(new Criterion(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.sipBranch, BRANCH.sipF003Mo), mcod));
                moCriteria.Add(new Criterion(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.sipF003Mo), mcod));
                condition.Add(moCriteria);

                condition.Add(new Criterion(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.siaCODE), Hospitalization.DIVISION.Value));

                string branchCode = Hospitalization.GetBranchCode();
                if (!string.IsNullOrEmpty(branchCode))
                {
                    condition.Add(new Criterion(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.sipBranch, BRANCH.siaBR_CODE), branchCode));
                }

                // Validity window: the record must start on or before the date, and end on or
                // after it or have no end date. For example, a record running from the 1st to the
                // 10th matches a date of the 5th, but not the 11th.
                condition.Add(new Criterion(new Path(AMOUNT_BED.siaDATE_BEGIN), date, CriterionOperator.LessOrEqual));

                var dateEndCriteria = new Criteria(ConditionType.OR);
                dateEndCriteria.Add(new Criterion(new Path(AMOUNT_BED.siaDATE_END), null));
                dateEndCriteria.Add(new Criterion(new Path(AMOUNT_BED.siaDATE_END), date, CriterionOperator.GreaterOrEqual));
                condition.Add(dateEndCriteria);

                findAmountBed.Condition = condition;

                c.Add(findAmountBed);

                V020LibLinkBox.HiddenFilter = c;
            }
            else
            {
                // With no MO code, an error is shown and the hidden filter is not changed.
                MessageBox.Show("Не указано отделение или невозможно определить медицинскую организацию!",
                    "Ошибка",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the chosen bed profile's IDK_PR into the plain code attribute. It then looks up
        /// the first V002 profile whose Id equals the profile's StructureBed code, and sets or
        /// clears both the profile link and its code. Finally it refreshes the boxes and the
        /// default motion.
        /// </summary>
        private void V020LibLinkBox_OnEdited(object sender, EventArgs e)
        {
            if (Hospitalization.V020StructureBed == null)
            {
                Hospitalization.V020_STRUCTURE_BED.IsNull = true;
            }
            else
            {
                Hospitalization.V020_STRUCTURE_BED.Value = Hospitalization.V020StructureBed.IDK_PR.Value;
            }

            V020TextBox.RefreshData();

            QueryResult result = null;
            if (Hospitalization.V020StructureBed?.StructureBed != null)
            {
                Query q = new Query(
                    V002_PROFILE.typeName,
                    new Criterion(
                        V002_PROFILE.siaId,
                        Hospitalization.V020StructureBed.StructureBed.Code.Value
                    )
                );
                q.Top = 1;
                q.ReturnAttributes = new PathsCollection(new PathsList()
                {
                    BaseObject.SSDisplayName,
                    V002_PROFILE.siaId,
                });
                result = q.Run();
            }
            if (result != null && result.Count > 0)
            {
                Hospitalization.V002Profile = (V002_PROFILE)result[0];
                Hospitalization.V002_PROFILE.Value = Hospitalization.V002Profile.Id.Value;
            }
            else
            {
                Hospitalization.V002Profile = null;
                Hospitalization.V002_PROFILE.IsNull = true;
            }

            V002ProfileLinkBox.RefreshData();
            V002ProfileTextBox.RefreshData();
            UpdateDefaultMotion();
        }

        /// <summary>
        /// Runs only for user edits from a LinkBox, never while RefreshData is assigning the
        /// division. It copies the division and branch codes from the division object and clears
        /// the bed profile link, because the bed lookup filter depends on the division. It then
        /// updates the default motion, takes USL_OK from the division's V006 terms (null if it has
        /// none), and refreshes the dependent boxes.
        /// </summary>
        private void DivisionVCLibLinkBox_OnEdited(object sender, EventArgs e)
        {
            if (!_innerDivisionUpdate && sender is LinkBox)
            {
                Hospitalization.DIVISION.Value = (string)Hospitalization.GetAttribute(Path.From(HOSPITALIZATION.sipDivisionObj, DIVISION.siaCODE));
                Hospitalization.BRANCH.Value = (string)Hospitalization.GetAttribute(Path.From(HOSPITALIZATION.sipDivisionObj, DIVISION.siaBR_CODE));

                Hospitalization.V020StructureBed = null;
                V020LibLinkBox.RefreshData();

                UpdateDefaultMotion();

                divisionDbcTextBox.RefreshData();

                Hospitalization.SetAttribute(HOSPITALIZATION.siaUSL_OK, (Hospitalization.GetAttribute(Path.From(HOSPITALIZATION.sipDivisionObj, DIVISION.sipV006MedicalTerms)) as V006_MEDICAL_TERMS)?.IDUMP.Value);
                uslOkLinkBox.RefreshData();

                BranchVcLibLinkBox.RefreshData();

                SetDirty();
            }
        }

        /// <summary>
        /// Keeps the plain SEX code in step with the chosen sex record, or empties it when none is
        /// chosen. The same pattern is used by the handlers for policy type, insurer, form of care
        /// and the two VMP fields.
        /// </summary>
        private void SexVcLibLinkBox_OnEdited(object sender, EventArgs e)
        {
            if (Hospitalization.V005Sex == null)
            {
                Hospitalization.SEX.IsNull = true;
            }
            else
            {
                Hospitalization.SEX.Value = Hospitalization.V005Sex.IDPOL.Value;
            }
        }

        private void PolicyFormVcLibLinkBox_OnEdited(object sender, EventArgs e)
        {
            if (Hospitalization.F008OmsType == null)
            {
                Hospitalization.POLICY_TYPE.IsNull = true;
            }
            else
            {
                Hospitalization.POLICY_TYPE.Value = Hospitalization.F008OmsType.IDDOC.Value;
            }
        }

        private void F002SmoVCLibLinkBox_OnEdited(object sender, EventArgs e)
        {
            if (Hospitalization.F002Smo == null)
            {
                Hospitalization.SMO.IsNull = true;
            }
            else
            {
                Hospitalization.SMO.Value = Hospitalization.F002Smo.SMOCOD.Value;
            }
        }

        /// <summary>
        /// Besides syncing the form-of-care code, it updates the default motion.
        /// </summary>
        private void HospitalizationTypevcLibLinkBox_OnEdited(object sender, EventArgs e)
        {
            if (Hospitalization.V014MedicalForm == null)
            {
                Hospitalization.FORM_MEDICAL_CARE.IsNull = true;
            }
            else
            {
                Hospitalization.FORM_MEDICAL_CARE.Value = Hospitalization.V014MedicalForm.IDFRMMP.Value;
            }

            UpdateDefaultMotion();
        }

        /// <summary>
        /// Updates the generated default motion only for new hospitalizations and only when the
        /// admission doctor module's AutoAddMotion setting is on. The motion list is refreshed
        /// afterwards. Date, card number, division, bed profile and form-of-care edits all go
        /// through here.
        /// </summary>
        private void UpdateDefaultMotion()
        {
            if (AdmissionDoctorClientModule.AutoAddMotion && Hospitalization.IsNew)
            {
                Hospitalization.UpdateDefaultMotion();
                MotionListView.RefreshData();
            }
        }

        private void ActualDdateHospitalizationVCLibDateBox_OnEdited(object sender, EventArgs e)
        {
            UpdateDefaultMotion();
        }

        private void MedCardNumberTextBox_OnEdited(object sender, EventArgs e)
        {
            UpdateDefaultMotion();
        }

        #endregion
        #region ВМП
        private void VidVmpVcLibLinkBox_OnEdited(object sender, EventArgs e)
        {
            if (Hospitalization.V018VidVmp == null)
            {
                Hospitalization.VID_VMP.IsNull = true;
            }
            else
            {
                Hospitalization.VID_VMP.Value = Hospitalization.V018VidVmp.IDHVID.Value;
            }
        }

        private void MetodVmpVcLibLinkBox_OnEdited(object sender, EventArgs e)
        {
            if (Hospitalization.V019MetodVmp == null)
            {
                Hospitalization.METOD_VMP.IsNull = true;
            }
            else
            {
                Hospitalization.METOD_VMP.Value = Hospitalization.V019MetodVmp.IDHM.Value;
            }
        }

        #endregion
        #region Рекомендации
        /// <summary>
        /// The recommendations list form last opened by RecomButton_Click. Each click replaces it.
        /// </summary>
        PriteTra.Controls.ObjectList.BaseObjectList form = null;

        /// <summary>
        /// Nothing happens when there are no recommendations and the configured organisation is not
        /// an MO. Otherwise a single-select RECOMMENDATION list is opened, filtered to this
        /// hospitalization's HospitalizationID, in the "blockHospButton" context, with the
        /// hospitalization passed as the custom object.
        /// </summary>
        private void RecomButton_Click(object sender, EventArgs e)
        {
            if (this.Hospitalization.Recommendations.Count == 0 &&
                !(LocalConfiguration.Organization as MO is MO))
            {
                return;
            }

            form = new BaseObjectList();

            StandardListFormParameters p = new StandardListFormParameters();
            p.Entity = RECOMMENDATION.typeName;
            p.MultiSelect = false;
            p.Context = "blockHospButton";
            p.Caption = "Рекомендации";
            p.CustomObject = Hospitalization;
            p.HiddenFilterLexem = new Criterion(new Path(RECOMMENDATION.sipHospitalization, HOSPITALIZATION.siaHospitalizationID), Hospitalization.HospitalizationID.Value);
            form.ListParams = p;
            Process process = OpenFormProcess.Create(form, true);
            process.SetDataValue("context", form.ListParams.Context);
            process.Run();
        }
        #endregion Рекомендации

        /// <summary>
        /// Moves a value between objects. The source attribute's value is copied to the target,
        /// then the source is set to null, so the data stays on only one of the two records.
        /// </summary>
        private void MoveField(BaseObject to, Step stepTo, BaseObject from, Step stepFrom)
        {
            to.SetAttribute(stepTo, from.GetAttribute(stepFrom));
            from.SetAttribute(stepFrom, null);
        }

        /// <summary>
        /// Switches between an insured-only hospitalization and one with a representative. Adding a
        /// representative gives it the insured link and sex, moves the six personal fields over,
        /// and clears the insurer, policy type, insured link and sex on the hospitalization.
        /// Removing it moves everything back, restores insurer and policy type from the insured
        /// person's current policy record, and unlinks the representative.
        /// </summary>
        private void representativeToggle_Click(object sender, EventArgs e)
        {
            if (Hospitalization.RepresentativeHospitalization == null)
            {
                Hospitalization.RepresentativeHospitalization =
                    ISZL.Entities.REPRESENTATIVE_HOSPITALIZATION.GetInstance(
                        true,
                        Hospitalization.Apartment);
                Hospitalization.RepresentativeHospitalization.Insured = Hospitalization.Insured;
                Hospitalization.RepresentativeHospitalization.V005Sex = Hospitalization.V005Sex;

                BaseObject r = Hospitalization.RepresentativeHospitalization;
                BaseObject i = Hospitalization;

                MoveField(r, REPRESENTATIVE.siaBirthday, i, HOSPITALIZATION.siaBIRTHDAY);
                MoveField(r, REPRESENTATIVE.siaPolicySeries, i, HOSPITALIZATION.siaPOLIS_SERIAL);
                MoveField(r, REPRESENTATIVE.siaPolicyNumber, i, HOSPITALIZATION.siaPOLIS_NUMBER);
                MoveField(r, REPRESENTATIVE.siaFirstName, i, HOSPITALIZATION.siaFIRST_NAME);
                MoveField(r, REPRESENTATIVE.siaLastName, i, HOSPITALIZATION.siaLAST_NAME);
                MoveField(r, REPRESENTATIVE.siaPatronymic, i, HOSPITALIZATION.siaFATHER_NAME);

                Hospitalization.F002Smo = null;
                Hospitalization.F008OmsType = null;
                Hospitalization.Insured = null;
                Hospitalization.V005Sex = null;
            }
            else
            {
                Hospitalization.Insured = Hospitalization.RepresentativeHospitalization.Insured;
                Hospitalization.V005Sex = Hospitalization.RepresentativeHospitalization.V005Sex;

                BaseObject r = Hospitalization.RepresentativeHospitalization;
                BaseObject i = Hospitalization;

                MoveField(i, HOSPITALIZATION.siaBIRTHDAY, r, REPRESENTATIVE.siaBirthday);
                MoveField(i, HOSPITALIZATION.siaPOLIS_SERIAL, r, REPRESENTATIVE.siaPolicySeries);
                MoveField(i, HOSPITALIZATION.siaPOLIS_NUMBER, r, REPRESENTATIVE.siaPolicyNumber);
                MoveField(i, HOSPITALIZATION.siaFIRST_NAME, r, REPRESENTATIVE.siaFirstName);
                MoveField(i, HOSPITALIZATION.siaLAST_NAME, r, REPRESENTATIVE.siaLastName);
                MoveField(i, HOSPITALIZATION.siaFATHER_NAME, r, REPRESENTATIVE.siaPatronymic);

                Hospitalization.F002Smo = (F002_SMO)Hospitalization.GetAttribute(new Path(HOSPITALIZATION.sipInsured, INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo, SMO.sipF_002_Smo));
                Hospitalization.F008OmsType = (F008_OMS_TYPE)Hospitalization.GetAttribute(new Path(HOSPITALIZATION.sipInsured, INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipPolicy, POLICY.sipOmsType));

                Hospitalization.RepresentativeHospitalization = null;
            }

            this.SetDirty();

            // After either switch the insured person's view is shown again.
            showRepresentative = false;
            UpdateFields();
        }

        /// <summary>
        /// Rebinds the seven personal-data controls to the representative or to the
        /// hospitalization, depending on showRepresentative and whether a representative exists. It
        /// then sets their read-only state, refreshes them, writes the label text and tooltips, and
        /// hides the policy type, insurer and nonresident controls while the representative is
        /// shown. Under the Fond module it does nothing.
        /// </summary>
        private void UpdateFields()
        {
            if (FondClientModule.IsLoaded())
                return;

            if (Hospitalization.RepresentativeHospitalization != null)
            {
                insuredLinkLabel.LinkColor = Color.Blue;
            }
            else
            {
                insuredLinkLabel.LinkColor = Color.Black;
            }

            if (Hospitalization.RepresentativeHospitalization == null)
            {
                toolTip.SetToolTip(representativeToggle, "Нажмите, чтобы задать представителя");
                toolTip.SetToolTip(insuredLinkLabel, null);
            }
            else
            {
                toolTip.SetToolTip(representativeToggle, "Нажмите, чтобы задать только застрахованного");
                if (showRepresentative)
                    toolTip.SetToolTip(insuredLinkLabel, "Нажмите, чтобы переключиться на застрахованного");
                else
                    toolTip.SetToolTip(insuredLinkLabel, "Нажмите, чтобы переключиться на представителя");
            }
            // Shows the representative only if one still exists, so a leftover showRepresentative
            // value cannot bind controls to a missing record.
            bool showRepresentativeValue = showRepresentative && Hospitalization.RepresentativeHospitalization != null;
            if (showRepresentativeValue)
            {
                BirthdayVCLibDateBox.SetDataPath(new Path(HOSPITALIZATION.silRepresentativeHospitalization, REPRESENTATIVE.siaBirthday));
                PolisSerialDbcTextBox.SetDataPath(new Path(HOSPITALIZATION.silRepresentativeHospitalization, REPRESENTATIVE.siaPolicySeries));
                PolisNumberDbcTextBox.SetDataPath(new Path(HOSPITALIZATION.silRepresentativeHospitalization, REPRESENTATIVE.siaPolicyNumber));
                SexVcLibLinkBox.SetDataPath(new Path(HOSPITALIZATION.silRepresentativeHospitalization, REPRESENTATIVE.sipV005Sex));
                LastNameDbcTextBox.SetDataPath(new Path(HOSPITALIZATION.silRepresentativeHospitalization, REPRESENTATIVE.siaLastName));
                FirstNameDbcTextBox.SetDataPath(new Path(HOSPITALIZATION.silRepresentativeHospitalization, REPRESENTATIVE.siaFirstName));
                FatherNameDbcTextBox.SetDataPath(new Path(HOSPITALIZATION.silRepresentativeHospitalization, REPRESENTATIVE.siaPatronymic));
            }
            else
            {
                BirthdayVCLibDateBox.SetDataPath(new Path(HOSPITALIZATION.siaBIRTHDAY));
                PolisSerialDbcTextBox.SetDataPath(new Path(HOSPITALIZATION.siaPOLIS_SERIAL));
                PolisNumberDbcTextBox.SetDataPath(new Path(HOSPITALIZATION.siaPOLIS_NUMBER));
                SexVcLibLinkBox.SetDataPath(new Path(HOSPITALIZATION.sipV005Sex));
                LastNameDbcTextBox.SetDataPath(new Path(HOSPITALIZATION.siaLAST_NAME));
                FirstNameDbcTextBox.SetDataPath(new Path(HOSPITALIZATION.siaFIRST_NAME));
                FatherNameDbcTextBox.SetDataPath(new Path(HOSPITALIZATION.siaFATHER_NAME));
            }

            // A closed hospitalization locks all nine person and policy controls. Otherwise they
            // are locked only when the person being shown is linked to an insured record.
            if (IsClosed)
            {
                BirthdayVCLibDateBox.ForceReadOnly = true;
                PolisSerialDbcTextBox.ForceReadOnly = true;
                PolisNumberDbcTextBox.ForceReadOnly = true;
                SexVcLibLinkBox.ForceReadOnly = true;
                LastNameDbcTextBox.ForceReadOnly = true;
                FirstNameDbcTextBox.ForceReadOnly = true;
                FatherNameDbcTextBox.ForceReadOnly = true;
                F002SmoVCLibLinkBox.ForceReadOnly = true;
                PolicyFormVcLibLinkBox.ForceReadOnly = true;
            }

            else
            {
                // For example, showing the representative with an insured link locks the fields.
                // Showing the hospitalization's own fields with Insured empty leaves them
                // editable.
                bool readonlyByRepAndInsuredValue = (showRepresentativeValue && ((REPRESENTATIVE)Hospitalization.RepresentativeHospitalization).Insured != null)
                    || (!showRepresentativeValue && Hospitalization.Insured != null);
                BirthdayVCLibDateBox.ForceReadOnly = readonlyByRepAndInsuredValue;
                PolisSerialDbcTextBox.ForceReadOnly = readonlyByRepAndInsuredValue;
                PolisNumberDbcTextBox.ForceReadOnly = readonlyByRepAndInsuredValue;
                SexVcLibLinkBox.ForceReadOnly = readonlyByRepAndInsuredValue;
                LastNameDbcTextBox.ForceReadOnly = readonlyByRepAndInsuredValue;
                FirstNameDbcTextBox.ForceReadOnly = readonlyByRepAndInsuredValue;
                FatherNameDbcTextBox.ForceReadOnly = readonlyByRepAndInsuredValue;
                F002SmoVCLibLinkBox.ForceReadOnly = readonlyByRepAndInsuredValue;
                PolicyFormVcLibLinkBox.ForceReadOnly = readonlyByRepAndInsuredValue;
            }

            // The controls are refreshed after rebinding and locking, so they show the newly bound
            // person's values.
            BirthdayVCLibDateBox.RefreshData();
            PolisSerialDbcTextBox.RefreshData();
            PolisNumberDbcTextBox.RefreshData();
            SexVcLibLinkBox.RefreshData();
            LastNameDbcTextBox.RefreshData();
            FirstNameDbcTextBox.RefreshData();
            FatherNameDbcTextBox.RefreshData();
            F002SmoVCLibLinkBox.RefreshData();
            PolicyFormVcLibLinkBox.RefreshData();

            // belongs text
            if (Hospitalization.RepresentativeHospitalization != null)
            {
                if (showRepresentativeValue)
                {
                    if (Hospitalization.Insured != null)
                        insuredLinkLabel.Text = "Представитель (застрахованный: " + Hospitalization.Insured.DisplayName + ")";
                    else
                        insuredLinkLabel.Text = "Представитель";
                }
                else
                {
                    // While the insured view is shown, the representative is named in the label
                    // only if at least one of last name, first name, patronymic or birthday is
                    // filled.
                    if (Hospitalization.RepresentativeHospitalization.LastName.IsNull
                        && Hospitalization.RepresentativeHospitalization.FirstName.IsNull
                        && Hospitalization.RepresentativeHospitalization.Patronymic.IsNull
                        && Hospitalization.RepresentativeHospitalization.Birthday.IsNull)
                        insuredLinkLabel.Text = "Застрахованный";
                    else
                        insuredLinkLabel.Text = "Застрахованный (представитель: " + Hospitalization.RepresentativeHospitalization.DisplayName + ")";
                }
            }
            else
            {
                insuredLinkLabel.Text = "Застрахованный";
            }

            // The representative has no policy type or insurer fields here, so these controls are
            // hidden while the representative is shown.
            PolicyFormLabel.Visible = !showRepresentativeValue;
            PolicyFormVcLibLinkBox.Visible = !showRepresentativeValue;
            F002SmoLabel.Visible = !showRepresentativeValue;
            F002SmoVCLibLinkBox.Visible = !showRepresentativeValue;
            NonresidentDbcCheckBox.Visible = !showRepresentativeValue;
        }

        /// <summary>
        /// Clicking the label switches between the representative and the insured only when a
        /// representative exists.
        /// </summary>
        private void insuredLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Hospitalization.RepresentativeHospitalization == null)
                return;

            showRepresentative = !showRepresentative;
            UpdateFields();
        }

        /// <summary>
        /// Keeps the V002 profile code in step with the selected profile, or empties it when none
        /// is selected, and refreshes the read-only code box.
        /// </summary>
        private void V002ProfileLinkBox_OnEdited(object sender, EventArgs e)
        {
            if (Hospitalization.V002Profile == null)
            {
                Hospitalization.V002_PROFILE.IsNull = true;
            }
            else
            {
                Hospitalization.V002_PROFILE.Value = Hospitalization.V002Profile.Id.Value;
            }

            V002ProfileTextBox.RefreshData();
        }
    }
}
