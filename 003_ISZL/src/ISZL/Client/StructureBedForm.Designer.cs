namespace ISZL.Client
{
    public class StructureBedForm : ISZLDataForm
    {
        
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label59;
        private PriteTra.UI.DbcTextBox NameTextBox;
        private PriteTra.UI.DbcTextBox CodeNumBox;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.DbcTextBox CodeMZTextBox;
        private System.Windows.Forms.Label label2;
        private PriteTra.UI.DbcComboBoxTbl StructureBedTypeCombobox;
        private PriteTra.UI.VCLibDateBox DateBeginDateBox;
        private System.Windows.Forms.Label label3;
        private PriteTra.UI.VCLibDateBox EndDateBox;
        private System.Windows.Forms.Label label4;
        
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public StructureBedForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Пользовательская инициализация компонентов.
        /// </summary>
        protected override void CustomInitControls()
        {
            CodeNumBox.SetDataPath(ISZL.Entities.STRUCTURE_BED.siaCode);
            this.Connect(CodeNumBox);

            CodeMZTextBox.SetDataPath(ISZL.Entities.STRUCTURE_BED.siaCodeMz);
            this.Connect(CodeMZTextBox);

            NameTextBox.SetDataPath(ISZL.Entities.STRUCTURE_BED.siaName);
            this.Connect(NameTextBox);

            StructureBedTypeCombobox.SetDataPath(ISZL.Entities.STRUCTURE_BED.sichStructureBedType);
            this.Connect(StructureBedTypeCombobox);

            DateBeginDateBox.SetDataPath(ISZL.Entities.STRUCTURE_BED.siaDateBegin);
            this.Connect(DateBeginDateBox);

            EndDateBox.SetDataPath(ISZL.Entities.STRUCTURE_BED.siaDateEnd);
            this.Connect(EndDateBox);
        }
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

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.label17 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.NameTextBox = new PriteTra.UI.DbcTextBox();
            this.CodeNumBox = new PriteTra.UI.DbcTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CodeMZTextBox = new PriteTra.UI.DbcTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.StructureBedTypeCombobox = new PriteTra.UI.DbcComboBoxTbl();
            DateBeginDateBox = new PriteTra.UI.VCLibDateBox();
            label3 = new System.Windows.Forms.Label();
            EndDateBox = new PriteTra.UI.VCLibDateBox();
            label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(4, 10);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(83, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Наименование";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(4, 36);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(26, 13);
            this.label59.TabIndex = 2;
            this.label59.Text = "Код";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NameTextBox
            // 
            this.NameTextBox.Location = new System.Drawing.Point(105, 7);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new System.Drawing.Size(288, 20);
            this.NameTextBox.TabIndex = 0;
            // 
            // CodeNumBox
            // 
            this.CodeNumBox.Location = new System.Drawing.Point(105, 33);
            this.CodeNumBox.Name = "CodeNumBox";
            this.CodeNumBox.Size = new System.Drawing.Size(161, 20);
            this.CodeNumBox.TabIndex = 1;
            this.CodeNumBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Код МЗ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CodeMZTextBox
            // 
            this.CodeMZTextBox.Location = new System.Drawing.Point(105, 59);
            this.CodeMZTextBox.Name = "CodeMZTextBox";
            this.CodeMZTextBox.Size = new System.Drawing.Size(161, 20);
            this.CodeMZTextBox.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Тип профиля";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StructureBedTypeCombobox
            // 
            this.StructureBedTypeCombobox.AutoCompleteCustomSource.AddRange(new string[] {
            "8",
            "9",
            "10"});
            this.StructureBedTypeCombobox.ChoiceAttributeMode = true;
            this.StructureBedTypeCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StructureBedTypeCombobox.FormattingEnabled = true;
            this.StructureBedTypeCombobox.Location = new System.Drawing.Point(105, 85);
            this.StructureBedTypeCombobox.Name = "StructureBedTypeCombobox";
            this.StructureBedTypeCombobox.Size = new System.Drawing.Size(118, 21);
            this.StructureBedTypeCombobox.TabIndex = 3;
            // 
            // DateBeginDateBox
            // 
            DateBeginDateBox.EditTextInShortDateFromat = true;
            DateBeginDateBox.Location = new System.Drawing.Point(105, 112);
            DateBeginDateBox.Name = "DateBeginDateBox";
            DateBeginDateBox.Size = new System.Drawing.Size(120, 20);
            DateBeginDateBox.TabIndex = 4;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 115);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(96, 13);
            label3.TabIndex = 38;
            label3.Text = "Дата добавления";
            // 
            // EndDateBox
            // 
            EndDateBox.EditTextInShortDateFromat = true;
            EndDateBox.Location = new System.Drawing.Point(105, 138);
            EndDateBox.Name = "EndDateBox";
            EndDateBox.Size = new System.Drawing.Size(120, 20);
            EndDateBox.TabIndex = 5;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(3, 141);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(97, 13);
            label4.TabIndex = 40;
            label4.Text = "Дата исключения";
            // 
            // StructureBedForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(EndDateBox);
            this.Controls.Add(label4);
            this.Controls.Add(DateBeginDateBox);
            this.Controls.Add(label3);
            this.Controls.Add(this.StructureBedTypeCombobox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CodeNumBox);
            this.Controls.Add(this.CodeMZTextBox);
            this.Controls.Add(this.NameTextBox);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label59);
            this.FetchMode = PriteTra.UI.FetchMode.Object;
            this.FormSaveBehaviour = PriteTra.UI.SaveBehaviour.NotWarn;
            this.MaximumSize = new System.Drawing.Size(400, 163);
            this.MinimumSize = new System.Drawing.Size(400, 163);
            this.Name = "StructureBedForm";
            this.Size = new System.Drawing.Size(400, 163);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
