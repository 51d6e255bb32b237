/*
 * Binds a form to one DICT_MBRIG_SHEDULE record. CustomInitControls points each designer control
 * at a field of that record and connects it to the form. RefreshData, on its first call only,
 * makes the form read-only when LocalConfiguration.Mo is null, then runs the base refresh.
 */
using System.Windows.Forms;
using PriteTra.UI;

using ISZL.Entities;

namespace ISZL.Client
{
    public partial class DictMbrigSheduleForm : ISZLDataForm
    {
        public DictMbrigSheduleForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A hard cast, so it throws if DataObjectAtPath holds another type.
        /// </summary>
        private DICT_MBRIG_SHEDULE DictMbrigShedule
        {
            get { return (DICT_MBRIG_SHEDULE)DataObjectAtPath; }
        }

        protected override void CustomInitControls()
        {
            this.DateVCLibDateBox.SetDataPath(DICT_MBRIG_SHEDULE.siaDate);
            this.Connect(this.DateVCLibDateBox);
            DoctorFIODbcTextBox.SetDataPath(DICT_MBRIG_SHEDULE.siaDoctorFIO);
            this.Connect(this.DoctorFIODbcTextBox);
            this.DoctorSpDbcTextBox.SetDataPath(DICT_MBRIG_SHEDULE.siaDoctorSp);
            this.Connect(this.DoctorSpDbcTextBox);

            // The designer sets ForceReadOnly on this link box, so it shows the linked value but
            // does not take typed edits.
            F003MoVCLibLinkBox.SetDataPath(DICT_MBRIG_SHEDULE.sipF003Mo);
            this.Connect(this.F003MoVCLibLinkBox);

            this.NasPunktDbcTextBox.SetDataPath(DICT_MBRIG_SHEDULE.siaNasPunkt);
            this.Connect(this.NasPunktDbcTextBox);
            this.PhoneDbcTextBox.SetDataPath(DICT_MBRIG_SHEDULE.siaPhone);
            this.Connect(this.PhoneDbcTextBox);
            this.RaionDbcTextBox.SetDataPath(DICT_MBRIG_SHEDULE.siaRaion);
            this.Connect(this.RaionDbcTextBox);
            this.TimeDbcTextBox.SetDataPath(DICT_MBRIG_SHEDULE.siaTime);
            this.Connect(this.TimeDbcTextBox);
        }

        /// <summary>
        /// Makes sure the read-only decision is taken once. Later refreshes keep whatever
        /// ForceReadOnly then holds.
        /// </summary>
        private bool firstRefresh = true;
        public override void RefreshData()
        {
            // ЛПУ, на котоырх действует запрет на сохранения данных - просмотр в 'иностранном' справочнике
            if (firstRefresh)
            {
                firstRefresh = false;               
                ForceReadOnly = LocalConfiguration.Mo == null;                
            }
            base.RefreshData();
        }
    }
}
