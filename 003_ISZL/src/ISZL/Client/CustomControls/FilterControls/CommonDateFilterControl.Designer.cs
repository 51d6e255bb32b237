namespace ISZL.Client.CustomControls.FilterControls
{
    partial class CommonDateFilterControl
    {
        private System.ComponentModel.IContainer? components = null;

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
            this.dateNameLabelFrom = new System.Windows.Forms.Label();
            this.refDateFromPicker = new System.Windows.Forms.DateTimePicker();
            this.dateNameLabelTo = new System.Windows.Forms.Label();
            this.refDateToPicker = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // dateNameLabelFrom
            // 
            this.dateNameLabelFrom.AutoSize = true;
            this.dateNameLabelFrom.Location = new System.Drawing.Point(3, 5);
            this.dateNameLabelFrom.Name = "dateNameLabelFrom";
            this.dateNameLabelFrom.Size = new System.Drawing.Size(127, 13);
            this.dateNameLabelFrom.TabIndex = 0;
            this.dateNameLabelFrom.Text = "Дата госпитализации с";
            // 
            // refDateFromPicker
            // 
            this.refDateFromPicker.Checked = false;
            this.refDateFromPicker.CustomFormat = "";
            this.refDateFromPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.refDateFromPicker.Location = new System.Drawing.Point(142, 2);
            this.refDateFromPicker.Name = "refDateFromPicker";
            this.refDateFromPicker.ShowCheckBox = true;
            this.refDateFromPicker.Size = new System.Drawing.Size(130, 20);
            this.refDateFromPicker.TabIndex = 1;
            this.refDateFromPicker.ValueChanged += new System.EventHandler(this.allDatePicker_ValueChanged);
            // 
            // dateNameLabelTo
            // 
            this.dateNameLabelTo.AutoSize = true;
            this.dateNameLabelTo.Location = new System.Drawing.Point(278, 5);
            this.dateNameLabelTo.Name = "dateNameLabelTo";
            this.dateNameLabelTo.Size = new System.Drawing.Size(133, 13);
            this.dateNameLabelTo.TabIndex = 2;
            this.dateNameLabelTo.Text = "Дата госпитализации по";
            // 
            // refDateToPicker
            // 
            this.refDateToPicker.Checked = false;
            this.refDateToPicker.CustomFormat = "";
            this.refDateToPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.refDateToPicker.Location = new System.Drawing.Point(419, 2);
            this.refDateToPicker.Name = "refDateToPicker";
            this.refDateToPicker.ShowCheckBox = true;
            this.refDateToPicker.Size = new System.Drawing.Size(130, 20);
            this.refDateToPicker.TabIndex = 3;
            this.refDateToPicker.ValueChanged += new System.EventHandler(this.allDatePicker_ValueChanged);
            // 
            // CommonDateFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.refDateToPicker);
            this.Controls.Add(this.dateNameLabelTo);
            this.Controls.Add(this.refDateFromPicker);
            this.Controls.Add(this.dateNameLabelFrom);
            this.MinimumSize = new System.Drawing.Size(459, 24);
            this.Name = "CommonDateFilterControl";
            this.Size = new System.Drawing.Size(824, 24);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label dateNameLabelFrom;
        private System.Windows.Forms.DateTimePicker refDateFromPicker;
        private System.Windows.Forms.Label dateNameLabelTo;
        private System.Windows.Forms.DateTimePicker refDateToPicker;
    }
}
