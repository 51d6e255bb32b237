/*
 * Edits a DATAFORM_TEMPLATE record with three controls. A name box is bound through the data-path
 * mechanism. A category combo box is filled on the first refresh with the distinct categories of
 * comparable templates. A checkbox clears or sets the Users link. The first RefreshData must
 * finish before the two event handlers write anything, because firstrefresh suppresses them while
 * the controls are filled. After that, each user edit is copied to the record and SetDirty is
 * called.
 */
namespace ISZL.Client
{
	using PriteTra;
	using PriteTra.Client;
	using PriteTra.Common;
	using PriteTra.Expression;
	using PriteTra.UI.Common;
	using ISZL.Entities;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using VCLib.Entities;

	public class DataFormTemplate : ISZLDataForm
	{
		#region Private Fields

		/// <summary>
		/// Casts the bound object on each access, so an object of another type throws
		/// InvalidCastException here.
		/// </summary>
		private DATAFORM_TEMPLATE DataForm_Template
		{
			get
			{
				return (DATAFORM_TEMPLATE)DataObjectAtPath;
			}
		}
		/// <summary>
		/// Stays true until the first RefreshData with a non-null record finishes, so the handlers
		/// ignore the Checked and Text assignments made there.
		/// </summary>
		private bool firstrefresh = true;

		private PriteTra.UI.DbcTextBox NameTemplate;

		private ComboBox CategoryComboBox;
		private Label label1;
		private Label label2;
		private CheckBox usersCB;

		private System.ComponentModel.IContainer components = null;

		#endregion Private Fields

		public DataFormTemplate()
		{
			InitializeComponent();
		}

		#region Private Methods

		/// <summary>
		/// initializes custom controls
		/// </summary>
		protected override void CustomInitControls()
		{
			// Only the name box goes through Connect; category and users are synchronised by hand
			// in the handlers below.
			NameTemplate.SetDataPath(DATAFORM_TEMPLATE.siaName);
			this.Connect(NameTemplate);
		}

		public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
		{
			PathsCollection paths = base.GetRequiredAttributes(context);

			// When the base returns null, an empty collection is returned and the four paths below
			// are not added.
			if (paths == null)
			{
				paths = new PathsCollection();
			}
			else
			{
				// These are the attributes that RefreshData and the handlers read: Entities,
				// Users, Category and FormContext.
				paths.Add(DATAFORM_TEMPLATE.sipEntities);
				paths.Add(DATAFORM_TEMPLATE.sipUsers);
				paths.Add(DATAFORM_TEMPLATE.siaCategory);
				paths.Add(DATAFORM_TEMPLATE.siaFormContext);
			}

			return paths;
		}

		public override void RefreshData()
		{
			if (firstrefresh)
			{
				if (DataForm_Template != null)
				{
					try
					{
						// Checked means the template is shared, with Users null; any
						// CheckedChanged raised here is ignored while firstrefresh is true.
						usersCB.Checked = DataForm_Template.Users == null;

						// Grouping and ordering by siaCategory yields one row per category,
						// sorted.
						QueryValue query = new QueryValue();
						query.EntityName = "VCLib.DATAFORM_TEMPLATE";
						query.AddLexemToGroupBy(DATAFORM_TEMPLATE.siaCategory);
						query.AddLexemToOrderBy(DATAFORM_TEMPLATE.siaCategory);
						query.Value = DATAFORM_TEMPLATE.siaCategory;

						Criteria mainCriteria = new Criteria();

						// The OR group matches templates owned by the current user or with no
						// user, so categories come only from templates this user can see.
						Criteria secCriteria = new Criteria(ConditionType.OR);
						secCriteria.Add(new Criterion(DATAFORM_TEMPLATE.sipUsers, new BaseObjectOperand(LocalConfiguration.CurrentUser)));
						secCriteria.Add(new Criterion(DATAFORM_TEMPLATE.sipUsers, new ConstOperand(null)));

						// Candidates must also share the edited template's Entities and
						// FormContext.
						mainCriteria.Add(new Criterion(DATAFORM_TEMPLATE.sipEntities, new BaseObjectOperand(DataForm_Template.Entities)));
						mainCriteria.Add(secCriteria);
						mainCriteria.Add(new Criterion(DATAFORM_TEMPLATE.siaFormContext, new ConstOperand(DataForm_Template.FormContext.Value)));

						query.Condition = mainCriteria;

						QueryValueResult resultSet = query.Run();

						CategoryComboBox.Items.Clear();
						// The first column of each row holds the category; null, non-string and
						// empty values are skipped.
						foreach (object[] loopRow in resultSet)
						{
							string categoryString = loopRow[0] as string;
							if (!string.IsNullOrEmpty(categoryString))
							{
								CategoryComboBox.Items.Add(categoryString);
							}
						}

						// The record's own category is shown as text even when it is not in the
						// list.
						CategoryComboBox.Text = DataForm_Template.Category.Value;
					}
					finally
					{
						// Runs even if the query throws, so a failed first load is not retried and
						// later edits are still written back.
						firstrefresh = false;
					}
				}

			}
			base.RefreshData();
		}

