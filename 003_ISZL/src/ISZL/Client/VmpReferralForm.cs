/*
 * Edits one VMP_REFERRAL record in a data form and prints it. CustomInitControls binds each
 * control to an attribute or link of the record. GetRequiredAttributes makes sure the linked
 * Insured object is fetched, and RefreshData uses it to decide which fields become read-only. When
 * the user picks an entry in a dictionary link box, its OnEdited handler copies that entry's code
 * into a plain attribute of the record and refreshes any read-only box that shows the code.
 * Printing first forces a save of new or changed data, then refreshes and prints.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PriteTra;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.UI;
using ISZL.Entities;

namespace ISZL.Client
{
    public class VmpReferralForm : ISZLDataForm
    {
        private VCLibDateBox ReferralDateVCLibDateBox;
        private Label ReferralDateLabel;
        private Label DocCodeLabel;
        private DbcTextBox ProtCommentTextBox;
        private Button PrintButton;
        /// <summary>
        /// Read-only display of DOC_CODE, which is filled only from the selected post in
        /// PostVcLibLinkBox_OnEdited.
        /// </summary>
        private DbcTextBox DocCodeISZLTextBox;
        private DbcTextBox ReferralNumberTextBox;
        private Label label10;
        private GroupBox ReferralGroupBox;
        private VCLibDateBox VmpTalonDateVcLibDateBox;
        private Label label13;
        private Label label14;
        private DbcTextBox VmpTalonNumberDbcTextBox;
        private VCLibLinkBox PostVcLibLinkBox;
        private Label label9;
        private GroupBox groupBox2;
        private VCLibLinkBox SexVcLibLinkBox;
        private VCLibLinkBox PolicyFormVcLibLinkBox;
        private Label LastNameLabel;
        private DbcTextBox LastNameDbcTextBox;
        private DbcTextBox FirstNameDbcTextBox;
        private DbcTextBox FatherNameDbcTextBox;
        private Label FirstNameLabel;
        private Label FatherNameLabel;
        private Label SexLabel;
        private Label BirthdayLabel;
        private VCLibDateBox BirthdayVCLibDateBox;
        private Label PolisSerialLabel;
        private Label PolicyFormLabel;
        private DbcTextBox PolisSerialDbcTextBox;
        private Label F002SmoLabel;
        private VCLibLinkBox F002SmoVCLibLinkBox;
        private DbcTextBox PolisNumberDbcTextBox;
        private VCLibLinkBox MetodVmpVcLibLinkBox;
        private Label label1;
        private GroupBox groupBox1;
        private DbcTextBox ProtNumDbcTextBox;
        private Label label2;
        private Label label3;
        private VCLibDateBox ProtDateVcLibDateBox;
        private Label label4;
        private DbcTextBox HtmcCommentDbcTextBox;
        private Label label5;
        private Label label7;
        private Label label6;
        private ISZLMaskedTextBox MobilePhoneTextBox;
        private Label PhoneLabel;
        private VCLibLinkBox VidVmpVcLibLinkBox;
        private Label label15;
        private VCLibLinkBox V020LibLinkBox;
        private Label StructureBedLabel;
        private MKBCodeLinkBox MkbLinkBox;
        private Label PrepareMkbCodeLabel;
        private VCLibLinkBox LpuMainVcLibLinkBox;
        private VCLibLinkBox LpuMainToVcLibLinkBox;
        /// <summary>
        /// Read-only mirror of HTCVID, which VidVmpVcLibLinkBox_OnEdited sets and then redraws.
        /// </summary>
        private DbcTextBox HTCVIDDbcTextBox;
        /// <summary>
        /// Read-only mirror of CODE_MO_TO, which MOToLinkBox_OnEdited sets and then redraws.
        /// </summary>
        private DbcTextBox CODE_MO_TODbcTextBox;
        /// <summary>
        /// Read-only mirror of REFERRAL_VMP_PROFIL, which V020LibLinkBox_OnEdited sets and then
        /// redraws.
        /// </summary>
        private DbcTextBox REFERRAL_VMP_PROFILDbcTextBox;
        private Label label8;
        private Label label11;
        /// <summary>
        /// Read-only mirror of HTCCLASS, which MetodVmpVcLibLinkBox_OnEdited sets and then redraws.
        /// </summary>
        private DbcTextBox HTCCLASSDbcTextBox;

        private VMP_REFERRAL VmpReferral
        {
            // Casts the form's current data object, so a null object gives null, and an object of
            // another type throws InvalidCastException.
            get { return (VMP_REFERRAL)this.DataObjectAtPath; }
        }

        /// <summary>
        /// True until the first RefreshData completes, so the insured-field lock is decided once,
        /// from the data loaded with the form; nothing here clears those locks on later refreshes.
        /// </summary>
        private bool firstRefresh = true;

        public VmpReferralForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each control gets a data path and is then passed to Connect, and the two steps always
        /// come as a pair. The referring and target MO boxes prefer entries whose local flag is
        /// true. The bed-profile and insurer boxes are searchable by both name and code. The
        /// diagnosis box also fetches the MKB name. The read-only code boxes are bound like the
        /// others but get their values from the OnEdited handlers below.
        /// </summary>
        protected override void CustomInitControls()
        {
            this.LpuMainVcLibLinkBox.SetDataPath(VMP_REFERRAL.sipLpuMain);
            this.Connect(this.LpuMainVcLibLinkBox);
            this.LpuMainVcLibLinkBox.PreferredFilter = new Criterion(F003_MO.siaLocal, new ConstOperand(true));
            this.LpuMainToVcLibLinkBox.SetDataPath(VMP_REFERRAL.sipLpuMainTo);
            this.Connect(this.LpuMainToVcLibLinkBox);
            this.LpuMainToVcLibLinkBox.PreferredFilter = new Criterion(F003_MO.siaLocal, new ConstOperand(true));
            this.CODE_MO_TODbcTextBox.SetDataPath(VMP_REFERRAL.siaCODE_MO_TO);
            this.Connect(this.CODE_MO_TODbcTextBox);

            this.V020LibLinkBox.SetDataPath(VMP_REFERRAL.sipV020StructureBed);
            this.V020LibLinkBox.SetSearchPath(V020_STRUCTURE_BED.siaK_PRNAME,
                                              V020_STRUCTURE_BED.siaIDK_PR);
            this.Connect(this.V020LibLinkBox);
            this.REFERRAL_VMP_PROFILDbcTextBox.SetDataPath(VMP_REFERRAL.siaREFERRAL_VMP_PROFIL);
            this.Connect(this.REFERRAL_VMP_PROFILDbcTextBox);

            this.ReferralNumberTextBox.SetDataPath(VMP_REFERRAL.siaREFERRAL_NUMBER);
            this.Connect(this.ReferralNumberTextBox);
            this.ReferralDateVCLibDateBox.SetDataPath(VMP_REFERRAL.siaREFERRAL_DATE);
            this.Connect(this.ReferralDateVCLibDateBox);
            this.VmpTalonDateVcLibDateBox.SetDataPath(VMP_REFERRAL.siaTALON_DATE);
            this.Connect(this.VmpTalonDateVcLibDateBox);
            this.VmpTalonNumberDbcTextBox.SetDataPath(VMP_REFERRAL.siaTALON_NUMBER);
            this.Connect(this.VmpTalonNumberDbcTextBox);
            this.PostVcLibLinkBox.SetDataPath(VMP_REFERRAL.sipPost);
            this.Connect(this.PostVcLibLinkBox);
            this.DocCodeISZLTextBox.SetDataPath(VMP_REFERRAL.siaDOC_CODE);
            this.Connect(this.DocCodeISZLTextBox);

            this.VidVmpVcLibLinkBox.SetDataPath(VMP_REFERRAL.sipV018VidVmp);
            this.Connect(this.VidVmpVcLibLinkBox);
            this.HTCVIDDbcTextBox.SetDataPath(VMP_REFERRAL.siaHTCVID);
            this.Connect(this.HTCVIDDbcTextBox);
            this.MetodVmpVcLibLinkBox.SetDataPath(VMP_REFERRAL.sipV019MetodVmp);
            this.Connect(this.MetodVmpVcLibLinkBox);
            this.HTCCLASSDbcTextBox.SetDataPath(VMP_REFERRAL.siaHTCCLASS);
            this.Connect(this.HTCCLASSDbcTextBox);

            this.MkbLinkBox.SetDataPath(VMP_REFERRAL.siaREFERRAL_DSI);
            // Fetches only the MKB name along with the code, so the box can show the diagnosis
            // text.
            this.MkbLinkBox.FetchAttributes =
                new PathsCollection(MKB.siaName);
            this.Connect(this.MkbLinkBox);

            this.ProtDateVcLibDateBox.SetDataPath(VMP_REFERRAL.siaPROTDATE);
            this.Connect(this.ProtDateVcLibDateBox);
            this.ProtNumDbcTextBox.SetDataPath(VMP_REFERRAL.siaPROTNUM);
            this.Connect(this.ProtNumDbcTextBox);
            this.ProtCommentTextBox.SetDataPath(VMP_REFERRAL.siaPROTCOMMENT);
            this.Connect(this.ProtCommentTextBox);
            this.HtmcCommentDbcTextBox.SetDataPath(VMP_REFERRAL.siaHTMCCOMMENT);
            this.Connect(this.HtmcCommentDbcTextBox);

            this.PolicyFormVcLibLinkBox.SetDataPath(VMP_REFERRAL.sipF008OmsType);
            this.Connect(this.PolicyFormVcLibLinkBox);
            this.PolisSerialDbcTextBox.SetDataPath(VMP_REFERRAL.siaSPOLIS);
            this.Connect(this.PolisSerialDbcTextBox);
            this.PolisNumberDbcTextBox.SetDataPath(VMP_REFERRAL.siaNPOLIS);
            this.Connect(this.PolisNumberDbcTextBox);
            this.FirstNameDbcTextBox.SetDataPath(VMP_REFERRAL.siaIM);
            this.Connect(this.FirstNameDbcTextBox);
            this.LastNameDbcTextBox.SetDataPath(VMP_REFERRAL.siaFAM);
            this.Connect(this.LastNameDbcTextBox);
            this.FatherNameDbcTextBox.SetDataPath(VMP_REFERRAL.siaOT);
            this.Connect(this.FatherNameDbcTextBox);
            this.SexVcLibLinkBox.SetDataPath(VMP_REFERRAL.sipV005Sex);
            this.Connect(this.SexVcLibLinkBox);
            this.BirthdayVCLibDateBox.SetDataPath(VMP_REFERRAL.siaDR);
            this.Connect(this.BirthdayVCLibDateBox);
            this.MobilePhoneTextBox.SetDataPath(VMP_REFERRAL.siaPACIENT_PHONE);
            this.Connect(this.MobilePhoneTextBox);
            this.F002SmoVCLibLinkBox.SetDataPath(VMP_REFERRAL.sipF002Smo);
            this.F002SmoVCLibLinkBox.SetSearchPath(F002_SMO.siaSMOCOD,
                F002_SMO.siaNAM_SMOK);
            this.Connect(this.F002SmoVCLibLinkBox);
        }

        /// <summary>
        /// A record that is not new makes the whole form read-only. A first refresh of a record
        /// with a linked Insured also locks the policy, name, sex, birthday and insurer fields.
        /// Whenever the form is read-only for any reason, the protocol date, number and comment and
        /// the general comment are forced editable. All flags are set before base.RefreshData is
        /// called, and firstRefresh is cleared only after it.
        /// </summary>
        public override void RefreshData()
        {
            if (!VmpReferral.IsNew)
            {
                this.ForceReadOnly = true;
            }
            // Insured is available here only because GetRequiredAttributes adds it to the fetched
            // attributes.
            if (this.firstRefresh && VmpReferral.Insured != null)
            {
                // задисаблим, если загружены данные из модуля ОМС
                this.PolicyFormVcLibLinkBox.ForceReadOnly = true;
                this.PolisSerialDbcTextBox.ForceReadOnly = true;
                this.PolisNumberDbcTextBox.ForceReadOnly = true;
                this.FirstNameDbcTextBox.ForceReadOnly = true;
                this.LastNameDbcTextBox.ForceReadOnly = true;
                this.FatherNameDbcTextBox.ForceReadOnly = true;
                this.SexVcLibLinkBox.ForceReadOnly = true;
                this.BirthdayVCLibDateBox.ForceReadOnly = true;
                this.F002SmoVCLibLinkBox.ForceReadOnly = true;
            }
            // This checks the form flag whatever set it, so these four fields stay editable on an
            // existing referral.
            if (this.ForceReadOnly)
            {
                this.ProtDateVcLibDateBox.ForceEditable = true;
                this.ProtNumDbcTextBox.ForceEditable = true;
                this.ProtCommentTextBox.ForceEditable = true;
                this.HtmcCommentDbcTextBox.ForceEditable = true;
            }
            base.RefreshData();
            this.firstRefresh = false;
        }

        /// <summary>
        /// The form uses manual fetch mode (see InitializeComponent), so RefreshData sees Insured
        /// only if its link is in this list.
        /// </summary>
        public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            PathsCollection pathsCollection = base.GetRequiredAttributes(context);

            // Для формы направления надо получить застрахованного,
            // поэтому добавляем его в список реквизитов
            pathsCollection.Add(VMP_REFERRAL.sipInsured);

            return pathsCollection;
        }

        /// <summary>
        /// If the record is new or dirty, the user is asked to save first. Pressing Cancel, or a
        /// DoSave that returns false, ends the handler without printing, because the || only calls
        /// DoSave after OK. If the record is neither new nor dirty, no prompt appears. RefreshData
        /// then reapplies the read-only rules against the record's current state before printing
        /// with the "VmpReferral" name.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            if (this.VmpReferral != null)
            {
                if ((this.VmpReferral.IsNew || this.IsDirty) &&
                        (MessageBox.Show(this, "Данные формы были изменены, для продолжения необходимо их сохранить.\n\rСохранить данные?",
                                "Сохранение", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK ||
                        !this.DoSave()))
                {
                    return;
                }

                this.RefreshData();
                VCLib.Client.Utils.Print(this.VmpReferral, "VmpReferral");
            }
        }

        /// <summary>
        /// Copies the selected post's Code into DOC_CODE, or null when the post is cleared, and
        /// redraws the code box. The code box is set read-only here as well as in the designer.
        /// </summary>
        private void PostVcLibLinkBox_OnEdited(object sender, EventArgs e)
        {
            this.DocCodeISZLTextBox.ForceReadOnly = true;
            this.VmpReferral.DOC_CODE.Value = this.VmpReferral.Post != null ?
                this.VmpReferral.Post.Code.Value : null;
            this.DocCodeISZLTextBox.RefreshData();
        }

        /// <summary>
        /// Обработчик события "перед открытием формы выбора должности" в контроле выбора должности
        /// врача. Нужен для такой фильтрации выбора, чтобы выбирать только
        /// актуальные должности и скрытых их значений, чтобы они не могли быть сохранены.
        /// Если задано ЛПУ пользователя, то выбор ограничивается его должностями, а если задано
        /// отделение пользователя, то предлагаются должности, привязанные к этому отделению
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PostVcLibLinkBox_OnSelecting(object sender, EventArgs e)
        {
            // The check date is the referral date when one is entered, otherwise today's date from
            // LocalConfiguration.
            DateTime dateToCheck = !this.VmpReferral.REFERRAL_DATE.IsNull ? this.VmpReferral.REFERRAL_DATE.Value :
                    LocalConfiguration.GetDateTime().Date;
            // The top-level criteria join their parts with AND, while each inner group is built
            // with ConditionType.Or. A post qualifies if it began on or before the check date and
            // either has no end date or ends on or after it. So a post ending on the check date
            // itself is kept, and one ending the day before is dropped.
            Criteria criteria = new Criteria();
            criteria.Add(
                new Criterion(
                    POST.siaDateBegin, new ConstOperand(dateToCheck), PriteTra.Expression.CriterionOperator.LessEqual)
                );
            Criteria criteriaInner = new Criteria(ConditionType.Or);
            criteriaInner.Add(new Criterion(POST.siaDateEnd, new ConstOperand(null)));
            criteriaInner.Add(new Criterion(POST.siaDateEnd, new ConstOperand(dateToCheck), PriteTra.Expression.CriterionOperator.GreaterEqual));
            criteria.Add(criteriaInner);
            // если выбрано ЛПУ, добавляем отделения
            if (LocalConfiguration.LpuMain != null)
            {
                // Matches posts whose division belongs to the user's MO through a branch, or
                // directly to it, so both paths to the MO are accepted.
                Criteria criteriaInner2 = new Criteria(ConditionType.Or);
                criteriaInner2.Add(new Criterion(new Path(new ILexem[] { POST.sipDivision, DIVISION.sipBranch, BRANCH.sipF003Mo }), new BaseObjectOperand(LocalConfiguration.LpuMain)));
                // не стационар
                criteriaInner2.Add(new Criterion(new Path(new ILexem[] { POST.sipDivision, DIVISION.sipF003Mo }), new BaseObjectOperand(LocalConfiguration.LpuMain)));
                criteria.Add(criteriaInner2);
            }
            if (LocalConfiguration.Branch != null)
            {
                // Unlike the hidden filter, this only sets a preference for posts in the user's
                // branch and does not remove others.
                this.PostVcLibLinkBox.PreferredFilter = new Criterion(new Path(new ILexem[] { POST.sipDivision, DIVISION.sipBranch }), new BaseObjectOperand(LocalConfiguration.Branch));
            }
            this.PostVcLibLinkBox.HiddenFilter = criteria;
        }

        /// <summary>
        /// Copies the chosen bed profile's IDK_PR into REFERRAL_VMP_PROFIL, or nulls it when the
        /// selection is cleared, and then redraws the read-only profile box so the new code is
        /// shown.
        /// </summary>
        private void V020LibLinkBox_OnEdited(object sender, EventArgs e)
        {
            if (VmpReferral.V020StructureBed != null)
                VmpReferral.REFERRAL_VMP_PROFIL.Value = VmpReferral.V020StructureBed.IDK_PR.Value;
            else
                VmpReferral.REFERRAL_VMP_PROFIL.IsNull = true;

            this.REFERRAL_VMP_PROFILDbcTextBox.RefreshData();
        }

        /// <summary>
        /// Copies IDPOL into W. W has no control on this form, so nothing needs a redraw.
        /// </summary>
        private void SexVcLibLinkBox_OnEdited(object sender, EventArgs e)
        {
            if (VmpReferral.V005Sex == null)
                VmpReferral.W.IsNull = true;
            else
                VmpReferral.W.Value = this.VmpReferral.V005Sex.IDPOL.Value;
        }
        /// <summary>
        /// Copies the referring MO's MCOD into CODE_MO, which has no display box here.
        /// </summary>
        private void MOLinkBox_OnEdited(object sender, EventArgs e)
        {
            if (VmpReferral.LpuMain == null)
                VmpReferral.CODE_MO.IsNull = true;
            else
                VmpReferral.CODE_MO.Value = this.VmpReferral.LpuMain.MCOD.Value;
        }
        /// <summary>
        /// Copies the target MO's MCOD into CODE_MO_TO, or nulls it, and redraws the read-only code
        /// box.
        /// </summary>
        private void MOToLinkBox_OnEdited(object sender, EventArgs e)
        {
            if (VmpReferral.LpuMainTo == null)
                VmpReferral.CODE_MO_TO.IsNull = true;
            else
                VmpReferral.CODE_MO_TO.Value = this.VmpReferral.LpuMainTo.MCOD.Value;
            this.CODE_MO_TODbcTextBox.RefreshData();
        }
        /// <summary>
        /// Copies the policy type's IDDOC into VPOLIS, or nulls it when none is chosen.
        /// </summary>
        private void PolicyFormVcLibLinkBox_OnEdited(object sender, EventArgs e)
        {
            if (VmpReferral.F008OmsType == null)
                VmpReferral.VPOLIS.IsNull = true;
            else
                VmpReferral.VPOLIS.Value = this.VmpReferral.F008OmsType.IDDOC.Value;
        }
        /// <summary>
        /// Copies the insurer's SMOCOD into SMO, or nulls it when none is chosen.
        /// </summary>
        private void F002SmoVCLibLinkBox_OnEdited(object sender, EventArgs e)
        {
            if (VmpReferral.F002Smo == null)
                VmpReferral.SMO.IsNull = true;
            else
                VmpReferral.SMO.Value = this.VmpReferral.F002Smo.SMOCOD.Value;
        }
        /// <summary>
        /// Copies the VMP kind's IDHVID into HTCVID, or nulls it, and redraws its read-only box.
        /// </summary>
        private void VidVmpVcLibLinkBox_OnEdited(object sender, EventArgs e)
        {
            if (VmpReferral.V018VidVmp == null)
                VmpReferral.HTCVID.IsNull = true;
            else
                VmpReferral.HTCVID.Value = this.VmpReferral.V018VidVmp.IDHVID.Value;
            this.HTCVIDDbcTextBox.RefreshData();
        }
        /// <summary>
        /// Copies the VMP method's IDHM into HTCCLASS as a string through ToString, or nulls it,
        /// and redraws its read-only box.
        /// </summary>
        private void MetodVmpVcLibLinkBox_OnEdited(object sender, EventArgs e)
        {
            if (VmpReferral.V019MetodVmp == null)
                VmpReferral.HTCCLASS.IsNull = true;
            else
                VmpReferral.HTCCLASS.Value = this.VmpReferral.V019MetodVmp.IDHM.Value.ToString();
            this.HTCCLASSDbcTextBox.RefreshData();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from a finalizer,
            // and only when the container was created.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Stays null unless a component needs a container, which is why Dispose checks it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ReferralDateLabel = new System.Windows.Forms.Label();
            this.DocCodeLabel = new System.Windows.Forms.Label();
            this.ReferralDateVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.ProtCommentTextBox = new PriteTra.UI.DbcTextBox();
            this.PrintButton = new System.Windows.Forms.Button();
            this.PostVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ReferralGroupBox = new System.Windows.Forms.GroupBox();
            this.HTCVIDDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.MkbLinkBox = new PriteTra.UI.MKBCodeLinkBox();
            this.VidVmpVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.MetodVmpVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.VmpTalonNumberDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.VmpTalonDateVcLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ReferralNumberTextBox = new PriteTra.UI.DbcTextBox();
            this.DocCodeISZLTextBox = new PriteTra.UI.DbcTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.PrepareMkbCodeLabel = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.MobilePhoneTextBox = new PriteTra.UI.ISZLMaskedTextBox();
            this.PhoneLabel = new System.Windows.Forms.Label();
            this.SexVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.PolicyFormVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.LastNameLabel = new System.Windows.Forms.Label();
            this.LastNameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.FirstNameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.FatherNameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.FirstNameLabel = new System.Windows.Forms.Label();
            this.FatherNameLabel = new System.Windows.Forms.Label();
            this.SexLabel = new System.Windows.Forms.Label();
            this.BirthdayLabel = new System.Windows.Forms.Label();
            this.BirthdayVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.PolisSerialLabel = new System.Windows.Forms.Label();
            this.PolicyFormLabel = new System.Windows.Forms.Label();
            this.PolisSerialDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.F002SmoLabel = new System.Windows.Forms.Label();
            this.F002SmoVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.PolisNumberDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ProtNumDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ProtDateVcLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.HtmcCommentDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.V020LibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.StructureBedLabel = new System.Windows.Forms.Label();
            this.LpuMainVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.LpuMainToVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.CODE_MO_TODbcTextBox = new PriteTra.UI.DbcTextBox();
            this.REFERRAL_VMP_PROFILDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.HTCCLASSDbcTextBox = new PriteTra.UI.DbcTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.ReferralGroupBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReferralDateLabel
            // 
            this.ReferralDateLabel.AutoSize = true;
            this.ReferralDateLabel.Location = new System.Drawing.Point(7, 28);
            this.ReferralDateLabel.Name = "ReferralDateLabel";
            this.ReferralDateLabel.Size = new System.Drawing.Size(105, 13);
            this.ReferralDateLabel.TabIndex = 0;
            this.ReferralDateLabel.Text = "Дата направления:";
            // 
            // DocCodeLabel
            // 
            this.DocCodeLabel.AutoSize = true;
            this.DocCodeLabel.Location = new System.Drawing.Point(399, 80);
            this.DocCodeLabel.Name = "DocCodeLabel";
            this.DocCodeLabel.Size = new System.Drawing.Size(61, 13);
            this.DocCodeLabel.TabIndex = 42;
            this.DocCodeLabel.Text = "Код врача:";
            // 
            // ReferralDateVCLibDateBox
            // 
            this.ReferralDateVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ReferralDateVCLibDateBox.EditTextInShortDateFromat = true;
            this.ReferralDateVCLibDateBox.Location = new System.Drawing.Point(127, 25);
            this.ReferralDateVCLibDateBox.Name = "ReferralDateVCLibDateBox";
            this.ReferralDateVCLibDateBox.Size = new System.Drawing.Size(142, 20);
            this.ReferralDateVCLibDateBox.TabIndex = 0;
            // 
            // ProtCommentTextBox
            // 
            this.ProtCommentTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ProtCommentTextBox.Location = new System.Drawing.Point(152, 46);
            this.ProtCommentTextBox.Multiline = true;
            this.ProtCommentTextBox.Name = "ProtCommentTextBox";
            this.ProtCommentTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ProtCommentTextBox.Size = new System.Drawing.Size(516, 54);
            this.ProtCommentTextBox.TabIndex = 2;
            // 
            // PrintButton
            // 
            this.PrintButton.Location = new System.Drawing.Point(511, 580);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(164, 23);
            this.PrintButton.TabIndex = 11;
            this.PrintButton.Text = "Печать направления";
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // PostVcLibLinkBox
            // 
            this.PostVcLibLinkBox.AllowDrop = true;
            this.PostVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PostVcLibLinkBox.EnteredText = "";
            this.PostVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PostVcLibLinkBox.Location = new System.Drawing.Point(127, 77);
            this.PostVcLibLinkBox.Name = "PostVcLibLinkBox";
            this.PostVcLibLinkBox.Size = new System.Drawing.Size(266, 20);
            this.PostVcLibLinkBox.TabIndex = 2;
            this.PostVcLibLinkBox.OnEdited += new System.EventHandler(this.PostVcLibLinkBox_OnEdited);
            this.PostVcLibLinkBox.OnSelecting += new System.EventHandler(this.PostVcLibLinkBox_OnSelecting);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 80);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 179;
            this.label9.Text = "Врач:";
            // 
            // ReferralGroupBox
            // 
            this.ReferralGroupBox.Controls.Add(this.label11);
            this.ReferralGroupBox.Controls.Add(this.HTCCLASSDbcTextBox);
            this.ReferralGroupBox.Controls.Add(this.label8);
            this.ReferralGroupBox.Controls.Add(this.HTCVIDDbcTextBox);
            this.ReferralGroupBox.Controls.Add(this.MkbLinkBox);
            this.ReferralGroupBox.Controls.Add(this.VidVmpVcLibLinkBox);
            this.ReferralGroupBox.Controls.Add(this.MetodVmpVcLibLinkBox);
            this.ReferralGroupBox.Controls.Add(this.PostVcLibLinkBox);
            this.ReferralGroupBox.Controls.Add(this.VmpTalonNumberDbcTextBox);
            this.ReferralGroupBox.Controls.Add(this.label9);
            this.ReferralGroupBox.Controls.Add(this.VmpTalonDateVcLibDateBox);
            this.ReferralGroupBox.Controls.Add(this.ReferralDateVCLibDateBox);
            this.ReferralGroupBox.Controls.Add(this.label10);
            this.ReferralGroupBox.Controls.Add(this.ReferralDateLabel);
            this.ReferralGroupBox.Controls.Add(this.ReferralNumberTextBox);
            this.ReferralGroupBox.Controls.Add(this.DocCodeISZLTextBox);
            this.ReferralGroupBox.Controls.Add(this.label1);
            this.ReferralGroupBox.Controls.Add(this.label15);
            this.ReferralGroupBox.Controls.Add(this.label14);
            this.ReferralGroupBox.Controls.Add(this.DocCodeLabel);
            this.ReferralGroupBox.Controls.Add(this.PrepareMkbCodeLabel);
            this.ReferralGroupBox.Controls.Add(this.label13);
            this.ReferralGroupBox.Location = new System.Drawing.Point(7, 216);
            this.ReferralGroupBox.Name = "ReferralGroupBox";
            this.ReferralGroupBox.Size = new System.Drawing.Size(674, 181);
            this.ReferralGroupBox.TabIndex = 8;
            this.ReferralGroupBox.TabStop = false;
            this.ReferralGroupBox.Text = "Информация о направлении на ВМП";
            // 
            // HTCVIDDbcTextBox
            // 
            this.HTCVIDDbcTextBox.ForceReadOnly = true;
            this.HTCVIDDbcTextBox.Location = new System.Drawing.Point(548, 104);
            this.HTCVIDDbcTextBox.Name = "HTCVIDDbcTextBox";
            this.HTCVIDDbcTextBox.Size = new System.Drawing.Size(120, 20);
            this.HTCVIDDbcTextBox.TabIndex = 192;
            this.HTCVIDDbcTextBox.TabStop = false;
            // 
            // MkbLinkBox
            // 
            this.MkbLinkBox.AllowDrop = true;
            this.MkbLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MkbLinkBox.EnteredText = "";
            this.MkbLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MkbLinkBox.Location = new System.Drawing.Point(127, 155);
            this.MkbLinkBox.Name = "MkbLinkBox";
            this.MkbLinkBox.Size = new System.Drawing.Size(142, 20);
            this.MkbLinkBox.TabIndex = 8;
            // 
            // VidVmpVcLibLinkBox
            // 
            this.VidVmpVcLibLinkBox.AllowDrop = true;
            this.VidVmpVcLibLinkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.VidVmpVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.VidVmpVcLibLinkBox.EnteredText = "";
            this.VidVmpVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.VidVmpVcLibLinkBox.Location = new System.Drawing.Point(127, 104);
            this.VidVmpVcLibLinkBox.Name = "VidVmpVcLibLinkBox";
            this.VidVmpVcLibLinkBox.Size = new System.Drawing.Size(266, 20);
            this.VidVmpVcLibLinkBox.TabIndex = 3;
            this.VidVmpVcLibLinkBox.OnEdited += new System.EventHandler(this.VidVmpVcLibLinkBox_OnEdited);
            // 
            // MetodVmpVcLibLinkBox
            // 
            this.MetodVmpVcLibLinkBox.AllowDrop = true;
            this.MetodVmpVcLibLinkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MetodVmpVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MetodVmpVcLibLinkBox.EnteredText = "";
            this.MetodVmpVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MetodVmpVcLibLinkBox.Location = new System.Drawing.Point(127, 130);
            this.MetodVmpVcLibLinkBox.Name = "MetodVmpVcLibLinkBox";
            this.MetodVmpVcLibLinkBox.Size = new System.Drawing.Size(266, 20);
            this.MetodVmpVcLibLinkBox.TabIndex = 4;
            this.MetodVmpVcLibLinkBox.OnEdited += new System.EventHandler(this.MetodVmpVcLibLinkBox_OnEdited);
            // 
            // VmpTalonNumberDbcTextBox
            // 
            this.VmpTalonNumberDbcTextBox.Location = new System.Drawing.Point(548, 51);
            this.VmpTalonNumberDbcTextBox.Name = "VmpTalonNumberDbcTextBox";
            this.VmpTalonNumberDbcTextBox.Size = new System.Drawing.Size(120, 20);
            this.VmpTalonNumberDbcTextBox.TabIndex = 6;
            this.VmpTalonNumberDbcTextBox.TabStop = false;
            // 
            // VmpTalonDateVcLibDateBox
            // 
            this.VmpTalonDateVcLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.VmpTalonDateVcLibDateBox.EditTextInShortDateFromat = true;
            this.VmpTalonDateVcLibDateBox.Location = new System.Drawing.Point(548, 25);
            this.VmpTalonDateVcLibDateBox.Name = "VmpTalonDateVcLibDateBox";
            this.VmpTalonDateVcLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.VmpTalonDateVcLibDateBox.TabIndex = 5;
            this.VmpTalonDateVcLibDateBox.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(399, 28);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(148, 13);
            this.label13.TabIndex = 181;
            this.label13.Text = "Дата выписки талона ВМП:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 54);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(113, 13);
            this.label10.TabIndex = 179;
            this.label10.Text = "Номер направления:";
            // 
            // ReferralNumberTextBox
            // 
            this.ReferralNumberTextBox.Location = new System.Drawing.Point(127, 51);
            this.ReferralNumberTextBox.Name = "ReferralNumberTextBox";
            this.ReferralNumberTextBox.Size = new System.Drawing.Size(266, 20);
            this.ReferralNumberTextBox.TabIndex = 1;
            // 
            // DocCodeISZLTextBox
            // 
            this.DocCodeISZLTextBox.ForceReadOnly = true;
            this.DocCodeISZLTextBox.Location = new System.Drawing.Point(548, 77);
            this.DocCodeISZLTextBox.Name = "DocCodeISZLTextBox";
            this.DocCodeISZLTextBox.Size = new System.Drawing.Size(120, 20);
            this.DocCodeISZLTextBox.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 187;
            this.label1.Text = "Метод ВМП:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 107);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 13);
            this.label15.TabIndex = 189;
            this.label15.Text = "Вид ВМП:";
            // 
            // PrepareMkbCodeLabel
            // 
            this.PrepareMkbCodeLabel.AutoSize = true;
            this.PrepareMkbCodeLabel.Location = new System.Drawing.Point(5, 158);
            this.PrepareMkbCodeLabel.Name = "PrepareMkbCodeLabel";
            this.PrepareMkbCodeLabel.Size = new System.Drawing.Size(123, 13);
            this.PrepareMkbCodeLabel.TabIndex = 191;
            this.PrepareMkbCodeLabel.Text = "Диагноз направления:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(399, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(109, 13);
            this.label14.TabIndex = 185;
            this.label14.Text = "Номер талона ВМП:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.MobilePhoneTextBox);
            this.groupBox2.Controls.Add(this.PhoneLabel);
            this.groupBox2.Controls.Add(this.SexVcLibLinkBox);
            this.groupBox2.Controls.Add(this.PolicyFormVcLibLinkBox);
            this.groupBox2.Controls.Add(this.LastNameLabel);
            this.groupBox2.Controls.Add(this.LastNameDbcTextBox);
            this.groupBox2.Controls.Add(this.FirstNameDbcTextBox);
            this.groupBox2.Controls.Add(this.FatherNameDbcTextBox);
            this.groupBox2.Controls.Add(this.FirstNameLabel);
            this.groupBox2.Controls.Add(this.FatherNameLabel);
            this.groupBox2.Controls.Add(this.SexLabel);
            this.groupBox2.Controls.Add(this.BirthdayLabel);
            this.groupBox2.Controls.Add(this.BirthdayVCLibDateBox);
            this.groupBox2.Controls.Add(this.PolisSerialLabel);
            this.groupBox2.Controls.Add(this.PolicyFormLabel);
            this.groupBox2.Controls.Add(this.PolisSerialDbcTextBox);
            this.groupBox2.Controls.Add(this.F002SmoLabel);
            this.groupBox2.Controls.Add(this.F002SmoVCLibLinkBox);
            this.groupBox2.Controls.Add(this.PolisNumberDbcTextBox);
            this.groupBox2.Location = new System.Drawing.Point(7, 81);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(674, 129);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Информация о застрахованном";
            // 
            // MobilePhoneTextBox
            // 
            this.MobilePhoneTextBox.Editing = false;
            this.MobilePhoneTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MobilePhoneTextBox.Location = new System.Drawing.Point(95, 96);
            this.MobilePhoneTextBox.Mask = "+7 (000) 000-00-00";
            this.MobilePhoneTextBox.Name = "MobilePhoneTextBox";
            this.MobilePhoneTextBox.SelectOnFocus = true;
            this.MobilePhoneTextBox.Size = new System.Drawing.Size(116, 21);
            this.MobilePhoneTextBox.TabIndex = 3;
            // 
            // PhoneLabel
            // 
            this.PhoneLabel.AutoSize = true;
            this.PhoneLabel.Location = new System.Drawing.Point(6, 99);
            this.PhoneLabel.Name = "PhoneLabel";
            this.PhoneLabel.Size = new System.Drawing.Size(55, 13);
            this.PhoneLabel.TabIndex = 32;
            this.PhoneLabel.Text = "Телефон:";
            // 
            // SexVcLibLinkBox
            // 
            this.SexVcLibLinkBox.AllowDrop = true;
            this.SexVcLibLinkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SexVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SexVcLibLinkBox.EnteredText = "";
            this.SexVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SexVcLibLinkBox.Location = new System.Drawing.Point(559, 18);
            this.SexVcLibLinkBox.Name = "SexVcLibLinkBox";
            this.SexVcLibLinkBox.Size = new System.Drawing.Size(109, 21);
            this.SexVcLibLinkBox.TabIndex = 5;
            this.SexVcLibLinkBox.OnEdited += new System.EventHandler(this.SexVcLibLinkBox_OnEdited);
            // 
            // PolicyFormVcLibLinkBox
            // 
            this.PolicyFormVcLibLinkBox.AllowDrop = true;
            this.PolicyFormVcLibLinkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PolicyFormVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PolicyFormVcLibLinkBox.EnteredText = "";
            this.PolicyFormVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PolicyFormVcLibLinkBox.Location = new System.Drawing.Point(410, 44);
            this.PolicyFormVcLibLinkBox.Name = "PolicyFormVcLibLinkBox";
            this.PolicyFormVcLibLinkBox.Size = new System.Drawing.Size(258, 21);
            this.PolicyFormVcLibLinkBox.TabIndex = 6;
            this.PolicyFormVcLibLinkBox.OnEdited += new System.EventHandler(this.PolicyFormVcLibLinkBox_OnEdited);
            // 
            // LastNameLabel
            // 
            this.LastNameLabel.AutoSize = true;
            this.LastNameLabel.Location = new System.Drawing.Point(6, 21);
            this.LastNameLabel.Name = "LastNameLabel";
            this.LastNameLabel.Size = new System.Drawing.Size(59, 13);
            this.LastNameLabel.TabIndex = 0;
            this.LastNameLabel.Text = "Фамилия:";
            // 
            // LastNameDbcTextBox
            // 
            this.LastNameDbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LastNameDbcTextBox.Location = new System.Drawing.Point(95, 18);
            this.LastNameDbcTextBox.Name = "LastNameDbcTextBox";
            this.LastNameDbcTextBox.Size = new System.Drawing.Size(214, 20);
            this.LastNameDbcTextBox.TabIndex = 0;
            // 
            // FirstNameDbcTextBox
            // 
            this.FirstNameDbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FirstNameDbcTextBox.Location = new System.Drawing.Point(95, 44);
            this.FirstNameDbcTextBox.Name = "FirstNameDbcTextBox";
            this.FirstNameDbcTextBox.Size = new System.Drawing.Size(214, 20);
            this.FirstNameDbcTextBox.TabIndex = 1;
            // 
            // FatherNameDbcTextBox
            // 
            this.FatherNameDbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FatherNameDbcTextBox.Location = new System.Drawing.Point(95, 70);
            this.FatherNameDbcTextBox.Name = "FatherNameDbcTextBox";
            this.FatherNameDbcTextBox.Size = new System.Drawing.Size(214, 20);
            this.FatherNameDbcTextBox.TabIndex = 2;
            // 
            // FirstNameLabel
            // 
            this.FirstNameLabel.AutoSize = true;
            this.FirstNameLabel.Location = new System.Drawing.Point(6, 47);
            this.FirstNameLabel.Name = "FirstNameLabel";
            this.FirstNameLabel.Size = new System.Drawing.Size(32, 13);
            this.FirstNameLabel.TabIndex = 6;
            this.FirstNameLabel.Text = "Имя:";
            // 
            // FatherNameLabel
            // 
            this.FatherNameLabel.AutoSize = true;
            this.FatherNameLabel.Location = new System.Drawing.Point(6, 73);
            this.FatherNameLabel.Name = "FatherNameLabel";
            this.FatherNameLabel.Size = new System.Drawing.Size(57, 13);
            this.FatherNameLabel.TabIndex = 12;
            this.FatherNameLabel.Text = "Отчество:";
            // 
            // SexLabel
            // 
            this.SexLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SexLabel.AutoSize = true;
            this.SexLabel.Location = new System.Drawing.Point(514, 21);
            this.SexLabel.Name = "SexLabel";
            this.SexLabel.Size = new System.Drawing.Size(30, 13);
            this.SexLabel.TabIndex = 10;
            this.SexLabel.Text = "Пол:";
            // 
            // BirthdayLabel
            // 
            this.BirthdayLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BirthdayLabel.AutoSize = true;
            this.BirthdayLabel.Location = new System.Drawing.Point(315, 21);
            this.BirthdayLabel.Name = "BirthdayLabel";
            this.BirthdayLabel.Size = new System.Drawing.Size(89, 13);
            this.BirthdayLabel.TabIndex = 8;
            this.BirthdayLabel.Text = "Дата рождения:";
            // 
            // BirthdayVCLibDateBox
            // 
            this.BirthdayVCLibDateBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BirthdayVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BirthdayVCLibDateBox.EditTextInShortDateFromat = true;
            this.BirthdayVCLibDateBox.Location = new System.Drawing.Point(410, 18);
            this.BirthdayVCLibDateBox.Name = "BirthdayVCLibDateBox";
            this.BirthdayVCLibDateBox.Size = new System.Drawing.Size(98, 20);
            this.BirthdayVCLibDateBox.TabIndex = 4;
            // 
            // PolisSerialLabel
            // 
            this.PolisSerialLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PolisSerialLabel.AutoSize = true;
            this.PolisSerialLabel.Location = new System.Drawing.Point(315, 73);
            this.PolisSerialLabel.Name = "PolisSerialLabel";
            this.PolisSerialLabel.Size = new System.Drawing.Size(78, 13);
            this.PolisSerialLabel.TabIndex = 2;
            this.PolisSerialLabel.Text = "Серия/номер:";
            // 
            // PolicyFormLabel
            // 
            this.PolicyFormLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PolicyFormLabel.AutoSize = true;
            this.PolicyFormLabel.Location = new System.Drawing.Point(315, 47);
            this.PolicyFormLabel.Name = "PolicyFormLabel";
            this.PolicyFormLabel.Size = new System.Drawing.Size(68, 13);
            this.PolicyFormLabel.TabIndex = 14;
            this.PolicyFormLabel.Text = "Вид полиса:";
            // 
            // PolisSerialDbcTextBox
            // 
            this.PolisSerialDbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PolisSerialDbcTextBox.Location = new System.Drawing.Point(410, 70);
            this.PolisSerialDbcTextBox.Name = "PolisSerialDbcTextBox";
            this.PolisSerialDbcTextBox.Size = new System.Drawing.Size(98, 20);
            this.PolisSerialDbcTextBox.TabIndex = 7;
            // 
            // F002SmoLabel
            // 
            this.F002SmoLabel.AutoSize = true;
            this.F002SmoLabel.Location = new System.Drawing.Point(315, 99);
            this.F002SmoLabel.Name = "F002SmoLabel";
            this.F002SmoLabel.Size = new System.Drawing.Size(83, 13);
            this.F002SmoLabel.TabIndex = 16;
            this.F002SmoLabel.Text = "Страховая МО:";
            // 
            // F002SmoVCLibLinkBox
            // 
            this.F002SmoVCLibLinkBox.AllowDrop = true;
            this.F002SmoVCLibLinkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.F002SmoVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.F002SmoVCLibLinkBox.EnteredText = "";
            this.F002SmoVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.F002SmoVCLibLinkBox.Location = new System.Drawing.Point(410, 96);
            this.F002SmoVCLibLinkBox.Name = "F002SmoVCLibLinkBox";
            this.F002SmoVCLibLinkBox.Size = new System.Drawing.Size(258, 20);
            this.F002SmoVCLibLinkBox.TabIndex = 9;
            this.F002SmoVCLibLinkBox.OnEdited += new System.EventHandler(this.F002SmoVCLibLinkBox_OnEdited);
            // 
            // PolisNumberDbcTextBox
            // 
            this.PolisNumberDbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PolisNumberDbcTextBox.Location = new System.Drawing.Point(518, 70);
            this.PolisNumberDbcTextBox.Name = "PolisNumberDbcTextBox";
            this.PolisNumberDbcTextBox.Size = new System.Drawing.Size(150, 20);
            this.PolisNumberDbcTextBox.TabIndex = 8;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ProtNumDbcTextBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.ProtDateVcLibDateBox);
            this.groupBox1.Controls.Add(this.ProtCommentTextBox);
            this.groupBox1.Location = new System.Drawing.Point(7, 403);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(674, 111);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Протокол";
            // 
            // ProtNumDbcTextBox
            // 
            this.ProtNumDbcTextBox.Location = new System.Drawing.Point(321, 17);
            this.ProtNumDbcTextBox.Name = "ProtNumDbcTextBox";
            this.ProtNumDbcTextBox.Size = new System.Drawing.Size(98, 20);
            this.ProtNumDbcTextBox.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Комментарий заседания:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Дата:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(275, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 179;
            this.label3.Text = "Номер:";
            // 
            // ProtDateVcLibDateBox
            // 
            this.ProtDateVcLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ProtDateVcLibDateBox.EditTextInShortDateFromat = true;
            this.ProtDateVcLibDateBox.Location = new System.Drawing.Point(152, 17);
            this.ProtDateVcLibDateBox.Name = "ProtDateVcLibDateBox";
            this.ProtDateVcLibDateBox.Size = new System.Drawing.Size(117, 20);
            this.ProtDateVcLibDateBox.TabIndex = 0;
            // 
            // HtmcCommentDbcTextBox
            // 
            this.HtmcCommentDbcTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.HtmcCommentDbcTextBox.Location = new System.Drawing.Point(159, 520);
            this.HtmcCommentDbcTextBox.Multiline = true;
            this.HtmcCommentDbcTextBox.Name = "HtmcCommentDbcTextBox";
            this.HtmcCommentDbcTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.HtmcCommentDbcTextBox.Size = new System.Drawing.Size(516, 54);
            this.HtmcCommentDbcTextBox.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 525);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Комментарий:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(166, 13);
            this.label7.TabIndex = 167;
            this.label7.Text = "МО, выписавшая направление:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(141, 13);
            this.label6.TabIndex = 167;
            this.label6.Text = "МО, в которую направлен:";
            // 
            // V020LibLinkBox
            // 
            this.V020LibLinkBox.AllowDrop = true;
            this.V020LibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.V020LibLinkBox.EnteredText = "";
            this.V020LibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.V020LibLinkBox.Location = new System.Drawing.Point(237, 55);
            this.V020LibLinkBox.Name = "V020LibLinkBox";
            this.V020LibLinkBox.Size = new System.Drawing.Size(434, 20);
            this.V020LibLinkBox.TabIndex = 2;
            this.V020LibLinkBox.OnEdited += new System.EventHandler(this.V020LibLinkBox_OnEdited);
            // 
            // StructureBedLabel
            // 
            this.StructureBedLabel.AutoSize = true;
            this.StructureBedLabel.Location = new System.Drawing.Point(12, 58);
            this.StructureBedLabel.Name = "StructureBedLabel";
            this.StructureBedLabel.Size = new System.Drawing.Size(89, 13);
            this.StructureBedLabel.TabIndex = 169;
            this.StructureBedLabel.Text = "Профиль койки:";
            // 
            // LpuMainVcLibLinkBox
            // 
            this.LpuMainVcLibLinkBox.AllowDrop = true;
            this.LpuMainVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LpuMainVcLibLinkBox.EnteredText = "";
            this.LpuMainVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LpuMainVcLibLinkBox.ForceReadOnly = true;
            this.LpuMainVcLibLinkBox.Location = new System.Drawing.Point(184, 6);
            this.LpuMainVcLibLinkBox.Name = "LpuMainVcLibLinkBox";
            this.LpuMainVcLibLinkBox.Size = new System.Drawing.Size(487, 20);
            this.LpuMainVcLibLinkBox.TabIndex = 0;
            this.LpuMainVcLibLinkBox.OnEdited += new System.EventHandler(this.MOLinkBox_OnEdited);
            // 
            // LpuMainToVcLibLinkBox
            // 
            this.LpuMainToVcLibLinkBox.AllowDrop = true;
            this.LpuMainToVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LpuMainToVcLibLinkBox.EnteredText = "";
            this.LpuMainToVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LpuMainToVcLibLinkBox.Location = new System.Drawing.Point(237, 29);
            this.LpuMainToVcLibLinkBox.Name = "LpuMainToVcLibLinkBox";
            this.LpuMainToVcLibLinkBox.Size = new System.Drawing.Size(434, 20);
            this.LpuMainToVcLibLinkBox.TabIndex = 1;
            this.LpuMainToVcLibLinkBox.OnEdited += new System.EventHandler(this.MOToLinkBox_OnEdited);
            // 
            // CODE_MO_TODbcTextBox
            // 
            this.CODE_MO_TODbcTextBox.ForceReadOnly = true;
            this.CODE_MO_TODbcTextBox.Location = new System.Drawing.Point(184, 29);
            this.CODE_MO_TODbcTextBox.Name = "CODE_MO_TODbcTextBox";
            this.CODE_MO_TODbcTextBox.Size = new System.Drawing.Size(47, 20);
            this.CODE_MO_TODbcTextBox.TabIndex = 193;
            this.CODE_MO_TODbcTextBox.TabStop = false;
            // 
            // REFERRAL_VMP_PROFILDbcTextBox
            // 
            this.REFERRAL_VMP_PROFILDbcTextBox.ForceReadOnly = true;
            this.REFERRAL_VMP_PROFILDbcTextBox.Location = new System.Drawing.Point(184, 55);
            this.REFERRAL_VMP_PROFILDbcTextBox.Name = "REFERRAL_VMP_PROFILDbcTextBox";
            this.REFERRAL_VMP_PROFILDbcTextBox.Size = new System.Drawing.Size(47, 20);
            this.REFERRAL_VMP_PROFILDbcTextBox.TabIndex = 194;
            this.REFERRAL_VMP_PROFILDbcTextBox.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(399, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 13);
            this.label8.TabIndex = 193;
            this.label8.Text = "Код вида ВМП:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(399, 133);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(96, 13);
            this.label11.TabIndex = 195;
            this.label11.Text = "Код метода ВМП:";
            // 
            // HTCCLASSDbcTextBox
            // 
            this.HTCCLASSDbcTextBox.ForceReadOnly = true;
            this.HTCCLASSDbcTextBox.Location = new System.Drawing.Point(548, 130);
            this.HTCCLASSDbcTextBox.Name = "HTCCLASSDbcTextBox";
            this.HTCCLASSDbcTextBox.Size = new System.Drawing.Size(120, 20);
            this.HTCCLASSDbcTextBox.TabIndex = 194;
            this.HTCCLASSDbcTextBox.TabStop = false;
            // 
            // VmpReferralForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.REFERRAL_VMP_PROFILDbcTextBox);
            this.Controls.Add(this.CODE_MO_TODbcTextBox);
            this.Controls.Add(this.LpuMainToVcLibLinkBox);
            this.Controls.Add(this.LpuMainVcLibLinkBox);
            this.Controls.Add(this.V020LibLinkBox);
            this.Controls.Add(this.StructureBedLabel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.ReferralGroupBox);
            this.Controls.Add(this.PrintButton);
            this.Controls.Add(this.HtmcCommentDbcTextBox);
            this.Controls.Add(this.label7);
            this.FetchMode = PriteTra.UI.FetchMode.Manual;
            this.MaximumSize = new System.Drawing.Size(684, 610);
            this.MinimumSize = new System.Drawing.Size(684, 610);
            this.Name = "VmpReferralForm";
            this.Size = new System.Drawing.Size(684, 610);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ReferralGroupBox.ResumeLayout(false);
            this.ReferralGroupBox.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
