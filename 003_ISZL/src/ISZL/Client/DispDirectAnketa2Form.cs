/*
 * Binds the questionnaire's controls to data fields and shows only the follow-up questions that
 * fit the first answer. CustomInitControls gives each control a field path: the header fields (MO,
 * SMO, survey date, kind) come from DISP_DIRECT_QUESTIONING, and the five answer combos come from
 * DISP_DIRECT_ANKETA2. RefreshData locks the header fields, hides MO and SMO on a new record, and
 * sets which follow-up questions are visible from Answer1. When the first answer is edited,
 * RefreshData runs again, so the visible questions change as soon as the choice changes.
 */
using System;
using PriteTra.UI;
using PriteTra.Expression;
using System.Windows.Forms;
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.Common.Fields;

#nullable disable
namespace ISZL.Client
{
    public partial class DispDirectAnketa2Form : ISZLDataForm
    {
        /// <summary>
        /// The `as` cast gives null when the bound object is not a DISP_DIRECT_ANKETA2, and
        /// RefreshData reads it without a null check.
        /// </summary>
        private DISP_DIRECT_ANKETA2 DispDirectAnketa2 => DataObjectAtPath as DISP_DIRECT_ANKETA2;


        public DispDirectAnketa2Form()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Each control gets its field path first and is then connected to the form, one pair at a
        /// time.
        /// </summary>
        protected override void CustomInitControls()
        {
            LpuMainVCLibLinkBox.SetDataPath(DISP_DIRECT_QUESTIONING.sipMo);
            this.Connect(LpuMainVCLibLinkBox);

            F002SmoVCLibLinkBox.SetDataPath(DISP_DIRECT_QUESTIONING.sipSmo);
            this.Connect(F002SmoVCLibLinkBox);

            DateVCLibDateBox.SetDataPath(DISP_DIRECT_QUESTIONING.siaDate);
            this.Connect(DateVCLibDateBox);

            VID_PM_rdsLinkBox.SetDataPath(DISP_DIRECT_QUESTIONING.sipV016Dispt);
            this.Connect(VID_PM_rdsLinkBox);

            Answe1DbcComboBoxTbl.SetDataPath(DISP_DIRECT_ANKETA2.sichAnswer1);
            this.Connect(Answe1DbcComboBoxTbl);

            Answe21DbcComboBoxTbl.SetDataPath(DISP_DIRECT_ANKETA2.sichAnswer21);
            this.Connect(Answe21DbcComboBoxTbl);

            Answe31DbcComboBoxTbl.SetDataPath(DISP_DIRECT_ANKETA2.sichAnswer31);
            this.Connect(Answe31DbcComboBoxTbl);

            Answe32DbcComboBoxTbl.SetDataPath(DISP_DIRECT_ANKETA2.sichAnswer32);
            this.Connect(Answe32DbcComboBoxTbl);

            Answe33DbcComboBoxTbl.SetDataPath(DISP_DIRECT_ANKETA2.sichAnswer33);
            this.Connect(Answe33DbcComboBoxTbl);

        }


        public override void RefreshData()
        {
            // Nothing in this method makes these four controls visible again once they are hidden.
            if (DispDirectAnketa2.IsNew)
            {
                this.LpuMainLabel.Visible = false;
                this.F002SmoLabel.Visible = false;
                this.LpuMainVCLibLinkBox.Visible = false;
                this.F002SmoVCLibLinkBox.Visible = false;
            }

            // The header fields are shown for reference only; the user edits just the answer
            // combos.
            this.VID_PM_rdsLinkBox.ForceReadOnly = true;
            this.DateVCLibDateBox.ForceReadOnly = true;
            this.LpuMainVCLibLinkBox.ForceReadOnly = true;
            this.F002SmoVCLibLinkBox.ForceReadOnly = true;


            // With no first answer, all four follow-up questions are hidden, leaving only question
            // 1.
            if (DispDirectAnketa2.Answer1.IsNull)
            {
                Answe21Label.Visible = false;
                Answe31Label.Visible = false;
                Answe32Label.Visible = false;
                Answe33Label.Visible = false;
                Answe21DbcComboBoxTbl.Visible = false;
                Answe31DbcComboBoxTbl.Visible = false;
                Answe32DbcComboBoxTbl.Visible = false;
                Answe33DbcComboBoxTbl.Visible = false;
            }
            else
            {
                // For example, Answer1 = 1 shows only question 2 (Answe21), and Answer1 = 0 shows
                // the three Answe3x questions instead.
                if (DispDirectAnketa2.Answer1.Value == 1)
                {

               
                    Answe21Label.Visible = true;
                    Answe31Label.Visible = false;
                    Answe32Label.Visible = false;
                    Answe33Label.Visible = false;
                    Answe21DbcComboBoxTbl.Visible = true;
                    Answe31DbcComboBoxTbl.Visible = false;
                    Answe32DbcComboBoxTbl.Visible = false;
                    Answe33DbcComboBoxTbl.Visible = false;
                }
                // A value other than 0 or 1 matches neither branch and leaves visibility as it
                // already was.
                if (DispDirectAnketa2.Answer1.Value == 0)
                {
                    Answe21Label.Visible = false;
                    Answe31Label.Visible = true;
                    Answe32Label.Visible = true;
                    Answe33Label.Visible = true;
                    Answe21DbcComboBoxTbl.Visible = false;
                    Answe31DbcComboBoxTbl.Visible = true;
                    Answe32DbcComboBoxTbl.Visible = true;
                    Answe33DbcComboBoxTbl.Visible = true;

                }

            }
                base.RefreshData();
        }

        /// <summary>
        /// The designer attaches this handler to the OnEdited event of the first answer's combo.
        /// </summary>
        private void Answe1DbcComboBoxTbl_OnEdited_1(object sender, EventArgs e)
        {
            this.RefreshData();
        }
    }
}
