/*
 * Edits one DISP_DIRECT_ANKETA1 record: CustomInitControls binds the header fields (MO, SMO,
 * questioning date, kind of preventive measure) and six answer combo boxes to data paths, and
 * RefreshData then locks the header fields read-only and hides MO and SMO for a new record before
 * the base refresh runs.
 */
using PriteTra.UI;
using PriteTra.UI.Common;
using ISZL.Entities;
using System.Windows.Forms;

namespace ISZL.Client
{
    /// <summary>
    /// Форма прямого анкетирования застрахованных лиц
    /// </summary>
    public partial class DispDirectAnketa1Form : ISZLDataForm
    {
        /// <summary>
        /// The cast throws InvalidCastException if the form's bound object is not a
        /// DISP_DIRECT_ANKETA1.
        /// </summary>
        private ISZL.Entities.DISP_DIRECT_ANKETA1 DispDirectAnketa1 { get { return (ISZL.Entities.DISP_DIRECT_ANKETA1)DataObjectAtPath; } }

        /// <summary>
        /// Конструктор формы
        /// </summary>
        public DispDirectAnketa1Form()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Инициализация формы
        /// </summary>
        protected override void CustomInitControls()
        {
            // Header fields take their paths from DISP_DIRECT_QUESTIONING, while the six answers
            // below take theirs from DISP_DIRECT_ANKETA1; each control gets its path before
            // Connect.
            this.LpuMainVCLibLinkBox.SetDataPath(DISP_DIRECT_QUESTIONING.sipMo);
            this.Connect(this.LpuMainVCLibLinkBox);

            this.F002SmoVCLibLinkBox.SetDataPath(DISP_DIRECT_QUESTIONING.sipSmo);
            this.Connect(this.F002SmoVCLibLinkBox);

            this.DateVCLibDateBox.SetDataPath(DISP_DIRECT_QUESTIONING.siaDate);
            this.Connect(this.DateVCLibDateBox);

            this.VID_PM_rdsLinkBox.SetDataPath(DISP_DIRECT_QUESTIONING.sipV016Dispt);
            this.Connect(this.VID_PM_rdsLinkBox);

            Answe1DbcComboBoxTbl.SetDataPath(DISP_DIRECT_ANKETA1.sichAnswe1);
            this.Connect(Answe1DbcComboBoxTbl);

            Answe2DbcComboBoxTbl.SetDataPath(DISP_DIRECT_ANKETA1.sichAnswe2);
            this.Connect(Answe2DbcComboBoxTbl);

            Answe3DbcComboBoxTbl.SetDataPath(DISP_DIRECT_ANKETA1.sichAnswe3);
            this.Connect(Answe3DbcComboBoxTbl);

            Answe4DbcComboBoxTbl.SetDataPath(DISP_DIRECT_ANKETA1.sichAnswe4);
            this.Connect(Answe4DbcComboBoxTbl);

            Answe5DbcComboBoxTbl.SetDataPath(DISP_DIRECT_ANKETA1.sichAnswe5);
            this.Connect(Answe5DbcComboBoxTbl);

            Answe6DbcComboBoxTbl.SetDataPath(DISP_DIRECT_ANKETA1.sichAnswe6);
            this.Connect(Answe6DbcComboBoxTbl);
        }

        /// <summary>
        /// Обновление формы
        /// </summary>
        public override void RefreshData()
        {
            // For a new record, the MO and SMO boxes and their labels are hidden.
            if (DispDirectAnketa1.IsNew)
            {
                LpuMainLabel.Visible = false;
                F002SmoLabel.Visible = false;
                LpuMainVCLibLinkBox.Visible = false;
                F002SmoVCLibLinkBox.Visible = false;
            }

            // The four header fields are forced read-only on every refresh, so on this form only
            // the six answers stay editable.
            VID_PM_rdsLinkBox.ForceReadOnly = true;
            DateVCLibDateBox.ForceReadOnly = true;
            LpuMainVCLibLinkBox.ForceReadOnly = true;
            F002SmoVCLibLinkBox.ForceReadOnly = true;

            // The base refresh runs after the visibility and read-only settings above are applied.
            base.RefreshData();
        }
    }
}