		#endregion Private Methods

		private void CategoryComboBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// After the first load, every text change, typed or picked from the list, goes to
				// Category; failures go to ExceptionHandler.Catch instead of propagating.
				if (!firstrefresh)
				{
					DataForm_Template.Category.Value = CategoryComboBox.Text;
					SetDirty();
				}
			}
			catch (Exception ex)
			{
				ExceptionHandler.Catch(ex);
			}
		}

		private void usersCB_CheckedChanged(object sender, EventArgs e)
		{
			if (!firstrefresh)
			{
				// Checked stores a null Users and unchecked assigns the current user; unlike the
				// category handler, exceptions here are not caught.
				if (usersCB.Checked)
				{
					DataForm_Template.Users = null;
				}
				else
				{
					DataForm_Template.Users = LocalConfiguration.CurrentUser;
				}
				SetDirty();
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataFormTemplate));
			this.NameTemplate = new PriteTra.UI.DbcTextBox();
			this.CategoryComboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.usersCB = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// NameTemplate
			// 
			this.NameTemplate.Location = new System.Drawing.Point(112, 10);
			this.NameTemplate.Name = "NameTemplate";
			this.NameTemplate.ParentControl = null;
			this.NameTemplate.Size = new System.Drawing.Size(360, 20);
			this.NameTemplate.TabIndex = 4;
			// 
			// CategoryComboBox
			// 
			this.CategoryComboBox.FormattingEnabled = true;
			this.CategoryComboBox.Location = new System.Drawing.Point(112, 36);
			this.CategoryComboBox.Name = "CategoryComboBox";
			this.CategoryComboBox.Size = new System.Drawing.Size(360, 21);
			this.CategoryComboBox.TabIndex = 5;
			this.CategoryComboBox.TextChanged += new System.EventHandler(this.CategoryComboBox_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(83, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Наименование";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(15, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "Категория";
			// 
			// usersCB
			// 
			this.usersCB.AutoSize = true;
			this.usersCB.Location = new System.Drawing.Point(399, 64);
			this.usersCB.Name = "usersCB";
			this.usersCB.Size = new System.Drawing.Size(73, 17);
			this.usersCB.TabIndex = 8;
			this.usersCB.Text = "Для всех";
			this.usersCB.UseVisualStyleBackColor = true;
			this.usersCB.CheckedChanged += new System.EventHandler(this.usersCB_CheckedChanged);
			// 
			// DataFormTemplate
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.usersCB);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.CategoryComboBox);
			this.Controls.Add(this.NameTemplate);
			this.MinimumSize = new System.Drawing.Size(498, 91);
			this.Name = "DataFormTemplate";
			this.Size = new System.Drawing.Size(498, 91);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
