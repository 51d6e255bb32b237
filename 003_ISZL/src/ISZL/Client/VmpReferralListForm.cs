/*
 * Shows a filterable list of VMP_REFERRAL objects in a BaseObjectList, under a referral-date range
 * and two organisation link boxes. OnLoad presets the year's range and the configured
 * organisation, then initializes the list with a clone of the caller's parameters carrying the
 * first filter. After that, each picker or link-box edit calls SetFormCondition, which rebuilds
 * the criteria from the controls and pushes them together with the caller's hidden filter. Status,
 * commands and change tracking are forwarded to the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using PriteTra.UI;
using PriteTra.UI.Interfaces;
using PriteTra.UI.Common;
using PriteTra.Common;
using PriteTra.Domain;
using PriteTra.Expression;
using ZENDEZO.Entities;
using VCLib.Entities;
using ISZL.Entities;
using ISZL.Services;
using Insured.Common;
using VCLib.Common;
using VCLib.SDProcessing;
using PriteTra.Common.UI;
using PriteTra.Controls.ObjectList;

namespace ISZL.Client
{
	public class VmpReferralListForm : BaseForm, IObjectChangeNotificationTracker
	{
		/// <summary>
		/// This class never assigns into these parameters and clones them wherever the list needs
		/// its own copy. Their HiddenFilterLexem therefore stays the caller's base filter, which
		/// each rebuild appends.
		/// </summary>
		private PriteTra.Common.UI.StandardListFormParameters listParams;
		private PriteTra.Common.CommandCollection contextCommands;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel1;
		private BaseObjectList standardListForm;
		private Label label8;
		private LinkBox MOLinkBox;
		private LinkBox SMOLinkBox;
		private Label label6;
		private Button ClearFilterButton;
		private DateTimePicker RefDateToPicker;
		private Label label5;
		private DateTimePicker RefDateFromPicker;
		private Label label1;
		private System.ComponentModel.IContainer components = null;

		public VmpReferralListForm(PriteTra.Common.UI.StandardListFormParameters listParams)
		{
			this.listParams = listParams;

			// Эта строка обязательна для конструктора.
			InitializeComponent();
			
			// Код после InitializeComponent пишется здесь.
			MOLinkBox.Entity = "ISZL.F003_MO";
			// Both link boxes offer only organisations whose siaLocal flag is true.
			MOLinkBox.HiddenFilter = new Criterion(
							new Path(F003_MO.siaLocal),
							new ConstOperand(true));

			SMOLinkBox.Entity = "ISZL.F002_SMO";
			SMOLinkBox.HiddenFilter = new Criterion(
							new Path(F002_SMO.siaLocal),
							new ConstOperand(true));

		}

		protected override void OnLoad(EventArgs e)
		{
			// The date range defaults to the first and last day of the year returned by
			// LocalConfiguration.GetDateTime.
			int year = LocalConfiguration.GetDateTime().Year;
			RefDateFromPicker.Value = new DateTime(year, 1, 1);
			RefDateToPicker.Value = new DateTime(year, 12, 31);
			// A configured organisation takes precedence: it is preset and locked, and the insurer
			// box is left free. The insurer is preset and locked only when no organisation is
			// configured.
			if(LocalConfiguration.LpuMain != null ) 
			{
				MOLinkBox.SelectedObject = LocalConfiguration.LpuMain.Clone();
				MOLinkBox.ForceReadOnly=true;
			}
			else if(LocalConfiguration.Smo != null)
			{
				SMOLinkBox.SelectedObject = LocalConfiguration.Smo.Clone();
				SMOLinkBox.ForceReadOnly=true;
			}



			// SetFormCondition builds a Criteria, so the cast holds. The caller's hidden filter is
			// appended and the result is set on a clone, leaving listParams unchanged.
			Criteria resCriterias = (Criteria)SetFormCondition();

			if (listParams.HiddenFilterLexem != null)
				resCriterias.Add(listParams.HiddenFilterLexem);			

			StandardListFormParameters param = Utils.Clone(listParams);
			param.HiddenFilterLexem = resCriterias;
			
			// Вызов функции, которая (заново) загружает/перегружает данные для списка и отображает их в ObjectList. В этой функции задаются фильтры и сортировки, видимые колонки и их порядок и ширина.
			standardListForm.Initialize(param, true, null /* идентификатор ObjectList*/);	
		}


		/// <returns>Заголовок формы.</returns>
		public override string Caption
		{
			get
			{
				if (listParams != null)
					return listParams.Caption;
				else
					return "Направления на ВМП";
			}
		}

		
		// При добавлении в коллекцию форм обновляемых настроек нужно переопределить свойство FormID так, чтобы оно включало в строку заголовок BaseForm:
		public override string FormID
		{
			get { return string.Format("{0}-{1}", base.FormID, Caption); }
		}

		/// <summary>
		/// Rebuilds the full filter from the current controls on every call. Before the list is
		/// initialized ListParams is null, so it only returns the criteria; afterwards it also
		/// pushes them to the list, together with listParams.HiddenFilterLexem.
		/// </summary>
		private PriteTra.Expression.Lexem  SetFormCondition()
		{
			Criteria resCriterias = new Criteria();
			if (RefDateFromPicker.Checked)
			{
                // Both ends ticked give a between on the date parts, one end gives an open-ended
                // bound, and neither adds no date criterion.
                if(RefDateToPicker.Checked)
                {
					resCriterias.Add(new Criterion(
						new Path(VMP_REFERRAL.siaREFERRAL_DATE),
						new LexemList(
								new ConstOperand(RefDateFromPicker.Value.Date),
									new ConstOperand(RefDateToPicker.Value.Date)),
						CriterionOperator.foBetween));

				}
				else
				{
					resCriterias.Add(new Criterion(
						new Path(VMP_REFERRAL.siaREFERRAL_DATE),
						new ConstOperand(RefDateFromPicker.Value.Date),
						CriterionOperator.foGreaterOrEqual));

				}
			}
			else if (RefDateToPicker.Checked)
			{
				resCriterias.Add(new Criterion(
						new Path(VMP_REFERRAL.siaREFERRAL_DATE),
						new ConstOperand(RefDateToPicker.Value.Date),
						CriterionOperator.foLessOrEqual));

			}

            if (MOLinkBox.SelectedObject != null)
            {
				// Each selected organisation adds a criterion on its referral path. With nothing
				// selected and no date ticked, the criteria stay empty and only the caller's
				// hidden filter narrows the list.
				resCriterias.Add(new Criterion(new Path(VMP_REFERRAL.sipLpuMain), new BaseObjectOperand(MOLinkBox.SelectedObject, null)));
			}

            if (SMOLinkBox.SelectedObject != null)
            {
				resCriterias.Add(new Criterion(new Path(VMP_REFERRAL.sipF002Smo), new BaseObjectOperand(SMOLinkBox.SelectedObject, null)));
			}

			if (standardListForm != null && standardListForm.ListParams != null)
			{
				// A separate Criteria is pushed, so the returned resCriterias stays free of the
				// hidden filter and callers can append it themselves.
				Criteria pushedCriterias = new Criteria();
				pushedCriterias.Add(resCriterias);
				if (listParams != null && listParams.HiddenFilterLexem != null)
					pushedCriterias.Add(listParams.HiddenFilterLexem);
				standardListForm.SetHiddenFilter(pushedCriterias);
			}

			return resCriterias;
		}
		/// <summary>
		/// Change tracking is forwarded unchanged to the list.
		/// </summary>
		public List<string> GetEntitiesToTrack()
		{
			return standardListForm.GetEntitiesToTrack();
		}

		public void TrackChanges(KernelProcess changedObjects)
		{
			standardListForm.TrackChanges(changedObjects);
		}

		private void MOLinkBox_OnEdited(object sender, EventArgs e)
		{
			SetFormCondition();
		}

		private void SMOLinkBox_OnEdited(object sender, EventArgs e)
		{
			SetFormCondition();
		}

		/// <summary>
		/// Unticks both dates and restores the configured organisation, or the insurer when no
		/// organisation is configured, locked as OnLoad does.
		/// </summary>
		private void ClearFilterButton_Click(object sender, EventArgs e)
		{
			RefDateFromPicker.Checked = false;
			RefDateToPicker.Checked = false;
			MOLinkBox.SelectedObject = LocalConfiguration.LpuMain?.Clone();
			MOLinkBox.ForceReadOnly = LocalConfiguration.LpuMain != null;
			SMOLinkBox.SelectedObject = LocalConfiguration.LpuMain == null ? LocalConfiguration.Smo?.Clone() : null;
			SMOLinkBox.ForceReadOnly = LocalConfiguration.LpuMain == null && LocalConfiguration.Smo != null;

			// SetFormCondition has already pushed its filter if the list was initialized. These
			// lines then replace the list's ListParams with a fresh clone and set the same
			// combined filter again.
			Criteria resCriterias = (Criteria)SetFormCondition();

			if (listParams.HiddenFilterLexem != null)
				resCriterias.Add(listParams.HiddenFilterLexem);

			standardListForm.ListParams = Utils.Clone(listParams);
			standardListForm.SetHiddenFilter(resCriterias);
		}

		private void StandardListForm_SearchCompleteFinished(object sender, EventArgs e)
		{
			SendFormStatusChanged();
		}

		private void standardListForm_SelectedItemChanged(object sender, EventArgs e)
		{
			SendFormStatusChanged();
		}

        /// <summary>
        /// The text is rebuilt from the list's counts on each read; the search-complete and
        /// selection handlers raise SendFormStatusChanged so the shown counts follow the list.
        /// </summary>
        public override string Status
        {
            get
            {
				return string.Format("Всего объектов в списке - {0}, выделено - {1}",
					standardListForm.ItemsCount, standardListForm.SelectedItemsCount);
            }
        }

        public override PriteTra.Common.CommandCollection ContextCommands
		{
			get 
			{ 
				// Commands are built once and cached; Export appears only when both the parameters
				// and the UI configuration allow it.
				if (contextCommands == null)
				{
					contextCommands = new PriteTra.Common.CommandCollection();
					contextCommands.AddToToolBar(new FormCommand("Обновить", "Refresh"), "VCLib.Client", "VCLib.Client.DbControls.Icons.Refresh.ico");
					if (listParams.HasButtonExport && PriteTra.UI.Configuration.IsCreateStandartListExportButton)
					{
						FormCommand exportCommand = new FormCommand("Экспорт", "Export");
						contextCommands.AddToToolBar(exportCommand, "VCLib.Client", "VCLib.Client.DbControls.Icons.Export.ico");
					}
				}

				return contextCommands;
			}
		}
		
		/// <summary>
		/// Every command, Refresh and Export included, is handed to the list.
		/// </summary>
		public override object ExecCommand(PriteTra.Common.Command command)
		{
			return standardListForm.ExecCommand(command);
		}

		/// <summary>
		/// Both pickers share this handler, so changing either end refilters the list.
		/// </summary>
		private void RefDateFromPicker_ValueChanged(object sender, EventArgs e)
		{
			SetFormCondition();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both date pickers show a check box and start unchecked, and the list has automatic
		/// refresh turned off.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.RefDateToPicker = new System.Windows.Forms.DateTimePicker();
			this.label5 = new System.Windows.Forms.Label();
			this.RefDateFromPicker = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.ClearFilterButton = new System.Windows.Forms.Button();
			this.SMOLinkBox = new PriteTra.UI.LinkBox();
			this.label6 = new System.Windows.Forms.Label();
			this.MOLinkBox = new PriteTra.UI.LinkBox();
			this.label8 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.standardListForm = new PriteTra.Controls.ObjectList.BaseObjectList();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.RefDateToPicker);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.RefDateFromPicker);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.ClearFilterButton);
			this.groupBox1.Controls.Add(this.SMOLinkBox);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.MOLinkBox);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(769, 98);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Выбрать критерии";
			// 
			// RefDateToPicker
			// 
			this.RefDateToPicker.Checked = false;
			this.RefDateToPicker.CustomFormat = "";
			this.RefDateToPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.RefDateToPicker.Location = new System.Drawing.Point(291, 19);
			this.RefDateToPicker.Name = "RefDateToPicker";
			this.RefDateToPicker.ShowCheckBox = true;
			this.RefDateToPicker.Size = new System.Drawing.Size(130, 20);
			this.RefDateToPicker.TabIndex = 1;
			this.RefDateToPicker.ValueChanged += new System.EventHandler(this.RefDateFromPicker_ValueChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(266, 23);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(19, 13);
			this.label5.TabIndex = 49;
			this.label5.Text = "по";
			// 
			// RefDateFromPicker
			// 
			this.RefDateFromPicker.Checked = false;
			this.RefDateFromPicker.CustomFormat = "";
			this.RefDateFromPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.RefDateFromPicker.Location = new System.Drawing.Point(128, 19);
			this.RefDateFromPicker.Name = "RefDateFromPicker";
			this.RefDateFromPicker.ShowCheckBox = true;
			this.RefDateFromPicker.Size = new System.Drawing.Size(130, 20);
			this.RefDateFromPicker.TabIndex = 0;
			this.RefDateFromPicker.ValueChanged += new System.EventHandler(this.RefDateFromPicker_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(111, 13);
			this.label1.TabIndex = 50;
			this.label1.Text = "Дата направления с";
			// 
			// ClearFilterButton
			// 
			this.ClearFilterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ClearFilterButton.Location = new System.Drawing.Point(641, 68);
			this.ClearFilterButton.Name = "ClearFilterButton";
			this.ClearFilterButton.Size = new System.Drawing.Size(122, 23);
			this.ClearFilterButton.TabIndex = 4;
			this.ClearFilterButton.Text = "Очистить фильтр";
			this.ClearFilterButton.UseVisualStyleBackColor = true;
			this.ClearFilterButton.Click += new System.EventHandler(this.ClearFilterButton_Click);
			// 
			// SMOLinkBox
			// 
			this.SMOLinkBox.AllowDrop = true;
			this.SMOLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.SMOLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.SMOLinkBox.Location = new System.Drawing.Point(128, 71);
			this.SMOLinkBox.Name = "SMOLinkBox";
			this.SMOLinkBox.Size = new System.Drawing.Size(458, 20);
			this.SMOLinkBox.TabIndex = 3;
			this.SMOLinkBox.OnEdited += new System.EventHandler(this.SMOLinkBox_OnEdited);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 72);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 13);
			this.label6.TabIndex = 28;
			this.label6.Text = "Страховая МО";
			// 
			// MOLinkBox
			// 
			this.MOLinkBox.AllowDrop = true;
			this.MOLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.MOLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MOLinkBox.Location = new System.Drawing.Point(128, 45);
			this.MOLinkBox.Name = "MOLinkBox";
			this.MOLinkBox.Size = new System.Drawing.Size(458, 20);
			this.MOLinkBox.TabIndex = 2;
			this.MOLinkBox.OnEdited += new System.EventHandler(this.MOLinkBox_OnEdited);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(12, 47);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(99, 13);
			this.label8.TabIndex = 26;
			this.label8.Text = "Мед. организация";
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.standardListForm);
			this.panel1.Location = new System.Drawing.Point(3, 107);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(769, 336);
			this.panel1.TabIndex = 2;
			// 
			// standardListForm
			// 
			this.standardListForm.AutoRefreshAllowed = false;
			this.standardListForm.AutoScroll = true;
			this.standardListForm.AutoScrollMinSize = new System.Drawing.Size(0, 132);
			this.standardListForm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.standardListForm.HideSelection = false;
			this.standardListForm.Location = new System.Drawing.Point(0, 0);
			this.standardListForm.MinimumSize = new System.Drawing.Size(552, 361);
			this.standardListForm.Name = "standardListForm";
			this.standardListForm.ProcessIndicatorVisible = false;
			this.standardListForm.Size = new System.Drawing.Size(769, 361);
			this.standardListForm.TabIndex = 0;
			this.standardListForm.SearchCompleteFinished += new System.EventHandler(this.StandardListForm_SearchCompleteFinished);
			this.standardListForm.SelectedItemChanged += new System.EventHandler(this.standardListForm_SelectedItemChanged);
			// 
			// VmpReferralListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox1);
			this.MinimumSize = new System.Drawing.Size(775, 446);
			this.Name = "VmpReferralListForm";
			this.Size = new System.Drawing.Size(775, 446);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
