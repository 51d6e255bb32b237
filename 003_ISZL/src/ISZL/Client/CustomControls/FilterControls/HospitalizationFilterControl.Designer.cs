namespace ISZL.Client.CustomControls.FilterControls
{
    partial class HospitalizationFilterControl
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">true, если управляемые ресурсы должны быть удалены.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.historyNumberTextBox = new System.Windows.Forms.TextBox();
            this.forPomComboBox = new System.Windows.Forms.ComboBox();
            this.CancelComboBox = new System.Windows.Forms.ComboBox();
            this.VipiskaComboBox = new System.Windows.Forms.ComboBox();
            this.UslOkComboBox = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.RefferralComboBox = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Номер ИБ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Форма оказания МП";
            // 
            // historyNumberTextBox
            // 
            this.historyNumberTextBox.Location = new System.Drawing.Point(142, 3);
            this.historyNumberTextBox.Name = "historyNumberTextBox";
            this.historyNumberTextBox.Size = new System.Drawing.Size(130, 20);
            this.historyNumberTextBox.TabIndex = 9;
            this.historyNumberTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.historyNumberTextBox_KeyPress);
            this.historyNumberTextBox.Leave += new System.EventHandler(this.form_OnEdited);
            // 
            // forPomComboBox
            // 
            this.forPomComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.forPomComboBox.FormattingEnabled = true;
            this.forPomComboBox.Items.AddRange(new object[] {
            ""});
            this.forPomComboBox.Location = new System.Drawing.Point(142, 33);
            this.forPomComboBox.Name = "forPomComboBox";
            this.forPomComboBox.Size = new System.Drawing.Size(130, 21);
            this.forPomComboBox.TabIndex = 10;
            this.forPomComboBox.SelectedIndexChanged += new System.EventHandler(this.form_OnEdited);
            // 
            // CancelComboBox
            // 
            this.CancelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CancelComboBox.FormattingEnabled = true;
            this.CancelComboBox.Items.AddRange(new object[] {
            "",
            "Да",
            "Нет"});
            this.CancelComboBox.Location = new System.Drawing.Point(690, 33);
            this.CancelComboBox.Name = "CancelComboBox";
            this.CancelComboBox.Size = new System.Drawing.Size(130, 21);
            this.CancelComboBox.TabIndex = 54;
            this.CancelComboBox.SelectedIndexChanged += new System.EventHandler(this.form_OnEdited);
            // 
            // VipiskaComboBox
            // 
            this.VipiskaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VipiskaComboBox.FormattingEnabled = true;
            this.VipiskaComboBox.Items.AddRange(new object[] {
            "",
            "Да",
            "Нет"});
            this.VipiskaComboBox.Location = new System.Drawing.Point(690, 3);
            this.VipiskaComboBox.Name = "VipiskaComboBox";
            this.VipiskaComboBox.Size = new System.Drawing.Size(130, 21);
            this.VipiskaComboBox.TabIndex = 53;
            this.VipiskaComboBox.SelectedIndexChanged += new System.EventHandler(this.form_OnEdited);
            // 
            // UslOkComboBox
            // 
            this.UslOkComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UslOkComboBox.FormattingEnabled = true;
            this.UslOkComboBox.Location = new System.Drawing.Point(419, 33);
            this.UslOkComboBox.Name = "UslOkComboBox";
            this.UslOkComboBox.Size = new System.Drawing.Size(130, 21);
            this.UslOkComboBox.TabIndex = 52;
            this.UslOkComboBox.SelectedIndexChanged += new System.EventHandler(this.form_OnEdited);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(555, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(97, 13);
            this.label12.TabIndex = 55;
            this.label12.Text = "Наличие выписки";
            // 
            // RefferralComboBox
            // 
            this.RefferralComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RefferralComboBox.FormattingEnabled = true;
            this.RefferralComboBox.Items.AddRange(new object[] {
            "",
            "Да",
            "Нет"});
            this.RefferralComboBox.Location = new System.Drawing.Point(419, 3);
            this.RefferralComboBox.Name = "RefferralComboBox";
            this.RefferralComboBox.Size = new System.Drawing.Size(130, 21);
            this.RefferralComboBox.TabIndex = 51;
            this.RefferralComboBox.SelectedIndexChanged += new System.EventHandler(this.form_OnEdited);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(278, 36);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(102, 13);
            this.label11.TabIndex = 56;
            this.label11.Text = "Условие оказания";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(555, 37);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 13);
            this.label10.TabIndex = 57;
            this.label10.Text = "Отмененные";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(278, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(119, 13);
            this.label7.TabIndex = 58;
            this.label7.Text = "Наличие направления";
            // 
            // HospitalizationFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CancelComboBox);
            this.Controls.Add(this.VipiskaComboBox);
            this.Controls.Add(this.UslOkComboBox);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.RefferralComboBox);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.forPomComboBox);
            this.Controls.Add(this.historyNumberTextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.MinimumSize = new System.Drawing.Size(459, 24);
            this.Name = "HospitalizationFilterControl";
            this.Size = new System.Drawing.Size(824, 56);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox historyNumberTextBox;
        private System.Windows.Forms.ComboBox forPomComboBox;
        private System.Windows.Forms.ComboBox CancelComboBox;
        private System.Windows.Forms.ComboBox VipiskaComboBox;
        private System.Windows.Forms.ComboBox UslOkComboBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox RefferralComboBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
    }
}
