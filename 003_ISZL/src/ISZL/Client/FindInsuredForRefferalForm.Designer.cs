using PriteTra.UI;
using ISZL.Client.CustomControls;

namespace ISZL.Client
{
	partial class FindInsuredForRefferalForm
	{
		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.LpuMainVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
			this.SexLinkBox = new PriteTra.UI.ISZLLinkBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SMOTextBox = new PriteTra.UI.DbcTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.BirthdayVCLibDateBox = new PriteTra.UI.VCLibDateBox();
			this.BirthdayLabel = new System.Windows.Forms.Label();
			this.FatherNameDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.FatherNameLabel = new System.Windows.Forms.Label();
			this.PolisNumberDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.PolisNumberLabel = new System.Windows.Forms.Label();
			this.LastNameDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.LastNameLabel = new System.Windows.Forms.Label();
			this.ENPdbcTextBox = new PriteTra.UI.DbcTextBox();
			this.PolisSerialDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.FirstNameDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.FirstNameLabel = new System.Windows.Forms.Label();
			this.CreateButton = new System.Windows.Forms.Button();
			this.FindButton = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.SearchInsuredTextBox = new SearchInsuredTextBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.label5.Location = new System.Drawing.Point(14, 6);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 16);
			this.label5.TabIndex = 48;
			this.label5.Text = "Поиск";
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.BackColor = System.Drawing.Color.Gainsboro;
			this.groupBox3.Controls.Add(this.LpuMainVCLibLinkBox);
			this.groupBox3.Controls.Add(this.SexLinkBox);
			this.groupBox3.Controls.Add(this.label13);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.SMOTextBox);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.BirthdayVCLibDateBox);
			this.groupBox3.Controls.Add(this.BirthdayLabel);
			this.groupBox3.Controls.Add(this.FatherNameDbcTextBox);
			this.groupBox3.Controls.Add(this.FatherNameLabel);
			this.groupBox3.Controls.Add(this.PolisNumberDbcTextBox);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.PolisNumberLabel);
			this.groupBox3.Controls.Add(this.LastNameDbcTextBox);
			this.groupBox3.Controls.Add(this.LastNameLabel);
			this.groupBox3.Controls.Add(this.ENPdbcTextBox);
			this.groupBox3.Controls.Add(this.PolisSerialDbcTextBox);
			this.groupBox3.Controls.Add(this.FirstNameDbcTextBox);
			this.groupBox3.Controls.Add(this.FirstNameLabel);
			this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.groupBox3.Location = new System.Drawing.Point(3, 48);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(708, 155);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Информация о застрахованном";
			// 
			// LpuMainVCLibLinkBox
			// 
			this.LpuMainVCLibLinkBox.AllowDrop = true;
			this.LpuMainVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LpuMainVCLibLinkBox.EnteredText = "";
			this.LpuMainVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.LpuMainVCLibLinkBox.ForceReadOnly = true;
			this.LpuMainVCLibLinkBox.Location = new System.Drawing.Point(101, 126);
			this.LpuMainVCLibLinkBox.Name = "LpuMainVCLibLinkBox";
			this.LpuMainVCLibLinkBox.Size = new System.Drawing.Size(601, 20);
			this.LpuMainVCLibLinkBox.TabIndex = 71;
            // 
            // SexLinkBox
            // 
            this.SexLinkBox.AllowDrop = true;
            this.SexLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SexLinkBox.EnteredText = "";
            this.SexLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SexLinkBox.ForceReadOnly = true;
            this.SexLinkBox.Location = new System.Drawing.Point(599, 26);
            this.SexLinkBox.Name = "SexLinkBox";
            this.SexLinkBox.Size = new System.Drawing.Size(103, 20);
            this.SexLinkBox.TabIndex = 4;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(566, 29);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(27, 13);
            this.label13.TabIndex = 47;
            this.label13.Text = "Пол";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "Прикрепление:";
            // 
            // SMOTextBox
            // 
            this.SMOTextBox.ForceReadOnly = true;
            this.SMOTextBox.Location = new System.Drawing.Point(101, 100);
            this.SMOTextBox.Name = "SMOTextBox";
            this.SMOTextBox.Size = new System.Drawing.Size(601, 20);
            this.SMOTextBox.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "СМО:";
            // 
            // BirthdayVCLibDateBox
            // 
            this.BirthdayVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BirthdayVCLibDateBox.EditTextInShortDateFromat = true;
            this.BirthdayVCLibDateBox.ForceReadOnly = true;
            this.BirthdayVCLibDateBox.Location = new System.Drawing.Point(457, 26);
            this.BirthdayVCLibDateBox.Name = "BirthdayVCLibDateBox";
            this.BirthdayVCLibDateBox.Size = new System.Drawing.Size(91, 20);
            this.BirthdayVCLibDateBox.TabIndex = 3;
            // 
            // BirthdayLabel
            // 
            this.BirthdayLabel.AutoSize = true;
            this.BirthdayLabel.Location = new System.Drawing.Point(362, 29);
            this.BirthdayLabel.Name = "BirthdayLabel";
            this.BirthdayLabel.Size = new System.Drawing.Size(89, 13);
            this.BirthdayLabel.TabIndex = 28;
            this.BirthdayLabel.Text = "Дата рождения:";
            // 
            // FatherNameDbcTextBox
            // 
            this.FatherNameDbcTextBox.ForceReadOnly = true;
            this.FatherNameDbcTextBox.Location = new System.Drawing.Point(101, 75);
            this.FatherNameDbcTextBox.Name = "FatherNameDbcTextBox";
            this.FatherNameDbcTextBox.Size = new System.Drawing.Size(255, 20);
            this.FatherNameDbcTextBox.TabIndex = 2;
            // 
            // FatherNameLabel
            // 
            this.FatherNameLabel.AutoSize = true;
            this.FatherNameLabel.Location = new System.Drawing.Point(11, 79);
            this.FatherNameLabel.Name = "FatherNameLabel";
            this.FatherNameLabel.Size = new System.Drawing.Size(57, 13);
            this.FatherNameLabel.TabIndex = 24;
            this.FatherNameLabel.Text = "Отчество:";
            // 
            // PolisNumberDbcTextBox
            // 
            this.PolisNumberDbcTextBox.ForceReadOnly = true;
            this.PolisNumberDbcTextBox.Location = new System.Drawing.Point(554, 50);
            this.PolisNumberDbcTextBox.Name = "PolisNumberDbcTextBox";
            this.PolisNumberDbcTextBox.Size = new System.Drawing.Size(148, 20);
            this.PolisNumberDbcTextBox.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(362, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "ЕНП:";
            // 
            // PolisNumberLabel
            // 
            this.PolisNumberLabel.AutoSize = true;
            this.PolisNumberLabel.Location = new System.Drawing.Point(362, 54);
            this.PolisNumberLabel.Name = "PolisNumberLabel";
            this.PolisNumberLabel.Size = new System.Drawing.Size(42, 13);
            this.PolisNumberLabel.TabIndex = 18;
            this.PolisNumberLabel.Text = "Полис:";
            // 
            // LastNameDbcTextBox
            // 
            this.LastNameDbcTextBox.ForceReadOnly = true;
            this.LastNameDbcTextBox.Location = new System.Drawing.Point(101, 26);
            this.LastNameDbcTextBox.Name = "LastNameDbcTextBox";
            this.LastNameDbcTextBox.Size = new System.Drawing.Size(255, 20);
            this.LastNameDbcTextBox.TabIndex = 0;
            // 
            // LastNameLabel
            // 
            this.LastNameLabel.AutoSize = true;
            this.LastNameLabel.Location = new System.Drawing.Point(11, 29);
            this.LastNameLabel.Name = "LastNameLabel";
            this.LastNameLabel.Size = new System.Drawing.Size(59, 13);
            this.LastNameLabel.TabIndex = 22;
            this.LastNameLabel.Text = "Фамилия:";
            // 
            // ENPdbcTextBox
            // 
            this.ENPdbcTextBox.ForceReadOnly = true;
            this.ENPdbcTextBox.Location = new System.Drawing.Point(457, 75);
            this.ENPdbcTextBox.Name = "ENPdbcTextBox";
            this.ENPdbcTextBox.Size = new System.Drawing.Size(245, 20);
            this.ENPdbcTextBox.TabIndex = 7;
            // 
            // PolisSerialDbcTextBox
            // 
            this.PolisSerialDbcTextBox.ForceReadOnly = true;
            this.PolisSerialDbcTextBox.Location = new System.Drawing.Point(457, 51);
            this.PolisSerialDbcTextBox.Name = "PolisSerialDbcTextBox";
            this.PolisSerialDbcTextBox.Size = new System.Drawing.Size(91, 20);
            this.PolisSerialDbcTextBox.TabIndex = 5;
            // 
            // FirstNameDbcTextBox
            // 
            this.FirstNameDbcTextBox.ForceReadOnly = true;
            this.FirstNameDbcTextBox.Location = new System.Drawing.Point(101, 50);
            this.FirstNameDbcTextBox.Name = "FirstNameDbcTextBox";
            this.FirstNameDbcTextBox.Size = new System.Drawing.Size(255, 20);
            this.FirstNameDbcTextBox.TabIndex = 1;
            // 
            // FirstNameLabel
            // 
            this.FirstNameLabel.AutoSize = true;
            this.FirstNameLabel.Location = new System.Drawing.Point(11, 54);
            this.FirstNameLabel.Name = "FirstNameLabel";
            this.FirstNameLabel.Size = new System.Drawing.Size(32, 13);
            this.FirstNameLabel.TabIndex = 20;
            this.FirstNameLabel.Text = "Имя:";
            // 
            // CreateButton
            // 
            this.CreateButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CreateButton.Location = new System.Drawing.Point(3, 211);
            this.CreateButton.Name = "CreateButton";
            this.CreateButton.Size = new System.Drawing.Size(708, 23);
            this.CreateButton.TabIndex = 3;
            this.CreateButton.Text = "Создать направление";
            this.CreateButton.UseVisualStyleBackColor = true;
            this.CreateButton.Click += new System.EventHandler(this.CreateButton_Click);
            // 
            // FindButton
            // 
            this.FindButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FindButton.Location = new System.Drawing.Point(648, 3);
            this.FindButton.Name = "FindButton";
            this.FindButton.Size = new System.Drawing.Size(63, 23);
            this.FindButton.TabIndex = 1;
            this.FindButton.Text = "Найти";
            this.FindButton.UseVisualStyleBackColor = true;
            this.FindButton.Click += new System.EventHandler(this.FindButton_Click);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.DarkBlue;
            this.label6.Location = new System.Drawing.Point(81, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(584, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = "Поиск осуществляется по полису, ФИО (возможен неполный ввод составляющих) или по Ф" +
    "ИО и году рождения";
            // 
            // SearchInsuredTextBox
            // 
            this.SearchInsuredTextBox.Location = new System.Drawing.Point(81, 5);
            this.SearchInsuredTextBox.Name = "SearchInsuredTextBox";
            this.SearchInsuredTextBox.Size = new System.Drawing.Size(554, 20);
            this.SearchInsuredTextBox.TabIndex = 0;
            this.SearchInsuredTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchInsuredTextBox_KeyDown);
            // 
            // FindInsuredForRefferalForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.SearchInsuredTextBox);
            this.Controls.Add(this.FindButton);
            this.Controls.Add(this.CreateButton);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.FetchMode = PriteTra.UI.FetchMode.None;
            this.MaximumSize = new System.Drawing.Size(715, 240);
            this.MinimumSize = new System.Drawing.Size(715, 240);
            this.Name = "FindInsuredForRefferalForm";
            this.Size = new System.Drawing.Size(715, 240);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox3;
		private VCLibDateBox BirthdayVCLibDateBox;
		private System.Windows.Forms.Label BirthdayLabel;
		private DbcTextBox FatherNameDbcTextBox;
		private System.Windows.Forms.Label FatherNameLabel;
		private DbcTextBox LastNameDbcTextBox;
		private System.Windows.Forms.Label LastNameLabel;
		private DbcTextBox FirstNameDbcTextBox;
		private DbcTextBox PolisSerialDbcTextBox;
		private System.Windows.Forms.Label FirstNameLabel;
		private System.Windows.Forms.Label PolisNumberLabel;
		private DbcTextBox PolisNumberDbcTextBox;
		private System.Windows.Forms.Button CreateButton;
		private System.Windows.Forms.Button FindButton;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label1;
		private DbcTextBox SMOTextBox;
		private SearchInsuredTextBox SearchInsuredTextBox;
		private ISZLLinkBox SexLinkBox;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private DbcTextBox ENPdbcTextBox;
        private VCLibLinkBox LpuMainVCLibLinkBox;
	}
}
