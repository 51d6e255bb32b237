/*
 * A data form that shows and edits two attributes of the bound object: a processing status, chosen
 * from a three-button radio panel, and a free-text processing result. CustomInitControls binds
 * both controls to their attribute paths. A status edit reapplies the filter. Changes to the
 * current object are saved before new data replaces it and when the handle is destroyed.
 */
using PriteTra;
using PriteTra.Common;
using PriteTra.UI;
using PriteTra.UI.Common;
using ISZL.Client.DataForms.Access;
using ISZL.Client.DataForms.Access.Attributes;
using ISZL.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ISZL.Client
{
	public class HospitalizationPreviewForm : ISZLDataForm, IControlsAccessProvider

	{
        private Dictionary<Control, Predicate<Control>> _accessFunctions;

        [Access("ISZL", "SmoClientModule")]
		private DbcTextBox ProcessingResultDbcTextBox;

		private Label ProcessingStatusLabel;
		private Label ProcessingResultLabel;
		[Access("ISZL", "SmoClientModule")]
		private DbcRadioPanel dbcRadioPanel1;

		private DbcRadioPanelButton dbcRadioPanelButton3;
		private DbcRadioPanelButton dbcRadioPanelButton2;
		private DbcRadioPanelButton dbcRadioPanelButton1;
		private IContainer components;		

		public HospitalizationPreviewForm()
		{
			InitializeComponent();
		}

		public override object Data
		{
			get => base.Data;
			set
			{
				// Saving before the base setter runs keeps unsaved edits to the outgoing object
				// from being dropped when another object is assigned.
				Save();

				base.Data = value;
			}
		}
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            Save();
        }
        private void Save()
        {
            // Only a modified BaseObject is saved; null data or any other type is skipped.
            if (base.Data is BaseObject dataObject 
				&& dataObject.IsModified())
            {
                dataObject.Save();
            }
        }
        public override void RefreshData()
		{
			// With no data object the form is forced read-only, and this is set before the base
			// refresh runs.
			ForceReadOnly = DataObject == null;

			base.RefreshData();
		}

		protected override void CustomInitControls()
		{			
			dbcRadioPanel1.SetDataPath(HOSPITALIZATION_REFERRAL.sichProcessingStatus);

			// A null choice index stands for a missing status value.
			dbcRadioPanelButton1.ChoiceIndex = null;
			dbcRadioPanelButton2.ChoiceIndex = (int)SICH_PROC_STATUS.OTOBRAN_SMO;
			dbcRadioPanelButton3.ChoiceIndex = (int)SICH_PROC_STATUS.OBRABOTAN_SMO;
			Connect(dbcRadioPanel1);

			ProcessingResultDbcTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaProcessingResult);
			Connect(ProcessingResultDbcTextBox);
		}		

		/// <summary>
		/// Built once on first access. The predicate returns true for any status other than
		/// OBRABOTAN_SMO, including when there is no object at the path or the status attribute is
		/// absent.
		/// </summary>
		public Dictionary<Control, Predicate<Control>> AccessFunctions => _accessFunctions ??= new()
		{
			[ProcessingResultDbcTextBox] = (control) => 
			{ 
				return DataObjectAtPath?.GetAttribute(HOSPITALIZATION_REFERRAL.sichProcessingStatus) as int? 
					is not (int)SICH_PROC_STATUS.OBRABOTAN_SMO;
			}
		};

		private void dbcRadioPanel1_OnEdited(object sender, EventArgs e)
		{
			AcceptFilter();
		}
		
		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			ProcessingStatusLabel = new Label();
			ProcessingResultLabel = new Label();
			ProcessingResultDbcTextBox = new DbcTextBox();
			dbcRadioPanel1 = new DbcRadioPanel();
			dbcRadioPanelButton3 = new DbcRadioPanelButton();
			dbcRadioPanelButton2 = new DbcRadioPanelButton();
			dbcRadioPanelButton1 = new DbcRadioPanelButton();
			((ISupportInitialize)errorProvider).BeginInit();
			((ISupportInitialize)presetProvider).BeginInit();
			dbcRadioPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// ProcessingStatusLabel
			// 
			ProcessingStatusLabel.AutoSize = true;
			ProcessingStatusLabel.Location = new System.Drawing.Point(4, 9);
			ProcessingStatusLabel.Name = "ProcessingStatusLabel";
			ProcessingStatusLabel.Size = new System.Drawing.Size(100, 13);
			ProcessingStatusLabel.TabIndex = 104;
			ProcessingStatusLabel.Text = "Статус обработки:";
			// 
			// ProcessingResultLabel
			// 
			ProcessingResultLabel.AutoSize = true;
			ProcessingResultLabel.Location = new System.Drawing.Point(278, 9);
			ProcessingResultLabel.Name = "ProcessingResultLabel";
			ProcessingResultLabel.Size = new System.Drawing.Size(118, 13);
			ProcessingResultLabel.TabIndex = 106;
			ProcessingResultLabel.Text = "Результат обработки:";
			// 
			// ProcessingResultDbcTextBox
			// 
			ProcessingResultDbcTextBox.Location = new System.Drawing.Point(402, 6);
			ProcessingResultDbcTextBox.Multiline = true;
			ProcessingResultDbcTextBox.Name = "ProcessingResultDbcTextBox";
			ProcessingResultDbcTextBox.Size = new System.Drawing.Size(224, 65);
			ProcessingResultDbcTextBox.TabIndex = 107;
			// 
			// dbcRadioPanel1
			// 
			dbcRadioPanel1.Controls.Add(dbcRadioPanelButton3);
			dbcRadioPanel1.Controls.Add(dbcRadioPanelButton2);
			dbcRadioPanel1.Controls.Add(dbcRadioPanelButton1);
			dbcRadioPanel1.Location = new System.Drawing.Point(110, 3);
			dbcRadioPanel1.Name = "dbcRadioPanel1";
			dbcRadioPanel1.Size = new System.Drawing.Size(162, 68);
			dbcRadioPanel1.TabIndex = 109;
			dbcRadioPanel1.OnEdited += dbcRadioPanel1_OnEdited;
			// 
			// dbcRadioPanelButton3
			// 
			dbcRadioPanelButton3.AutoSize = true;
			dbcRadioPanelButton3.ChoiceIndex = null;
			dbcRadioPanelButton3.Location = new System.Drawing.Point(3, 41);
			dbcRadioPanelButton3.Name = "dbcRadioPanelButton3";
			dbcRadioPanelButton3.Size = new System.Drawing.Size(107, 17);
			dbcRadioPanelButton3.TabIndex = 0;
			dbcRadioPanelButton3.TabStop = true;
			dbcRadioPanelButton3.Text = "Обработан СМО";
			dbcRadioPanelButton3.UseVisualStyleBackColor = true;
			// 
			// dbcRadioPanelButton2
			// 
			dbcRadioPanelButton2.AutoSize = true;
			dbcRadioPanelButton2.ChoiceIndex = null;
			dbcRadioPanelButton2.Location = new System.Drawing.Point(3, 22);
			dbcRadioPanelButton2.Name = "dbcRadioPanelButton2";
			dbcRadioPanelButton2.Size = new System.Drawing.Size(95, 17);
			dbcRadioPanelButton2.TabIndex = 0;
			dbcRadioPanelButton2.TabStop = true;
			dbcRadioPanelButton2.Text = "Отобран СМО";
			dbcRadioPanelButton2.UseVisualStyleBackColor = true;
			// 
			// dbcRadioPanelButton1
			// 
			dbcRadioPanelButton1.AutoSize = true;
			dbcRadioPanelButton1.ChoiceIndex = null;
			dbcRadioPanelButton1.Location = new System.Drawing.Point(3, 3);
			dbcRadioPanelButton1.Name = "dbcRadioPanelButton1";
			dbcRadioPanelButton1.Size = new System.Drawing.Size(86, 17);
			dbcRadioPanelButton1.TabIndex = 0;
			dbcRadioPanelButton1.TabStop = true;
			dbcRadioPanelButton1.Text = "Не выбрано";
			dbcRadioPanelButton1.UseVisualStyleBackColor = true;
			// 
			// HospitalizationPreviewForm
			// 
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(dbcRadioPanel1);
			Controls.Add(ProcessingStatusLabel);
			Controls.Add(ProcessingResultLabel);
			Controls.Add(ProcessingResultDbcTextBox);
			FetchMode = FetchMode.Attribute;
			MinimumSize = new System.Drawing.Size(699, 74);
			Name = "HospitalizationPreviewForm";
			Size = new System.Drawing.Size(699, 74);
			((ISupportInitialize)errorProvider).EndInit();
			((ISupportInitialize)presetProvider).EndInit();
			dbcRadioPanel1.ResumeLayout(false);
			dbcRadioPanel1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
		#endregion		
	}
}
