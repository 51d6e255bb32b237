/*
 * Edits one DICT_PLAN_PM record in a data form. CustomInitControls binds each input to a path on
 * that record and connects it, and the grid shows the record's group rows in a fixed sort order.
 * On its first call, RefreshData sets read-only mode from LocalConfiguration.Mo and enables or
 * disables the buttons to match. The Clear and Generate buttons act on whichever tab is selected.
 * On the month tab they rewrite the twelve month box texts; on the groups tab they empty or
 * regenerate the record's group collection, call SetDirty and refresh the grid. A Yes/No dialog
 * guards each overwrite, except on the groups tab when the collection is already empty.
 */
using System;
using PriteTra;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.UI;
using ISZL.Entities;
using PriteTra.UI.Common;
using System.Windows.Forms;

namespace ISZL.Client
{
	/// <summary>
	/// ДАнные формы для форм Плана ПМ
	/// </summary>
	public class DictPlanPmForm : ISZLDataForm
	{
		private DbcTextBox TUchDbcTextBox;
		private Label TUchLabel;
		private DbcComboBoxTbl TipUchDbcComboBoxTbl;
		private Label TipUchLabel;
		private VCLibLinkBox F003MoVCLibLinkBox;
		private Label F003MoLabel;
		private VCLibLinkBox BranchVCLibLinkBox;
		private Label BranchLabel;
		private VCLibLinkBox V016DisptVCLibLinkBox;
		private Label V016DisptLabel;
		private ISZLNumBox YearISZLNumBox;
		private Label YearLabel;
		private GroupBox groupBox1;
		private GroupBox groupBox3;
		private GroupBox groupBox2;
		private TabControl planYearTabControl;
		private TabPage monthTabPage;
		private GroupBox groupBox7;
		private ISZLNumBox OctoberISZLNumBox;
		private Label OctoberLabel;
		private ISZLNumBox DecemberISZLNumBox;
		private Label DecemberLabel;
		private Label NovemberLabel;
		private ISZLNumBox NovemberISZLNumBox;
		private GroupBox groupBox6;
		private ISZLNumBox JulyISZLNumBox;
		private Label JulyLabel;
		private ISZLNumBox SeptemberISZLNumBox;
		private Label SeptemberLabel;
		private Label AugustLabel;
		private ISZLNumBox AugustISZLNumBox;
		private GroupBox groupBox5;
		private ISZLNumBox AprilISZLNumBox;
		private Label AprilLabel;
		private ISZLNumBox JuneISZLNumBox;
		private Label JuneLabel;
		private Label MayLabel;
		private ISZLNumBox MayISZLNumBox;
		private GroupBox groupBox4;
		private ISZLNumBox JanuaryISZLNumBox;
		private Label JanuaryLabel;
		private ISZLNumBox MarchISZLNumBox;
		private Label MarchLabel;
		private Label FebruaryLabel;
		private ISZLNumBox FebruaryISZLNumBox;
		private TabPage genderAndAgeGroupTabPage;
		private ISZLNumBox PlanYearISZLNumBox;
		private Label PlanYearLabel;
		private Button generateButton;
		private Button clearButton;
		private DbcDataGridView dictPlanPmGroupsDataGridView;
		private ISZLNumBox SumByQuarter4ISZLNumBox;
		private Label SumByQuarter4Label;
		private ISZLNumBox SumByQuarter3ISZLNumBox;
		private Label SumByQuarter3Label;
		private ISZLNumBox SumByQuarter2ISZLNumBox;
		private Label SumByQuarter2Label;
		private ISZLNumBox SumByQuarter1ISZLNumBox;
		private Label SumByQuarter1Label;
		/// <summary>
		/// Lets the read-only setup in RefreshData run only on the first call; later refreshes
		/// leave the button states and the plan box lock as they were.
		/// </summary>
		private bool firstRefresh = true;

