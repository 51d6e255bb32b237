/*
 * Edits a free-beds record on a fixed-size panel: the date, the total, female, male and child bed
 * counts and a bed-profile link are each bound to an attribute of the record. Picking a profile is
 * limited by a filter built just before selection. After an edit, the profile's branch code,
 * division code and profile code are copied onto the record. The attributes those copies read are
 * requested in GetRequiredAttributes. RefreshData may shorten the label wording and lock the
 * profile link before the base refresh runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using PriteTra;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.UI;
using ISZL.Entities;

namespace ISZL.Client
{
    public partial class FreeBedsInformationForm :
        ISZLDataForm
    {



        public FreeBedsInformationForm()
        {
            InitializeComponent();
        }

        

        /// <summary>
        /// Casts the object the form is bound to, so it assumes that object is a
        /// FREE_BEDS_INFORMATION.
        /// </summary>
        private FREE_BEDS_INFORMATION FreeBedsInformation
        {
            get { return (FREE_BEDS_INFORMATION)DataObjectAtPath; }
        }

        protected override void CustomInitControls()
        {
            ActualDateVCLibDateBox.SetDataPath(FREE_BEDS_INFORMATION.siaACTUAL_DATE);
            Connect(ActualDateVCLibDateBox);


            AmountISZLNumBox.SetDataPath(FREE_BEDS_INFORMATION.siaAMOUNT);
            Connect(AmountISZLNumBox);


            FemaleBedNumBox.SetDataPath(FREE_BEDS_INFORMATION.siaFEMALE_BED);
            Connect(FemaleBedNumBox);

            MaleBedNumBox.SetDataPath(FREE_BEDS_INFORMATION.siaMALE_BED);
            Connect(MaleBedNumBox);

            ChildBedNumBox.SetDataPath(FREE_BEDS_INFORMATION.siaCHILD_BED);
            Connect(ChildBedNumBox);


            AmountBedVCLibLinkBox.SetDataPath(FREE_BEDS_INFORMATION.sipAmountBed);
            Connect(AmountBedVCLibLinkBox);
        }

        public override void RefreshData()
        {
            // Saved records, and new ones that already carry a profile, get a read-only profile
            // link.
            if (!FreeBedsInformation.IsNew || FreeBedsInformation?.AmountBed != null)
            {
                if (FreeBedsInformation.InfoAbout.Value == 1)
                {
                    // Removes a space plus "своб" and any following Cyrillic letters or dots, e.g.
                    // "Количество своб. женских коек" becomes "Количество женских коек" and
                    // "Количество свободных коек всего" becomes "Количество коек всего". Once
                    // stripped, later refreshes find nothing to match.
                    Regex rgx = new Regex(@" своб[А-Яа-я.]*");

                    IEnumerable<Label> allLbl = Controls.OfType<Label>().Where(x => rgx.IsMatch(x.Text));

                    foreach (var label in allLbl)
                    {
                        label.Text = rgx.Replace(label.Text, "");
                    }
                }

                AmountBedVCLibLinkBox.ForceReadOnly = true;
            }
            
            base.RefreshData();
        }

        public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            PathsCollection paths = base.GetRequiredAttributes(context);
            // These three paths are exactly the ones AmountBedVCLibLinkBox_OnEdited reads, and
            // InfoAbout is the value RefreshData checks.
            paths.Add(FREE_BEDS_INFORMATION.sipAmountBed, AMOUNT_BED.sipDivisionObj, DIVISION.siaCODE);
            paths.Add(FREE_BEDS_INFORMATION.sipAmountBed, AMOUNT_BED.sipDivisionObj, DIVISION.sipBranch, BRANCH.siaBR_CODE);
            paths.Add(FREE_BEDS_INFORMATION.sipAmountBed, AMOUNT_BED.sipV020StructureBed, V020_STRUCTURE_BED.siaIDK_PR);
            paths.Add(FREE_BEDS_INFORMATION.sichInfoAbout);
            return paths;
        }

        private void DivisionLinkStructureBedVCLibLinkBox_OnSelecting(object sender, EventArgs e)
        {
            Criteria criteria = new Criteria();


            // In the "FreeBeds" context with a current post, only profiles of that post's division
            // are offered.
            if (LocalConfiguration.CurrentPost != null && Context == "FreeBeds")
            {
                criteria.Add(AMOUNT_BED.sipDivisionObj, LocalConfiguration.CurrentPost.Division);
            }
            else
            {
                
                // Otherwise the division's V006 medical-terms link must equal 3.
                criteria.Add(new Criterion(new Path(new ILexem[] { AMOUNT_BED.sipDivisionObj, DIVISION.sipV006MedicalTerms }), new ConstOperand(3), true));


                // The division must also belong to LpuMain, either through its branch or directly.
                Criteria subC = new Criteria(ConditionType.Or);

                subC.Add(AMOUNT_BED.sipDivisionObj, DIVISION.sipBranch, BRANCH.sipF003Mo,
                    LocalConfiguration.LpuMain);

                subC.Add(AMOUNT_BED.sipDivisionObj, DIVISION.sipF003Mo,
                    LocalConfiguration.LpuMain);

                criteria.Add(subC);
            }

            AmountBedVCLibLinkBox.HiddenFilter = criteria;
        }


        private void AmountBedVCLibLinkBox_OnEdited(object sender, EventArgs e)
        {
            // Clearing the profile nulls all three copied codes, so none of them keeps a value
            // from the previous profile.
            if (FreeBedsInformation.AmountBed == null)
            {
                FreeBedsInformation.BR_CODE.IsNull = true;
                FreeBedsInformation.DIVISION.IsNull = true;
                FreeBedsInformation.V020_STRUCTURE_BED.IsNull = true;
            }
            else
            {
                FreeBedsInformation.BR_CODE.Value = FreeBedsInformation.GetAttribute(FREE_BEDS_INFORMATION.sipAmountBed, AMOUNT_BED.sipDivisionObj, DIVISION.sipBranch, BRANCH.siaBR_CODE) as string;
                FreeBedsInformation.DIVISION.Value = FreeBedsInformation.GetAttribute(FREE_BEDS_INFORMATION.sipAmountBed, AMOUNT_BED.sipDivisionObj, DIVISION.siaCODE) as string;
                FreeBedsInformation.V020_STRUCTURE_BED.Value = (Int32)FreeBedsInformation.GetAttribute(FREE_BEDS_INFORMATION.sipAmountBed, AMOUNT_BED.sipV020StructureBed, V020_STRUCTURE_BED.siaIDK_PR);
            }
        }
    }
}
