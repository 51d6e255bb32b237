/*
 * Edits a DICT_PLAN_PM_GROUP record through four bound controls: three link boxes for the SMO,
 * gender-age group and plan references, and a numeric box for the percent value.
 * CustomInitControls pairs each control with its entity path and registers it through Connect. The
 * layout comes from InitializeComponent, which the constructor calls.
 */
namespace ISZL.Client
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using PriteTra.Client;
	using PriteTra.Expression;
	using ISZL.Client.UI;
	using ISZL.Entities;
	using VCLib.Expressions;
	using VCLib.Entities;
	using PriteTra.UI;


	public class DictPlanPmGroupForm : ISZLDataForm
	{
		PriteTra.UI.VCLibLinkBox F002SmoVCLibLinkBox;
		PriteTra.UI.VCLibLinkBox GenderAgeGroupVCLibLinkBox;
		PriteTra.UI.VCLibLinkBox DictPlanPmVCLibLinkBox;
		PriteTra.UI.ISZLNumBox PersentValueISZLNumBox;

		/// <summary>
		/// Typed view of DataObjectAtPath, cast on each access.
		/// </summary>
		private DICT_PLAN_PM_GROUP DictPlanPmGroup
		{
			get
			{
				return (DICT_PLAN_PM_GROUP)DataObjectAtPath;
			}
		}

		private System.ComponentModel.IContainer components = null;

		public DictPlanPmGroupForm()
		{
			InitializeComponent();
		}

		protected override void CustomInitControls()
		{
			this.F002SmoVCLibLinkBox.SetDataPath(DICT_PLAN_PM_GROUP.sipF002Smo);
			// HiddenFilter limits the SMO choices to F002_SMO records whose siaLocal is true; it
			// is set before Connect, along with the data path.
			F002SmoVCLibLinkBox.HiddenFilter = new Criterion(new Path(F002_SMO.siaLocal), new ConstOperand(true));
			this.Connect(this.F002SmoVCLibLinkBox);

			this.GenderAgeGroupVCLibLinkBox.SetDataPath(DICT_PLAN_PM_GROUP.sipGenderAgeGroup);
			this.Connect(this.GenderAgeGroupVCLibLinkBox);

			this.DictPlanPmVCLibLinkBox.SetDataPath(DICT_PLAN_PM_GROUP.sipDictPlanPm);
			this.Connect(this.DictPlanPmVCLibLinkBox);

			// The percent value is bound to siaPersentValue; its box right-aligns text but applies
			// no range limit here.
			this.PersentValueISZLNumBox.SetDataPath(DICT_PLAN_PM_GROUP.siaPersentValue);
			this.Connect(this.PersentValueISZLNumBox);
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DictPlanPmGroupForm));
			System.Windows.Forms.Label F002SmoLabel;
			this.F002SmoVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
			System.Windows.Forms.Label GenderAgeGroupLabel;
			this.GenderAgeGroupVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
			System.Windows.Forms.Label DictPlanPmLabel;
			this.DictPlanPmVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
			System.Windows.Forms.Label PersentValueLabel;
			this.PersentValueISZLNumBox = new PriteTra.UI.ISZLNumBox();
			F002SmoLabel = new System.Windows.Forms.Label();
			GenderAgeGroupLabel = new System.Windows.Forms.Label();
			DictPlanPmLabel = new System.Windows.Forms.Label();
			PersentValueLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// F002SmoLabel
			// 
			F002SmoLabel.AutoSize = true;
			F002SmoLabel.Location = new System.Drawing.Point(12, 10);
			F002SmoLabel.Name = "F002SmoLabel";
			F002SmoLabel.Size = new System.Drawing.Size(124, 20);
			F002SmoLabel.TabIndex = 0;
			F002SmoLabel.Text = "Страховая мед. организация:";
			// 
			// F002SmoVCLibLinkBox
			// 
			this.F002SmoVCLibLinkBox.Location = new System.Drawing.Point(240, 10);
			this.F002SmoVCLibLinkBox.Name = "F002SmoVCLibLinkBox";
			this.F002SmoVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
			this.F002SmoVCLibLinkBox.TabIndex = 1;
			// 
			// GenderAgeGroupLabel
			// 
			GenderAgeGroupLabel.AutoSize = true;
			GenderAgeGroupLabel.Location = new System.Drawing.Point(12, 35);
			GenderAgeGroupLabel.Name = "GenderAgeGroupLabel";
			GenderAgeGroupLabel.Size = new System.Drawing.Size(124, 20);
			GenderAgeGroupLabel.TabIndex = 2;
			GenderAgeGroupLabel.Text = "Половозрастная группа:";
			// 
			// GenderAgeGroupVCLibLinkBox
			// 
			this.GenderAgeGroupVCLibLinkBox.Location = new System.Drawing.Point(240, 35);
			this.GenderAgeGroupVCLibLinkBox.Name = "GenderAgeGroupVCLibLinkBox";
			this.GenderAgeGroupVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
			this.GenderAgeGroupVCLibLinkBox.TabIndex = 3;
			// 
			// DictPlanPmLabel
			// 
			DictPlanPmLabel.AutoSize = true;
			DictPlanPmLabel.Location = new System.Drawing.Point(12, 60);
			DictPlanPmLabel.Name = "DictPlanPmLabel";
			DictPlanPmLabel.Size = new System.Drawing.Size(124, 20);
			DictPlanPmLabel.TabIndex = 4;
			DictPlanPmLabel.Text = "План профилактических мероприятий:";
			// 
			// DictPlanPmVCLibLinkBox
			// 
			this.DictPlanPmVCLibLinkBox.Location = new System.Drawing.Point(240, 60);
			this.DictPlanPmVCLibLinkBox.Name = "DictPlanPmVCLibLinkBox";
			this.DictPlanPmVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
			this.DictPlanPmVCLibLinkBox.TabIndex = 5;
			// 
			// PersentValueLabel
			// 
			PersentValueLabel.AutoSize = true;
			PersentValueLabel.Location = new System.Drawing.Point(12, 85);
			PersentValueLabel.Name = "PersentValueLabel";
			PersentValueLabel.Size = new System.Drawing.Size(124, 20);
			PersentValueLabel.TabIndex = 6;
			PersentValueLabel.Text = "Значение процента:";
			// 
			// PersentValueISZLNumBox
			// 
			this.PersentValueISZLNumBox.Location = new System.Drawing.Point(240, 85);
			this.PersentValueISZLNumBox.Name = "PersentValueISZLNumBox";
			this.PersentValueISZLNumBox.ParentControl = null;
			this.PersentValueISZLNumBox.Size = new System.Drawing.Size(224, 20);
			this.PersentValueISZLNumBox.TabIndex = 7;
			this.PersentValueISZLNumBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// DictPlanPmGroupForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(F002SmoLabel);
			this.Controls.Add(this.F002SmoVCLibLinkBox);
			this.Controls.Add(GenderAgeGroupLabel);
			this.Controls.Add(this.GenderAgeGroupVCLibLinkBox);
			this.Controls.Add(DictPlanPmLabel);
			this.Controls.Add(this.DictPlanPmVCLibLinkBox);
			this.Controls.Add(PersentValueLabel);
			this.Controls.Add(this.PersentValueISZLNumBox);
			this.Name = "DictPlanPmGroupForm";
			this.Size = new System.Drawing.Size(490, 135);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
