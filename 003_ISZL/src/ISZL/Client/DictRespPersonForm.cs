/*
 * Edits a DICT_RESP_PERSON record with text boxes for name, position, phone and email, plus a link
 * box for the MO. CustomInitControls gives each control its attribute path and connects it to the
 * form. On the first RefreshData the whole form is made read-only when LocalConfiguration.Mo is
 * null, and then the base refresh runs.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ISZL.Entities;

using PriteTra;
using PriteTra.Expression;
using PriteTra.UI;

using ZENDEZO.Client;
using VCLib.SDProcessing.request;

namespace ISZL.Client
{
	public class DictRespPersonForm : ISZLDataForm
	{
		#region Members

		/// <summary>
		/// The explicit cast throws InvalidCastException if the form's data object is not a
		/// DICT_RESP_PERSON.
		/// </summary>
		DICT_RESP_PERSON DictRespPerson
		{
			get { return (DICT_RESP_PERSON)DataObjectAtPath; }
		}

		#endregion

		#region Controls

		#region DbcTextBox

		private DbcTextBox EmailDbcTextBox;
		private DbcTextBox FIODbcTextBox;
		private VCLibLinkBox F003MoVCLibLinkBox;
		private DbcTextBox PhoneDbcTextBox;
		private DbcTextBox PositionDbcTextBox;
		private System.Windows.Forms.Label EmailLabel;
		private System.Windows.Forms.Label FIOLabel;
		private System.Windows.Forms.Label F003MoLabel;
		private System.Windows.Forms.Label PhoneLabel;
		private System.Windows.Forms.Label PositionLabel;
        private GroupBox groupBox1;
        private GroupBox groupBox2;

        #endregion
	
		#region ComboBox

		#endregion

		#endregion Controls

		private System.ComponentModel.IContainer components = null;

		public DictRespPersonForm()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Cleared on the first RefreshData, so the read-only decision is taken only once per form
        /// instance.
        /// </summary>
        bool firstRefresh = true;

        protected override void CustomInitControls()
		{
			EmailDbcTextBox.SetDataPath( DICT_RESP_PERSON.siaEmail );
			Connect( EmailDbcTextBox );

			FIODbcTextBox.SetDataPath( DICT_RESP_PERSON.siaFIO );
			Connect( FIODbcTextBox );

			// The designer already sets ForceReadOnly on this link box, so it shows the MO without
			// letting it be edited here.
			F003MoVCLibLinkBox.SetDataPath( DICT_RESP_PERSON.sipF003Mo );
            Connect(F003MoVCLibLinkBox);

			PhoneDbcTextBox.SetDataPath( DICT_RESP_PERSON.siaPhone );
			Connect( PhoneDbcTextBox );

			PositionDbcTextBox.SetDataPath( DICT_RESP_PERSON.siaPosition );
			Connect( PositionDbcTextBox );
		}

        public override void RefreshData()
        {
            if (firstRefresh)
            {
                firstRefresh = false;
                // This is set before base.RefreshData, so the read-only state is already in place
                // when the base refresh runs.
                ForceReadOnly =
                     LocalConfiguration.Mo==null;
            }

            base.RefreshData();
        }

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The fields are stacked at y 22, 48, 74 and 100, and equal minimum and maximum sizes fix
		/// the form at 465x199.
		/// </summary>
		private void InitializeComponent()
		{
			this.EmailLabel = new System.Windows.Forms.Label();
			this.FIOLabel = new System.Windows.Forms.Label();
			this.F003MoLabel = new System.Windows.Forms.Label();
			this.PhoneLabel = new System.Windows.Forms.Label();
			this.PositionLabel = new System.Windows.Forms.Label();
			this.EmailDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.FIODbcTextBox = new PriteTra.UI.DbcTextBox();
			this.F003MoVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
			this.PhoneDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.PositionDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// EmailLabel
			// 
			this.EmailLabel.AutoSize = true;
			this.EmailLabel.Location = new System.Drawing.Point(6, 103);
			this.EmailLabel.Name = "EmailLabel";
			this.EmailLabel.Size = new System.Drawing.Size(35, 13);
			this.EmailLabel.TabIndex = 0;
			this.EmailLabel.Text = "Email:";
			// 
			// FIOLabel
			// 
			this.FIOLabel.AutoSize = true;
			this.FIOLabel.Location = new System.Drawing.Point(6, 25);
			this.FIOLabel.Name = "FIOLabel";
			this.FIOLabel.Size = new System.Drawing.Size(37, 13);
			this.FIOLabel.TabIndex = 2;
			this.FIOLabel.Text = "ФИО:";
			// 
			// F003MoLabel
			// 
			this.F003MoLabel.AutoSize = true;
			this.F003MoLabel.Location = new System.Drawing.Point(6, 23);
			this.F003MoLabel.Name = "F003MoLabel";
			this.F003MoLabel.Size = new System.Drawing.Size(106, 13);
			this.F003MoLabel.TabIndex = 4;
			this.F003MoLabel.Text = "Наименование МО:";
			// 
			// PhoneLabel
			// 
			this.PhoneLabel.AutoSize = true;
			this.PhoneLabel.Location = new System.Drawing.Point(6, 77);
			this.PhoneLabel.Name = "PhoneLabel";
			this.PhoneLabel.Size = new System.Drawing.Size(55, 13);
			this.PhoneLabel.TabIndex = 6;
			this.PhoneLabel.Text = "Телефон:";
			// 
			// PositionLabel
			// 
			this.PositionLabel.AutoSize = true;
			this.PositionLabel.Location = new System.Drawing.Point(6, 51);
			this.PositionLabel.Name = "PositionLabel";
			this.PositionLabel.Size = new System.Drawing.Size(68, 13);
			this.PositionLabel.TabIndex = 8;
			this.PositionLabel.Text = "Должность:";
			// 
			// EmailDbcTextBox
			// 
			this.EmailDbcTextBox.Location = new System.Drawing.Point(85, 100);
			this.EmailDbcTextBox.Name = "EmailDbcTextBox";
			this.EmailDbcTextBox.Size = new System.Drawing.Size(349, 20);
			this.EmailDbcTextBox.TabIndex = 3;
			// 
			// FIODbcTextBox
			// 
			this.FIODbcTextBox.Location = new System.Drawing.Point(85, 22);
			this.FIODbcTextBox.Name = "FIODbcTextBox";
			this.FIODbcTextBox.Size = new System.Drawing.Size(349, 20);
			this.FIODbcTextBox.TabIndex = 0;
			// 
			// F003MoVCLibLinkBox
			// 
			this.F003MoVCLibLinkBox.AllowDrop = true;
			this.F003MoVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.F003MoVCLibLinkBox.EnteredText = "";
			this.F003MoVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.F003MoVCLibLinkBox.ForceReadOnly = true;
			this.F003MoVCLibLinkBox.Location = new System.Drawing.Point(151, 19);
			this.F003MoVCLibLinkBox.Name = "F003MoVCLibLinkBox";
			this.F003MoVCLibLinkBox.Size = new System.Drawing.Size(298, 20);
			this.F003MoVCLibLinkBox.TabIndex = 0;
			// 
			// PhoneDbcTextBox
			// 
			this.PhoneDbcTextBox.Location = new System.Drawing.Point(85, 74);
			this.PhoneDbcTextBox.Name = "PhoneDbcTextBox";
			this.PhoneDbcTextBox.Size = new System.Drawing.Size(349, 20);
			this.PhoneDbcTextBox.TabIndex = 2;
			// 
			// PositionDbcTextBox
			// 
			this.PositionDbcTextBox.Location = new System.Drawing.Point(85, 48);
			this.PositionDbcTextBox.Name = "PositionDbcTextBox";
			this.PositionDbcTextBox.Size = new System.Drawing.Size(349, 20);
			this.PositionDbcTextBox.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.F003MoLabel);
			this.groupBox1.Controls.Add(this.F003MoVCLibLinkBox);
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(460, 192);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.FIOLabel);
			this.groupBox2.Controls.Add(this.EmailLabel);
			this.groupBox2.Controls.Add(this.FIODbcTextBox);
			this.groupBox2.Controls.Add(this.EmailDbcTextBox);
			this.groupBox2.Controls.Add(this.PositionLabel);
			this.groupBox2.Controls.Add(this.PhoneLabel);
			this.groupBox2.Controls.Add(this.PositionDbcTextBox);
			this.groupBox2.Controls.Add(this.PhoneDbcTextBox);
			this.groupBox2.Location = new System.Drawing.Point(9, 45);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(440, 135);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Ответственное лицо";
			// 
			// DictRespPersonForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.groupBox1);
			this.FetchMode = PriteTra.UI.FetchMode.Auto;
			this.MaximumSize = new System.Drawing.Size(465, 199);
			this.MinimumSize = new System.Drawing.Size(465, 199);
			this.Name = "DictRespPersonForm";
			this.Size = new System.Drawing.Size(465, 199);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}
    }
}
