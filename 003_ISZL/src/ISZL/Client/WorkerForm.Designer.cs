namespace ISZL.Client
{
	partial class WorkerForm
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
			this.components = new System.ComponentModel.Container();
			this.FirstNameLabel = new System.Windows.Forms.Label();
			this.FatherNameLabel = new System.Windows.Forms.Label();
			this.PostsLabel = new System.Windows.Forms.Label();
			this.FirstNameDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.FatherNameDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.PostsDbcListView2 = new PriteTra.UI.DbcListView2();
			this.LastNameLabel = new System.Windows.Forms.Label();
			this.LastNameDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.SnilsTextBox = new PriteTra.UI.ISZLMaskedTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.postAddLinkLabel = new System.Windows.Forms.LinkLabel();
			this.postDelLinkLabel = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// FirstNameLabel
			// 
			this.FirstNameLabel.AutoSize = true;
			this.FirstNameLabel.Location = new System.Drawing.Point(12, 34);
			this.FirstNameLabel.Name = "FirstNameLabel";
			this.FirstNameLabel.Size = new System.Drawing.Size(32, 13);
			this.FirstNameLabel.TabIndex = 8;
			this.FirstNameLabel.Text = "Имя:";
			// 
			// FatherNameLabel
			// 
			this.FatherNameLabel.AutoSize = true;
			this.FatherNameLabel.Location = new System.Drawing.Point(12, 60);
			this.FatherNameLabel.Name = "FatherNameLabel";
			this.FatherNameLabel.Size = new System.Drawing.Size(57, 13);
			this.FatherNameLabel.TabIndex = 9;
			this.FatherNameLabel.Text = "Отчество:";
			// 
			// PostsLabel
			// 
			this.PostsLabel.AutoSize = true;
			this.PostsLabel.Location = new System.Drawing.Point(12, 113);
			this.PostsLabel.Name = "PostsLabel";
			this.PostsLabel.Size = new System.Drawing.Size(68, 13);
			this.PostsLabel.TabIndex = 11;
			this.PostsLabel.Text = "Должности:";
			// 
			// FirstNameDbcTextBox
			// 
			this.FirstNameDbcTextBox.Location = new System.Drawing.Point(75, 33);
			this.FirstNameDbcTextBox.Name = "FirstNameDbcTextBox";
			this.FirstNameDbcTextBox.Size = new System.Drawing.Size(412, 20);
			this.FirstNameDbcTextBox.TabIndex = 1;
			// 
			// FatherNameDbcTextBox
			// 
			this.FatherNameDbcTextBox.Location = new System.Drawing.Point(75, 59);
			this.FatherNameDbcTextBox.Name = "FatherNameDbcTextBox";
			this.FatherNameDbcTextBox.Size = new System.Drawing.Size(412, 20);
			this.FatherNameDbcTextBox.TabIndex = 2;
			// 
			// PostsDbcListView2
			// 
			this.PostsDbcListView2.ForceReadOnly = false;
			this.PostsDbcListView2.FullRowSelect = true;
			this.PostsDbcListView2.GridLines = true;
			this.PostsDbcListView2.HideSelection = false;
			this.PostsDbcListView2.ListContext = "ChildList";
			this.PostsDbcListView2.Location = new System.Drawing.Point(12, 129);
			this.PostsDbcListView2.Name = "PostsDbcListView2";
			this.PostsDbcListView2.SelectedObject = null;
			this.PostsDbcListView2.Size = new System.Drawing.Size(475, 157);
			this.PostsDbcListView2.StyleType = null;
			this.PostsDbcListView2.TabIndex = 6;
			this.PostsDbcListView2.UseCompatibleStateImageBehavior = false;
			this.PostsDbcListView2.View = System.Windows.Forms.View.Details;
			this.PostsDbcListView2.OnAdd += new PriteTra.UI.DbcListViewCancelEventHandler(this.PostsDbcListView2_OnAdd);
			// 
			// LastNameLabel
			// 
			this.LastNameLabel.AutoSize = true;
			this.LastNameLabel.Location = new System.Drawing.Point(12, 8);
			this.LastNameLabel.Name = "LastNameLabel";
			this.LastNameLabel.Size = new System.Drawing.Size(59, 13);
			this.LastNameLabel.TabIndex = 7;
			this.LastNameLabel.Text = "Фамилия:";
			// 
			// LastNameDbcTextBox
			// 
			this.LastNameDbcTextBox.Location = new System.Drawing.Point(75, 7);
			this.LastNameDbcTextBox.Name = "LastNameDbcTextBox";
			this.LastNameDbcTextBox.Size = new System.Drawing.Size(412, 20);
			this.LastNameDbcTextBox.TabIndex = 0;
			// 
			// SnilsTextBox
			// 
			this.SnilsTextBox.Editing = false;
			this.SnilsTextBox.Location = new System.Drawing.Point(75, 85);
			this.SnilsTextBox.Mask = "999-999-999 99";
			this.SnilsTextBox.Name = "SnilsTextBox";
			this.SnilsTextBox.Size = new System.Drawing.Size(100, 20);
			this.SnilsTextBox.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 88);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "СНИЛС:";
			// 
			// postAddLinkLabel
			// 
			this.postAddLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)));
			this.postAddLinkLabel.AutoSize = true;
			this.postAddLinkLabel.Location = new System.Drawing.Point(365, 113);
			this.postAddLinkLabel.Name = "postAddLinkLabel";
			this.postAddLinkLabel.Size = new System.Drawing.Size(57, 13);
			this.postAddLinkLabel.TabIndex = 4;
			this.postAddLinkLabel.TabStop = true;
			this.postAddLinkLabel.Text = "Добавить";
			// 
			// postDelLinkLabel
			// 
			this.postDelLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)));
			this.postDelLinkLabel.AutoSize = true;
			this.postDelLinkLabel.Location = new System.Drawing.Point(428, 113);
			this.postDelLinkLabel.Name = "postDelLinkLabel";
			this.postDelLinkLabel.Size = new System.Drawing.Size(50, 13);
			this.postDelLinkLabel.TabIndex = 5;
			this.postDelLinkLabel.TabStop = true;
			this.postDelLinkLabel.Text = "Удалить";
			// 
			// WorkerForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.SnilsTextBox);
			this.Controls.Add(this.LastNameLabel);
			this.Controls.Add(this.LastNameDbcTextBox);
			this.Controls.Add(this.FirstNameLabel);
			this.Controls.Add(this.FirstNameDbcTextBox);
			this.Controls.Add(this.FatherNameLabel);
			this.Controls.Add(this.FatherNameDbcTextBox);
			this.Controls.Add(this.PostsDbcListView2);
			this.Controls.Add(this.PostsLabel);
			this.Controls.Add(this.postAddLinkLabel);
			this.Controls.Add(this.postDelLinkLabel);
			this.FetchMode = default(PriteTra.UI.FetchMode);
			this.FormSaveBehaviour = default(PriteTra.UI.SaveBehaviour);
			this.MaximumSize = new System.Drawing.Size(498, 300);
			this.MinimumSize = new System.Drawing.Size(498, 300);
			this.Name = "WorkerForm";
			this.Size = new System.Drawing.Size(498, 300);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private PriteTra.UI.DbcTextBox FirstNameDbcTextBox;
		private PriteTra.UI.DbcTextBox FatherNameDbcTextBox;
		private PriteTra.UI.DbcListView2 PostsDbcListView2;
		private System.Windows.Forms.Label FirstNameLabel;
		private System.Windows.Forms.Label FatherNameLabel;
		private System.Windows.Forms.Label PostsLabel;
		private System.Windows.Forms.Label LastNameLabel;
		private PriteTra.UI.DbcTextBox LastNameDbcTextBox;
		private PriteTra.UI.ISZLMaskedTextBox SnilsTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel postAddLinkLabel;
		private System.Windows.Forms.LinkLabel postDelLinkLabel;
	}
}
