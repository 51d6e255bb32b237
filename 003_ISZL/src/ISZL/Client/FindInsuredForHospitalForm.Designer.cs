namespace ISZL.Client
    {
    partial class FindInsuredForHospitalForm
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
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.SMOTextBox = new PriteTra.UI.DbcTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BirthdayVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.BirthdayLabel = new System.Windows.Forms.Label();
            this.FatherNameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.FatherNameLabel = new System.Windows.Forms.Label();
            this.LastNameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.LastNameLabel = new System.Windows.Forms.Label();
            this.PolisSerialLabel = new System.Windows.Forms.Label();
            this.FirstNameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PolisSerialDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.FirstNameLabel = new System.Windows.Forms.Label();
            this.PolisNumberLabel = new System.Windows.Forms.Label();
            this.PolisNumberDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.CreateButton = new System.Windows.Forms.Button();
            this.FindButton = new System.Windows.Forms.Button();
            this.SearchInsuredTextBox = new ISZL.Client.CustomControls.SearchInsuredTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label5.Location = new System.Drawing.Point(3, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 16);
            this.label5.TabIndex = 48;
            this.label5.Text = "Поиск";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.SMOTextBox);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.BirthdayVCLibDateBox);
            this.groupBox3.Controls.Add(this.BirthdayLabel);
            this.groupBox3.Controls.Add(this.FatherNameDbcTextBox);
            this.groupBox3.Controls.Add(this.FatherNameLabel);
            this.groupBox3.Controls.Add(this.LastNameDbcTextBox);
            this.groupBox3.Controls.Add(this.LastNameLabel);
            this.groupBox3.Controls.Add(this.PolisSerialLabel);
            this.groupBox3.Controls.Add(this.FirstNameDbcTextBox);
            this.groupBox3.Controls.Add(this.PolisSerialDbcTextBox);
            this.groupBox3.Controls.Add(this.FirstNameLabel);
            this.groupBox3.Controls.Add(this.PolisNumberLabel);
            this.groupBox3.Controls.Add(this.PolisNumberDbcTextBox);
            this.groupBox3.Location = new System.Drawing.Point(3, 32);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(554, 172);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Информация о застрахованном:";
            // 
            // SMOTextBox
            // 
            this.SMOTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SMOTextBox.ForceReadOnly = true;
            this.SMOTextBox.Location = new System.Drawing.Point(101, 45);
            this.SMOTextBox.Name = "SMOTextBox";
            this.SMOTextBox.Size = new System.Drawing.Size(444, 20);
            this.SMOTextBox.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "СМО:";
            // 
            // BirthdayVCLibDateBox
            // 
            this.BirthdayVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BirthdayVCLibDateBox.EditTextInShortDateFromat = true;
            this.BirthdayVCLibDateBox.ForceReadOnly = true;
            this.BirthdayVCLibDateBox.Location = new System.Drawing.Point(101, 149);
            this.BirthdayVCLibDateBox.Name = "BirthdayVCLibDateBox";
            this.BirthdayVCLibDateBox.Size = new System.Drawing.Size(95, 20);
            this.BirthdayVCLibDateBox.TabIndex = 6;
            // 
            // BirthdayLabel
            // 
            this.BirthdayLabel.AutoSize = true;
            this.BirthdayLabel.Location = new System.Drawing.Point(6, 152);
            this.BirthdayLabel.Name = "BirthdayLabel";
            this.BirthdayLabel.Size = new System.Drawing.Size(89, 13);
            this.BirthdayLabel.TabIndex = 28;
            this.BirthdayLabel.Text = "Дата рождения:";
            // 
            // FatherNameDbcTextBox
            // 
            this.FatherNameDbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FatherNameDbcTextBox.ForceReadOnly = true;
            this.FatherNameDbcTextBox.Location = new System.Drawing.Point(101, 123);
            this.FatherNameDbcTextBox.Name = "FatherNameDbcTextBox";
            this.FatherNameDbcTextBox.Size = new System.Drawing.Size(444, 20);
            this.FatherNameDbcTextBox.TabIndex = 5;
            // 
            // FatherNameLabel
            // 
            this.FatherNameLabel.AutoSize = true;
            this.FatherNameLabel.Location = new System.Drawing.Point(6, 126);
            this.FatherNameLabel.Name = "FatherNameLabel";
            this.FatherNameLabel.Size = new System.Drawing.Size(57, 13);
            this.FatherNameLabel.TabIndex = 24;
            this.FatherNameLabel.Text = "Отчество:";
            // 
            // LastNameDbcTextBox
            // 
            this.LastNameDbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LastNameDbcTextBox.ForceReadOnly = true;
            this.LastNameDbcTextBox.Location = new System.Drawing.Point(101, 71);
            this.LastNameDbcTextBox.Name = "LastNameDbcTextBox";
            this.LastNameDbcTextBox.Size = new System.Drawing.Size(444, 20);
            this.LastNameDbcTextBox.TabIndex = 3;
            // 
            // LastNameLabel
            // 
            this.LastNameLabel.AutoSize = true;
            this.LastNameLabel.Location = new System.Drawing.Point(6, 74);
            this.LastNameLabel.Name = "LastNameLabel";
            this.LastNameLabel.Size = new System.Drawing.Size(59, 13);
            this.LastNameLabel.TabIndex = 22;
            this.LastNameLabel.Text = "Фамилия:";
            // 
            // PolisSerialLabel
            // 
            this.PolisSerialLabel.AutoSize = true;
            this.PolisSerialLabel.Location = new System.Drawing.Point(6, 22);
            this.PolisSerialLabel.Name = "PolisSerialLabel";
            this.PolisSerialLabel.Size = new System.Drawing.Size(80, 13);
            this.PolisSerialLabel.TabIndex = 16;
            this.PolisSerialLabel.Text = "Серия полиса:";
            // 
            // FirstNameDbcTextBox
            // 
            this.FirstNameDbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FirstNameDbcTextBox.ForceReadOnly = true;
            this.FirstNameDbcTextBox.Location = new System.Drawing.Point(101, 97);
            this.FirstNameDbcTextBox.Name = "FirstNameDbcTextBox";
            this.FirstNameDbcTextBox.Size = new System.Drawing.Size(444, 20);
            this.FirstNameDbcTextBox.TabIndex = 4;
            // 
            // PolisSerialDbcTextBox
            // 
            this.PolisSerialDbcTextBox.ForceReadOnly = true;
            this.PolisSerialDbcTextBox.Location = new System.Drawing.Point(101, 19);
            this.PolisSerialDbcTextBox.Name = "PolisSerialDbcTextBox";
            this.PolisSerialDbcTextBox.Size = new System.Drawing.Size(80, 20);
            this.PolisSerialDbcTextBox.TabIndex = 0;
            // 
            // FirstNameLabel
            // 
            this.FirstNameLabel.AutoSize = true;
            this.FirstNameLabel.Location = new System.Drawing.Point(6, 100);
            this.FirstNameLabel.Name = "FirstNameLabel";
            this.FirstNameLabel.Size = new System.Drawing.Size(32, 13);
            this.FirstNameLabel.TabIndex = 20;
            this.FirstNameLabel.Text = "Имя:";
            // 
            // PolisNumberLabel
            // 
            this.PolisNumberLabel.AutoSize = true;
            this.PolisNumberLabel.Location = new System.Drawing.Point(187, 22);
            this.PolisNumberLabel.Name = "PolisNumberLabel";
            this.PolisNumberLabel.Size = new System.Drawing.Size(44, 13);
            this.PolisNumberLabel.TabIndex = 18;
            this.PolisNumberLabel.Text = "Номер:";
            // 
            // PolisNumberDbcTextBox
            // 
            this.PolisNumberDbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PolisNumberDbcTextBox.ForceReadOnly = true;
            this.PolisNumberDbcTextBox.Location = new System.Drawing.Point(237, 19);
            this.PolisNumberDbcTextBox.Name = "PolisNumberDbcTextBox";
            this.PolisNumberDbcTextBox.Size = new System.Drawing.Size(308, 20);
            this.PolisNumberDbcTextBox.TabIndex = 1;
            // 
            // CreateButton
            // 
            this.CreateButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CreateButton.Location = new System.Drawing.Point(3, 207);
            this.CreateButton.Name = "CreateButton";
            this.CreateButton.Size = new System.Drawing.Size(553, 23);
            this.CreateButton.TabIndex = 3;
            this.CreateButton.Text = "Создать госпитализацию";
            this.CreateButton.UseVisualStyleBackColor = true;
            this.CreateButton.Click += new System.EventHandler(this.CreateButton_Click);
            // 
            // FindButton
            // 
            this.FindButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FindButton.Location = new System.Drawing.Point(498, 3);
            this.FindButton.Name = "FindButton";
            this.FindButton.Size = new System.Drawing.Size(58, 23);
            this.FindButton.TabIndex = 1;
            this.FindButton.Text = "Поиск";
            this.FindButton.UseVisualStyleBackColor = true;
            this.FindButton.Click += new System.EventHandler(this.FindButton_Click);
            // 
            // SearchInsuredTextBox
            // 
            this.SearchInsuredTextBox.Location = new System.Drawing.Point(84, 5);
            this.SearchInsuredTextBox.Name = "SearchInsuredTextBox";
            this.SearchInsuredTextBox.Size = new System.Drawing.Size(408, 20);
            this.SearchInsuredTextBox.TabIndex = 0;
            this.SearchInsuredTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchInsuredTextBox_KeyDown);
            // 
            // FindInsuredForHospitalForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.SearchInsuredTextBox);
            this.Controls.Add(this.FindButton);
            this.Controls.Add(this.CreateButton);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label5);
            this.FetchMode = default(PriteTra.UI.FetchMode);
            this.MaximumSize = new System.Drawing.Size(565, 233);
            this.MinimumSize = new System.Drawing.Size(565, 233);
            this.Name = "FindInsuredForHospitalForm";
            this.Size = new System.Drawing.Size(565, 233);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            }

        #endregion

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox3;
        private PriteTra.UI.VCLibDateBox BirthdayVCLibDateBox;
        private System.Windows.Forms.Label BirthdayLabel;
        private PriteTra.UI.DbcTextBox FatherNameDbcTextBox;
        private System.Windows.Forms.Label FatherNameLabel;
        private PriteTra.UI.DbcTextBox LastNameDbcTextBox;
        private System.Windows.Forms.Label LastNameLabel;
        private System.Windows.Forms.Label PolisSerialLabel;
        private PriteTra.UI.DbcTextBox FirstNameDbcTextBox;
        private PriteTra.UI.DbcTextBox PolisSerialDbcTextBox;
        private System.Windows.Forms.Label FirstNameLabel;
        private System.Windows.Forms.Label PolisNumberLabel;
        private PriteTra.UI.DbcTextBox PolisNumberDbcTextBox;
        private System.Windows.Forms.Button CreateButton;
        private System.Windows.Forms.Button FindButton;
        private PriteTra.UI.DbcTextBox SMOTextBox;
        private System.Windows.Forms.Label label1;
        private ISZL.Client.CustomControls.SearchInsuredTextBox SearchInsuredTextBox;
        }
    }
