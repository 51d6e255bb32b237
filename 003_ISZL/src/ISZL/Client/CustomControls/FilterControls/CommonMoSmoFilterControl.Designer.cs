namespace ISZL.Client.CustomControls.FilterControls
{
    partial class CommonMoSmoFilterControl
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
            this.moLinkBox = new PriteTra.UI.LinkBox();
            this.moLabel = new System.Windows.Forms.Label();
            this.smoLinkBox = new PriteTra.UI.LinkBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // moLinkBox
            // 
            this.moLinkBox.AllowDrop = true;
            this.moLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.moLinkBox.Entity = "";
            this.moLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.moLinkBox.Location = new System.Drawing.Point(142, 3);
            this.moLinkBox.Name = "moLinkBox";
            this.moLinkBox.Size = new System.Drawing.Size(679, 20);
            this.moLinkBox.TabIndex = 5;
            this.moLinkBox.OnEdited += new System.EventHandler(this.allLinkBox_OnEdited);
            // 
            // moLabel
            // 
            this.moLabel.AutoSize = true;
            this.moLabel.Location = new System.Drawing.Point(3, 6);
            this.moLabel.Name = "moLabel";
            this.moLabel.Size = new System.Drawing.Size(99, 13);
            this.moLabel.TabIndex = 6;
            this.moLabel.Text = "Мед. организация";
            // 
            // smoLinkBox
            // 
            this.smoLinkBox.AllowDrop = true;
            this.smoLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.smoLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.smoLinkBox.Location = new System.Drawing.Point(142, 31);
            this.smoLinkBox.Name = "smoLinkBox";
            this.smoLinkBox.Size = new System.Drawing.Size(679, 20);
            this.smoLinkBox.TabIndex = 7;
            this.smoLinkBox.OnEdited += new System.EventHandler(this.allLinkBox_OnEdited);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Страховая МО";
            // 
            // CommonMoSmoFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.smoLinkBox);
            this.Controls.Add(this.moLabel);
            this.Controls.Add(this.moLinkBox);
            this.MinimumSize = new System.Drawing.Size(459, 23);
            this.Name = "CommonMoSmoFilterControl";
            this.Size = new System.Drawing.Size(824, 55);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private PriteTra.UI.LinkBox moLinkBox;
        private System.Windows.Forms.Label moLabel;
        private PriteTra.UI.LinkBox smoLinkBox;
        private System.Windows.Forms.Label label4;
    }
}
