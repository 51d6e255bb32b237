using PriteTra.UI;

namespace ISZL.Client
{
    partial class CancelHospitalizationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DescrDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.CancelDateVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.ReasonCancelDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.BranchVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.SourceCancellationDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.OrganizationVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.DivisionVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            DescrLabel = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            ReasonCancelLabel = new System.Windows.Forms.Label();
            SourceCancellationLabel = new System.Windows.Forms.Label();
            BranchLabel = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // DescrLabel
            // 
            DescrLabel.AutoSize = true;
            DescrLabel.Location = new System.Drawing.Point(3, 139);
            DescrLabel.Name = "DescrLabel";
            DescrLabel.Size = new System.Drawing.Size(60, 13);
            DescrLabel.TabIndex = 48;
            DescrLabel.Text = "Описание:";
            // 
            // DescrDbcTextBox
            // 
            this.DescrDbcTextBox.Location = new System.Drawing.Point(147, 136);
            this.DescrDbcTextBox.Multiline = true;
            this.DescrDbcTextBox.Name = "DescrDbcTextBox";
            this.DescrDbcTextBox.Size = new System.Drawing.Size(218, 101);
            this.DescrDbcTextBox.TabIndex = 5;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 7);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(78, 13);
            label2.TabIndex = 46;
            label2.Text = "Дата отмены:";
            // 
            // CancelDateVCLibDateBox
            // 
            this.CancelDateVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CancelDateVCLibDateBox.EditTextInShortDateFromat = true;
            this.CancelDateVCLibDateBox.Location = new System.Drawing.Point(147, 4);
            this.CancelDateVCLibDateBox.Name = "CancelDateVCLibDateBox";
            this.CancelDateVCLibDateBox.Size = new System.Drawing.Size(143, 20);
            this.CancelDateVCLibDateBox.TabIndex = 0;
            // 
            // ReasonCancelLabel
            // 
            ReasonCancelLabel.AutoSize = true;
            ReasonCancelLabel.Location = new System.Drawing.Point(3, 112);
            ReasonCancelLabel.Name = "ReasonCancelLabel";
            ReasonCancelLabel.Size = new System.Drawing.Size(95, 13);
            ReasonCancelLabel.TabIndex = 37;
            ReasonCancelLabel.Text = "Причина отмены:";
            // 
            // ReasonCancelDbcComboBoxTbl
            // 
            this.ReasonCancelDbcComboBoxTbl.ChoiceAttributeMode = true;
            this.ReasonCancelDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ReasonCancelDbcComboBoxTbl.FormattingEnabled = true;
            this.ReasonCancelDbcComboBoxTbl.Location = new System.Drawing.Point(147, 109);
            this.ReasonCancelDbcComboBoxTbl.Name = "ReasonCancelDbcComboBoxTbl";
            this.ReasonCancelDbcComboBoxTbl.Size = new System.Drawing.Size(218, 21);
            this.ReasonCancelDbcComboBoxTbl.TabIndex = 4;
            // 
            // SourceCancellationLabel
            // 
            SourceCancellationLabel.AutoSize = true;
            SourceCancellationLabel.Location = new System.Drawing.Point(3, 33);
            SourceCancellationLabel.Name = "SourceCancellationLabel";
            SourceCancellationLabel.Size = new System.Drawing.Size(138, 13);
            SourceCancellationLabel.TabIndex = 39;
            SourceCancellationLabel.Text = "Источник аннулирования:";
            // 
            // SourceCancellationDbcComboBoxTbl
            // 
            this.SourceCancellationDbcComboBoxTbl.ChoiceAttributeMode = true;
            this.SourceCancellationDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceCancellationDbcComboBoxTbl.FormattingEnabled = true;
            this.SourceCancellationDbcComboBoxTbl.Location = new System.Drawing.Point(147, 30);
            this.SourceCancellationDbcComboBoxTbl.Name = "SourceCancellationDbcComboBoxTbl";
            this.SourceCancellationDbcComboBoxTbl.Size = new System.Drawing.Size(218, 21);
            this.SourceCancellationDbcComboBoxTbl.TabIndex = 1;
            // 
            // BranchLabel
            // 
            BranchLabel.AutoSize = true;
            BranchLabel.Location = new System.Drawing.Point(3, 86);
            BranchLabel.Name = "BranchLabel";
            BranchLabel.Size = new System.Drawing.Size(90, 13);
            BranchLabel.TabIndex = 44;
            BranchLabel.Text = "Подразделение:";
            // 
            // BranchVCLibLinkBox
            // 
            this.BranchVCLibLinkBox.AllowDrop = true;
            this.BranchVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BranchVCLibLinkBox.EnteredText = "";
            this.BranchVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.BranchVCLibLinkBox.ForceReadOnly = true;
            this.BranchVCLibLinkBox.Location = new System.Drawing.Point(147, 83);
            this.BranchVCLibLinkBox.Name = "BranchVCLibLinkBox";
            this.BranchVCLibLinkBox.Size = new System.Drawing.Size(218, 20);
            this.BranchVCLibLinkBox.TabIndex = 3;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 246);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(77, 13);
            label1.TabIndex = 50;
            label1.Text = "Организация:";
            // 
            // OrganizationVcLibLinkBox
            // 
            this.OrganizationVcLibLinkBox.AllowDrop = true;
            this.OrganizationVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.OrganizationVcLibLinkBox.EnteredText = "";
            this.OrganizationVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OrganizationVcLibLinkBox.ForceReadOnly = true;
            this.OrganizationVcLibLinkBox.Location = new System.Drawing.Point(147, 243);
            this.OrganizationVcLibLinkBox.Name = "OrganizationVcLibLinkBox";
            this.OrganizationVcLibLinkBox.Size = new System.Drawing.Size(218, 20);
            this.OrganizationVcLibLinkBox.TabIndex = 6;
            // 
            // DivisionVcLibLinkBox
            // 
            this.DivisionVcLibLinkBox.AllowDrop = true;
            this.DivisionVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DivisionVcLibLinkBox.EnteredText = "";
            this.DivisionVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DivisionVcLibLinkBox.ForceReadOnly = true;
            this.DivisionVcLibLinkBox.Location = new System.Drawing.Point(147, 57);
            this.DivisionVcLibLinkBox.Name = "DivisionVcLibLinkBox";
            this.DivisionVcLibLinkBox.Size = new System.Drawing.Size(218, 20);
            this.DivisionVcLibLinkBox.TabIndex = 2;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 60);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(65, 13);
            label3.TabIndex = 44;
            label3.Text = "Отделение:";
            // 
            // CancelHospitalizationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(label1);
            this.Controls.Add(this.OrganizationVcLibLinkBox);
            this.Controls.Add(DescrLabel);
            this.Controls.Add(this.DescrDbcTextBox);
            this.Controls.Add(label2);
            this.Controls.Add(this.CancelDateVCLibDateBox);
            this.Controls.Add(ReasonCancelLabel);
            this.Controls.Add(this.ReasonCancelDbcComboBoxTbl);
            this.Controls.Add(SourceCancellationLabel);
            this.Controls.Add(this.SourceCancellationDbcComboBoxTbl);
            this.Controls.Add(label3);
            this.Controls.Add(BranchLabel);
            this.Controls.Add(this.DivisionVcLibLinkBox);
            this.Controls.Add(this.BranchVCLibLinkBox);
            this.FetchMode = PriteTra.UI.FetchMode.Selected;
            this.MaximumSize = new System.Drawing.Size(370, 271);
            this.MinimumSize = new System.Drawing.Size(370, 271);
            this.Name = "CancelHospitalizationForm";
            this.Size = new System.Drawing.Size(370, 271);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label DescrLabel;
        private DbcTextBox DescrDbcTextBox;
        private System.Windows.Forms.Label label2;
        private VCLibDateBox CancelDateVCLibDateBox;
        private System.Windows.Forms.Label ReasonCancelLabel;
        private DbcComboBoxTbl ReasonCancelDbcComboBoxTbl;
        private System.Windows.Forms.Label SourceCancellationLabel;
        private System.Windows.Forms.Label BranchLabel;
        private VCLibLinkBox BranchVCLibLinkBox;
        private DbcComboBoxTbl SourceCancellationDbcComboBoxTbl;        
        private System.Windows.Forms.Label label1;
        private VCLibLinkBox OrganizationVcLibLinkBox;
        private VCLibLinkBox DivisionVcLibLinkBox;
        private System.Windows.Forms.Label label3;
    }
}
