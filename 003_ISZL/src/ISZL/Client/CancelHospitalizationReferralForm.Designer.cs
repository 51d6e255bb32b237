using ISZL.Entities.Interfaces.UI;

namespace ISZL.Client
{
    public class CancelHospitalizationReferralForm : ISZLDataForm
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ISZL.Entities.CANCEL_HOSPITALIZATION_REFERRAL CancelHospitalizationReferral
        {
            get { return (ISZL.Entities.CANCEL_HOSPITALIZATION_REFERRAL)DataObjectAtPath; }
        }

        public CancelHospitalizationReferralForm()
        {
            InitializeComponent();
        }

        protected override void CustomInitControls()
        {
            ReasonCancelDbcComboBoxTbl.SetDataPath(ISZL.Entities.CANCEL_HOSPITALIZATION_REFERRAL.sichREASON);
            Connect(ReasonCancelDbcComboBoxTbl);

            SourceCancellationDbcComboBoxTbl.SetDataPath(ISZL.Entities.CANCEL_HOSPITALIZATION_REFERRAL.sichCANCEL_SOURCE);
            Connect(SourceCancellationDbcComboBoxTbl);

            BranchVCLibLinkBox.SetDataPath(ISZL.Entities.CANCEL_HOSPITALIZATION_REFERRAL.sipBranchObj);
            BranchVCLibLinkBox.SetSearchPath(
                new PriteTra.Expression.Path(ISZL.Entities.BRANCH.siaBR_CODE),
                new PriteTra.Expression.Path(ISZL.Entities.BRANCH.siaNAME));
            Connect(BranchVCLibLinkBox);

            CancelDateVCLibDateBox.SetDataPath(ISZL.Entities.CANCEL_HOSPITALIZATION_REFERRAL.siaDATE_CANCEL);
            Connect(CancelDateVCLibDateBox);

            RefferallDbcTextBox.SetDataPath(ISZL.Entities.CANCEL_HOSPITALIZATION_REFERRAL.siaREFERRAL_NUMBER);
            Connect(RefferallDbcTextBox);

            DescrDbcTextBox.SetDataPath(ISZL.Entities.CANCEL_HOSPITALIZATION_REFERRAL.siaCANCEL_DESCRIPTION);
            Connect(DescrDbcTextBox);

            OrganizationVcLibLinkBox.SetDataPath(ISZL.Entities.CANCEL_HOSPITALIZATION_REFERRAL.sipOrganization);
            Connect(OrganizationVcLibLinkBox);
        }

