/*
 * Binds day-of-week and time text boxes to a DICT_SHEDULE_MO_DAYS record through their attribute
 * paths. On the first RefreshData it makes the form read-only when LocalConfiguration.Mo is null,
 * then calls the base refresh, and later refreshes skip this check.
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
	public class DictSheduleMoDaysForm : ISZLDataForm
	{
		#region Members

		/// <summary>
		/// The explicit cast throws InvalidCastException if the data object is some other entity
		/// type.
		/// </summary>
		DICT_SHEDULE_MO_DAYS DictSheduleMoDays
		{
			get { return (DICT_SHEDULE_MO_DAYS)DataObjectAtPath; }
		}

        #endregion

        #region Controls

        #region DbcTextBox

        private DbcTextBox DayDbcTextBox;
		private DbcTextBox TimeDbcTextBox;
        private System.Windows.Forms.Label DayLabel;
        private System.Windows.Forms.Label TimeLabel;

        #endregion

        #endregion Controls

        /// <summary>
        /// Set to false after the first refresh, so the read-only rule is applied only once.
        /// </summary>
        bool firstRefresh = true;

		private System.ComponentModel.IContainer components = null;

        public DictSheduleMoDaysForm()
		{
			InitializeComponent();
        }

        protected override void CustomInitControls()
		{
			DayDbcTextBox.SetDataPath( DICT_SHEDULE_MO_DAYS.siaDay );
			Connect( DayDbcTextBox );

			TimeDbcTextBox.SetDataPath( DICT_SHEDULE_MO_DAYS.siaTime );
			Connect( TimeDbcTextBox );
		}

        public override void RefreshData()
        {
            if (firstRefresh)
            {
                firstRefresh = false;
                // This is assigned before base.RefreshData, so the refresh runs with the read-only
                // state already set.
                ForceReadOnly =
                     LocalConfiguration.Mo==null;
            }

            base.RefreshData();
        }

		/// <summary>
		/// Disposes the designer container if there is one, then lets the base form release its own
		/// resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.DayLabel = new System.Windows.Forms.Label();
			this.TimeLabel = new System.Windows.Forms.Label();
			this.DayDbcTextBox = new PriteTra.UI.DbcTextBox();
			this.TimeDbcTextBox = new PriteTra.UI.DbcTextBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// DayLabel
			// 
			this.DayLabel.AutoSize = true;
			this.DayLabel.Location = new System.Drawing.Point(12, 10);
			this.DayLabel.Name = "DayLabel";
			this.DayLabel.Size = new System.Drawing.Size(76, 13);
			this.DayLabel.TabIndex = 0;
			this.DayLabel.Text = "День недели:";
			// 
			// TimeLabel
			// 
			this.TimeLabel.AutoSize = true;
			this.TimeLabel.Location = new System.Drawing.Point(225, 10);
			this.TimeLabel.Name = "TimeLabel";
			this.TimeLabel.Size = new System.Drawing.Size(43, 13);
			this.TimeLabel.TabIndex = 4;
			this.TimeLabel.Text = "Время:";
			// 
			// DayDbcTextBox
			// 
			this.DayDbcTextBox.Location = new System.Drawing.Point(94, 7);
			this.DayDbcTextBox.Name = "DayDbcTextBox";
			this.DayDbcTextBox.Size = new System.Drawing.Size(105, 20);
			this.DayDbcTextBox.TabIndex = 0;
			// 
			// TimeDbcTextBox
			// 
			this.TimeDbcTextBox.Location = new System.Drawing.Point(283, 7);
			this.TimeDbcTextBox.Name = "TimeDbcTextBox";
			this.TimeDbcTextBox.Size = new System.Drawing.Size(100, 20);
			this.TimeDbcTextBox.TabIndex = 1;
			// 
			// DictSheduleMoDaysForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.DayLabel);
			this.Controls.Add(this.DayDbcTextBox);
			this.Controls.Add(this.TimeLabel);
			this.Controls.Add(this.TimeDbcTextBox);
			this.FetchMode = PriteTra.UI.FetchMode.Auto;
			this.Name = "DictSheduleMoDaysForm";
			this.Size = new System.Drawing.Size(402, 38);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
