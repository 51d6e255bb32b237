/*
 * Insured search form that also lists the selected person's completed oncology treatment cases.
 * CustomInitControls limits the search to insured people who have at least one case, sets up the
 * case list and makes an activated list item open modally. RefreshData rebuilds the list's hidden
 * filter from the current Insured and the local organization, then refreshes the list before the
 * base form refreshes. The whole form is forced read-only.
 */
using System;
using System.Linq;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Controls.ObjectList;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using OpenFormProcess = VCLib.Processes.UI.OpenFormProcess;
using PriteTra.UI;
using ISZL.Client.CustomControls;
using ISZL.Controls.Common;
using ISZL.Entities;
using System.ComponentModel;

namespace ISZL.Client.DataForms
{
    public class SearchOnkoTreatments : SearchInsuredForm
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private BaseObjectList OnkCompleteTreatmentsStandardListForm;
        private System.ComponentModel.IContainer components = null;

        public SearchOnkoTreatments()
        {
            InitializeComponent();
        }

        protected override void CustomInitControls()
        {
            base.CustomInitControls();
            // The search only finds policy records whose insured person has a child
            // ONK_COMPLETE_TREATMEN_CASE, reached through the path policy record, insured, cases.
            SearchInsuredTextBox.RecordsCriteria = new Criteria
            {
                new CriterionChildExists("ISZL.ONK_COMPLETE_TREATMEN_CASE", new Path(INSURED_POLICY_RECORD.sipInsured, INSURED.sicOnkCompleteTreatmenCases), null)
            };
            var commonFormParameters = new StandardListFormParameters
            {
                Entity = "ISZL.ONK_COMPLETE_TREATMEN_CASE",
                Context = "Filter UI",
                ShowFilterBar = false,
                SaveListState = false,
                CloseOnSelect = true
            };
            // The handler is attached before Initialize. On activation it opens the first selected
            // case in the "nestedOnko" form, or passes null when nothing is selected.
            OnkCompleteTreatmentsStandardListForm.ItemActivated += new EventHandler((s, e) =>
                OpenFormProcess.OpenModal(OnkCompleteTreatmentsStandardListForm.GetSelectedObjects(true).FirstOrDefault(), "nestedOnko"));
            OnkCompleteTreatmentsStandardListForm.Initialize(commonFormParameters, true);
            this.ForceReadOnly = true;
        }

        public override void RefreshData()
        {
            if (Insured != null)
            {
                var criteria = new Criteria();
                // The organization filter applies only when the local organization is an SMO.
                // Otherwise cases are filtered by insured alone.
                var smo = LocalConfiguration.Organization as SMO;
                if (smo != null)
                {
                    // Two sipF002Smo conditions are grouped and negated as a whole: one against
                    // this SMO's SMOCOD and one against null.
                    var operator1 = new Criteria();
                    operator1.Add(new Criterion(ONK_COMPLETE_TREATMEN_CASE.sipF002Smo, new ConstOperand(smo.GetAttribute(new Path(SMO.sipF_002_Smo, F002_SMO.siaSMOCOD))), true));
                    operator1.Add(new Criterion(ONK_COMPLETE_TREATMEN_CASE.sipF002Smo, new ConstOperand(null), true));
                    criteria.Add(new Not(operator1));
                }
                // The list is limited to the current insured person's cases through InsuredID.
                criteria.Add(new Criterion(ONK_COMPLETE_TREATMEN_CASE.sipInsured, new ConstOperand(Insured.InsuredID.Value)));
                OnkCompleteTreatmentsStandardListForm.SetHiddenFilter(criteria);
            }
            else
                OnkCompleteTreatmentsStandardListForm.SetHiddenFilter(new Criterion(ONK_COMPLETE_TREATMEN_CASE.siaOnkCompleteTreatmenCaseID, new ConstOperand(null)));

            // The list is refreshed before base.RefreshData runs.
            OnkCompleteTreatmentsStandardListForm.RefreshList();
            base.RefreshData();
            // Tab stops on the form, the search box and the list are set again after every
            // refresh.
            base.TabStop = true;
            this.SearchInsuredTextBox.TabStop = true;
            this.OnkCompleteTreatmentsStandardListForm.TabStop = true;
        }
        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.OnkCompleteTreatmentsStandardListForm = new PriteTra.Controls.ObjectList.BaseObjectList();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SearchInsuredTextBox
            // 
            this.SearchInsuredTextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.OnkCompleteTreatmentsStandardListForm);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 198);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(659, 180);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Сведения о законченных случаях по онкологии";
            // 
            // OnkCompleteTreatmentsStandardListForm
            // 
            this.OnkCompleteTreatmentsStandardListForm.AutoRefreshAllowed = false;
            this.OnkCompleteTreatmentsStandardListForm.AutoScroll = true;
            this.OnkCompleteTreatmentsStandardListForm.AutoScrollMinSize = new System.Drawing.Size(0, 126);
            this.OnkCompleteTreatmentsStandardListForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OnkCompleteTreatmentsStandardListForm.HideSelection = false;
            this.OnkCompleteTreatmentsStandardListForm.Location = new System.Drawing.Point(2, 15);
            this.OnkCompleteTreatmentsStandardListForm.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.OnkCompleteTreatmentsStandardListForm.Name = "OnkCompleteTreatmentsStandardListForm";
            this.OnkCompleteTreatmentsStandardListForm.ProcessIndicatorVisible = false;
            this.OnkCompleteTreatmentsStandardListForm.Size = new System.Drawing.Size(655, 163);
            this.OnkCompleteTreatmentsStandardListForm.TabIndex = 0;
            // 
            // SearchOnkoTreatments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.FetchMode = default(PriteTra.UI.FetchMode);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MinimumSize = new System.Drawing.Size(659, 378);
            this.Name = "SearchOnkoTreatments";
            this.Size = new System.Drawing.Size(659, 378);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Does the same as the ItemActivated handler: opens the first selected case in
        /// "nestedOnko".
        /// </summary>
        private void groupBox1_DoubleClick(object sender, EventArgs e) => OpenFormProcess.OpenModal(OnkCompleteTreatmentsStandardListForm.GetSelectedObjects(true).FirstOrDefault(), "nestedOnko");

        #endregion
    }
}
