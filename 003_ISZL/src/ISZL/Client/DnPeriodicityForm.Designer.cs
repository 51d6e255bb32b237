namespace ISZL.Client {
    partial class DnPeriodicityForm {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary> 
		/// Обязательный метод для поддержки конструктора - не изменяйте 
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent() {
			this.PeriodicityLabel = new System.Windows.Forms.Label();
			this.DurationLabel = new System.Windows.Forms.Label();
			this.PeriodicityDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.DurationDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.mkbRangeStandardList = new PriteTra.Controls.ObjectList.BaseObjectList();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.presetProvider)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// PeriodicityLabel
			// 
			this.PeriodicityLabel.AutoSize = true;
			this.PeriodicityLabel.Location = new System.Drawing.Point(28, 36);
			this.PeriodicityLabel.Name = "PeriodicityLabel";
			this.PeriodicityLabel.Size = new System.Drawing.Size(88, 13);
			this.PeriodicityLabel.TabIndex = 0;
			this.PeriodicityLabel.Text = "Периодичность:";
			// 
			// DurationLabel
			// 
			this.DurationLabel.AutoSize = true;
			this.DurationLabel.Location = new System.Drawing.Point(28, 61);
			this.DurationLabel.Name = "DurationLabel";
			this.DurationLabel.Size = new System.Drawing.Size(83, 13);
			this.DurationLabel.TabIndex = 2;
			this.DurationLabel.Text = "Длительность:";
			// 
			// PeriodicityDbcTextBox
			// 
			this.PeriodicityDbcTextBox.Location = new System.Drawing.Point(256, 36);
			this.PeriodicityDbcTextBox.Name = "PeriodicityDbcTextBox";
			this.PeriodicityDbcTextBox.Size = new System.Drawing.Size(224, 20);
			this.PeriodicityDbcTextBox.TabIndex = 1;
			// 
			// DurationDbcTextBox
			// 
			this.DurationDbcTextBox.Location = new System.Drawing.Point(256, 61);
			this.DurationDbcTextBox.Name = "DurationDbcTextBox";
			this.DurationDbcTextBox.Size = new System.Drawing.Size(224, 20);
			this.DurationDbcTextBox.TabIndex = 3;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.mkbRangeStandardList);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 100);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(742, 282);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Диапазоны МКБ";
			// 
			// mkbRangeStandardList
			// 
			this.mkbRangeStandardList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mkbRangeStandardList.Location = new System.Drawing.Point(3, 16);
			this.mkbRangeStandardList.Name = "mkbRangeStandardList";
			this.mkbRangeStandardList.Size = new System.Drawing.Size(736, 263);
			this.mkbRangeStandardList.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.PeriodicityDbcTextBox);
			this.panel1.Controls.Add(this.DurationDbcTextBox);
			this.panel1.Controls.Add(this.PeriodicityLabel);
			this.panel1.Controls.Add(this.DurationLabel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(742, 100);
			this.panel1.TabIndex = 7;
			// 
			// DnPeriodicityForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.FetchMode = PriteTra.UI.FetchMode.None;
			this.Name = "DnPeriodicityForm";
			this.Size = new System.Drawing.Size(742, 382);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.presetProvider)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.Label PeriodicityLabel;
        private System.Windows.Forms.Label DurationLabel;
        private PriteTra.UI.DbcTextBox PeriodicityDbcTextBox;
        private PriteTra.UI.DbcTextBox DurationDbcTextBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private PriteTra.Controls.ObjectList.BaseObjectList mkbRangeStandardList;
        private System.Windows.Forms.Panel panel1;
    }
}
