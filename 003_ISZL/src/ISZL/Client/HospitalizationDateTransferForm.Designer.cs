namespace ISZL.Client
{
    partial class HospitalizationDateTransferForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.HospTransDateLabel = new System.Windows.Forms.Label();
            this.TransferReasonLabel = new System.Windows.Forms.Label();
            this.TransferReasonDescrLabel = new System.Windows.Forms.Label();
            this.HospTransDateVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.TransferReasonDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.TransferReasonDescrDbcTextBox = new PriteTra.UI.DbcTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // HospTransDateLabel
            // 
            this.HospTransDateLabel.AutoSize = true;
            this.HospTransDateLabel.Location = new System.Drawing.Point(3, 6);
            this.HospTransDateLabel.Name = "HospTransDateLabel";
            this.HospTransDateLabel.Size = new System.Drawing.Size(172, 13);
            this.HospTransDateLabel.TabIndex = 66;
            this.HospTransDateLabel.Text = "Дата переноса госпитализации:";
            // 
            // TransferReasonLabel
            // 
            this.TransferReasonLabel.AutoSize = true;
            this.TransferReasonLabel.Location = new System.Drawing.Point(3, 32);
            this.TransferReasonLabel.Name = "TransferReasonLabel";
            this.TransferReasonLabel.Size = new System.Drawing.Size(104, 13);
            this.TransferReasonLabel.TabIndex = 70;
            this.TransferReasonLabel.Text = "Причина переноса:";
            // 
            // TransferReasonDescrLabel
            // 
            this.TransferReasonDescrLabel.AutoSize = true;
            this.TransferReasonDescrLabel.Location = new System.Drawing.Point(3, 59);
            this.TransferReasonDescrLabel.Name = "TransferReasonDescrLabel";
            this.TransferReasonDescrLabel.Size = new System.Drawing.Size(158, 13);
            this.TransferReasonDescrLabel.TabIndex = 72;
            this.TransferReasonDescrLabel.Text = "Причина переноса(описание):";
            // 
            // HospTransDateVCLibDateBox
            // 
            this.HospTransDateVCLibDateBox.EditTextInShortDateFromat = true;
            this.HospTransDateVCLibDateBox.Location = new System.Drawing.Point(181, 3);
            this.HospTransDateVCLibDateBox.Name = "HospTransDateVCLibDateBox";
            this.HospTransDateVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.HospTransDateVCLibDateBox.TabIndex = 0;
            this.HospTransDateVCLibDateBox.OnEdited += new System.EventHandler(this.HospTransDateVCLibDateBox_OnEdited);
            // 
            // TransferReasonDbcComboBoxTbl
            // 
            this.TransferReasonDbcComboBoxTbl.ChoiceAttributeMode = true;
            this.TransferReasonDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TransferReasonDbcComboBoxTbl.FormattingEnabled = true;
            this.TransferReasonDbcComboBoxTbl.Location = new System.Drawing.Point(181, 29);
            this.TransferReasonDbcComboBoxTbl.Name = "TransferReasonDbcComboBoxTbl";
            this.TransferReasonDbcComboBoxTbl.Size = new System.Drawing.Size(224, 21);
            this.TransferReasonDbcComboBoxTbl.TabIndex = 1;
            // 
            // TransferReasonDescrDbcTextBox
            // 
            this.TransferReasonDescrDbcTextBox.Location = new System.Drawing.Point(181, 56);
            this.TransferReasonDescrDbcTextBox.Multiline = true;
            this.TransferReasonDescrDbcTextBox.Name = "TransferReasonDescrDbcTextBox";
            this.TransferReasonDescrDbcTextBox.Size = new System.Drawing.Size(224, 113);
            this.TransferReasonDescrDbcTextBox.TabIndex = 2;
            // 
            // HospitalizationDateTransferForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.HospTransDateLabel);
            this.Controls.Add(this.HospTransDateVCLibDateBox);
            this.Controls.Add(this.TransferReasonLabel);
            this.Controls.Add(this.TransferReasonDbcComboBoxTbl);
            this.Controls.Add(this.TransferReasonDescrLabel);
            this.Controls.Add(this.TransferReasonDescrDbcTextBox);
            this.FetchMode = PriteTra.UI.FetchMode.Default;
            this.FormSaveBehaviour = PriteTra.UI.SaveBehaviour.Default;
            this.MaximumSize = new System.Drawing.Size(411, 172);
            this.MinimumSize = new System.Drawing.Size(411, 172);
            this.Name = "HospitalizationDateTransferForm";
            this.Size = new System.Drawing.Size(411, 172);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private PriteTra.UI.VCLibDateBox HospTransDateVCLibDateBox;
        private PriteTra.UI.DbcComboBoxTbl TransferReasonDbcComboBoxTbl;
        private PriteTra.UI.DbcTextBox TransferReasonDescrDbcTextBox;
        private System.Windows.Forms.Label HospTransDateLabel;
        private System.Windows.Forms.Label TransferReasonLabel;
        private System.Windows.Forms.Label TransferReasonDescrLabel;
    }
}
