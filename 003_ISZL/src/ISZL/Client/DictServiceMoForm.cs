/*
 * Edits a DICT_SERVICE_MO record with an MO link box, a work-form combo box and a multiline
 * operation-mode text box, all bound in CustomInitControls. A hidden filter limits the MO picker
 * to F003_MO rows whose Local attribute is true. On the first RefreshData the form stays editable
 * only when LocalConfiguration.Organization is a FOND or an SMO. When the MO link is edited, the
 * handler copies the chosen MO's MCOD into MOID.
 */
using ISZL.Entities;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PriteTra;
using PriteTra.DataForms;
using PriteTra.Expression;
using PriteTra.UI;

using VCLib.Client;

namespace ISZL.Client
{
	public class DictServiceMoForm : ISZLDataForm
	{

		#region Members

		DICT_SERVICE_MO DictServiceMo
		{
			get { return (DICT_SERVICE_MO)DataObjectAtPath; }
		}

        #endregion

        /// <summary>
        /// Makes the organization check in RefreshData run only on the first call.
        /// </summary>
        bool _firstRefresh = true;

        #region Controls

        #region DbcTextBox

        private DbcTextBox OperationModeDbcTextBox;
		private VCLibLinkBox F003MoVCLibLinkBox;

		private System.Windows.Forms.Label OperationModeLabel;
		private System.Windows.Forms.Label F003MoLabel;
        private GroupBox groupBox1;

		#endregion
	
		#region ComboBox

		private DbcComboBoxTbl WorkFormDbcComboBoxTbl;
		private System.Windows.Forms.Label WorkFormLabel;
		
		#endregion
		
		#endregion Controls

		private System.ComponentModel.IContainer components = null;

		public DictServiceMoForm()
		{
			InitializeComponent();
		}

		protected override void CustomInitControls()
		{
			OperationModeDbcTextBox.SetDataPath(DICT_SERVICE_MO.siaOperationMode);
			Connect(OperationModeDbcTextBox);

			F003MoVCLibLinkBox.SetDataPath(DICT_SERVICE_MO.sipMO);
			// The criterion compares the path F003_MO.siaLocal with the constant true, so only
			// rows marked local are offered.
			F003MoVCLibLinkBox.HiddenFilter =
				new Criterion( new Path( F003_MO.siaLocal ), new ConstOperand( true ) );
			Connect( F003MoVCLibLinkBox );

			WorkFormDbcComboBoxTbl.SetDataPath(DICT_SERVICE_MO.sichWorkForm);
			Connect(WorkFormDbcComboBoxTbl);
		}

        public override void RefreshData()
        {
            if (_firstRefresh)
            {
                _firstRefresh = false;
                // This is a type test, so a null Organization or any other organization type falls
                // to read-only.
                if (LocalConfiguration.Organization is FOND ||
                    LocalConfiguration.Organization is SMO)
                {
                    ForceReadOnly = false;
                }
                else
                {
                    ForceReadOnly = true;
                }
            }

            base.RefreshData();
        }

