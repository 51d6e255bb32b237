using System;
using System.Windows.Forms;
using PriteTra.Common;
using ISZL.Client;
using ISZL.Client.CustomControls;
using ISZL.Entities;

namespace ISZL.Controls.Common
{
    /// <summary>
    /// A form that finds an insured person first: the search box at the top (name, birth date or year, policy
    /// number; Enter searches, Tab searches when the text changed). The person found (a policy record found
    /// gives its insured) becomes Insured, and the form shows its data again (RefreshData).
    /// </summary>
    public class SearchInsuredForm : ISZLDataForm
    {
        protected SearchInsuredTextBox SearchInsuredTextBox;
        private Label searchLabel;
        private Panel searchPanel;

        public SearchInsuredForm()
        {
            InitializeComponent();
        }

        /// <summary>The insured person found (null before a search finds one).</summary>
        public INSURED Insured { get; protected set; }

        protected override void CustomInitControls()
        {
            base.CustomInitControls();
            SearchInsuredTextBox.KeyDown -= SearchInsuredTextBox_KeyDown;
            SearchInsuredTextBox.KeyDown += SearchInsuredTextBox_KeyDown;
        }

        private void SearchInsuredTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter || e.KeyData == Keys.Tab)
                Search(e.KeyData == Keys.Enter);
        }

        /// <summary>Searches for the typed text; a person found is shown.</summary>
        protected void Search(bool force)
        {
            if (!SearchInsuredTextBox.SearchObject(force, out var found))
                return;
            switch (found)
            {
                case INSURED insured:
                    Insured = insured;
                    break;
                case INSURED_POLICY_RECORD record:
                    Insured = record.Insured;
                    break;
                default:
                    Insured = null;
                    break;
            }
            RefreshData();
        }

        private void InitializeComponent()
        {
            this.searchPanel = new Panel();
            this.searchLabel = new Label();
            this.SearchInsuredTextBox = new SearchInsuredTextBox();
            this.searchPanel.SuspendLayout();
            this.SuspendLayout();
            this.searchPanel.Controls.Add(this.SearchInsuredTextBox);
            this.searchPanel.Controls.Add(this.searchLabel);
            this.searchPanel.Dock = DockStyle.Top;
            this.searchPanel.Height = 30;
            this.searchPanel.Name = "searchPanel";
            this.searchLabel.AutoSize = true;
            this.searchLabel.Location = new System.Drawing.Point(3, 8);
            this.searchLabel.Name = "searchLabel";
            this.searchLabel.Text = "Поиск:";
            this.SearchInsuredTextBox.Location = new System.Drawing.Point(60, 5);
            this.SearchInsuredTextBox.Name = "SearchInsuredTextBox";
            this.SearchInsuredTextBox.Size = new System.Drawing.Size(400, 20);
            this.SearchInsuredTextBox.TabIndex = 0;
            this.Controls.Add(this.searchPanel);
            this.Name = "SearchInsuredForm";
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
