namespace ISZL.Client
{
    partial class DictInsuranceAgentForm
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
            this.components = new System.ComponentModel.Container();
            this.CodeInsuranceAgentLabel = new System.Windows.Forms.Label();
            this.DegreeLabel = new System.Windows.Forms.Label();
            this.FIOLabel = new System.Windows.Forms.Label();
            this.NumberCertificateLabel = new System.Windows.Forms.Label();
            this.NumberOfHoursLabel = new System.Windows.Forms.Label();
            this.PhoneLabel = new System.Windows.Forms.Label();
            this.PlaceOfStudyLabel = new System.Windows.Forms.Label();
            this.PostSPLabel = new System.Windows.Forms.Label();
            this.CodeInsuranceAgentDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.DegreeDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.FIODbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NumberCertificateDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NumberOfHoursDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PhoneDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PlaceOfStudyDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PostSPDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.DictServiceMosDbcListView2 = new PriteTra.UI.DbcListView2();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.OrgIszlLinkBox = new PriteTra.UI.ISZLLinkBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.DeleteDictServiceMoLinkLabel = new System.Windows.Forms.LinkLabel();
            this.InsertDictServiceMoLinkLabel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // CodeInsuranceAgentLabel
            // 
            this.CodeInsuranceAgentLabel.AutoSize = true;
            this.CodeInsuranceAgentLabel.Location = new System.Drawing.Point(6, 74);
            this.CodeInsuranceAgentLabel.Name = "CodeInsuranceAgentLabel";
            this.CodeInsuranceAgentLabel.Size = new System.Drawing.Size(29, 13);
            this.CodeInsuranceAgentLabel.TabIndex = 0;
            this.CodeInsuranceAgentLabel.Text = "Код:";
            // 
            // DegreeLabel
            // 
            this.DegreeLabel.AutoSize = true;
            this.DegreeLabel.Location = new System.Drawing.Point(203, 74);
            this.DegreeLabel.Name = "DegreeLabel";
            this.DegreeLabel.Size = new System.Drawing.Size(54, 13);
            this.DegreeLabel.TabIndex = 2;
            this.DegreeLabel.Text = "Уровень:";
            // 
            // FIOLabel
            // 
            this.FIOLabel.AutoSize = true;
            this.FIOLabel.Location = new System.Drawing.Point(6, 22);
            this.FIOLabel.Name = "FIOLabel";
            this.FIOLabel.Size = new System.Drawing.Size(37, 13);
            this.FIOLabel.TabIndex = 4;
            this.FIOLabel.Text = "ФИО:";
            // 
            // NumberCertificateLabel
            // 
            this.NumberCertificateLabel.AutoSize = true;
            this.NumberCertificateLabel.Location = new System.Drawing.Point(6, 27);
            this.NumberCertificateLabel.Name = "NumberCertificateLabel";
            this.NumberCertificateLabel.Size = new System.Drawing.Size(228, 13);
            this.NumberCertificateLabel.TabIndex = 6;
            this.NumberCertificateLabel.Text = "№ удостоверения о прохождении обучения:";
            // 
            // NumberOfHoursLabel
            // 
            this.NumberOfHoursLabel.AutoSize = true;
            this.NumberOfHoursLabel.Location = new System.Drawing.Point(6, 81);
            this.NumberOfHoursLabel.Name = "NumberOfHoursLabel";
            this.NumberOfHoursLabel.Size = new System.Drawing.Size(101, 13);
            this.NumberOfHoursLabel.TabIndex = 8;
            this.NumberOfHoursLabel.Text = "Количество часов:";
            // 
            // PhoneLabel
            // 
            this.PhoneLabel.AutoSize = true;
            this.PhoneLabel.Location = new System.Drawing.Point(6, 126);
            this.PhoneLabel.Name = "PhoneLabel";
            this.PhoneLabel.Size = new System.Drawing.Size(55, 13);
            this.PhoneLabel.TabIndex = 10;
            this.PhoneLabel.Text = "Телефон:";
            // 
            // PlaceOfStudyLabel
            // 
            this.PlaceOfStudyLabel.AutoSize = true;
            this.PlaceOfStudyLabel.Location = new System.Drawing.Point(6, 55);
            this.PlaceOfStudyLabel.Name = "PlaceOfStudyLabel";
            this.PlaceOfStudyLabel.Size = new System.Drawing.Size(91, 13);
            this.PlaceOfStudyLabel.TabIndex = 12;
            this.PlaceOfStudyLabel.Text = "Место обучения:";
            // 
            // PostSPLabel
            // 
            this.PostSPLabel.AutoSize = true;
            this.PostSPLabel.Location = new System.Drawing.Point(6, 100);
            this.PostSPLabel.Name = "PostSPLabel";
            this.PostSPLabel.Size = new System.Drawing.Size(68, 13);
            this.PostSPLabel.TabIndex = 14;
            this.PostSPLabel.Text = "Должность:";
            // 
            // CodeInsuranceAgentDbcTextBox
            // 
            this.CodeInsuranceAgentDbcTextBox.Location = new System.Drawing.Point(89, 71);
            this.CodeInsuranceAgentDbcTextBox.Name = "CodeInsuranceAgentDbcTextBox";
            this.CodeInsuranceAgentDbcTextBox.Size = new System.Drawing.Size(90, 20);
            this.CodeInsuranceAgentDbcTextBox.TabIndex = 2;
            // 
            // DegreeDbcComboBoxTbl
            // 
            this.DegreeDbcComboBoxTbl.ChoiceAttributeMode = true;
            this.DegreeDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DegreeDbcComboBoxTbl.FormattingEnabled = true;
            this.DegreeDbcComboBoxTbl.Location = new System.Drawing.Point(281, 71);
            this.DegreeDbcComboBoxTbl.Name = "DegreeDbcComboBoxTbl";
            this.DegreeDbcComboBoxTbl.Size = new System.Drawing.Size(98, 21);
            this.DegreeDbcComboBoxTbl.TabIndex = 3;
            // 
            // FIODbcTextBox
            // 
            this.FIODbcTextBox.Location = new System.Drawing.Point(89, 19);
            this.FIODbcTextBox.Name = "FIODbcTextBox";
            this.FIODbcTextBox.Size = new System.Drawing.Size(290, 20);
            this.FIODbcTextBox.TabIndex = 0;
            // 
            // NumberCertificateDbcTextBox
            // 
            this.NumberCertificateDbcTextBox.Location = new System.Drawing.Point(247, 24);
            this.NumberCertificateDbcTextBox.Name = "NumberCertificateDbcTextBox";
            this.NumberCertificateDbcTextBox.Size = new System.Drawing.Size(132, 20);
            this.NumberCertificateDbcTextBox.TabIndex = 0;
            // 
            // NumberOfHoursDbcTextBox
            // 
            this.NumberOfHoursDbcTextBox.Location = new System.Drawing.Point(126, 78);
            this.NumberOfHoursDbcTextBox.Name = "NumberOfHoursDbcTextBox";
            this.NumberOfHoursDbcTextBox.Size = new System.Drawing.Size(253, 20);
            this.NumberOfHoursDbcTextBox.TabIndex = 2;
            // 
            // PhoneDbcTextBox
            // 
            this.PhoneDbcTextBox.Location = new System.Drawing.Point(89, 124);
            this.PhoneDbcTextBox.Name = "PhoneDbcTextBox";
            this.PhoneDbcTextBox.Size = new System.Drawing.Size(290, 20);
            this.PhoneDbcTextBox.TabIndex = 5;
            // 
            // PlaceOfStudyDbcTextBox
            // 
            this.PlaceOfStudyDbcTextBox.Location = new System.Drawing.Point(126, 52);
            this.PlaceOfStudyDbcTextBox.Name = "PlaceOfStudyDbcTextBox";
            this.PlaceOfStudyDbcTextBox.Size = new System.Drawing.Size(253, 20);
            this.PlaceOfStudyDbcTextBox.TabIndex = 1;
            // 
            // PostSPDbcTextBox
            // 
            this.PostSPDbcTextBox.Location = new System.Drawing.Point(89, 98);
            this.PostSPDbcTextBox.Name = "PostSPDbcTextBox";
            this.PostSPDbcTextBox.Size = new System.Drawing.Size(290, 20);
            this.PostSPDbcTextBox.TabIndex = 4;
            // 
            // DictServiceMosDbcListView2
            // 
            this.DictServiceMosDbcListView2.CanOpenObjects = true;
            this.DictServiceMosDbcListView2.ForceReadOnly = false;
            this.DictServiceMosDbcListView2.FullRowSelect = true;
            this.DictServiceMosDbcListView2.GridLines = true;
            this.DictServiceMosDbcListView2.HideSelection = false;
            this.DictServiceMosDbcListView2.Location = new System.Drawing.Point(6, 30);
            this.DictServiceMosDbcListView2.Name = "DictServiceMosDbcListView2";
            this.DictServiceMosDbcListView2.SelectedObject = null;
            this.DictServiceMosDbcListView2.ShowItemToolTips = true;
            this.DictServiceMosDbcListView2.Size = new System.Drawing.Size(373, 167);
            this.DictServiceMosDbcListView2.StyleType = null;
            this.DictServiceMosDbcListView2.TabIndex = 0;
            this.DictServiceMosDbcListView2.UseCompatibleStateImageBehavior = false;
            this.DictServiceMosDbcListView2.View = System.Windows.Forms.View.Details;
            this.DictServiceMosDbcListView2.OnAdd += new PriteTra.UI.DbcListViewCancelEventHandler(this.DictServiceMosDbcListView2_OnAdd);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.OrgIszlLinkBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.FIOLabel);
            this.groupBox1.Controls.Add(this.DegreeLabel);
            this.groupBox1.Controls.Add(this.CodeInsuranceAgentLabel);
            this.groupBox1.Controls.Add(this.DegreeDbcComboBoxTbl);
            this.groupBox1.Controls.Add(this.FIODbcTextBox);
            this.groupBox1.Controls.Add(this.PhoneDbcTextBox);
            this.groupBox1.Controls.Add(this.PhoneLabel);
            this.groupBox1.Controls.Add(this.CodeInsuranceAgentDbcTextBox);
            this.groupBox1.Controls.Add(this.PostSPLabel);
            this.groupBox1.Controls.Add(this.PostSPDbcTextBox);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(385, 153);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Основное";
            // 
            // OrgIszlLinkBox
            // 
            this.OrgIszlLinkBox.AllowDrop = true;
            this.OrgIszlLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.OrgIszlLinkBox.EnteredText = "";
            this.OrgIszlLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OrgIszlLinkBox.Location = new System.Drawing.Point(89, 45);
            this.OrgIszlLinkBox.Name = "OrgIszlLinkBox";
            this.OrgIszlLinkBox.Size = new System.Drawing.Size(290, 20);
            this.OrgIszlLinkBox.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Организация:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.NumberCertificateLabel);
            this.groupBox2.Controls.Add(this.NumberCertificateDbcTextBox);
            this.groupBox2.Controls.Add(this.PlaceOfStudyLabel);
            this.groupBox2.Controls.Add(this.NumberOfHoursLabel);
            this.groupBox2.Controls.Add(this.PlaceOfStudyDbcTextBox);
            this.groupBox2.Controls.Add(this.NumberOfHoursDbcTextBox);
            this.groupBox2.Location = new System.Drawing.Point(3, 162);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(385, 112);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Квалификация";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.DictServiceMosDbcListView2);
            this.groupBox3.Controls.Add(this.DeleteDictServiceMoLinkLabel);
            this.groupBox3.Controls.Add(this.InsertDictServiceMoLinkLabel);
            this.groupBox3.Location = new System.Drawing.Point(3, 280);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(385, 203);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "МО обслуживания";
            // 
            // DeleteDictServiceMoLinkLabel
            // 
            this.DeleteDictServiceMoLinkLabel.AutoSize = true;
            this.DeleteDictServiceMoLinkLabel.Location = new System.Drawing.Point(329, 13);
            this.DeleteDictServiceMoLinkLabel.Name = "DeleteDictServiceMoLinkLabel";
            this.DeleteDictServiceMoLinkLabel.Size = new System.Drawing.Size(50, 13);
            this.DeleteDictServiceMoLinkLabel.TabIndex = 22;
            this.DeleteDictServiceMoLinkLabel.TabStop = true;
            this.DeleteDictServiceMoLinkLabel.Text = "Удалить";
            // 
            // InsertDictServiceMoLinkLabel
            // 
            this.InsertDictServiceMoLinkLabel.AutoSize = true;
            this.InsertDictServiceMoLinkLabel.Location = new System.Drawing.Point(266, 13);
            this.InsertDictServiceMoLinkLabel.Name = "InsertDictServiceMoLinkLabel";
            this.InsertDictServiceMoLinkLabel.Size = new System.Drawing.Size(57, 13);
            this.InsertDictServiceMoLinkLabel.TabIndex = 21;
            this.InsertDictServiceMoLinkLabel.TabStop = true;
            this.InsertDictServiceMoLinkLabel.Text = "Добавить";
            // 
            // DictInsuranceAgentForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.FetchMode = PriteTra.UI.FetchMode.ToRead;
            this.MaximumSize = new System.Drawing.Size(393, 485);
            this.MinimumSize = new System.Drawing.Size(393, 485);
            this.Name = "DictInsuranceAgentForm";
            this.Size = new System.Drawing.Size(393, 485);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private PriteTra.UI.DbcTextBox CodeInsuranceAgentDbcTextBox;
        private PriteTra.UI.DbcComboBoxTbl DegreeDbcComboBoxTbl;
        private PriteTra.UI.DbcTextBox FIODbcTextBox;
        private PriteTra.UI.DbcTextBox NumberCertificateDbcTextBox;
        private PriteTra.UI.DbcTextBox NumberOfHoursDbcTextBox;
        private PriteTra.UI.DbcTextBox PhoneDbcTextBox;
        private PriteTra.UI.DbcTextBox PlaceOfStudyDbcTextBox;
        private PriteTra.UI.DbcTextBox PostSPDbcTextBox;
        private PriteTra.UI.DbcListView2 DictServiceMosDbcListView2;
        private System.Windows.Forms.Label CodeInsuranceAgentLabel;
        private System.Windows.Forms.Label DegreeLabel;
        private System.Windows.Forms.Label FIOLabel;
        private System.Windows.Forms.Label NumberCertificateLabel;
        private System.Windows.Forms.Label NumberOfHoursLabel;
        private System.Windows.Forms.Label PhoneLabel;
        private System.Windows.Forms.Label PlaceOfStudyLabel;
        private System.Windows.Forms.Label PostSPLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private PriteTra.UI.ISZLLinkBox OrgIszlLinkBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel InsertDictServiceMoLinkLabel;
        private System.Windows.Forms.LinkLabel DeleteDictServiceMoLinkLabel;
    }
}