        /// <summary>
        /// This handler is attached to OnEdited in InitializeComponent. It casts the record to the
        /// ZENDEZO entity type to reach MOID and sets MOID from the currently linked MO's MCOD.
        /// </summary>
        private void F003MoVCLibLinkBox_OnEdited(object sender, EventArgs e)
        {
            ((ZENDEZO.Entities.DICT_SERVICE_MO)DictServiceMo).MOID.Value =
                DictServiceMo.MO.MCOD.Value;
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Equal minimum and maximum sizes fix the form at 458x164.
		/// </summary>
		private void InitializeComponent()
		{
			this.OperationModeLabel = new System.Windows.Forms.Label();
			this.F003MoLabel = new System.Windows.Forms.Label();
			this.WorkFormLabel = new System.Windows.Forms.Label();
			this.OperationModeDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.F003MoVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
			this.WorkFormDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.presetProvider)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// OperationModeLabel
			// 
			this.OperationModeLabel.AutoSize = true;
			this.OperationModeLabel.Location = new System.Drawing.Point(6, 75);
			this.OperationModeLabel.Name = "OperationModeLabel";
			this.OperationModeLabel.Size = new System.Drawing.Size(114, 13);
			this.OperationModeLabel.TabIndex = 2;
			this.OperationModeLabel.Text = "Режим работы в МО:";
			// 
			// F003MoLabel
			// 
			this.F003MoLabel.AutoSize = true;
			this.F003MoLabel.Location = new System.Drawing.Point(6, 24);
			this.F003MoLabel.Name = "F003MoLabel";
			this.F003MoLabel.Size = new System.Drawing.Size(27, 13);
			this.F003MoLabel.TabIndex = 4;
			this.F003MoLabel.Text = "МО:";
			// 
			// WorkFormLabel
			// 
			this.WorkFormLabel.AutoSize = true;
			this.WorkFormLabel.Location = new System.Drawing.Point(6, 48);
			this.WorkFormLabel.Name = "WorkFormLabel";
			this.WorkFormLabel.Size = new System.Drawing.Size(87, 13);
			this.WorkFormLabel.TabIndex = 6;
			this.WorkFormLabel.Text = "Форма работы:";
			// 
			// OperationModeDbcTextBox
			// 
			this.OperationModeDbcTextBox.Location = new System.Drawing.Point(126, 72);
			this.OperationModeDbcTextBox.Multiline = true;
			this.OperationModeDbcTextBox.Name = "OperationModeDbcTextBox";
			this.OperationModeDbcTextBox.Size = new System.Drawing.Size(317, 79);
			this.OperationModeDbcTextBox.TabIndex = 2;
			// 
			// F003MoVCLibLinkBox
			// 
			this.F003MoVCLibLinkBox.AllowDrop = true;
			this.F003MoVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.F003MoVCLibLinkBox.EnteredText = "";
			this.F003MoVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.F003MoVCLibLinkBox.Location = new System.Drawing.Point(126, 19);
			this.F003MoVCLibLinkBox.Name = "F003MoVCLibLinkBox";
			this.F003MoVCLibLinkBox.Size = new System.Drawing.Size(317, 20);
			this.F003MoVCLibLinkBox.TabIndex = 0;
			this.F003MoVCLibLinkBox.OnEdited += new System.EventHandler(this.F003MoVCLibLinkBox_OnEdited);
			// 
			// WorkFormDbcComboBoxTbl
			// 
			this.WorkFormDbcComboBoxTbl.ChoiceAttributeMode = true;
			this.WorkFormDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.WorkFormDbcComboBoxTbl.FormattingEnabled = true;
			this.WorkFormDbcComboBoxTbl.Location = new System.Drawing.Point(126, 45);
			this.WorkFormDbcComboBoxTbl.Name = "WorkFormDbcComboBoxTbl";
			this.WorkFormDbcComboBoxTbl.Size = new System.Drawing.Size(162, 21);
			this.WorkFormDbcComboBoxTbl.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.F003MoLabel);
			this.groupBox1.Controls.Add(this.F003MoVCLibLinkBox);
			this.groupBox1.Controls.Add(this.WorkFormLabel);
			this.groupBox1.Controls.Add(this.OperationModeLabel);
			this.groupBox1.Controls.Add(this.WorkFormDbcComboBoxTbl);
			this.groupBox1.Controls.Add(this.OperationModeDbcTextBox);
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(449, 157);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Медицинская организация";
			// 
			// DictServiceMoForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.groupBox1);
			this.FetchMode = PriteTra.UI.FetchMode.Auto;
			this.MaximumSize = new System.Drawing.Size(458, 164);
			this.MinimumSize = new System.Drawing.Size(458, 164);
			this.Name = "DictServiceMoForm";
			this.Size = new System.Drawing.Size(458, 164);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.presetProvider)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
    }
}