		/// <summary>
		/// A plain cast of the form's current data object, so a data object of another type throws
		/// InvalidCastException on first use.
		/// </summary>
		private DICT_PLAN_PM DictPlanPm
		{
			get { return (DICT_PLAN_PM)this.DataObjectAtPath; }
		}


		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Конструктор
		/// </summary>
		public DictPlanPmForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Инициализация
		/// </summary>
		protected override void CustomInitControls()
		{
			// Январь
			this.JanuaryISZLNumBox.SetDataPath(DICT_PLAN_PM.siaJanuary);
			this.Connect(this.JanuaryISZLNumBox);

			// Февраль
			this.FebruaryISZLNumBox.SetDataPath(DICT_PLAN_PM.siaFebruary);
			this.Connect(this.FebruaryISZLNumBox);

			// Март
			this.MarchISZLNumBox.SetDataPath(DICT_PLAN_PM.siaMarch);
			this.Connect(this.MarchISZLNumBox);

			// Апрель
			this.AprilISZLNumBox.SetDataPath(DICT_PLAN_PM.siaApril);
			this.Connect(this.AprilISZLNumBox);

			// Май
			this.MayISZLNumBox.SetDataPath(DICT_PLAN_PM.siaMay);
			this.Connect(this.MayISZLNumBox);

			// Июнь
			this.JuneISZLNumBox.SetDataPath(DICT_PLAN_PM.siaJune);
			this.Connect(this.JuneISZLNumBox);

			// Июль
			this.JulyISZLNumBox.SetDataPath(DICT_PLAN_PM.siaJuly);
			this.Connect(this.JulyISZLNumBox);

			// Август
			this.AugustISZLNumBox.SetDataPath(DICT_PLAN_PM.siaAugust);
			this.Connect(this.AugustISZLNumBox);

			// Сентябрь
			this.SeptemberISZLNumBox.SetDataPath(DICT_PLAN_PM.siaSeptember);
			this.Connect(this.SeptemberISZLNumBox);

			// Октябрь
			this.OctoberISZLNumBox.SetDataPath(DICT_PLAN_PM.siaOctober);
			this.Connect(this.OctoberISZLNumBox);

			// Ноябрь
			this.NovemberISZLNumBox.SetDataPath(DICT_PLAN_PM.siaNovember);
			this.Connect(this.NovemberISZLNumBox);

			// Декабрь
			this.DecemberISZLNumBox.SetDataPath(DICT_PLAN_PM.siaDecember);
			this.Connect(this.DecemberISZLNumBox);

			// План на год
			this.PlanYearISZLNumBox.SetDataPath(DICT_PLAN_PM.siaPlanYear);
			this.Connect(this.PlanYearISZLNumBox);

			// Участок
			this.TUchDbcTextBox.SetDataPath(DICT_PLAN_PM.siaTUch);
			this.Connect(this.TUchDbcTextBox);

			// Тип участка
			this.TipUchDbcComboBoxTbl.SetDataPath(DICT_PLAN_PM.sichTipUch);
			this.Connect(this.TipUchDbcComboBoxTbl);

			// F003Mo
			this.F003MoVCLibLinkBox.SetDataPath(DICT_PLAN_PM.sipF003Mo);
			this.Connect(this.F003MoVCLibLinkBox);

			// Branch
			this.BranchVCLibLinkBox.SetDataPath(DICT_PLAN_PM.sipBranch);
			this.Connect(this.BranchVCLibLinkBox);

			// Итоги по кварталам
			this.SumByQuarter1ISZLNumBox.SetDataPath(new StepString("TotalSumByQuarters", new LexemList(new ConstOperand(1))));
			this.Connect(this.SumByQuarter1ISZLNumBox);

			this.SumByQuarter2ISZLNumBox.SetDataPath(new StepString("TotalSumByQuarters", new LexemList(new ConstOperand(2))));
			this.Connect(this.SumByQuarter2ISZLNumBox);

			this.SumByQuarter3ISZLNumBox.SetDataPath(new StepString("TotalSumByQuarters", new LexemList(new ConstOperand(3))));
			this.Connect(this.SumByQuarter3ISZLNumBox);

			this.SumByQuarter4ISZLNumBox.SetDataPath(new StepString("TotalSumByQuarters", new LexemList(new ConstOperand(4))));
			this.Connect(this.SumByQuarter4ISZLNumBox);

			// V016Dispt
			this.V016DisptVCLibLinkBox.SetDataPath(DICT_PLAN_PM.sipV016Dispt);

			// The filter is built and assigned before Connect. It adds two criteria to one
			// Criteria: DATEEND equal to null and IsActive equal to true.
			Criteria notExpired = new Criteria();
			notExpired.Add(new Criterion(new Path(V016_DISPT.siaDATEEND), new ConstOperand(null)));
			notExpired.Add(new Criterion(new Path(V016_DISPT.siaIsActive), new ConstOperand(true)));
			this.V016DisptVCLibLinkBox.HiddenFilter = notExpired;

			this.Connect(this.V016DisptVCLibLinkBox);

			// Год
			this.YearISZLNumBox.SetDataPath(DICT_PLAN_PM.siaYear);
			this.Connect(this.YearISZLNumBox);


			this.dictPlanPmGroupsDataGridView.SetDataPath(new Path(DICT_PLAN_PM.sicDictPlanPmGroups));
			// The grid cannot add or delete rows, so in this form the rows change only through the
			// Generate and Clear buttons on the groups tab.
			this.dictPlanPmGroupsDataGridView.CanAddObjects = false;
			this.dictPlanPmGroupsDataGridView.CanDeleteObjects = false;

			this.dictPlanPmGroupsDataGridView.Columns.Add(new DbcDataGridViewColumn(new Path(DICT_PLAN_PM_GROUP.sipF002Smo, BaseObject.SSDisplayName))
			{
				Name = "СМО",
				SortMode = DataGridViewColumnSortMode.Programmatic,
				MinimumWidth = 150,
				AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
			});

			this.dictPlanPmGroupsDataGridView.Columns.Add(new DbcDataGridViewColumn(new Path(DICT_PLAN_PM_GROUP.sipGenderAgeGroup, BaseObject.SSDisplayName))
			{
				Name = "ПВГ",
				SortMode = DataGridViewColumnSortMode.Automatic,
				MinimumWidth = 120
			});

			this.dictPlanPmGroupsDataGridView.Columns.Add(new DbcDataGridViewColumn(new Path(DICT_PLAN_PM_GROUP.siaPersentValue), typeof(DbcTextBox))
			{
				Name = "Соотношение",
				SortMode = DataGridViewColumnSortMode.Automatic,
				MinimumWidth = 100
			});

			// Sorts by the SMO display name, then by the gender-age group display name, with the
			// same false flag on both paths.
			this.dictPlanPmGroupsDataGridView.Order = new OrderBy(new Path(DICT_PLAN_PM_GROUP.sipF002Smo, BaseObject.SSDisplayName), false)
				.Add(new Path(DICT_PLAN_PM_GROUP.sipGenderAgeGroup, BaseObject.SSDisplayName), false);
			
			this.Connect(this.dictPlanPmGroupsDataGridView);
		}

		/// <summary>
		/// Выводит атрибуты, которые необходимо вывести, 
		/// чтобы отображалась вся требуемая информация.
		/// </summary>
		public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
		{
			PathsCollection returnValue = base.GetRequiredAttributes(context);
			// Requests SelectionControl.Selections along with the base attributes, because
			// RefreshData reads their count to decide whether to lock the yearly plan box.
			returnValue.Add(new Path(DICT_PLAN_PM.silSelectionControl, SELECTION_CONTROL.sicSelections));

			return returnValue;
		}

		#region Overrides

		/// <summary>
		/// Forces object data components to be refreshed.
		/// </summary>
		public override void RefreshData()
		{
			if (firstRefresh)
			{
				firstRefresh = false;
				// With no Mo in the local configuration the whole form becomes read-only, and both
				// buttons are disabled a few lines below.
				ForceReadOnly = LocalConfiguration.Mo == null;

				// If SelectionControl is null, the ?. makes the comparison null > 0, which is
				// false, so the plan box stays editable. It is locked only when at least one
				// selection exists.
				if (!ForceReadOnly && DictPlanPm.SelectionControl?.Selections.Count > 0)
				{
					PlanYearISZLNumBox.ForceReadOnly = true;
				}

				clearButton.Enabled = !ForceReadOnly;
				generateButton.Enabled = !ForceReadOnly;
			}

			// Runs on every call, after the one-time setup, so the bound controls refresh with the
			// read-only flags already applied.
			base.RefreshData();
		}

		#endregion // Overrides

		private void clearButton_Click(object sender, EventArgs e)
		{
			// Index 0 is the month tab and index 1 is the gender-age groups tab, following the
			// order in which InitializeComponent adds the tab pages.
			switch (planYearTabControl.SelectedIndex)
			{
				case 0:
					if (ConfirmationClearAllValues())
						ClearAllMounthNumBoxes();
					break;

				case 1:
					// Asks for confirmation only when there are rows to lose; an empty collection
					// is cleared without a prompt.
					if (DictPlanPm.DictPlanPmGroups.Count > 0)
					{
						if (ConfirmationClearAllValues())
						{
							ClearValuesForAgeAndGenderGroups();
						}
					}
					else
					{
						ClearValuesForAgeAndGenderGroups();
					}
					break;
			}
		}

		private void generateButton_Click(object sender, EventArgs e)
		{
			switch (planYearTabControl.SelectedIndex)
			{
				case 0:
					if (ConfirmationGenerationNewValues())
						GenerateValuesForMonths();
					break;

				case 1:
					// Same rule as for clearing: when no group rows exist yet, generation starts
					// without asking.
					if (DictPlanPm.DictPlanPmGroups.Count > 0)
					{
						if (ConfirmationGenerationNewValues())
						{
							GenerateValuesForAgeAndGenderGroups();
						}
					}
					else
					{
						GenerateValuesForAgeAndGenderGroups();
					}
					break;
			}
		}

