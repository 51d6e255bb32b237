namespace ISZL.Client
{
    partial class SchetUslForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchetUslForm));
            this.DATE_INIESDateBox3 = new PriteTra.UI.VCLibDateBox();
            this.Vid_VmeLabel = new System.Windows.Forms.Label();
            this.Vid_VmeDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.UslNameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.IDSERVLabel = new System.Windows.Forms.Label();
            this.LPULabel = new System.Windows.Forms.Label();
            this.LPUDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.DATE_INLabel = new System.Windows.Forms.Label();
            this.DATE_OUTLabel = new System.Windows.Forms.Label();
            this.DSLabel = new System.Windows.Forms.Label();
            this.DSDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.CodeUSLLabel = new System.Windows.Forms.Label();
            this.CodeUsldbcTextBox = new PriteTra.UI.DbcTextBox();
            this.KOL_USLLabel = new System.Windows.Forms.Label();
            this.PRVSLabel = new System.Windows.Forms.Label();
            this.IDSERVIESNumBox = new PriteTra.UI.ISZLNumBox();
            this.DATE_OUTIESDateBox3 = new PriteTra.UI.VCLibDateBox();
            this.KOL_USLIESNumBox = new PriteTra.UI.ISZLNumBox();
            this.PRVSIESLinkBox = new PriteTra.UI.ISZLLinkBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ErrorImageList
            // 
            this.ErrorImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ErrorImageList.ImageStream")));
            this.ErrorImageList.Images.SetKeyName(0, "");
            // 
            // DATE_INIESDateBox3
            // 
            this.DATE_INIESDateBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DATE_INIESDateBox3.EditTextInShortDateFromat = true;
            this.DATE_INIESDateBox3.Location = new System.Drawing.Point(95, 32);
            this.DATE_INIESDateBox3.Name = "DATE_INIESDateBox3";
            this.DATE_INIESDateBox3.Size = new System.Drawing.Size(124, 20);
            this.DATE_INIESDateBox3.TabIndex = 120;
            // 
            // Vid_VmeLabel
            // 
            this.Vid_VmeLabel.AutoSize = true;
            this.Vid_VmeLabel.Location = new System.Drawing.Point(10, 167);
            this.Vid_VmeLabel.Name = "Vid_VmeLabel";
            this.Vid_VmeLabel.Size = new System.Drawing.Size(185, 13);
            this.Vid_VmeLabel.TabIndex = 60;
            this.Vid_VmeLabel.Text = "Вид медицинского вмешательства";
            // 
            // Vid_VmeDbcTextBox
            // 
            this.Vid_VmeDbcTextBox.Location = new System.Drawing.Point(211, 164);
            this.Vid_VmeDbcTextBox.Name = "Vid_VmeDbcTextBox";
            this.Vid_VmeDbcTextBox.Size = new System.Drawing.Size(234, 20);
            this.Vid_VmeDbcTextBox.TabIndex = 61;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 141);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 58;
            this.label1.Text = "Наименование";
            // 
            // UslNameDbcTextBox
            // 
            this.UslNameDbcTextBox.Location = new System.Drawing.Point(101, 138);
            this.UslNameDbcTextBox.Name = "UslNameDbcTextBox";
            this.UslNameDbcTextBox.Size = new System.Drawing.Size(344, 20);
            this.UslNameDbcTextBox.TabIndex = 59;
            // 
            // IDSERVLabel
            // 
            this.IDSERVLabel.AutoSize = true;
            this.IDSERVLabel.Location = new System.Drawing.Point(9, 9);
            this.IDSERVLabel.Name = "IDSERVLabel";
            this.IDSERVLabel.Size = new System.Drawing.Size(80, 13);
            this.IDSERVLabel.TabIndex = 29;
            this.IDSERVLabel.Text = "Номер записи";
            // 
            // LPULabel
            // 
            this.LPULabel.AutoSize = true;
            this.LPULabel.Location = new System.Drawing.Point(225, 9);
            this.LPULabel.Name = "LPULabel";
            this.LPULabel.Size = new System.Drawing.Size(46, 13);
            this.LPULabel.TabIndex = 31;
            this.LPULabel.Text = "Код МО";
            // 
            // LPUDbcTextBox
            // 
            this.LPUDbcTextBox.Location = new System.Drawing.Point(321, 6);
            this.LPUDbcTextBox.Name = "LPUDbcTextBox";
            this.LPUDbcTextBox.Size = new System.Drawing.Size(123, 20);
            this.LPUDbcTextBox.TabIndex = 32;
            // 
            // DATE_INLabel
            // 
            this.DATE_INLabel.AutoSize = true;
            this.DATE_INLabel.Location = new System.Drawing.Point(9, 37);
            this.DATE_INLabel.Name = "DATE_INLabel";
            this.DATE_INLabel.Size = new System.Drawing.Size(71, 13);
            this.DATE_INLabel.TabIndex = 33;
            this.DATE_INLabel.Text = "Дата начала";
            // 
            // DATE_OUTLabel
            // 
            this.DATE_OUTLabel.AutoSize = true;
            this.DATE_OUTLabel.Location = new System.Drawing.Point(225, 35);
            this.DATE_OUTLabel.Name = "DATE_OUTLabel";
            this.DATE_OUTLabel.Size = new System.Drawing.Size(89, 13);
            this.DATE_OUTLabel.TabIndex = 35;
            this.DATE_OUTLabel.Text = "Дата окончания";
            // 
            // DSLabel
            // 
            this.DSLabel.AutoSize = true;
            this.DSLabel.Location = new System.Drawing.Point(9, 64);
            this.DSLabel.Name = "DSLabel";
            this.DSLabel.Size = new System.Drawing.Size(51, 13);
            this.DSLabel.TabIndex = 41;
            this.DSLabel.Text = "Диагноз";
            // 
            // DSDbcTextBox
            // 
            this.DSDbcTextBox.Location = new System.Drawing.Point(95, 58);
            this.DSDbcTextBox.Name = "DSDbcTextBox";
            this.DSDbcTextBox.Size = new System.Drawing.Size(124, 20);
            this.DSDbcTextBox.TabIndex = 42;
            // 
            // CodeUSLLabel
            // 
            this.CodeUSLLabel.AutoSize = true;
            this.CodeUSLLabel.Location = new System.Drawing.Point(9, 91);
            this.CodeUSLLabel.Name = "CodeUSLLabel";
            this.CodeUSLLabel.Size = new System.Drawing.Size(62, 13);
            this.CodeUSLLabel.TabIndex = 43;
            this.CodeUSLLabel.Text = "Код услуги";
            // 
            // CodeUsldbcTextBox
            // 
            this.CodeUsldbcTextBox.Location = new System.Drawing.Point(95, 86);
            this.CodeUsldbcTextBox.Name = "CodeUsldbcTextBox";
            this.CodeUsldbcTextBox.Size = new System.Drawing.Size(124, 20);
            this.CodeUsldbcTextBox.TabIndex = 44;
            // 
            // KOL_USLLabel
            // 
            this.KOL_USLLabel.AutoSize = true;
            this.KOL_USLLabel.Location = new System.Drawing.Point(225, 61);
            this.KOL_USLLabel.Name = "KOL_USLLabel";
            this.KOL_USLLabel.Size = new System.Drawing.Size(66, 13);
            this.KOL_USLLabel.TabIndex = 45;
            this.KOL_USLLabel.Text = "Количество";
            // 
            // PRVSLabel
            // 
            this.PRVSLabel.AutoSize = true;
            this.PRVSLabel.Location = new System.Drawing.Point(10, 119);
            this.PRVSLabel.Name = "PRVSLabel";
            this.PRVSLabel.Size = new System.Drawing.Size(195, 13);
            this.PRVSLabel.TabIndex = 51;
            this.PRVSLabel.Text = "Специальность медработника (V004)";
            // 
            // IDSERVIESNumBox
            // 
            this.IDSERVIESNumBox.Editing = false;
            this.IDSERVIESNumBox.Location = new System.Drawing.Point(95, 6);
            this.IDSERVIESNumBox.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.IDSERVIESNumBox.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.IDSERVIESNumBox.Name = "IDSERVIESNumBox";
            this.IDSERVIESNumBox.Size = new System.Drawing.Size(124, 20);
            this.IDSERVIESNumBox.TabIndex = 121;
            // 
            // DATE_OUTIESDateBox3
            // 
            this.DATE_OUTIESDateBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DATE_OUTIESDateBox3.EditTextInShortDateFromat = true;
            this.DATE_OUTIESDateBox3.Location = new System.Drawing.Point(320, 32);
            this.DATE_OUTIESDateBox3.Name = "DATE_OUTIESDateBox3";
            this.DATE_OUTIESDateBox3.Size = new System.Drawing.Size(124, 20);
            this.DATE_OUTIESDateBox3.TabIndex = 122;
            // 
            // KOL_USLIESNumBox
            // 
            this.KOL_USLIESNumBox.Editing = false;
            this.KOL_USLIESNumBox.Location = new System.Drawing.Point(321, 58);
            this.KOL_USLIESNumBox.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.KOL_USLIESNumBox.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.KOL_USLIESNumBox.Name = "KOL_USLIESNumBox";
            this.KOL_USLIESNumBox.Size = new System.Drawing.Size(124, 20);
            this.KOL_USLIESNumBox.TabIndex = 124;
            // 
            // PRVSIESLinkBox
            // 
            this.PRVSIESLinkBox.AllowDrop = true;
            this.PRVSIESLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PRVSIESLinkBox.EnteredText = "";
            this.PRVSIESLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PRVSIESLinkBox.Location = new System.Drawing.Point(211, 112);
            this.PRVSIESLinkBox.Name = "PRVSIESLinkBox";
            this.PRVSIESLinkBox.Size = new System.Drawing.Size(234, 20);
            this.PRVSIESLinkBox.TabIndex = 127;
            // 
            // SchetUslForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRVSIESLinkBox);
            this.Controls.Add(this.KOL_USLIESNumBox);
            this.Controls.Add(this.DATE_OUTIESDateBox3);
            this.Controls.Add(this.IDSERVIESNumBox);
            this.Controls.Add(this.DATE_INIESDateBox3);
            this.Controls.Add(this.Vid_VmeLabel);
            this.Controls.Add(this.IDSERVLabel);
            this.Controls.Add(this.Vid_VmeDbcTextBox);
            this.Controls.Add(this.PRVSLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.UslNameDbcTextBox);
            this.Controls.Add(this.KOL_USLLabel);
            this.Controls.Add(this.LPULabel);
            this.Controls.Add(this.CodeUsldbcTextBox);
            this.Controls.Add(this.LPUDbcTextBox);
            this.Controls.Add(this.CodeUSLLabel);
            this.Controls.Add(this.DSDbcTextBox);
            this.Controls.Add(this.DSLabel);
            this.Controls.Add(this.DATE_OUTLabel);
            this.Controls.Add(this.DATE_INLabel);
            this.FetchMode = PriteTra.UI.FetchMode.DontFetch;
            this.MaximumSize = new System.Drawing.Size(455, 198);
            this.MinimumSize = new System.Drawing.Size(455, 198);
            this.Name = "SchetUslForm";
            this.Size = new System.Drawing.Size(455, 198);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private PriteTra.UI.VCLibDateBox DATE_INIESDateBox3;
        private System.Windows.Forms.Label Vid_VmeLabel;
        private PriteTra.UI.DbcTextBox Vid_VmeDbcTextBox;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.DbcTextBox UslNameDbcTextBox;
        private System.Windows.Forms.Label IDSERVLabel;
        private System.Windows.Forms.Label LPULabel;
        private PriteTra.UI.DbcTextBox LPUDbcTextBox;
        private System.Windows.Forms.Label DATE_INLabel;
        private System.Windows.Forms.Label DATE_OUTLabel;
        private System.Windows.Forms.Label DSLabel;
        private PriteTra.UI.DbcTextBox DSDbcTextBox;
        private System.Windows.Forms.Label CodeUSLLabel;
        private PriteTra.UI.DbcTextBox CodeUsldbcTextBox;
        private System.Windows.Forms.Label KOL_USLLabel;
        private System.Windows.Forms.Label PRVSLabel;
        private PriteTra.UI.ISZLNumBox IDSERVIESNumBox;
        private PriteTra.UI.VCLibDateBox DATE_OUTIESDateBox3;
        private PriteTra.UI.ISZLNumBox KOL_USLIESNumBox;
        private PriteTra.UI.ISZLLinkBox PRVSIESLinkBox;
    }
}
