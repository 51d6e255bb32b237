using PriteTra.Controls.ObjectList;
using PriteTra.UI;

namespace ISZL.Client
{
    partial class HospitalizationReferralListForm
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.V014ComboBox = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.RefNumberTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CancelComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.RegionComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.HospComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.RefDateToPicker = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.RefDateFromPicker = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.ClearFilterButton = new System.Windows.Forms.Button();
            this.SMOLinkBox = new PriteTra.UI.LinkBox();
            this.label6 = new System.Windows.Forms.Label();
            this.MOLinkBox = new PriteTra.UI.LinkBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.standardListForm = new PriteTra.Controls.ObjectList.BaseObjectList();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.V014ComboBox);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.RefNumberTextBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.CancelComboBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.RegionComboBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.HospComboBox);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.RefDateToPicker);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.RefDateFromPicker);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.ClearFilterButton);
            this.groupBox1.Controls.Add(this.SMOLinkBox);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.MOLinkBox);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(851, 153);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Выбрать критерии";
            // 
            // V014ComboBox
            // 
            this.V014ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.V014ComboBox.FormattingEnabled = true;
            this.V014ComboBox.Items.AddRange(new object[] {
            ""});
            this.V014ComboBox.Location = new System.Drawing.Point(127, 72);
            this.V014ComboBox.Name = "V014ComboBox";
            this.V014ComboBox.Size = new System.Drawing.Size(130, 21);
            this.V014ComboBox.TabIndex = 3;
            this.V014ComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 76);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(115, 13);
            this.label9.TabIndex = 50;
            this.label9.Text = "Форма оказания МП";
            // 
            // RefNumberTextBox
            // 
            this.RefNumberTextBox.Location = new System.Drawing.Point(127, 46);
            this.RefNumberTextBox.Name = "RefNumberTextBox";
            this.RefNumberTextBox.Size = new System.Drawing.Size(130, 20);
            this.RefNumberTextBox.TabIndex = 2;
            this.RefNumberTextBox.TextChanged += new System.EventHandler(this.RefNumberTextBox_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 48;
            this.label1.Text = "Номер направления";
            // 
            // CancelComboBox
            // 
            this.CancelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CancelComboBox.FormattingEnabled = true;
            this.CancelComboBox.Items.AddRange(new object[] {
            "",
            "Да",
            "Нет"});
            this.CancelComboBox.Location = new System.Drawing.Point(581, 46);
            this.CancelComboBox.Name = "CancelComboBox";
            this.CancelComboBox.Size = new System.Drawing.Size(132, 21);
            this.CancelComboBox.TabIndex = 5;
            this.CancelComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(440, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 46;
            this.label2.Text = "Наличие отмены";
            // 
            // RegionComboBox
            // 
            this.RegionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RegionComboBox.FormattingEnabled = true;
            this.RegionComboBox.Items.AddRange(new object[] {
            "",
            "Да",
            "Нет"});
            this.RegionComboBox.Location = new System.Drawing.Point(581, 72);
            this.RegionComboBox.Name = "RegionComboBox";
            this.RegionComboBox.Size = new System.Drawing.Size(132, 21);
            this.RegionComboBox.TabIndex = 6;
            this.RegionComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(440, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 13);
            this.label4.TabIndex = 46;
            this.label4.Text = "Другой регион";
            // 
            // HospComboBox
            // 
            this.HospComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HospComboBox.FormattingEnabled = true;
            this.HospComboBox.Items.AddRange(new object[] {
            "",
            "Да",
            "Нет"});
            this.HospComboBox.Location = new System.Drawing.Point(581, 19);
            this.HospComboBox.Name = "HospComboBox";
            this.HospComboBox.Size = new System.Drawing.Size(132, 21);
            this.HospComboBox.TabIndex = 4;
            this.HospComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(440, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(135, 13);
            this.label7.TabIndex = 46;
            this.label7.Text = "Наличие госпитализации";
            // 
            // RefDateToPicker
            // 
            this.RefDateToPicker.Checked = false;
            this.RefDateToPicker.CustomFormat = "";
            this.RefDateToPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.RefDateToPicker.Location = new System.Drawing.Point(289, 19);
            this.RefDateToPicker.Name = "RefDateToPicker";
            this.RefDateToPicker.ShowCheckBox = true;
            this.RefDateToPicker.Size = new System.Drawing.Size(130, 20);
            this.RefDateToPicker.TabIndex = 1;
            this.RefDateToPicker.ValueChanged += new System.EventHandler(this.RefDateFromPicker_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(264, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 13);
            this.label5.TabIndex = 44;
            this.label5.Text = "по";
            // 
            // RefDateFromPicker
            // 
            this.RefDateFromPicker.Checked = false;
            this.RefDateFromPicker.CustomFormat = "";
            this.RefDateFromPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.RefDateFromPicker.Location = new System.Drawing.Point(127, 19);
            this.RefDateFromPicker.Name = "RefDateFromPicker";
            this.RefDateFromPicker.ShowCheckBox = true;
            this.RefDateFromPicker.Size = new System.Drawing.Size(130, 20);
            this.RefDateFromPicker.TabIndex = 0;
            this.RefDateFromPicker.ValueChanged += new System.EventHandler(this.RefDateFromPicker_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(111, 13);
            this.label3.TabIndex = 44;
            this.label3.Text = "Дата направления с";
            // 
            // ClearFilterButton
            // 
            this.ClearFilterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ClearFilterButton.Location = new System.Drawing.Point(724, 123);
            this.ClearFilterButton.Name = "ClearFilterButton";
            this.ClearFilterButton.Size = new System.Drawing.Size(122, 23);
            this.ClearFilterButton.TabIndex = 9;
            this.ClearFilterButton.Text = "Очистить фильтр";
            this.ClearFilterButton.UseVisualStyleBackColor = true;
            this.ClearFilterButton.Click += new System.EventHandler(this.ClearFilterButton_Click);
            // 
            // SMOLinkBox
            // 
            this.SMOLinkBox.AllowDrop = true;
            this.SMOLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SMOLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SMOLinkBox.Location = new System.Drawing.Point(127, 125);
            this.SMOLinkBox.Name = "SMOLinkBox";
            this.SMOLinkBox.Size = new System.Drawing.Size(586, 20);
            this.SMOLinkBox.TabIndex = 8;
            this.SMOLinkBox.OnEdited += new System.EventHandler(this.SMOLinkBox_OnEdited);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 127);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 28;
            this.label6.Text = "Страховая МО";
            // 
            // MOLinkBox
            // 
            this.MOLinkBox.AllowDrop = true;
            this.MOLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MOLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MOLinkBox.Location = new System.Drawing.Point(127, 99);
            this.MOLinkBox.Name = "MOLinkBox";
            this.MOLinkBox.Size = new System.Drawing.Size(586, 20);
            this.MOLinkBox.TabIndex = 7;
            this.MOLinkBox.OnEdited += new System.EventHandler(this.MOLinkBox_OnEdited);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 102);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(99, 13);
            this.label8.TabIndex = 26;
            this.label8.Text = "Мед. организация";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.standardListForm);
            this.panel1.Location = new System.Drawing.Point(3, 162);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(851, 281);
            this.panel1.TabIndex = 2;
            // 
            // standardListForm
            // 
            this.standardListForm.AutoRefreshAllowed = false;
            this.standardListForm.AutoScroll = true;
            this.standardListForm.AutoScrollMinSize = new System.Drawing.Size(0, 132);
            this.standardListForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.standardListForm.HideSelection = false;
            this.standardListForm.Location = new System.Drawing.Point(0, 0);
            this.standardListForm.Name = "standardListForm";
            this.standardListForm.ProcessIndicatorVisible = false;
            this.standardListForm.Size = new System.Drawing.Size(851, 281);
            this.standardListForm.TabIndex = 0;
            this.standardListForm.SearchCompleteFinished += new System.EventHandler(this.StandardListForm_SearchCompleteFinished);
            this.standardListForm.SelectedItemChanged += new System.EventHandler(this.standardListForm_SelectedItemChanged);
            // 
            // HospitalizationReferralListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.MinimumSize = new System.Drawing.Size(857, 446);
            this.Name = "HospitalizationReferralListForm";
            this.Size = new System.Drawing.Size(857, 446);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private BaseObjectList standardListForm;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox HospComboBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker RefDateToPicker;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker RefDateFromPicker;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button ClearFilterButton;
        private LinkBox SMOLinkBox;
        private System.Windows.Forms.Label label6;
        private LinkBox MOLinkBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox RegionComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox RefNumberTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CancelComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox V014ComboBox;
        private System.Windows.Forms.Label label9;
    }
}
