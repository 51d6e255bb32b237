namespace ISZL.Client
{
    partial class ViolationForm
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
            CodeLabel = new System.Windows.Forms.Label();
            NameLabel = new System.Windows.Forms.Label();
            CodeDbcTextBox = new PriteTra.UI.DbcTextBox();
            NameDbcTextBox = new PriteTra.UI.DbcTextBox();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // 
            // CodeLabel
            // 
            CodeLabel.AutoSize = true;
            CodeLabel.Location = new System.Drawing.Point(12, 10);
            CodeLabel.Name = "CodeLabel";
            CodeLabel.Size = new System.Drawing.Size(29, 13);
            CodeLabel.TabIndex = 0;
            CodeLabel.Text = "Код:";
            // 
            // NameLabel
            // 
            NameLabel.AutoSize = true;
            NameLabel.Location = new System.Drawing.Point(12, 35);
            NameLabel.Name = "NameLabel";
            NameLabel.Size = new System.Drawing.Size(86, 13);
            NameLabel.TabIndex = 2;
            NameLabel.Text = "Наименование:";
            // 
            // CodeDbcTextBox
            // 
            CodeDbcTextBox.Location = new System.Drawing.Point(104, 7);
            CodeDbcTextBox.Name = "CodeDbcTextBox";
            CodeDbcTextBox.Size = new System.Drawing.Size(224, 20);
            CodeDbcTextBox.TabIndex = 1;
            // 
            // NameDbcTextBox
            // 
            NameDbcTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            NameDbcTextBox.Location = new System.Drawing.Point(104, 32);
            NameDbcTextBox.Name = "NameDbcTextBox";
            NameDbcTextBox.Size = new System.Drawing.Size(224, 20);
            NameDbcTextBox.TabIndex = 3;
            // 
            // ViolationForm
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(CodeLabel);
            Controls.Add(CodeDbcTextBox);
            Controls.Add(NameLabel);
            Controls.Add(NameDbcTextBox);
            FetchMode = PriteTra.UI.FetchMode.loadDataObjectNone;
            MinimumSize = new System.Drawing.Size(345, 59);
            Name = "ViolationForm";
            Size = new System.Drawing.Size(345, 59);
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private PriteTra.UI.DbcTextBox CodeDbcTextBox;
        private PriteTra.UI.DbcTextBox NameDbcTextBox;
        private System.Windows.Forms.Label CodeLabel;
        private System.Windows.Forms.Label NameLabel;
    }
}
