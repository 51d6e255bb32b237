/*
 * Edits one TYPES_OF_CONSULTATIONS record. The designer code builds a label and a multiline text
 * box, and CustomInitControls binds that box to the NAME path. IsValid runs the base validation
 * first, then queries for another record with the same name, showing an error and returning false
 * if one exists.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PriteTra.UI;
using PriteTra.UI.Common;
using PriteTra.Common;
using PriteTra.Expression;

using ISZL.Entities;

using VCLib.Client;

namespace ISZL.Client
{
	public class TypesOfConsultationsForm : ISZLDataForm
	{
		/// <summary>
		/// Throws InvalidCastException if the form's data object is not a TYPES_OF_CONSULTATIONS.
		/// </summary>
		private TYPES_OF_CONSULTATIONS TypesOfConsultations { get { return (TYPES_OF_CONSULTATIONS)base.DataObjectAtPath; }}

		private DbcTextBox NAMEDbcTextBox;
		private Label NAMELabel;
		private System.ComponentModel.IContainer components = null;

		public TypesOfConsultationsForm()
		{
			InitializeComponent();
		}

		protected override void CustomInitControls()
		{
			NAMEDbcTextBox.SetDataPath(TYPES_OF_CONSULTATIONS.siaNAME);
			this.Connect(NAMEDbcTextBox);
		}

		public override bool IsValid()
		{
			bool result = base.IsValid();
			// The query runs only after base validation passes.
			if (result)
			{
				QueryValue AQueryValue = new QueryValue();
				// One row is enough, since the check only needs Count > 0.
				AQueryValue.Top = 1;
				AQueryValue.EntityName = "ISZL.TYPES_OF_CONSULTATIONS";
				// The match is exact equality on NAME against the value currently in the edited
				// record, in any other record.
				AQueryValue.Condition = new Criteria { new Criterion(new Path(TYPES_OF_CONSULTATIONS.siaNAME), new ConstOperand(TypesOfConsultations.NAME.Value)),
					new Criterion(new Path(TYPES_OF_CONSULTATIONS.siaID), new ConstOperand(TypesOfConsultations.ID.Value), true) };
				// Only the ID is fetched; no other columns are needed.
				AQueryValue.Value = new Path(TYPES_OF_CONSULTATIONS.siaID);
				QueryValueResult Values = (QueryValueResult)AQueryValue.Run();
				if (Values.Count > 0)
				{
					MessageBox.Show("Тип консультации с таким наименованием уже существует.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			return result;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components stays null unless the designer adds components to it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Equal minimum and maximum sizes fix the form at 485x92.
		/// </summary>
		private void InitializeComponent()
		{
			this.NAMELabel = new System.Windows.Forms.Label();
			this.NAMEDbcTextBox = new PriteTra.UI.DbcTextBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// NAMELabel
			// 
			this.NAMELabel.AutoSize = true;
			this.NAMELabel.Location = new System.Drawing.Point(6, 8);
			this.NAMELabel.Name = "NAMELabel";
			this.NAMELabel.Size = new System.Drawing.Size(86, 13);
			this.NAMELabel.TabIndex = 0;
			this.NAMELabel.Text = "Наименование:";
			// 
			// NAMEDbcTextBox
			// 
			this.NAMEDbcTextBox.Location = new System.Drawing.Point(98, 5);
			this.NAMEDbcTextBox.Multiline = true;
			this.NAMEDbcTextBox.Name = "NAMEDbcTextBox";
			this.NAMEDbcTextBox.Size = new System.Drawing.Size(383, 82);
			this.NAMEDbcTextBox.TabIndex = 1;
			// 
			// TypesOfConsultationsForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.NAMELabel);
			this.Controls.Add(this.NAMEDbcTextBox);
			this.FetchMode = PriteTra.UI.FetchMode.OnDartSet;
			this.MaximumSize = new System.Drawing.Size(485, 92);
			this.MinimumSize = new System.Drawing.Size(485, 92);
			this.Name = "TypesOfConsultationsForm";
			this.Size = new System.Drawing.Size(485, 92);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