        public override void RefreshData()
        {
            if (!CancelHospitalizationReferral.IsNew)
            {
                ForceReadOnly = true;
            }

            if (CancelHospitalizationReferral.CANCEL_SOURCE.IsNull)
            {
                if (ISZL.Entities.LocalConfiguration.Smo != null)
                    CancelHospitalizationReferral.CANCEL_SOURCE.Value = 0;
                else if (ISZL.Entities.LocalConfiguration.TFomsOfCurrentUser != null)
                    CancelHospitalizationReferral.CANCEL_SOURCE.Value = 3;
                else if (ISZL.Entities.LocalConfiguration.LpuMain != null)
                {
                    if(AdmissionDoctorClientModule.IsLoaded())
                        CancelHospitalizationReferral.CANCEL_SOURCE.Value = 1;
                    else if(DoctorClientModule.IsLoaded())
                        CancelHospitalizationReferral.CANCEL_SOURCE.Value = 2;
                }

                SourceCancellationDbcComboBoxTbl.ForceReadOnly = !CancelHospitalizationReferral.CANCEL_SOURCE.IsNull;
            }

            base.RefreshData();
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            ReasonCancelLabel = new System.Windows.Forms.Label();
            SourceCancellationLabel = new System.Windows.Forms.Label();
            BranchLabel = new System.Windows.Forms.Label();
            ReasonCancelDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            SourceCancellationDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            BranchVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            CancelDateVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            label2 = new System.Windows.Forms.Label();
            RefferallDbcTextBox = new PriteTra.UI.DbcTextBox();
            label3 = new System.Windows.Forms.Label();
            DescrLabel = new System.Windows.Forms.Label();
            DescrDbcTextBox = new PriteTra.UI.DbcTextBox();
            OrganizationVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            label1 = new System.Windows.Forms.Label();


            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();

            // 
            // ReasonCancelLabel
            // 
            this.ReasonCancelLabel.AutoSize = true;
            this.ReasonCancelLabel.Location = new System.Drawing.Point(3, 111);
            this.ReasonCancelLabel.Name = "ReasonCancelLabel";
            this.ReasonCancelLabel.Size = new System.Drawing.Size(95, 13);
            this.ReasonCancelLabel.TabIndex = 4;
            this.ReasonCancelLabel.Text = "Причина отмены:";

            // 
            // SourceCancellationLabel
            // 
            this.SourceCancellationLabel.AutoSize = true;
            this.SourceCancellationLabel.Location = new System.Drawing.Point(3, 58);
            this.SourceCancellationLabel.Name = "SourceCancellationLabel";
            this.SourceCancellationLabel.Size = new System.Drawing.Size(138, 13);
            this.SourceCancellationLabel.TabIndex = 6;
            this.SourceCancellationLabel.Text = "Источник аннулирования:";

            // 
            // BranchLabel
            // 
            this.BranchLabel.AutoSize = true;
            this.BranchLabel.Location = new System.Drawing.Point(3, 85);
            this.BranchLabel.Name = "BranchLabel";
            this.BranchLabel.Size = new System.Drawing.Size(90, 13);
            this.BranchLabel.TabIndex = 12;
            this.BranchLabel.Text = "Подразделение:";

            // 
            // ReasonCancelDbcComboBoxTbl
            // 
            this.ReasonCancelDbcComboBoxTbl.ChoiceAttributeMode = true;
            this.ReasonCancelDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ReasonCancelDbcComboBoxTbl.FormattingEnabled = true;
            this.ReasonCancelDbcComboBoxTbl.Location = new System.Drawing.Point(147, 108);
            this.ReasonCancelDbcComboBoxTbl.Name = "ReasonCancelDbcComboBoxTbl";
            this.ReasonCancelDbcComboBoxTbl.Size = new System.Drawing.Size(218, 21);
            this.ReasonCancelDbcComboBoxTbl.TabIndex = 4;

            // 
            // SourceCancellationDbcComboBoxTbl
            // 
            this.SourceCancellationDbcComboBoxTbl.ChoiceAttributeMode = true;
            this.SourceCancellationDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceCancellationDbcComboBoxTbl.ForceReadOnly = true;
            this.SourceCancellationDbcComboBoxTbl.FormattingEnabled = true;
            this.SourceCancellationDbcComboBoxTbl.Location = new System.Drawing.Point(147, 55);
            this.SourceCancellationDbcComboBoxTbl.Name = "SourceCancellationDbcComboBoxTbl";
            this.SourceCancellationDbcComboBoxTbl.Size = new System.Drawing.Size(218, 21);
            this.SourceCancellationDbcComboBoxTbl.TabIndex = 2;

            // 
            // BranchVCLibLinkBox
            // 
            this.BranchVCLibLinkBox.AllowDrop = true;
            this.BranchVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BranchVCLibLinkBox.EnteredText = "";
            this.BranchVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.BranchVCLibLinkBox.ForceReadOnly = true;
            this.BranchVCLibLinkBox.Location = new System.Drawing.Point(147, 82);
            this.BranchVCLibLinkBox.Name = "BranchVCLibLinkBox";
            this.BranchVCLibLinkBox.Size = new System.Drawing.Size(218, 20);
            this.BranchVCLibLinkBox.TabIndex = 3;

            // 
            // CancelDateVCLibDateBox
            // 
            this.CancelDateVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CancelDateVCLibDateBox.EditTextInShortDateFromat = true;
            this.CancelDateVCLibDateBox.Location = new System.Drawing.Point(147, 3);
            this.CancelDateVCLibDateBox.Name = "CancelDateVCLibDateBox";
            this.CancelDateVCLibDateBox.Size = new System.Drawing.Size(143, 20);
            this.CancelDateVCLibDateBox.TabIndex = 0;

            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "Дата отмены:";

            // 
            // RefferallDbcTextBox
            // 
            this.RefferallDbcTextBox.ForceReadOnly = true;
            this.RefferallDbcTextBox.Location = new System.Drawing.Point(147, 29);
            this.RefferallDbcTextBox.Name = "RefferallDbcTextBox";
            this.RefferallDbcTextBox.Size = new System.Drawing.Size(143, 20);
            this.RefferallDbcTextBox.TabIndex = 1;

            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "Номер направления:";

            // 
            // DescrLabel
            // 
            this.DescrLabel.AutoSize = true;
            this.DescrLabel.Location = new System.Drawing.Point(3, 138);
            this.DescrLabel.Name = "DescrLabel";
            this.DescrLabel.Size = new System.Drawing.Size(60, 13);
            this.DescrLabel.TabIndex = 34;
            this.DescrLabel.Text = "Описание:";

            // 
            // DescrDbcTextBox
            // 
            this.DescrDbcTextBox.Location = new System.Drawing.Point(147, 135);
            this.DescrDbcTextBox.Multiline = true;
            this.DescrDbcTextBox.Name = "DescrDbcTextBox";
            this.DescrDbcTextBox.Size = new System.Drawing.Size(218, 101);
            this.DescrDbcTextBox.TabIndex = 5;

            // 
            // OrganizationVcLibLinkBox
            // 
            this.OrganizationVcLibLinkBox.AllowDrop = true;
            this.OrganizationVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OrganizationVcLibLinkBox.EnteredText = "";
            this.OrganizationVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OrganizationVcLibLinkBox.ForceReadOnly = true;
            this.OrganizationVcLibLinkBox.Location = new System.Drawing.Point(147, 242);
            this.OrganizationVcLibLinkBox.Name = "OrganizationVcLibLinkBox";
            this.OrganizationVcLibLinkBox.Size = new System.Drawing.Size(218, 20);
            this.OrganizationVcLibLinkBox.TabIndex = 6;

            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 245);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Организация:";

