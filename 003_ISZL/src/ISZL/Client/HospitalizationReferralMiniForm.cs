/*
 * Edits the referral part of a hospitalization record: its date, its number and the referring
 * medical organization, with each of the three fields bound to a data path. The organization
 * picker has a hidden filter on whether an organization has child branch records. The checkbox
 * switches that filter between organizations with branches and organizations without them. On
 * refresh, a stored organization with no branches ticks the checkbox, so the filter matches the
 * saved value.
 */
using PriteTra;
using PriteTra.Expression;
using PriteTra.UI;
using PriteTra.UI.Common;
using ISZL.Entities;
using System;

namespace ISZL.Client
{
    using System.Windows.Forms;

    /// <summary>
    /// Форма вида для секции "Направление на госпитализацию"
    /// </summary>
    public partial class HospitalizationReferralMiniForm : ISZLDataForm
    {
        private Label ReferralDateLabel;
        private VCLibDateBox ReferralDateVCLibDateBox;
        private DbcTextBox NumberTextBox;
        private Label label7;
        private Label label2;
        private VCLibLinkBox LpuLinkBox;
        private CheckBox AnotherRegionCheckBox;
        /// <summary>
        /// The cast throws InvalidCastException if the bound object is not a HOSPITALIZATION.
        /// </summary>
        private HOSPITALIZATION Hospitalization => (HOSPITALIZATION)DataObjectAtPath;

        /// <summary>
        /// Инициализация объекта <see cref="HospitalizationReferralMiniForm"/>
        /// </summary>
        public HospitalizationReferralMiniForm()
        {
            InitializeComponent();
        }

        /// <inheritdoc />
        protected override void CustomInitControls()
        {
            ReferralDateVCLibDateBox.SetDataPath(HOSPITALIZATION.siaREFERRAL_DATE);
            Connect(ReferralDateVCLibDateBox);

            NumberTextBox.SetDataPath(HOSPITALIZATION.siaREFERRAL_NUMBER);
            Connect(NumberTextBox);

            LpuLinkBox.SetDataPath(HOSPITALIZATION.sipReferralLpu);
            // The default filter matches the unchecked checkbox and offers only organizations with
            // at least one ISZL.BRANCH child.
            Criteria filter = new Criteria();
            CriterionChildExists expr = new CriterionChildExists();
            expr.Path = new Path(F003_MO.sicBranchs);
            expr.EntityName = "ISZL.BRANCH";
            filter.Add(expr);
            LpuLinkBox.HiddenFilter = filter;
            Connect(LpuLinkBox);

            var ctx = new ValidationContext();
            ctx.Context = "ReferralValidation";
            ValidationContext = ctx;
        }

        /// <inheritdoc />
        public override string Caption => "Направление на госпитализацию";

        /// <inheritdoc />
        public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            var basePaths = base.GetRequiredAttributes(context);
            // This asks for the referral organization's branch collection to be loaded, because
            // RefreshData reads its Count.
            basePaths.Add(new Path(HOSPITALIZATION.sipReferralLpu, F003_MO.sicBranchs));
            return basePaths;
        }

        /// <inheritdoc />
        public override void RefreshData()
        {
            // A null organization leaves the checkbox as it is. The checkbox is only ever set
            // here, never cleared.
            if (Hospitalization.ReferralLpu != null && Hospitalization.ReferralLpu.Branchs.Count == 0)
            {
                AnotherRegionCheckBox.Checked = true;
            }
            base.RefreshData();
        }

        private void AnotherRegionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Criteria filter = new Criteria();
            if (AnotherRegionCheckBox.Checked)
            {
                CriterionChildExists expr = new CriterionChildExists();
                // Not inverts the criterion, so only organizations without branches are offered.
                expr.Not = true;
                expr.Path = new Path(F003_MO.sicBranchs);
                expr.EntityName = "ISZL.BRANCH";
                filter.Add(expr);
            }
            else
            {
                CriterionChildExists expr = new CriterionChildExists();
                expr.Path = new Path(F003_MO.sicBranchs);
                expr.EntityName = "ISZL.BRANCH";
                filter.Add(expr);
            }
            // The whole filter is replaced, so exactly one branch criterion applies at a time.
            LpuLinkBox.HiddenFilter = filter;
        }
    }
}