		private void planYearTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (planYearTabControl.SelectedIndex)
			{
				case 0:
					break;

				case 1:
					break;
			}
		}

		private void GenerateValuesForAgeAndGenderGroups()
		{
			PathsCollection requiredAttributes = GetRequiredAttributes(null);
			// Takes from the form's required attributes the sub-collections under the groups'
			// F002Smo and GenderAgeGroup links and passes both to GenerateGroups.
			PathsCollection plainListPaths = requiredAttributes.GetCollection(new Path(DICT_PLAN_PM.sicDictPlanPmGroups, DICT_PLAN_PM_GROUP.sipF002Smo));
			PathsCollection plainListPaths2 = requiredAttributes.GetCollection(new Path(DICT_PLAN_PM.sicDictPlanPmGroups, DICT_PLAN_PM_GROUP.sipGenderAgeGroup));

			DictPlanPm.GenerateGroups(plainListPaths, plainListPaths2);
			// Marks the form changed and then refreshes the grid, because the collection was
			// modified directly on the record rather than through a bound control.
			SetDirty();

			dictPlanPmGroupsDataGridView.RefreshData();
		}

		private void GenerateValuesForMonths()
		{
			// Splits PlanYear into twelve integers that differ by at most 1 and sum to it. For
			// 100, the loop fills month[0..7] with 8 and month[8..11] with 9. The reversed
			// write-out then gives January through April 9 each and May through December 8 each,
			// which totals 100.
			int monthsCount = 12;
			int[] month = new int[monthsCount];
			int planYear;
			// The value goes through ToString and TryParse. If parsing fails or the value is 0 or
			// less, the array keeps its zeros and every month box is set to "0".
			if (Int32.TryParse(DictPlanPm.PlanYear.ToString(), out planYear))
			{
				if (planYear > 0)
				{
					int plan = planYear;

					for (int i = 0; i < monthsCount; i++)
					{
						// Divides what remains by the number of months still to fill. The last
						// pass divides by 1 and takes the whole remainder, so nothing is lost to
						// integer division.
						month[i] = plan / (monthsCount - i);
						plan -= month[i];
					}
				}
			}

			// The array is written out in reverse, so the larger shares computed last go to the
			// earliest months.
			JanuaryISZLNumBox.Text = month[11].ToString();
			FebruaryISZLNumBox.Text = month[10].ToString();
			MarchISZLNumBox.Text = month[9].ToString();
			AprilISZLNumBox.Text = month[8].ToString();
			MayISZLNumBox.Text = month[7].ToString();
			JuneISZLNumBox.Text = month[6].ToString();
			JulyISZLNumBox.Text = month[5].ToString();
			AugustISZLNumBox.Text = month[4].ToString();
			SeptemberISZLNumBox.Text = month[3].ToString();
			OctoberISZLNumBox.Text = month[2].ToString();
			NovemberISZLNumBox.Text = month[1].ToString();
			DecemberISZLNumBox.Text = month[0].ToString(); 
		}

		/// <summary>
		/// Очиcтка всех NumBox"ов во вкладке по месяцам.
		/// </summary>
		private void ClearAllMounthNumBoxes()
		{
			JanuaryISZLNumBox.Text = "";
			FebruaryISZLNumBox.Text = "";
			MarchISZLNumBox.Text = "";
			AprilISZLNumBox.Text = "";
			MayISZLNumBox.Text = "";
			JuneISZLNumBox.Text = "";
			JulyISZLNumBox.Text = "";
			AugustISZLNumBox.Text = "";
			SeptemberISZLNumBox.Text = "";
			OctoberISZLNumBox.Text = "";
			NovemberISZLNumBox.Text = "";
			DecemberISZLNumBox.Text = "";
		}

		/// <summary>
		/// Очиcтка данных во вкладке "Разбивка по половозрастным группам".
		/// </summary>
		private void ClearValuesForAgeAndGenderGroups()
		{
			// Removes every group row from the record, then marks the form changed and refreshes
			// the grid so the empty collection is shown.
			DictPlanPm.DictPlanPmGroups.RemoveAll();
			SetDirty();
			dictPlanPmGroupsDataGridView.RefreshData();
		}

