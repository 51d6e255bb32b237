namespace ISZL.Client {
	partial class SszSchetUslPreviewForm {
		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.schetUslDbcListView2 = new PriteTra.UI.DbcListView2();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.presetProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// schetUslDbcListView2
			// 
			this.schetUslDbcListView2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.schetUslDbcListView2.ForceReadOnly = false;
			this.schetUslDbcListView2.FullRowSelect = true;
			this.schetUslDbcListView2.GridLines = true;
			this.schetUslDbcListView2.HideSelection = false;
			this.schetUslDbcListView2.Location = new System.Drawing.Point(0, 0);
			this.schetUslDbcListView2.Name = "schetUslDbcListView2";
			this.schetUslDbcListView2.OwnerDraw = true;
			this.schetUslDbcListView2.SelectedObject = null;
			this.schetUslDbcListView2.ShowItemToolTips = true;
			this.schetUslDbcListView2.Size = new System.Drawing.Size(699, 81);
			this.schetUslDbcListView2.StyleType = null;
			this.schetUslDbcListView2.TabIndex = 0;
			this.schetUslDbcListView2.UseCompatibleStateImageBehavior = false;
			this.schetUslDbcListView2.View = System.Windows.Forms.View.Details;
			// 
			// SszSchetUslPreviewForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.schetUslDbcListView2);
			this.FetchMode = PriteTra.UI.FetchMode.Direct;
			this.Name = "SszSchetUslPreviewForm";
			this.Size = new System.Drawing.Size(699, 81);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.presetProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		private PriteTra.UI.DbcListView2 schetUslDbcListView2;

	}
}