            // 
            // CancelHospitalizationReferralForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DescrLabel);
            this.Controls.Add(this.DescrDbcTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.RefferallDbcTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CancelDateVCLibDateBox);
            this.Controls.Add(this.ReasonCancelLabel);
            this.Controls.Add(this.ReasonCancelDbcComboBoxTbl);
            this.Controls.Add(this.SourceCancellationLabel);
            this.Controls.Add(this.SourceCancellationDbcComboBoxTbl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BranchLabel);
            this.Controls.Add(this.OrganizationVcLibLinkBox);
            this.Controls.Add(this.BranchVCLibLinkBox);
            this.FetchMode = PriteTra.UI.FetchMode.Default;
            this.MaximumSize = new System.Drawing.Size(368, 271);
            this.MinimumSize = new System.Drawing.Size(368, 271);
            this.Name = "CancelHospitalizationReferralForm";
            this.Size = new System.Drawing.Size(368, 271);

            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private PriteTra.UI.DbcComboBoxTbl ReasonCancelDbcComboBoxTbl;
        private PriteTra.UI.DbcComboBoxTbl SourceCancellationDbcComboBoxTbl;
        private PriteTra.UI.VCLibLinkBox BranchVCLibLinkBox;
        private System.Windows.Forms.Label ReasonCancelLabel;
        private System.Windows.Forms.Label SourceCancellationLabel;
        private System.Windows.Forms.Label BranchLabel;
        private PriteTra.UI.VCLibDateBox CancelDateVCLibDateBox;
        private System.Windows.Forms.Label label2;
        private PriteTra.UI.DbcTextBox RefferallDbcTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label DescrLabel;
        private PriteTra.UI.DbcTextBox DescrDbcTextBox;
        private PriteTra.UI.VCLibLinkBox OrganizationVcLibLinkBox;
        private System.Windows.Forms.Label label1;
    }
}