		private void MounthsNumBox_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Подтверждение перезаписи данных.
		/// </summary>
		private bool ConfirmationGenerationNewValues()
		{
			// Returns true only for a Yes answer; any other dialog result returns false.
			if (MessageBox.Show("Вы действительно хотите сгенерировать новые данные?", "Подтверждение генерации значений.",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Подтверждение очистки всех полей.
		/// </summary>
		private bool ConfirmationClearAllValues()
		{
			if (MessageBox.Show("Вы действительно хотите очистить все поля?", "Подтверждение очистки полей.",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Event handler for OnSelecting event for Branch VCLibLinkBox
		/// </summary>
		private void BranchVCLibLinkBox_OnSelecting(object sender, EventArgs e)
		{
			// The filter is rebuilt on each OnSelecting, keeping only active branches and, when
			// the record has an F003Mo, only that Mo's branches. It replaces any earlier
			// HiddenFilter, so a changed Mo takes effect on the next selection.
			Criteria filter = new Criteria();
			filter.Add(new Criterion(new Path(BRANCH.siaACTIVE), new ConstOperand(true)));

			if (DictPlanPm.F003Mo != null)
			{
				filter.Add(new Criterion(new Path(BRANCH.sipF003Mo), new BaseObjectOperand(DictPlanPm.F003Mo)));
			}

			this.BranchVCLibLinkBox.HiddenFilter = filter;
		}

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the form. All twelve month boxes share the MounthsNumBox_TextChanged handler,
		/// and the F003Mo link box is set ForceReadOnly here, independent of RefreshData.
		/// </summary>
		private void InitializeComponent()
		{
			TUchLabel = new Label();
			TipUchLabel = new Label();
			F003MoLabel = new Label();
			BranchLabel = new Label();
			V016DisptLabel = new Label();
			YearLabel = new Label();
			TUchDbcTextBox = new DbcTextBox();
			TipUchDbcComboBoxTbl = new DbcComboBoxTbl();
			F003MoVCLibLinkBox = new VCLibLinkBox();
			BranchVCLibLinkBox = new VCLibLinkBox();
			V016DisptVCLibLinkBox = new VCLibLinkBox();
			YearISZLNumBox = new ISZLNumBox();
			groupBox1 = new GroupBox();
			groupBox3 = new GroupBox();
			generateButton = new Button();
			clearButton = new Button();
			PlanYearISZLNumBox = new ISZLNumBox();
			PlanYearLabel = new Label();
			planYearTabControl = new TabControl();
			monthTabPage = new TabPage();
			groupBox7 = new GroupBox();
			SumByQuarter4ISZLNumBox = new ISZLNumBox();
			SumByQuarter4Label = new Label();
			OctoberISZLNumBox = new ISZLNumBox();
			OctoberLabel = new Label();
			DecemberISZLNumBox = new ISZLNumBox();
			DecemberLabel = new Label();
			NovemberLabel = new Label();
			NovemberISZLNumBox = new ISZLNumBox();
			groupBox6 = new GroupBox();
			SumByQuarter3ISZLNumBox = new ISZLNumBox();
			SumByQuarter3Label = new Label();
			JulyISZLNumBox = new ISZLNumBox();
			JulyLabel = new Label();
			SeptemberISZLNumBox = new ISZLNumBox();
			SeptemberLabel = new Label();
			AugustLabel = new Label();
			AugustISZLNumBox = new ISZLNumBox();
			groupBox5 = new GroupBox();
			SumByQuarter2ISZLNumBox = new ISZLNumBox();
			SumByQuarter2Label = new Label();
			AprilISZLNumBox = new ISZLNumBox();
			AprilLabel = new Label();
			JuneISZLNumBox = new ISZLNumBox();
			JuneLabel = new Label();
			MayLabel = new Label();
			MayISZLNumBox = new ISZLNumBox();
			groupBox4 = new GroupBox();
			SumByQuarter1ISZLNumBox = new ISZLNumBox();
			SumByQuarter1Label = new Label();
			JanuaryISZLNumBox = new ISZLNumBox();
			JanuaryLabel = new Label();
			MarchISZLNumBox = new ISZLNumBox();
			MarchLabel = new Label();
			FebruaryLabel = new Label();
			FebruaryISZLNumBox = new ISZLNumBox();
			genderAndAgeGroupTabPage = new TabPage();
			dictPlanPmGroupsDataGridView = new DbcDataGridView();
			groupBox2 = new GroupBox();
			((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
			((System.ComponentModel.ISupportInitialize)presetProvider).BeginInit();
			groupBox1.SuspendLayout();
			groupBox3.SuspendLayout();
			planYearTabControl.SuspendLayout();
			monthTabPage.SuspendLayout();
			groupBox7.SuspendLayout();
			groupBox6.SuspendLayout();
			groupBox5.SuspendLayout();
			groupBox4.SuspendLayout();
			genderAndAgeGroupTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dictPlanPmGroupsDataGridView).BeginInit();
			groupBox2.SuspendLayout();
			SuspendLayout();
			// 
			// TUchLabel
			// 
			TUchLabel.AutoSize = true;
			TUchLabel.Location = new System.Drawing.Point(6, 74);
			TUchLabel.Name = "TUchLabel";
			TUchLabel.Size = new System.Drawing.Size(52, 13);
			TUchLabel.TabIndex = 28;
			TUchLabel.Text = "Участок:";
			// 
			// TipUchLabel
			// 
			TipUchLabel.AutoSize = true;
			TipUchLabel.Location = new System.Drawing.Point(6, 100);
			TipUchLabel.Name = "TipUchLabel";
			TipUchLabel.Size = new System.Drawing.Size(71, 13);
			TipUchLabel.TabIndex = 30;
			TipUchLabel.Text = "Тип участка:";
			// 
			// F003MoLabel
			// 
			F003MoLabel.AutoSize = true;
			F003MoLabel.Location = new System.Drawing.Point(6, 22);
			F003MoLabel.Name = "F003MoLabel";
			F003MoLabel.Size = new System.Drawing.Size(27, 13);
			F003MoLabel.TabIndex = 32;
			F003MoLabel.Text = "МО:";
			// 
			// BranchLabel
			// 
			BranchLabel.AutoSize = true;
			BranchLabel.Location = new System.Drawing.Point(6, 48);
			BranchLabel.Name = "BranchLabel";
			BranchLabel.Size = new System.Drawing.Size(90, 13);
			BranchLabel.TabIndex = 34;
			BranchLabel.Text = "Подразделение:";
			// 
			// V016DisptLabel
			// 
			V016DisptLabel.AutoSize = true;
			V016DisptLabel.Location = new System.Drawing.Point(194, 16);
			V016DisptLabel.Name = "V016DisptLabel";
			V016DisptLabel.Size = new System.Drawing.Size(83, 13);
			V016DisptLabel.TabIndex = 36;
			V016DisptLabel.Text = "Тип ПМ (V016):";
			// 
			// YearLabel
			// 
			YearLabel.AutoSize = true;
			YearLabel.Location = new System.Drawing.Point(6, 16);
			YearLabel.Name = "YearLabel";
			YearLabel.Size = new System.Drawing.Size(48, 13);
			YearLabel.TabIndex = 38;
			YearLabel.Text = "Год ПМ:";
			// 
			// TUchDbcTextBox
			// 
			TUchDbcTextBox.Location = new System.Drawing.Point(105, 71);
			TUchDbcTextBox.Name = "TUchDbcTextBox";
			TUchDbcTextBox.Size = new System.Drawing.Size(173, 20);
			TUchDbcTextBox.TabIndex = 2;
			// 
			// TipUchDbcComboBoxTbl
			// 
			TipUchDbcComboBoxTbl.ChoiceAttributeMode = true;
			TipUchDbcComboBoxTbl.DropDownStyle = ComboBoxStyle.DropDownList;
			TipUchDbcComboBoxTbl.FormattingEnabled = true;
			TipUchDbcComboBoxTbl.Location = new System.Drawing.Point(105, 97);
			TipUchDbcComboBoxTbl.Name = "TipUchDbcComboBoxTbl";
			TipUchDbcComboBoxTbl.Size = new System.Drawing.Size(173, 21);
			TipUchDbcComboBoxTbl.TabIndex = 3;
			// 
			// F003MoVCLibLinkBox
			// 
			F003MoVCLibLinkBox.AllowDrop = true;
			F003MoVCLibLinkBox.BorderStyle = BorderStyle.Fixed3D;
			F003MoVCLibLinkBox.EnteredText = "";
			F003MoVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
			F003MoVCLibLinkBox.ForceReadOnly = true;
			F003MoVCLibLinkBox.Location = new System.Drawing.Point(105, 19);
			F003MoVCLibLinkBox.Name = "F003MoVCLibLinkBox";
			F003MoVCLibLinkBox.Size = new System.Drawing.Size(343, 20);
			F003MoVCLibLinkBox.TabIndex = 0;
			// 
			// BranchVCLibLinkBox
			// 
			BranchVCLibLinkBox.AllowDrop = true;
			BranchVCLibLinkBox.BorderStyle = BorderStyle.Fixed3D;
			BranchVCLibLinkBox.EnteredText = "";
			BranchVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
			BranchVCLibLinkBox.Location = new System.Drawing.Point(105, 45);
			BranchVCLibLinkBox.Name = "BranchVCLibLinkBox";
			BranchVCLibLinkBox.Size = new System.Drawing.Size(343, 20);
			BranchVCLibLinkBox.TabIndex = 1;
			BranchVCLibLinkBox.OnSelecting += BranchVCLibLinkBox_OnSelecting;
			// 
			// V016DisptVCLibLinkBox
			// 
			V016DisptVCLibLinkBox.AllowDrop = true;
			V016DisptVCLibLinkBox.BorderStyle = BorderStyle.Fixed3D;
			V016DisptVCLibLinkBox.EnteredText = "";
			V016DisptVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
			V016DisptVCLibLinkBox.Location = new System.Drawing.Point(283, 13);
			V016DisptVCLibLinkBox.Name = "V016DisptVCLibLinkBox";
			V016DisptVCLibLinkBox.Size = new System.Drawing.Size(180, 20);
			V016DisptVCLibLinkBox.TabIndex = 1;
			// 
			// YearISZLNumBox
			// 
			YearISZLNumBox.Editing = false;
			YearISZLNumBox.Location = new System.Drawing.Point(72, 13);
			YearISZLNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			YearISZLNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			YearISZLNumBox.Name = "YearISZLNumBox";
			YearISZLNumBox.Size = new System.Drawing.Size(92, 20);
			YearISZLNumBox.TabIndex = 0;
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(groupBox3);
			groupBox1.Controls.Add(groupBox2);
			groupBox1.Controls.Add(YearLabel);
			groupBox1.Controls.Add(YearISZLNumBox);
			groupBox1.Controls.Add(V016DisptLabel);
			groupBox1.Controls.Add(V016DisptVCLibLinkBox);
			groupBox1.Location = new System.Drawing.Point(3, 3);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(471, 551);
			groupBox1.TabIndex = 40;
			groupBox1.TabStop = false;
			// 
			// groupBox3
			// 
			groupBox3.Controls.Add(generateButton);
			groupBox3.Controls.Add(clearButton);
			groupBox3.Controls.Add(PlanYearISZLNumBox);
			groupBox3.Controls.Add(PlanYearLabel);
			groupBox3.Controls.Add(planYearTabControl);
			groupBox3.Location = new System.Drawing.Point(9, 180);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new System.Drawing.Size(454, 365);
			groupBox3.TabIndex = 3;
			groupBox3.TabStop = false;
			groupBox3.Text = "Количество";
			// 
			// generateButton
			// 
			generateButton.Location = new System.Drawing.Point(371, 19);
			generateButton.Name = "generateButton";
			generateButton.Size = new System.Drawing.Size(77, 23);
			generateButton.TabIndex = 34;
			generateButton.Text = "Генерация";
			generateButton.UseVisualStyleBackColor = true;
			generateButton.Click += generateButton_Click;
			// 
			// clearButton
			// 
			clearButton.Location = new System.Drawing.Point(290, 20);
			clearButton.Name = "clearButton";
			clearButton.Size = new System.Drawing.Size(75, 23);
			clearButton.TabIndex = 33;
			clearButton.Text = "Очистка";
			clearButton.UseVisualStyleBackColor = true;
			clearButton.Click += clearButton_Click;
			// 
			// PlanYearISZLNumBox
			// 
			PlanYearISZLNumBox.Editing = false;
			PlanYearISZLNumBox.Location = new System.Drawing.Point(105, 22);
			PlanYearISZLNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			PlanYearISZLNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			PlanYearISZLNumBox.Name = "PlanYearISZLNumBox";
			PlanYearISZLNumBox.Size = new System.Drawing.Size(173, 20);
			PlanYearISZLNumBox.TabIndex = 31;
			// 
			// PlanYearLabel
			// 
			PlanYearLabel.AutoSize = true;
			PlanYearLabel.Location = new System.Drawing.Point(6, 25);
			PlanYearLabel.Name = "PlanYearLabel";
			PlanYearLabel.Size = new System.Drawing.Size(71, 13);
			PlanYearLabel.TabIndex = 32;
			PlanYearLabel.Text = "План на год:";
			// 
			// planYearTabControl
			// 
			planYearTabControl.Controls.Add(monthTabPage);
			planYearTabControl.Controls.Add(genderAndAgeGroupTabPage);
			planYearTabControl.Location = new System.Drawing.Point(9, 48);
			planYearTabControl.Name = "planYearTabControl";
			planYearTabControl.SelectedIndex = 0;
			planYearTabControl.Size = new System.Drawing.Size(439, 311);
			planYearTabControl.TabIndex = 25;
			planYearTabControl.SelectedIndexChanged += planYearTabControl_SelectedIndexChanged;
			// 
			// monthTabPage
			// 
			monthTabPage.Controls.Add(groupBox7);
			monthTabPage.Controls.Add(groupBox6);
			monthTabPage.Controls.Add(groupBox5);
			monthTabPage.Controls.Add(groupBox4);
			monthTabPage.Location = new System.Drawing.Point(4, 22);
			monthTabPage.Name = "monthTabPage";
			monthTabPage.Padding = new System.Windows.Forms.Padding(3);
			monthTabPage.Size = new System.Drawing.Size(431, 285);
			monthTabPage.TabIndex = 0;
			monthTabPage.Text = "Разбивка помесячная";
			monthTabPage.UseVisualStyleBackColor = true;
			// 
			// groupBox7
			// 
			groupBox7.Controls.Add(SumByQuarter4ISZLNumBox);
			groupBox7.Controls.Add(SumByQuarter4Label);
			groupBox7.Controls.Add(OctoberISZLNumBox);
			groupBox7.Controls.Add(OctoberLabel);
			groupBox7.Controls.Add(DecemberISZLNumBox);
			groupBox7.Controls.Add(DecemberLabel);
			groupBox7.Controls.Add(NovemberLabel);
			groupBox7.Controls.Add(NovemberISZLNumBox);
			groupBox7.Location = new System.Drawing.Point(222, 136);
			groupBox7.Name = "groupBox7";
			groupBox7.Size = new System.Drawing.Size(203, 130);
			groupBox7.TabIndex = 29;
			groupBox7.TabStop = false;
			groupBox7.Text = "4 квартал";
			// 
			// SumByQuarter4ISZLNumBox
			// 
			SumByQuarter4ISZLNumBox.Editing = false;
			SumByQuarter4ISZLNumBox.Location = new System.Drawing.Point(82, 90);
			SumByQuarter4ISZLNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			SumByQuarter4ISZLNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			SumByQuarter4ISZLNumBox.Name = "SumByQuarter4ISZLNumBox";
			SumByQuarter4ISZLNumBox.Size = new System.Drawing.Size(110, 20);
			SumByQuarter4ISZLNumBox.TabIndex = 23;
			// 
			// SumByQuarter4Label
			// 
			SumByQuarter4Label.AutoSize = true;
			SumByQuarter4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
			SumByQuarter4Label.Location = new System.Drawing.Point(15, 96);
			SumByQuarter4Label.Name = "SumByQuarter4Label";
			SumByQuarter4Label.Size = new System.Drawing.Size(46, 13);
			SumByQuarter4Label.TabIndex = 24;
			SumByQuarter4Label.Text = "Итого:";
			// 
			// OctoberISZLNumBox
			// 
			OctoberISZLNumBox.Editing = false;
			OctoberISZLNumBox.Location = new System.Drawing.Point(82, 12);
			OctoberISZLNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			OctoberISZLNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			OctoberISZLNumBox.Name = "OctoberISZLNumBox";
			OctoberISZLNumBox.Size = new System.Drawing.Size(110, 20);
			OctoberISZLNumBox.TabIndex = 0;
			OctoberISZLNumBox.TextChanged += MounthsNumBox_TextChanged;
			// 
			// OctoberLabel
			// 
			OctoberLabel.AutoSize = true;
			OctoberLabel.Location = new System.Drawing.Point(15, 18);
			OctoberLabel.Name = "OctoberLabel";
			OctoberLabel.Size = new System.Drawing.Size(53, 13);
			OctoberLabel.TabIndex = 18;
			OctoberLabel.Text = "Октябрь:";
			// 
			// DecemberISZLNumBox
			// 
			DecemberISZLNumBox.Editing = false;
			DecemberISZLNumBox.Location = new System.Drawing.Point(82, 64);
			DecemberISZLNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			DecemberISZLNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			DecemberISZLNumBox.Name = "DecemberISZLNumBox";
			DecemberISZLNumBox.Size = new System.Drawing.Size(110, 20);
			DecemberISZLNumBox.TabIndex = 2;
			DecemberISZLNumBox.TextChanged += MounthsNumBox_TextChanged;
			// 
			// DecemberLabel
			// 
			DecemberLabel.AutoSize = true;
			DecemberLabel.Location = new System.Drawing.Point(15, 70);
			DecemberLabel.Name = "DecemberLabel";
			DecemberLabel.Size = new System.Drawing.Size(55, 13);
			DecemberLabel.TabIndex = 22;
			DecemberLabel.Text = "Декабрь:";
			// 
			// NovemberLabel
			// 
			NovemberLabel.AutoSize = true;
			NovemberLabel.Location = new System.Drawing.Point(15, 44);
			NovemberLabel.Name = "NovemberLabel";
			NovemberLabel.Size = new System.Drawing.Size(48, 13);
			NovemberLabel.TabIndex = 20;
			NovemberLabel.Text = "Ноябрь:";
			// 
			// NovemberISZLNumBox
			// 
			NovemberISZLNumBox.Editing = false;
			NovemberISZLNumBox.Location = new System.Drawing.Point(82, 38);
			NovemberISZLNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			NovemberISZLNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			NovemberISZLNumBox.Name = "NovemberISZLNumBox";
			NovemberISZLNumBox.Size = new System.Drawing.Size(110, 20);
			NovemberISZLNumBox.TabIndex = 1;
			NovemberISZLNumBox.TextChanged += MounthsNumBox_TextChanged;
			// 
			// groupBox6
			// 
			groupBox6.Controls.Add(SumByQuarter3ISZLNumBox);
			groupBox6.Controls.Add(SumByQuarter3Label);
			groupBox6.Controls.Add(JulyISZLNumBox);
			groupBox6.Controls.Add(JulyLabel);
			groupBox6.Controls.Add(SeptemberISZLNumBox);
			groupBox6.Controls.Add(SeptemberLabel);
			groupBox6.Controls.Add(AugustLabel);
			groupBox6.Controls.Add(AugustISZLNumBox);
			groupBox6.Location = new System.Drawing.Point(6, 136);
			groupBox6.Name = "groupBox6";
			groupBox6.Size = new System.Drawing.Size(203, 130);
			groupBox6.TabIndex = 28;
			groupBox6.TabStop = false;
			groupBox6.Text = "3 квартал";
			// 
			// SumByQuarter3ISZLNumBox
			// 
			SumByQuarter3ISZLNumBox.Editing = false;
			SumByQuarter3ISZLNumBox.Location = new System.Drawing.Point(82, 90);
			SumByQuarter3ISZLNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			SumByQuarter3ISZLNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			SumByQuarter3ISZLNumBox.Name = "SumByQuarter3ISZLNumBox";
			SumByQuarter3ISZLNumBox.Size = new System.Drawing.Size(110, 20);
			SumByQuarter3ISZLNumBox.TabIndex = 17;
			// 
			// SumByQuarter3Label
			// 
			SumByQuarter3Label.AutoSize = true;
			SumByQuarter3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
			SumByQuarter3Label.Location = new System.Drawing.Point(15, 96);
			SumByQuarter3Label.Name = "SumByQuarter3Label";
			SumByQuarter3Label.Size = new System.Drawing.Size(46, 13);
			SumByQuarter3Label.TabIndex = 18;
			SumByQuarter3Label.Text = "Итого:";
			// 
			// JulyISZLNumBox
			// 
			JulyISZLNumBox.Editing = false;
			JulyISZLNumBox.Location = new System.Drawing.Point(82, 12);
			JulyISZLNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			JulyISZLNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			JulyISZLNumBox.Name = "JulyISZLNumBox";
			JulyISZLNumBox.Size = new System.Drawing.Size(110, 20);
			JulyISZLNumBox.TabIndex = 0;
			JulyISZLNumBox.TextChanged += MounthsNumBox_TextChanged;
			// 
			// JulyLabel
			// 
			JulyLabel.AutoSize = true;
			JulyLabel.Location = new System.Drawing.Point(15, 18);
			JulyLabel.Name = "JulyLabel";
			JulyLabel.Size = new System.Drawing.Size(38, 13);
			JulyLabel.TabIndex = 12;
			JulyLabel.Text = "Июль:";
			// 
			// SeptemberISZLNumBox
			// 
			SeptemberISZLNumBox.Editing = false;
			SeptemberISZLNumBox.Location = new System.Drawing.Point(82, 64);
			SeptemberISZLNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			SeptemberISZLNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			SeptemberISZLNumBox.Name = "SeptemberISZLNumBox";
			SeptemberISZLNumBox.Size = new System.Drawing.Size(110, 20);
			SeptemberISZLNumBox.TabIndex = 2;
			SeptemberISZLNumBox.TextChanged += MounthsNumBox_TextChanged;
			// 
			// SeptemberLabel
			// 
			SeptemberLabel.AutoSize = true;
			SeptemberLabel.Location = new System.Drawing.Point(15, 70);
			SeptemberLabel.Name = "SeptemberLabel";
			SeptemberLabel.Size = new System.Drawing.Size(58, 13);
			SeptemberLabel.TabIndex = 16;
			SeptemberLabel.Text = "Сентябрь:";
			// 
			// AugustLabel
			// 
			AugustLabel.AutoSize = true;
			AugustLabel.Location = new System.Drawing.Point(15, 44);
			AugustLabel.Name = "AugustLabel";
			AugustLabel.Size = new System.Drawing.Size(44, 13);
			AugustLabel.TabIndex = 14;
			AugustLabel.Text = "Август:";
			// 
			// AugustISZLNumBox
			// 
			AugustISZLNumBox.Editing = false;
			AugustISZLNumBox.Location = new System.Drawing.Point(82, 38);
			AugustISZLNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			AugustISZLNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			AugustISZLNumBox.Name = "AugustISZLNumBox";
			AugustISZLNumBox.Size = new System.Drawing.Size(110, 20);
			AugustISZLNumBox.TabIndex = 1;
			AugustISZLNumBox.TextChanged += MounthsNumBox_TextChanged;
			// 
			// groupBox5
			// 
			groupBox5.Controls.Add(SumByQuarter2ISZLNumBox);
			groupBox5.Controls.Add(SumByQuarter2Label);
			groupBox5.Controls.Add(AprilISZLNumBox);
			groupBox5.Controls.Add(AprilLabel);
			groupBox5.Controls.Add(JuneISZLNumBox);
			groupBox5.Controls.Add(JuneLabel);
			groupBox5.Controls.Add(MayLabel);
			groupBox5.Controls.Add(MayISZLNumBox);
			groupBox5.Location = new System.Drawing.Point(222, 6);
			groupBox5.Name = "groupBox5";
			groupBox5.Size = new System.Drawing.Size(203, 124);
			groupBox5.TabIndex = 27;
			groupBox5.TabStop = false;
			groupBox5.Text = "2 квартал";
			// 
			// SumByQuarter2ISZLNumBox
			// 
			SumByQuarter2ISZLNumBox.Editing = false;
			SumByQuarter2ISZLNumBox.Location = new System.Drawing.Point(82, 90);
			SumByQuarter2ISZLNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			SumByQuarter2ISZLNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			SumByQuarter2ISZLNumBox.Name = "SumByQuarter2ISZLNumBox";
			SumByQuarter2ISZLNumBox.Size = new System.Drawing.Size(110, 20);
			SumByQuarter2ISZLNumBox.TabIndex = 11;
			// 
			// SumByQuarter2Label
			// 
			SumByQuarter2Label.AutoSize = true;
			SumByQuarter2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
			SumByQuarter2Label.Location = new System.Drawing.Point(15, 96);
			SumByQuarter2Label.Name = "SumByQuarter2Label";
			SumByQuarter2Label.Size = new System.Drawing.Size(46, 13);
			SumByQuarter2Label.TabIndex = 12;
			SumByQuarter2Label.Text = "Итого:";
			// 
			// AprilISZLNumBox
			// 
			AprilISZLNumBox.Editing = false;
			AprilISZLNumBox.Location = new System.Drawing.Point(82, 12);
			AprilISZLNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			AprilISZLNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			AprilISZLNumBox.Name = "AprilISZLNumBox";
			AprilISZLNumBox.Size = new System.Drawing.Size(110, 20);
			AprilISZLNumBox.TabIndex = 0;
			AprilISZLNumBox.TextChanged += MounthsNumBox_TextChanged;
			// 
			// AprilLabel
			// 
			AprilLabel.AutoSize = true;
			AprilLabel.Location = new System.Drawing.Point(15, 18);
			AprilLabel.Name = "AprilLabel";
			AprilLabel.Size = new System.Drawing.Size(47, 13);
			AprilLabel.TabIndex = 6;
			AprilLabel.Text = "Апрель:";
			// 
			// JuneISZLNumBox
			// 
			JuneISZLNumBox.Editing = false;
			JuneISZLNumBox.Location = new System.Drawing.Point(82, 64);
			JuneISZLNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			JuneISZLNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			JuneISZLNumBox.Name = "JuneISZLNumBox";
			JuneISZLNumBox.Size = new System.Drawing.Size(110, 20);
			JuneISZLNumBox.TabIndex = 2;
			JuneISZLNumBox.TextChanged += MounthsNumBox_TextChanged;
			// 
			// JuneLabel
			// 
			JuneLabel.AutoSize = true;
			JuneLabel.Location = new System.Drawing.Point(15, 70);
			JuneLabel.Name = "JuneLabel";
			JuneLabel.Size = new System.Drawing.Size(38, 13);
			JuneLabel.TabIndex = 10;
			JuneLabel.Text = "Июнь:";
			// 
			// MayLabel
			// 
			MayLabel.AutoSize = true;
			MayLabel.Location = new System.Drawing.Point(15, 44);
			MayLabel.Name = "MayLabel";
			MayLabel.Size = new System.Drawing.Size(31, 13);
			MayLabel.TabIndex = 8;
			MayLabel.Text = "Май:";
			// 
			// MayISZLNumBox
			// 
			MayISZLNumBox.Editing = false;
			MayISZLNumBox.Location = new System.Drawing.Point(82, 38);
			MayISZLNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			MayISZLNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			MayISZLNumBox.Name = "MayISZLNumBox";
			MayISZLNumBox.Size = new System.Drawing.Size(110, 20);
			MayISZLNumBox.TabIndex = 1;
			MayISZLNumBox.TextChanged += MounthsNumBox_TextChanged;
			// 
			// groupBox4
			// 
			groupBox4.Controls.Add(SumByQuarter1ISZLNumBox);
			groupBox4.Controls.Add(SumByQuarter1Label);
			groupBox4.Controls.Add(JanuaryISZLNumBox);
			groupBox4.Controls.Add(JanuaryLabel);
			groupBox4.Controls.Add(MarchISZLNumBox);
			groupBox4.Controls.Add(MarchLabel);
			groupBox4.Controls.Add(FebruaryLabel);
			groupBox4.Controls.Add(FebruaryISZLNumBox);
			groupBox4.Location = new System.Drawing.Point(6, 6);
			groupBox4.Name = "groupBox4";
			groupBox4.Size = new System.Drawing.Size(203, 124);
			groupBox4.TabIndex = 26;
			groupBox4.TabStop = false;
			groupBox4.Text = "1 квартал";
			// 
			// SumByQuarter1ISZLNumBox
			// 
			SumByQuarter1ISZLNumBox.Editing = false;
			SumByQuarter1ISZLNumBox.Location = new System.Drawing.Point(82, 90);
			SumByQuarter1ISZLNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			SumByQuarter1ISZLNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			SumByQuarter1ISZLNumBox.Name = "SumByQuarter1ISZLNumBox";
			SumByQuarter1ISZLNumBox.Size = new System.Drawing.Size(110, 20);
			SumByQuarter1ISZLNumBox.TabIndex = 5;
			// 
			// SumByQuarter1Label
			// 
			SumByQuarter1Label.AutoSize = true;
			SumByQuarter1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
			SumByQuarter1Label.Location = new System.Drawing.Point(15, 96);
			SumByQuarter1Label.Name = "SumByQuarter1Label";
			SumByQuarter1Label.Size = new System.Drawing.Size(46, 13);
			SumByQuarter1Label.TabIndex = 6;
			SumByQuarter1Label.Text = "Итого:";
			// 
			// JanuaryISZLNumBox
			// 
			JanuaryISZLNumBox.Editing = false;
			JanuaryISZLNumBox.Location = new System.Drawing.Point(82, 12);
			JanuaryISZLNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			JanuaryISZLNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			JanuaryISZLNumBox.Name = "JanuaryISZLNumBox";
			JanuaryISZLNumBox.Size = new System.Drawing.Size(110, 20);
			JanuaryISZLNumBox.TabIndex = 0;
			JanuaryISZLNumBox.TextChanged += MounthsNumBox_TextChanged;
			// 
			// JanuaryLabel
			// 
			JanuaryLabel.AutoSize = true;
			JanuaryLabel.Location = new System.Drawing.Point(15, 18);
			JanuaryLabel.Name = "JanuaryLabel";
			JanuaryLabel.Size = new System.Drawing.Size(48, 13);
			JanuaryLabel.TabIndex = 0;
			JanuaryLabel.Text = "Январь:";
			// 
			// MarchISZLNumBox
			// 
			MarchISZLNumBox.Editing = false;
			MarchISZLNumBox.Location = new System.Drawing.Point(82, 64);
			MarchISZLNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			MarchISZLNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			MarchISZLNumBox.Name = "MarchISZLNumBox";
			MarchISZLNumBox.Size = new System.Drawing.Size(110, 20);
			MarchISZLNumBox.TabIndex = 2;
			MarchISZLNumBox.TextChanged += MounthsNumBox_TextChanged;
			// 
			// MarchLabel
			// 
			MarchLabel.AutoSize = true;
			MarchLabel.Location = new System.Drawing.Point(15, 70);
			MarchLabel.Name = "MarchLabel";
			MarchLabel.Size = new System.Drawing.Size(36, 13);
			MarchLabel.TabIndex = 4;
			MarchLabel.Text = "Март:";
			// 
			// FebruaryLabel
			// 
			FebruaryLabel.AutoSize = true;
			FebruaryLabel.Location = new System.Drawing.Point(15, 44);
			FebruaryLabel.Name = "FebruaryLabel";
			FebruaryLabel.Size = new System.Drawing.Size(57, 13);
			FebruaryLabel.TabIndex = 2;
			FebruaryLabel.Text = "Февраль:";
			// 
			// FebruaryISZLNumBox
			// 
			FebruaryISZLNumBox.Editing = false;
			FebruaryISZLNumBox.Location = new System.Drawing.Point(82, 38);
			FebruaryISZLNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			FebruaryISZLNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			FebruaryISZLNumBox.Name = "FebruaryISZLNumBox";
			FebruaryISZLNumBox.Size = new System.Drawing.Size(110, 20);
			FebruaryISZLNumBox.TabIndex = 1;
			FebruaryISZLNumBox.TextChanged += MounthsNumBox_TextChanged;
			// 
			// genderAndAgeGroupTabPage
			// 
			genderAndAgeGroupTabPage.Controls.Add(dictPlanPmGroupsDataGridView);
			genderAndAgeGroupTabPage.Location = new System.Drawing.Point(4, 22);
			genderAndAgeGroupTabPage.Name = "genderAndAgeGroupTabPage";
			genderAndAgeGroupTabPage.Padding = new System.Windows.Forms.Padding(3);
			genderAndAgeGroupTabPage.Size = new System.Drawing.Size(431, 285);
			genderAndAgeGroupTabPage.TabIndex = 1;
			genderAndAgeGroupTabPage.Text = "Разбивка по половозрастным группам";
			genderAndAgeGroupTabPage.UseVisualStyleBackColor = true;
			// 
			// dictPlanPmGroupsDataGridView
			// 
			dictPlanPmGroupsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dictPlanPmGroupsDataGridView.Context = null;
			dictPlanPmGroupsDataGridView.DataObject = null;
			dictPlanPmGroupsDataGridView.Dock = DockStyle.Fill;
			dictPlanPmGroupsDataGridView.ForceEditable = false;
			dictPlanPmGroupsDataGridView.ForceReadOnly = false;
			dictPlanPmGroupsDataGridView.Location = new System.Drawing.Point(3, 3);
			dictPlanPmGroupsDataGridView.Name = "dictPlanPmGroupsDataGridView";
			dictPlanPmGroupsDataGridView.ParentControl = null;
			dictPlanPmGroupsDataGridView.Size = new System.Drawing.Size(425, 279);
			dictPlanPmGroupsDataGridView.StyleType = null;
			dictPlanPmGroupsDataGridView.TabIndex = 0;
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(F003MoLabel);
			groupBox2.Controls.Add(F003MoVCLibLinkBox);
			groupBox2.Controls.Add(BranchLabel);
			groupBox2.Controls.Add(BranchVCLibLinkBox);
			groupBox2.Controls.Add(TUchLabel);
			groupBox2.Controls.Add(TUchDbcTextBox);
			groupBox2.Controls.Add(TipUchLabel);
			groupBox2.Controls.Add(TipUchDbcComboBoxTbl);
			groupBox2.Location = new System.Drawing.Point(9, 39);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(454, 135);
			groupBox2.TabIndex = 2;
			groupBox2.TabStop = false;
			// 
			// DictPlanPmForm
			// 
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(groupBox1);
			FetchMode = FetchMode.Default;
			MaximumSize = new System.Drawing.Size(482, 560);
			MinimumSize = new System.Drawing.Size(482, 467);
			Name = "DictPlanPmForm";
			Size = new System.Drawing.Size(482, 560);
			((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
			((System.ComponentModel.ISupportInitialize)presetProvider).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			planYearTabControl.ResumeLayout(false);
			monthTabPage.ResumeLayout(false);
			groupBox7.ResumeLayout(false);
			groupBox7.PerformLayout();
			groupBox6.ResumeLayout(false);
			groupBox6.PerformLayout();
			groupBox5.ResumeLayout(false);
			groupBox5.PerformLayout();
			groupBox4.ResumeLayout(false);
			groupBox4.PerformLayout();
			genderAndAgeGroupTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dictPlanPmGroupsDataGridView).EndInit();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			ResumeLayout(false);
		}
		#endregion
	}
}
