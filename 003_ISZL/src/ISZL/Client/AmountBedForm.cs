/*
 * Edits one AMOUNT_BED record in a data form. CustomInitControls binds every control to a path on
 * the record. Both list views show the same FreeBedsInformations child collection, split by
 * InfoAbout (0 for free beds, 1 for total beds). They share one add handler, which prefills a new
 * child from the record's division, branch and structure-bed code before opening it in its own
 * form. Choosing a structure bed copies its IDK_PR code and looks up the V002_PROFILE whose Id
 * equals the structure bed's code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PriteTra;
using PriteTra.UI;
using PriteTra.UI.Common;
using PriteTra.Common;
using PriteTra.Controls;
using PriteTra.Expression;
using PriteTra.Processes.UI;

using ISZL.Entities;

namespace ISZL.Client
{
	public class AmountBedForm : ISZLDataForm
	{
		private Label label17;
		private VCLibLinkBox StructureBedLinkBox;
		private VCLibDateBox DateBeginDateBox;
		private Label label2;
		private Label label3;
		private VCLibDateBox DateEndDateBox;
		private GroupBox groupBox1;
		private VCLibListView FreeBedsInformationsListView;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private Label label6;
		private LinkLabel FreeBedsInformationsDelLinkLabel;
		private LinkLabel FreeBedsInformationsAddLinkLabel;
		private Label DivisionLabel;
		private VCLibLinkBox DivisionLinkBox;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private GroupBox groupBox2;
		private VCLibListView TotalCountOfBedsListView;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private Label label1;
		private LinkLabel TotalCountOfBedsDelLinkLabel;
		private LinkLabel TotalCountOfBedsAddLinkLabel;
		private VCLibLinkBox V002ProfileLinkBox;
		private Label V002ProfileLabel;
		private DbcTextBox StructureBedTextBox;
		private DbcTextBox ProfileTextBox;
		private System.ComponentModel.IContainer components = null;

		public AmountBedForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The cast gives null when DataObjectAtPath is null and throws when it holds another type.
		/// </summary>
		private AMOUNT_BED Amountbed
		{
			get
			{
				return (AMOUNT_BED)DataObjectAtPath;
			}
		}


		protected override void CustomInitControls()
		{
			StructureBedLinkBox.SetDataPath(new Path(AMOUNT_BED.sipV020StructureBed));
			Connect(StructureBedLinkBox);
			
			V002ProfileLinkBox.SetDataPath(new Path(AMOUNT_BED.sipV002Profile));
			Connect(V002ProfileLinkBox);

			DateBeginDateBox.SetDataPath(new Path(AMOUNT_BED.siaDATE_BEGIN));
			Connect(DateBeginDateBox);
			DateEndDateBox.SetDataPath(new Path(AMOUNT_BED.siaDATE_END));
			Connect(DateEndDateBox);

			StructureBedTextBox.SetDataPath(new Path(AMOUNT_BED.siaV020_STRUCTURE_BED));
			Connect(StructureBedTextBox);

			ProfileTextBox.SetDataPath(new Path(AMOUNT_BED.siaV002_PROFILE));
			Connect(ProfileTextBox);

			FreeBedsInformationsListView.SetDataPath(new Path(AMOUNT_BED.sicFreeBedsInformations));
			// Both list views are bound to the same collection, and this filter keeps only rows
			// whose InfoAbout is 0. The total-beds view below filters on 1.
			FreeBedsInformationsListView.ViewFilter = new Criterion(FREE_BEDS_INFORMATION.sichInfoAbout, new ConstOperand(0));

			FreeBedsInformationsListView.SetAddButton(FreeBedsInformationsAddLinkLabel);
			FreeBedsInformationsListView.SetDelButton(FreeBedsInformationsDelLinkLabel);
			// Only the free-beds list gets a sorter; the total-beds list keeps the order it is
			// given.
			FreeBedsInformationsListView.ListViewItemSorter = new ListViewSorter(FreeBedsInformationsListView, 1);

			// "Количество коек"
			TotalCountOfBedsListView.SetDataPath(new Path(AMOUNT_BED.sicFreeBedsInformations));
			TotalCountOfBedsListView.ViewFilter = new Criterion(FREE_BEDS_INFORMATION.sichInfoAbout, new ConstOperand(1));
			TotalCountOfBedsListView.SetAddButton(TotalCountOfBedsAddLinkLabel);
			TotalCountOfBedsListView.SetDelButton(TotalCountOfBedsDelLinkLabel);

			// One PathsList is shared by both views, and its order matches their two columns:
			// date, then amount.
			PathsList atts = new PathsList();
			atts.Add(new Path(FREE_BEDS_INFORMATION.siaACTUAL_DATE));
			atts.Add(new Path(FREE_BEDS_INFORMATION.siaAMOUNT));

			FreeBedsInformationsListView.Attributes = atts;
			Connect(FreeBedsInformationsListView);

			TotalCountOfBedsListView.Attributes = atts;
			Connect(TotalCountOfBedsListView);

            DivisionLinkBox.SetDataPath(AMOUNT_BED.sipDivisionObj);
            Connect(DivisionLinkBox);
        }


		/// <summary>
		/// Handles OnAdd for both list views. Handled is set before the validity check, so it is
		/// also set when the method returns early.
		/// </summary>
		private void FreeBedsInformationsListView_OnAdd(object sender, DbcListViewCancelEventArgs e)
		{
			e.Handled = true;

			if (!IsValid()) return;

			// The new child is created through a clone of the record, not the record itself, and
			// the result is handed back through e.DataObjects.
			AMOUNT_BED buf_Amountbed = (AMOUNT_BED)Amountbed.Clone();
            FREE_BEDS_INFORMATION Amountbedpart = (FREE_BEDS_INFORMATION)buf_Amountbed.FreeBedsInformations.AddNewChild();
            // Reads the division code through the linked division object. GetRequiredAttributes
            // requests this path, and the as-cast leaves null when the value is not a string.
            Amountbedpart.DIVISION.Value = buf_Amountbed.GetAttribute(
                    new Path(new ILexem[] {
                        AMOUNT_BED.sipDivisionObj,
                        DIVISION.siaCODE })
                ) as string;

            Amountbedpart.BR_CODE.Value = buf_Amountbed.GetAttribute(
                    new Path(new ILexem[] {
                        AMOUNT_BED.sipDivisionObj,
                        DIVISION.sipBranch,
                        BRANCH.siaBR_CODE })
                ) as string;

            // The child stores the structure bed's IDK_PR under the attribute key taken from
            // AMOUNT_BED.
            Amountbedpart.SetAttribute(AMOUNT_BED.siaV020_STRUCTURE_BED, buf_Amountbed.GetAttribute(
                    new Path(new ILexem[] {
                        AMOUNT_BED.sipV020StructureBed,
                        V020_STRUCTURE_BED.siaIDK_PR })
                ));

			// InfoAbout is chosen by sender so the new row matches the filter of the list it was
			// added from.
			if (sender == FreeBedsInformationsListView)
				Amountbedpart.InfoAbout.Value = 0;

			if (sender == TotalCountOfBedsListView)
				Amountbedpart.InfoAbout.Value = 1;


			// If the opened form returns something that is not a BaseObject, the as-cast adds
			// null.
			e.DataObjects.Add(OpenFormProcess.Run(Amountbedpart, true, null, this, new Path(AMOUNT_BED.sicFreeBedsInformations)) as BaseObject);
		}

        /// <summary>
        /// Adds the nested paths that the add handler and the profile lookup read: division code,
        /// branch code, structure-bed IDK_PR and profile Id.
        /// </summary>
        public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            PathsCollection atts = base.GetRequiredAttributes(context);

            atts.Add(new Path(new ILexem[] { AMOUNT_BED.sipDivisionObj,
                DIVISION.siaCODE }));

            atts.Add(new Path(new ILexem[] { AMOUNT_BED.sipDivisionObj,
                DIVISION.sipBranch,
                BRANCH.siaBR_CODE }));

            atts.Add(new Path(new ILexem[] { AMOUNT_BED.sipV020StructureBed, V020_STRUCTURE_BED.siaIDK_PR}));
            atts.Add(new Path(new ILexem[] { AMOUNT_BED.sipV002Profile, V002_PROFILE.siaId }));

            return atts;
        }

        /// <summary>
        /// First syncs the code with the chosen structure bed. If the structure bed was cleared,
        /// the profile and its code are cleared too. Otherwise the profile is looked up again, and
        /// each affected control is refreshed.
        /// </summary>
        private void StructureBedLinkBox_OnEdited(object sender, EventArgs e)
        {
			if (Amountbed.V020StructureBed != null)
			{
				Amountbed.V020_STRUCTURE_BED.Value = Amountbed.V020StructureBed.IDK_PR.Value;
			}
			else
			{
				Amountbed.V020_STRUCTURE_BED.IsNull = true;
			}
			StructureBedTextBox.RefreshData();

			if (Amountbed.V020StructureBed == null)
			{
				Amountbed.V002Profile = null;
				Amountbed.V002_PROFILE.IsNull = true;
				V002ProfileLinkBox.RefreshData();
				ProfileTextBox.RefreshData();
				return;
			}

			// Matches profile Id against the structure bed's code. For example, a code of 5
			// selects the first profile with Id 5, and V002_PROFILE becomes 5.
			Query structV020Query = new Query("ISZL.V002_PROFILE", new Criterion(V002_PROFILE.siaId, new ConstOperand(Amountbed.V020StructureBed.StructureBed.Code.Value)));
			structV020Query.Top = 1;

			// Only the display name and Id are fetched, which is enough for the link box and the
			// code box.
			structV020Query.ReturnAttributes = new PathsCollection(new PathsList() {
				BaseObject.SSDisplayName, V002_PROFILE.siaId
			});

			QueryResult structV020QueryResult = structV020Query.Run();

			// If no profile matches, the previous profile is cleared rather than kept.
			if (structV020QueryResult.Count > 0)
			{
				Amountbed.V002Profile = (V002_PROFILE)structV020QueryResult[0];
				Amountbed.V002_PROFILE.Value = Amountbed.V002Profile.Id.Value;
			}
			else {
				Amountbed.V002Profile = null;
				Amountbed.V002_PROFILE.IsNull = true;
			}
			V002ProfileLinkBox.RefreshData();
			ProfileTextBox.RefreshData();
		}

		/// <summary>
		/// Keeps the read-only profile code in step with the chosen profile, or nulls it when the
		/// profile is cleared.
		/// </summary>
		private void V002ProfileLinkBox_OnEdited(object sender, EventArgs e)
		{
			if (Amountbed.V002Profile != null)
			{
				Amountbed.V002_PROFILE.Value = Amountbed.V002Profile.Id.Value;
			}
			else
			{
				Amountbed.V002_PROFILE.IsNull = true;
			}
			ProfileTextBox.RefreshData();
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
		/// Both list views' OnAdd events go to the same handler, and the two link boxes' OnEdited
		/// events drive the code syncing.
		/// </summary>
		private void InitializeComponent()
		{
			label17 = new System.Windows.Forms.Label();
			StructureBedLinkBox = new PriteTra.UI.VCLibLinkBox();
			DateBeginDateBox = new PriteTra.UI.VCLibDateBox();
			label2 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			DateEndDateBox = new PriteTra.UI.VCLibDateBox();
			groupBox1 = new System.Windows.Forms.GroupBox();
			FreeBedsInformationsListView = new PriteTra.UI.VCLibListView();
			columnHeader1 = new System.Windows.Forms.ColumnHeader();
			columnHeader2 = new System.Windows.Forms.ColumnHeader();
			label6 = new System.Windows.Forms.Label();
			FreeBedsInformationsDelLinkLabel = new System.Windows.Forms.LinkLabel();
			FreeBedsInformationsAddLinkLabel = new System.Windows.Forms.LinkLabel();
			DivisionLabel = new System.Windows.Forms.Label();
			DivisionLinkBox = new PriteTra.UI.VCLibLinkBox();
			tabControl1 = new System.Windows.Forms.TabControl();
			tabPage1 = new System.Windows.Forms.TabPage();
			tabPage2 = new System.Windows.Forms.TabPage();
			groupBox2 = new System.Windows.Forms.GroupBox();
			TotalCountOfBedsListView = new PriteTra.UI.VCLibListView();
			columnHeader3 = new System.Windows.Forms.ColumnHeader();
			columnHeader4 = new System.Windows.Forms.ColumnHeader();
			label1 = new System.Windows.Forms.Label();
			TotalCountOfBedsDelLinkLabel = new System.Windows.Forms.LinkLabel();
			TotalCountOfBedsAddLinkLabel = new System.Windows.Forms.LinkLabel();
			V002ProfileLinkBox = new PriteTra.UI.VCLibLinkBox();
			V002ProfileLabel = new System.Windows.Forms.Label();
			StructureBedTextBox = new PriteTra.UI.DbcTextBox();
			ProfileTextBox = new PriteTra.UI.DbcTextBox();
			((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
			((System.ComponentModel.ISupportInitialize)(presetProvider)).BeginInit();
			groupBox1.SuspendLayout();
			tabControl1.SuspendLayout();
			tabPage1.SuspendLayout();
			tabPage2.SuspendLayout();
			groupBox2.SuspendLayout();
			SuspendLayout();
			// 
			// label17
			// 
			label17.AutoSize = true;
			label17.Location = new System.Drawing.Point(3, 7);
			label17.Name = "label17";
			label17.Size = new System.Drawing.Size(80, 13);
			label17.TabIndex = 36;
			label17.Text = "Профиль коек";
			// 
			// StructureBedLinkBox
			// 
			StructureBedLinkBox.AllowDrop = true;
			StructureBedLinkBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			StructureBedLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			StructureBedLinkBox.EnteredText = "";
			StructureBedLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
			StructureBedLinkBox.Location = new System.Drawing.Point(227, 4);
			StructureBedLinkBox.Name = "StructureBedLinkBox";
			StructureBedLinkBox.Size = new System.Drawing.Size(258, 20);
			StructureBedLinkBox.TabIndex = 0;
			StructureBedLinkBox.OnEdited += StructureBedLinkBox_OnEdited;
			// 
			// DateBeginDateBox
			// 
			DateBeginDateBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			DateBeginDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			DateBeginDateBox.EditTextInShortDateFromat = true;
			DateBeginDateBox.Location = new System.Drawing.Point(187, 56);
			DateBeginDateBox.Name = "DateBeginDateBox";
			DateBeginDateBox.Size = new System.Drawing.Size(298, 20);
			DateBeginDateBox.TabIndex = 1;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(3, 59);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(160, 13);
			label2.TabIndex = 36;
			label2.Text = "Дата начала действия записи";
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(3, 85);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(178, 13);
			label3.TabIndex = 36;
			label3.Text = "Дата окончания действия записи";
			// 
			// DateEndDateBox
			// 
			DateEndDateBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			DateEndDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			DateEndDateBox.EditTextInShortDateFromat = true;
			DateEndDateBox.ForceEditable = true;
			DateEndDateBox.Location = new System.Drawing.Point(187, 82);
			DateEndDateBox.Name = "DateEndDateBox";
			DateEndDateBox.Size = new System.Drawing.Size(298, 20);
			DateEndDateBox.TabIndex = 2;
			// 
			// groupBox1
			// 
			groupBox1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			groupBox1.Controls.Add(FreeBedsInformationsListView);
			groupBox1.Controls.Add(label6);
			groupBox1.Controls.Add(FreeBedsInformationsDelLinkLabel);
			groupBox1.Controls.Add(FreeBedsInformationsAddLinkLabel);
			groupBox1.Location = new System.Drawing.Point(6, 6);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(459, 206);
			groupBox1.TabIndex = 42;
			groupBox1.TabStop = false;
			groupBox1.Text = "Свободные койки";
			// 
			// FreeBedsInformationsListView
			// 
			FreeBedsInformationsListView.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			FreeBedsInformationsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader1,
            columnHeader2});
			FreeBedsInformationsListView.FullRowSelect = true;
			FreeBedsInformationsListView.GridLines = true;
			FreeBedsInformationsListView.HeaderImages = null;
			FreeBedsInformationsListView.HideSelection = false;
			FreeBedsInformationsListView.Location = new System.Drawing.Point(7, 32);
			FreeBedsInformationsListView.MultiSelect = false;
			FreeBedsInformationsListView.Name = "FreeBedsInformationsListView";
			FreeBedsInformationsListView.OwnerDraw = true;
			FreeBedsInformationsListView.SelectedObject = null;
			FreeBedsInformationsListView.ShowItemToolTips = true;
			FreeBedsInformationsListView.Size = new System.Drawing.Size(446, 168);
			FreeBedsInformationsListView.StyleType = null;
			FreeBedsInformationsListView.TabIndex = 2;
			FreeBedsInformationsListView.UseCompatibleStateImageBehavior = false;
			FreeBedsInformationsListView.View = System.Windows.Forms.View.Details;
			FreeBedsInformationsListView.ViewFilter = null;
			FreeBedsInformationsListView.OnAdd += FreeBedsInformationsListView_OnAdd;
			// 
			// columnHeader1
			// 
			columnHeader1.Text = "Дата";
			columnHeader1.Width = 112;
			// 
			// columnHeader2
			// 
			columnHeader2.Text = "Свободных коек всего";
			columnHeader2.Width = 239;
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(7, 27);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(0, 13);
			label6.TabIndex = 21;
			// 
			// FreeBedsInformationsDelLinkLabel
			// 
			FreeBedsInformationsDelLinkLabel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			FreeBedsInformationsDelLinkLabel.AutoSize = true;
			FreeBedsInformationsDelLinkLabel.Location = new System.Drawing.Point(403, 16);
			FreeBedsInformationsDelLinkLabel.Name = "FreeBedsInformationsDelLinkLabel";
			FreeBedsInformationsDelLinkLabel.Size = new System.Drawing.Size(50, 13);
			FreeBedsInformationsDelLinkLabel.TabIndex = 1;
			FreeBedsInformationsDelLinkLabel.TabStop = true;
			FreeBedsInformationsDelLinkLabel.Text = "Удалить";
			// 
			// FreeBedsInformationsAddLinkLabel
			// 
			FreeBedsInformationsAddLinkLabel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			FreeBedsInformationsAddLinkLabel.AutoSize = true;
			FreeBedsInformationsAddLinkLabel.Location = new System.Drawing.Point(340, 16);
			FreeBedsInformationsAddLinkLabel.Name = "FreeBedsInformationsAddLinkLabel";
			FreeBedsInformationsAddLinkLabel.Size = new System.Drawing.Size(57, 13);
			FreeBedsInformationsAddLinkLabel.TabIndex = 0;
			FreeBedsInformationsAddLinkLabel.TabStop = true;
			FreeBedsInformationsAddLinkLabel.Text = "Добавить";
			// 
			// DivisionLabel
			// 
			DivisionLabel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			DivisionLabel.AutoSize = true;
			DivisionLabel.Location = new System.Drawing.Point(3, 361);
			DivisionLabel.Name = "DivisionLabel";
			DivisionLabel.Size = new System.Drawing.Size(62, 13);
			DivisionLabel.TabIndex = 44;
			DivisionLabel.Text = "Отделение";
			// 
			// DivisionLinkBox
			// 
			DivisionLinkBox.AllowDrop = true;
			DivisionLinkBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			DivisionLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			DivisionLinkBox.EnteredText = "";
			DivisionLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
			DivisionLinkBox.ForceReadOnly = true;
			DivisionLinkBox.Location = new System.Drawing.Point(71, 358);
			DivisionLinkBox.Name = "DivisionLinkBox";
			DivisionLinkBox.Size = new System.Drawing.Size(414, 20);
			DivisionLinkBox.TabIndex = 43;
			// 
			// tabControl1
			// 
			tabControl1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			tabControl1.Controls.Add(tabPage1);
			tabControl1.Controls.Add(tabPage2);
			tabControl1.Location = new System.Drawing.Point(6, 108);
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new System.Drawing.Size(479, 244);
			tabControl1.TabIndex = 45;
			// 
			// tabPage1
			// 
			tabPage1.Controls.Add(groupBox1);
			tabPage1.Location = new System.Drawing.Point(4, 22);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new System.Windows.Forms.Padding(3);
			tabPage1.Size = new System.Drawing.Size(471, 218);
			tabPage1.TabIndex = 0;
			tabPage1.Text = "Свободные койки";
			tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			tabPage2.Controls.Add(groupBox2);
			tabPage2.Location = new System.Drawing.Point(4, 22);
			tabPage2.Name = "tabPage2";
			tabPage2.Padding = new System.Windows.Forms.Padding(3);
			tabPage2.Size = new System.Drawing.Size(471, 218);
			tabPage2.TabIndex = 1;
			tabPage2.Text = "Количество коек";
			tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			groupBox2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			groupBox2.Controls.Add(TotalCountOfBedsListView);
			groupBox2.Controls.Add(label1);
			groupBox2.Controls.Add(TotalCountOfBedsDelLinkLabel);
			groupBox2.Controls.Add(TotalCountOfBedsAddLinkLabel);
			groupBox2.Location = new System.Drawing.Point(6, 6);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(459, 206);
			groupBox2.TabIndex = 43;
			groupBox2.TabStop = false;
			groupBox2.Text = "Количество коек";
			// 
			// TotalCountOfBedsListView
			// 
			TotalCountOfBedsListView.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			TotalCountOfBedsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader3,
            columnHeader4});
			TotalCountOfBedsListView.FullRowSelect = true;
			TotalCountOfBedsListView.GridLines = true;
			TotalCountOfBedsListView.HeaderImages = null;
			TotalCountOfBedsListView.HideSelection = false;
			TotalCountOfBedsListView.Location = new System.Drawing.Point(7, 32);
			TotalCountOfBedsListView.MultiSelect = false;
			TotalCountOfBedsListView.Name = "TotalCountOfBedsListView";
			TotalCountOfBedsListView.OwnerDraw = true;
			TotalCountOfBedsListView.SelectedObject = null;
			TotalCountOfBedsListView.ShowItemToolTips = true;
			TotalCountOfBedsListView.Size = new System.Drawing.Size(446, 168);
			TotalCountOfBedsListView.StyleType = null;
			TotalCountOfBedsListView.TabIndex = 2;
			TotalCountOfBedsListView.UseCompatibleStateImageBehavior = false;
			TotalCountOfBedsListView.View = System.Windows.Forms.View.Details;
			TotalCountOfBedsListView.ViewFilter = null;
			TotalCountOfBedsListView.OnAdd += FreeBedsInformationsListView_OnAdd;
			// 
			// columnHeader3
			// 
			columnHeader3.Text = "Дата";
			columnHeader3.Width = 112;
			// 
			// columnHeader4
			// 
			columnHeader4.Text = "Коек всего";
			columnHeader4.Width = 239;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(7, 27);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(0, 13);
			label1.TabIndex = 21;
			// 
			// TotalCountOfBedsDelLinkLabel
			// 
			TotalCountOfBedsDelLinkLabel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			TotalCountOfBedsDelLinkLabel.AutoSize = true;
			TotalCountOfBedsDelLinkLabel.Location = new System.Drawing.Point(403, 16);
			TotalCountOfBedsDelLinkLabel.Name = "TotalCountOfBedsDelLinkLabel";
			TotalCountOfBedsDelLinkLabel.Size = new System.Drawing.Size(50, 13);
			TotalCountOfBedsDelLinkLabel.TabIndex = 1;
			TotalCountOfBedsDelLinkLabel.TabStop = true;
			TotalCountOfBedsDelLinkLabel.Text = "Удалить";
			// 
			// TotalCountOfBedsAddLinkLabel
			// 
			TotalCountOfBedsAddLinkLabel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			TotalCountOfBedsAddLinkLabel.AutoSize = true;
			TotalCountOfBedsAddLinkLabel.Location = new System.Drawing.Point(340, 16);
			TotalCountOfBedsAddLinkLabel.Name = "TotalCountOfBedsAddLinkLabel";
			TotalCountOfBedsAddLinkLabel.Size = new System.Drawing.Size(57, 13);
			TotalCountOfBedsAddLinkLabel.TabIndex = 0;
			TotalCountOfBedsAddLinkLabel.TabStop = true;
			TotalCountOfBedsAddLinkLabel.Text = "Добавить";
			// 
			// V002ProfileLinkBox
			// 
			V002ProfileLinkBox.AllowDrop = true;
			V002ProfileLinkBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			V002ProfileLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			V002ProfileLinkBox.EnteredText = "";
			V002ProfileLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
			V002ProfileLinkBox.Location = new System.Drawing.Point(227, 30);
			V002ProfileLinkBox.Name = "V002ProfileLinkBox";
			V002ProfileLinkBox.Size = new System.Drawing.Size(258, 20);
			V002ProfileLinkBox.TabIndex = 46;
			V002ProfileLinkBox.OnEdited += V002ProfileLinkBox_OnEdited;
			// 
			// V002ProfileLabel
			// 
			V002ProfileLabel.AutoSize = true;
			V002ProfileLabel.Location = new System.Drawing.Point(3, 33);
			V002ProfileLabel.Name = "V002ProfileLabel";
			V002ProfileLabel.Size = new System.Drawing.Size(123, 13);
			V002ProfileLabel.TabIndex = 47;
			V002ProfileLabel.Text = "Профиль мед. помощи";
			// 
			// StructureBedTextBox
			// 
			StructureBedTextBox.ForceReadOnly = true;
			StructureBedTextBox.Location = new System.Drawing.Point(187, 4);
			StructureBedTextBox.Name = "StructureBedTextBox";
			StructureBedTextBox.Size = new System.Drawing.Size(34, 20);
			StructureBedTextBox.TabIndex = 48;
			// 
			// ProfileTextBox
			// 
			ProfileTextBox.ForceReadOnly = true;
			ProfileTextBox.Location = new System.Drawing.Point(187, 30);
			ProfileTextBox.Name = "ProfileTextBox";
			ProfileTextBox.Size = new System.Drawing.Size(34, 20);
			ProfileTextBox.TabIndex = 49;
			// 
			// AmountBedForm
			// 
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			Controls.Add(ProfileTextBox);
			Controls.Add(StructureBedTextBox);
			Controls.Add(V002ProfileLabel);
			Controls.Add(V002ProfileLinkBox);
			Controls.Add(tabControl1);
			Controls.Add(DivisionLabel);
			Controls.Add(DivisionLinkBox);
			Controls.Add(DateEndDateBox);
			Controls.Add(DateBeginDateBox);
			Controls.Add(StructureBedLinkBox);
			Controls.Add(label3);
			Controls.Add(label2);
			Controls.Add(label17);
			FetchMode = PriteTra.UI.FetchMode.ValidAttributes;
			MinimumSize = new System.Drawing.Size(414, 317);
			Name = "AmountBedForm";
			Size = new System.Drawing.Size(491, 381);
			((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
			((System.ComponentModel.ISupportInitialize)(presetProvider)).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			tabControl1.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			tabPage2.ResumeLayout(false);
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
