namespace ZENDEZO.Client
{
	partial class AppealTypeForm
	{
		private PriteTra.UI.DbcTextBox NameDbcTextBox;
		private PriteTra.UI.DbcCheckBox IsActiveDbcCheckBox;
		private PriteTra.UI.DbcBitCheckedListBox RoleVisabilityDbcBitCheckedListBox;
		private PriteTra.UI.DbcNumBox IrpTypeZENDEZONumBox;
		private PriteTra.UI.DbcBitCheckedListBox ThemeBitChoiceDbcBitCheckedListBox;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppealTypeForm));
			System.Windows.Forms.Label NameLabel = new System.Windows.Forms.Label();
			this.NameDbcTextBox = new PriteTra.UI.DbcTextBox();
			System.Windows.Forms.Label IsActiveLabel = new System.Windows.Forms.Label();
			this.IsActiveDbcCheckBox = new PriteTra.UI.DbcCheckBox();
			System.Windows.Forms.Label RoleVisabilityLabel = new System.Windows.Forms.Label();
			this.RoleVisabilityDbcBitCheckedListBox = new PriteTra.UI.DbcBitCheckedListBox();
			System.Windows.Forms.Label IrpTypeLabel = new System.Windows.Forms.Label();
			this.IrpTypeZENDEZONumBox = new PriteTra.UI.DbcNumBox();
			System.Windows.Forms.Label ThemeBitChoiceLabel = new System.Windows.Forms.Label();
			this.ThemeBitChoiceDbcBitCheckedListBox = new PriteTra.UI.DbcBitCheckedListBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// NameLabel
			// 
			NameLabel.AutoSize = true;
			NameLabel.Location = new System.Drawing.Point(12, 10);
			NameLabel.Name = "NameLabel";
			NameLabel.Size = new System.Drawing.Size(124, 20);
			NameLabel.TabIndex = 0;
			NameLabel.Text = "Наименование:";
			// 
			// NameDbcTextBox
			// 
			this.NameDbcTextBox.Location = new System.Drawing.Point(240, 10);
			this.NameDbcTextBox.Name = "NameDbcTextBox";
			this.NameDbcTextBox.ParentControl = null;
			this.NameDbcTextBox.Size = new System.Drawing.Size(224, 20);
			this.NameDbcTextBox.TabIndex = 1;
			// 
			// IsActiveLabel
			// 
			IsActiveLabel.AutoSize = true;
			IsActiveLabel.Location = new System.Drawing.Point(12, 35);
			IsActiveLabel.Name = "IsActiveLabel";
			IsActiveLabel.Size = new System.Drawing.Size(124, 20);
			IsActiveLabel.TabIndex = 2;
			IsActiveLabel.Text = "Актуальный:";
			// 
			// IsActiveDbcCheckBox
			// 
			this.IsActiveDbcCheckBox.AutoSize = true;
			this.IsActiveDbcCheckBox.Location = new System.Drawing.Point(240, 35);
			this.IsActiveDbcCheckBox.Name = "IsActiveDbcCheckBox";
			this.IsActiveDbcCheckBox.ParentControl = null;
			this.IsActiveDbcCheckBox.Size = new System.Drawing.Size(224, 20);
			this.IsActiveDbcCheckBox.TabIndex = 3;
			this.IsActiveDbcCheckBox.Text = "Актуальный";
			this.IsActiveDbcCheckBox.UseVisualStyleBackColor = true;
			// 
			// RoleVisabilityLabel
			// 
			RoleVisabilityLabel.AutoSize = true;
			RoleVisabilityLabel.Location = new System.Drawing.Point(12, 60);
			RoleVisabilityLabel.Name = "RoleVisabilityLabel";
			RoleVisabilityLabel.Size = new System.Drawing.Size(124, 20);
			RoleVisabilityLabel.TabIndex = 4;
			RoleVisabilityLabel.Text = "RoleVisability:";
			// 
			// RoleVisabilityDbcBitCheckedListBox
			// 
			this.RoleVisabilityDbcBitCheckedListBox.CheckOnClick = true;
			this.RoleVisabilityDbcBitCheckedListBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.RoleVisabilityDbcBitCheckedListBox.Location = new System.Drawing.Point(240, 60);
			this.RoleVisabilityDbcBitCheckedListBox.ItemsList = null;
			this.RoleVisabilityDbcBitCheckedListBox.Name = "RoleVisabilityDbcBitCheckedListBox";
			this.RoleVisabilityDbcBitCheckedListBox.ParentControl = null;
			this.RoleVisabilityDbcBitCheckedListBox.Size = new System.Drawing.Size(224, 120);
			this.RoleVisabilityDbcBitCheckedListBox.TabIndex = 5;
			// 
			// IrpTypeLabel
			// 
			IrpTypeLabel.AutoSize = true;
			IrpTypeLabel.Location = new System.Drawing.Point(12, 185);
			IrpTypeLabel.Name = "IrpTypeLabel";
			IrpTypeLabel.Size = new System.Drawing.Size(124, 20);
			IrpTypeLabel.TabIndex = 6;
			IrpTypeLabel.Text = "IrpType:";
			// 
			// IrpTypeZENDEZONumBox
			// 
			this.IrpTypeZENDEZONumBox.Location = new System.Drawing.Point(240, 185);
			this.IrpTypeZENDEZONumBox.Name = "IrpTypeZENDEZONumBox";
			this.IrpTypeZENDEZONumBox.ParentControl = null;
			this.IrpTypeZENDEZONumBox.Size = new System.Drawing.Size(224, 20);
			this.IrpTypeZENDEZONumBox.TabIndex = 7;
			this.IrpTypeZENDEZONumBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ThemeBitChoiceLabel
			// 
			ThemeBitChoiceLabel.AutoSize = true;
			ThemeBitChoiceLabel.Location = new System.Drawing.Point(12, 210);
			ThemeBitChoiceLabel.Name = "ThemeBitChoiceLabel";
			ThemeBitChoiceLabel.Size = new System.Drawing.Size(124, 20);
			ThemeBitChoiceLabel.TabIndex = 8;
			ThemeBitChoiceLabel.Text = "Битовый чойс темы:";
			// 
			// ThemeBitChoiceDbcBitCheckedListBox
			// 
			this.ThemeBitChoiceDbcBitCheckedListBox.CheckOnClick = true;
			this.ThemeBitChoiceDbcBitCheckedListBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.ThemeBitChoiceDbcBitCheckedListBox.Location = new System.Drawing.Point(240, 210);
			this.ThemeBitChoiceDbcBitCheckedListBox.ItemsList = null;
			this.ThemeBitChoiceDbcBitCheckedListBox.Name = "ThemeBitChoiceDbcBitCheckedListBox";
			this.ThemeBitChoiceDbcBitCheckedListBox.ParentControl = null;
			this.ThemeBitChoiceDbcBitCheckedListBox.Size = new System.Drawing.Size(224, 120);
			this.ThemeBitChoiceDbcBitCheckedListBox.TabIndex = 9;
			// 
			// AppealTypeForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(NameLabel);
			this.Controls.Add(this.NameDbcTextBox);
			this.Controls.Add(IsActiveLabel);
			this.Controls.Add(this.IsActiveDbcCheckBox);
			this.Controls.Add(RoleVisabilityLabel);
			this.Controls.Add(this.RoleVisabilityDbcBitCheckedListBox);
			this.Controls.Add(IrpTypeLabel);
			this.Controls.Add(this.IrpTypeZENDEZONumBox);
			this.Controls.Add(ThemeBitChoiceLabel);
			this.Controls.Add(this.ThemeBitChoiceDbcBitCheckedListBox);
			this.Name = "AppealTypeForm";
			this.Size = new System.Drawing.Size(490, 360);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
