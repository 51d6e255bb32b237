namespace ISZL.Client;

partial class FIOForm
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

    private void InitializeComponent()
    {
        this.OkButton = new System.Windows.Forms.Button();
        this.CancelBtn = new System.Windows.Forms.Button();
        this.label1 = new System.Windows.Forms.Label();
        this.LastNameTextBox = new System.Windows.Forms.TextBox();
        this.label2 = new System.Windows.Forms.Label();
        this.FirstNameTextBox = new System.Windows.Forms.TextBox();
        this.label3 = new System.Windows.Forms.Label();
        this.FatherNameTextBox = new System.Windows.Forms.TextBox();
        this.SuspendLayout();
        // 
        // OkButton
        // 
        this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.OkButton.Location = new System.Drawing.Point(189, 105);
        this.OkButton.Name = "OkButton";
        this.OkButton.Size = new System.Drawing.Size(75, 23);
        this.OkButton.TabIndex = 3;
        this.OkButton.Text = "ОК";
        this.OkButton.UseVisualStyleBackColor = true;
        // 
        // CancelBtn
        // 
        this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.CancelBtn.Location = new System.Drawing.Point(270, 105);
        this.CancelBtn.Name = "CancelBtn";
        this.CancelBtn.Size = new System.Drawing.Size(75, 23);
        this.CancelBtn.TabIndex = 4;
        this.CancelBtn.Text = "Отмена";
        this.CancelBtn.UseVisualStyleBackColor = true;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 9);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(56, 13);
        this.label1.TabIndex = 5;
        this.label1.Text = "Фамилия";
        // 
        // LastNameTextBox
        // 
        this.LastNameTextBox.Location = new System.Drawing.Point(74, 7);
        this.LastNameTextBox.Name = "LastNameTextBox";
        this.LastNameTextBox.Size = new System.Drawing.Size(271, 20);
        this.LastNameTextBox.TabIndex = 0;
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(12, 35);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(29, 13);
        this.label2.TabIndex = 6;
        this.label2.Text = "Имя";
        // 
        // FirstNameTextBox
        // 
        this.FirstNameTextBox.Location = new System.Drawing.Point(74, 33);
        this.FirstNameTextBox.Name = "FirstNameTextBox";
        this.FirstNameTextBox.Size = new System.Drawing.Size(271, 20);
        this.FirstNameTextBox.TabIndex = 1;
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(12, 61);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(54, 13);
        this.label3.TabIndex = 7;
        this.label3.Text = "Отчество";
        // 
        // FatherNameTextBox
        // 
        this.FatherNameTextBox.Location = new System.Drawing.Point(74, 59);
        this.FatherNameTextBox.Name = "FatherNameTextBox";
        this.FatherNameTextBox.Size = new System.Drawing.Size(271, 20);
        this.FatherNameTextBox.TabIndex = 2;
        // 
        // FIOForm
        // 
        this.AcceptButton = this.OkButton;
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.CancelButton = this.CancelBtn;
        this.ClientSize = new System.Drawing.Size(357, 137);
        this.Controls.Add(this.FatherNameTextBox);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.FirstNameTextBox);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.LastNameTextBox);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.CancelBtn);
        this.Controls.Add(this.OkButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MaximumSize = new System.Drawing.Size(363, 165);
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(363, 165);
        this.Name = "FIOForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "ФИО";
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.Windows.Forms.Button OkButton;
    private System.Windows.Forms.Button CancelBtn;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox LastNameTextBox;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox FirstNameTextBox;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox FatherNameTextBox;
}
