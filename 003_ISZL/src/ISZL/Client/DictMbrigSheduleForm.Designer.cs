namespace ISZL.Client
{
    partial class DictMbrigSheduleForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DateLabel = new System.Windows.Forms.Label();
            this.DoctorFIOLabel = new System.Windows.Forms.Label();
            this.DoctorSpLabel = new System.Windows.Forms.Label();
            this.F003MoLabel = new System.Windows.Forms.Label();
            this.NasPunktLabel = new System.Windows.Forms.Label();
            this.PhoneLabel = new System.Windows.Forms.Label();
            this.RaionLabel = new System.Windows.Forms.Label();
            this.TimeLabel = new System.Windows.Forms.Label();
            this.DateVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.DoctorFIODbcTextBox = new PriteTra.UI.DbcTextBox();
            this.DoctorSpDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.F003MoVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.NasPunktDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PhoneDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.RaionDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.TimeDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // DateLabel
            // 
            this.DateLabel.AutoSize = true;
            this.DateLabel.Location = new System.Drawing.Point(5, 49);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Size = new System.Drawing.Size(77, 13);
            this.DateLabel.TabIndex = 0;
            this.DateLabel.Text = "Дата выезда:";
            // 
            // DoctorFIOLabel
            // 
            this.DoctorFIOLabel.AutoSize = true;
            this.DoctorFIOLabel.Location = new System.Drawing.Point(10, 26);
            this.DoctorFIOLabel.Name = "DoctorFIOLabel";
            this.DoctorFIOLabel.Size = new System.Drawing.Size(37, 13);
            this.DoctorFIOLabel.TabIndex = 2;
            this.DoctorFIOLabel.Text = "ФИО:";
            // 
            // DoctorSpLabel
            // 
            this.DoctorSpLabel.AutoSize = true;
            this.DoctorSpLabel.Location = new System.Drawing.Point(10, 48);
            this.DoctorSpLabel.Name = "DoctorSpLabel";
            this.DoctorSpLabel.Size = new System.Drawing.Size(88, 13);
            this.DoctorSpLabel.TabIndex = 4;
            this.DoctorSpLabel.Text = "Специальность:";
            // 
            // F003MoLabel
            // 
            this.F003MoLabel.AutoSize = true;
            this.F003MoLabel.Location = new System.Drawing.Point(6, 23);
            this.F003MoLabel.Name = "F003MoLabel";
            this.F003MoLabel.Size = new System.Drawing.Size(99, 13);
            this.F003MoLabel.TabIndex = 6;
            this.F003MoLabel.Text = "Мед.организация:";
            // 
            // NasPunktLabel
            // 
            this.NasPunktLabel.AutoSize = true;
            this.NasPunktLabel.Location = new System.Drawing.Point(10, 48);
            this.NasPunktLabel.Name = "NasPunktLabel";
            this.NasPunktLabel.Size = new System.Drawing.Size(41, 13);
            this.NasPunktLabel.TabIndex = 8;
            this.NasPunktLabel.Text = "Адрес:";
            // 
            // PhoneLabel
            // 
            this.PhoneLabel.AutoSize = true;
            this.PhoneLabel.Location = new System.Drawing.Point(10, 74);
            this.PhoneLabel.Name = "PhoneLabel";
            this.PhoneLabel.Size = new System.Drawing.Size(55, 13);
            this.PhoneLabel.TabIndex = 10;
            this.PhoneLabel.Text = "Телефон:";
            // 
            // RaionLabel
            // 
            this.RaionLabel.AutoSize = true;
            this.RaionLabel.Location = new System.Drawing.Point(10, 22);
            this.RaionLabel.Name = "RaionLabel";
            this.RaionLabel.Size = new System.Drawing.Size(41, 13);
            this.RaionLabel.TabIndex = 12;
            this.RaionLabel.Text = "Район:";
            // 
            // TimeLabel
            // 
            this.TimeLabel.AutoSize = true;
            this.TimeLabel.Location = new System.Drawing.Point(10, 74);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Size = new System.Drawing.Size(84, 13);
            this.TimeLabel.TabIndex = 14;
            this.TimeLabel.Text = "Время приема:";
            // 
            // DateVCLibDateBox
            // 
            this.DateVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DateVCLibDateBox.EditTextInShortDateFromat = true;
            this.DateVCLibDateBox.Location = new System.Drawing.Point(127, 45);
            this.DateVCLibDateBox.Name = "DateVCLibDateBox";
            this.DateVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateVCLibDateBox.TabIndex = 2;
            // 
            // DoctorFIODbcTextBox
            // 
            this.DoctorFIODbcTextBox.Location = new System.Drawing.Point(119, 19);
            this.DoctorFIODbcTextBox.Name = "DoctorFIODbcTextBox";
            this.DoctorFIODbcTextBox.Size = new System.Drawing.Size(370, 20);
            this.DoctorFIODbcTextBox.TabIndex = 0;
            // 
            // DoctorSpDbcTextBox
            // 
            this.DoctorSpDbcTextBox.Location = new System.Drawing.Point(119, 45);
            this.DoctorSpDbcTextBox.Name = "DoctorSpDbcTextBox";
            this.DoctorSpDbcTextBox.Size = new System.Drawing.Size(370, 20);
            this.DoctorSpDbcTextBox.TabIndex = 1;
            // 
            // F003MoVCLibLinkBox
            // 
            this.F003MoVCLibLinkBox.AllowDrop = true;
            this.F003MoVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.F003MoVCLibLinkBox.EnteredText = "";
            this.F003MoVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.F003MoVCLibLinkBox.ForceReadOnly = true;
            this.F003MoVCLibLinkBox.Location = new System.Drawing.Point(127, 19);
            this.F003MoVCLibLinkBox.Name = "F003MoVCLibLinkBox";
            this.F003MoVCLibLinkBox.Size = new System.Drawing.Size(370, 20);
            this.F003MoVCLibLinkBox.TabIndex = 1;
            // 
            // NasPunktDbcTextBox
            // 
            this.NasPunktDbcTextBox.Location = new System.Drawing.Point(119, 45);
            this.NasPunktDbcTextBox.Name = "NasPunktDbcTextBox";
            this.NasPunktDbcTextBox.Size = new System.Drawing.Size(370, 20);
            this.NasPunktDbcTextBox.TabIndex = 1;
            // 
            // PhoneDbcTextBox
            // 
            this.PhoneDbcTextBox.Location = new System.Drawing.Point(119, 71);
            this.PhoneDbcTextBox.Name = "PhoneDbcTextBox";
            this.PhoneDbcTextBox.Size = new System.Drawing.Size(370, 20);
            this.PhoneDbcTextBox.TabIndex = 2;
            // 
            // RaionDbcTextBox
            // 
            this.RaionDbcTextBox.Location = new System.Drawing.Point(119, 19);
            this.RaionDbcTextBox.Name = "RaionDbcTextBox";
            this.RaionDbcTextBox.Size = new System.Drawing.Size(370, 20);
            this.RaionDbcTextBox.TabIndex = 0;
            // 
            // TimeDbcTextBox
            // 
            this.TimeDbcTextBox.Location = new System.Drawing.Point(119, 71);
            this.TimeDbcTextBox.Name = "TimeDbcTextBox";
            this.TimeDbcTextBox.Size = new System.Drawing.Size(370, 20);
            this.TimeDbcTextBox.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.DateVCLibDateBox);
            this.groupBox1.Controls.Add(this.DateLabel);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.F003MoLabel);
            this.groupBox1.Controls.Add(this.F003MoVCLibLinkBox);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(509, 289);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.RaionLabel);
            this.groupBox3.Controls.Add(this.TimeDbcTextBox);
            this.groupBox3.Controls.Add(this.TimeLabel);
            this.groupBox3.Controls.Add(this.NasPunktDbcTextBox);
            this.groupBox3.Controls.Add(this.NasPunktLabel);
            this.groupBox3.Controls.Add(this.RaionDbcTextBox);
            this.groupBox3.Location = new System.Drawing.Point(8, 176);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(495, 103);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Населенный пункт";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.DoctorFIOLabel);
            this.groupBox2.Controls.Add(this.DoctorSpDbcTextBox);
            this.groupBox2.Controls.Add(this.DoctorSpLabel);
            this.groupBox2.Controls.Add(this.PhoneDbcTextBox);
            this.groupBox2.Controls.Add(this.PhoneLabel);
            this.groupBox2.Controls.Add(this.DoctorFIODbcTextBox);
            this.groupBox2.Location = new System.Drawing.Point(8, 71);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(495, 99);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ответственное лицо";
            // 
            // DictMbrigSheduleForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.FetchMode = PriteTra.UI.FetchMode.Default;
            this.MaximumSize = new System.Drawing.Size(519, 298);
            this.MinimumSize = new System.Drawing.Size(519, 298);
            this.Name = "DictMbrigSheduleForm";
            this.Size = new System.Drawing.Size(519, 298);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private PriteTra.UI.VCLibDateBox DateVCLibDateBox;
        private PriteTra.UI.DbcTextBox DoctorFIODbcTextBox;
        private PriteTra.UI.DbcTextBox DoctorSpDbcTextBox;
        private PriteTra.UI.VCLibLinkBox F003MoVCLibLinkBox;
        private PriteTra.UI.DbcTextBox NasPunktDbcTextBox;
        private PriteTra.UI.DbcTextBox PhoneDbcTextBox;
        private PriteTra.UI.DbcTextBox RaionDbcTextBox;
        private PriteTra.UI.DbcTextBox TimeDbcTextBox;
        private System.Windows.Forms.Label DateLabel;
        private System.Windows.Forms.Label DoctorFIOLabel;
        private System.Windows.Forms.Label DoctorSpLabel;
        private System.Windows.Forms.Label F003MoLabel;
        private System.Windows.Forms.Label NasPunktLabel;
        private System.Windows.Forms.Label PhoneLabel;
        private System.Windows.Forms.Label RaionLabel;
        private System.Windows.Forms.Label TimeLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
