/*
 * Binds the fields of a hospitalization-cancellation data object to the form's controls and fills
 * in a default cancellation source on refresh. CustomInitControls gives each control a data path
 * on CANCEL_HOSPITALIZATION and connects it to the form. RefreshData makes saved records read-only
 * and picks a source from the user's configuration before handing over to the base refresh.
 */
using System.Windows.Forms;

using PriteTra.UI;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.DataModel;
using PriteTra.Entities.Common;
using PriteTra.UI.Common;

using VCLib.Client;
using VCLib.Common;
using VCLib.Entities.Modules;
using ISZL.Entities;

namespace ISZL.Client
{
    public partial class CancelHospitalizationForm : ISZLDataForm
    {
        #region Свойства
        /// <summary>
        /// The cast throws InvalidCastException if the bound object is not a
        /// CANCEL_HOSPITALIZATION.
        /// </summary>
        private CANCEL_HOSPITALIZATION CancelHospitalization
        {
            get { return (CANCEL_HOSPITALIZATION)this.DataObjectAtPath; }
        }
        #endregion

        public CancelHospitalizationForm()
        {
            InitializeComponent();
        }

        protected override void CustomInitControls()
        {            
            this.ReasonCancelDbcComboBoxTbl.SetDataPath(CANCEL_HOSPITALIZATION.sichREASON);
            this.Connect(this.ReasonCancelDbcComboBoxTbl);            

            this.SourceCancellationDbcComboBoxTbl.SetDataPath(CANCEL_HOSPITALIZATION.sichCANCEL_SOURCE);
            this.Connect(this.SourceCancellationDbcComboBoxTbl);            

            this.DivisionVcLibLinkBox.SetDataPath(CANCEL_HOSPITALIZATION.sipDivisionObj);
            this.DivisionVcLibLinkBox.SetSearchPath(new Path(DIVISION.siaCODE), new Path(DIVISION.siaNAME));
            this.Connect(this.DivisionVcLibLinkBox);

            this.BranchVCLibLinkBox.SetDataPath(CANCEL_HOSPITALIZATION.sipBranchObj);
            this.BranchVCLibLinkBox.SetSearchPath(new Path(BRANCH.siaBR_CODE), new Path(BRANCH.siaNAME));
            this.Connect(this.BranchVCLibLinkBox);

            this.CancelDateVCLibDateBox.SetDataPath(CANCEL_HOSPITALIZATION.siaDATE_CANCEL);            
            this.Connect(this.CancelDateVCLibDateBox);

            this.DescrDbcTextBox.SetDataPath(CANCEL_HOSPITALIZATION.siaCANCEL_DESCRIPTION);
            this.Connect(this.DescrDbcTextBox);

            this.OrganizationVcLibLinkBox.SetDataPath(CANCEL_HOSPITALIZATION.sipOrganization);            
            this.Connect(this.OrganizationVcLibLinkBox);            
        }

        public override void RefreshData()
        {            
            // Any record that is not new makes the whole form read-only.
            if (!this.CancelHospitalization.IsNew)
                this.ForceReadOnly = true;

            // A default is chosen only when the source is empty, so a stored value is never
            // overwritten. The checks run in order (SMO, then TFOMS, then LPU) and the first
            // non-null binding wins.
            if (this.CancelHospitalization.CANCEL_SOURCE.IsNull)
            {                
                if (LocalConfiguration.Smo != null) //пользователь привязан к СМО
                    this.CancelHospitalization.CANCEL_SOURCE.Value = (int)CancelHospitalizationSource.Smo;
                else if (LocalConfiguration.TFomsOfCurrentUser != null) //пользователь привязан к ТФОМС
                    this.CancelHospitalization.CANCEL_SOURCE.Value = (int)CancelHospitalizationSource.TFoms;
                else if (LocalConfiguration.LpuMain != null) //пользователь привязан к лпу
                {
                    // For an LPU user, a loaded admission module takes precedence over the doctor
                    // module. If neither is loaded, the source stays null.
                    if (AdmissionDoctorClientModule.IsLoaded()) //Модуль поступления загружен
                        this.CancelHospitalization.CANCEL_SOURCE.Value = (int)CancelHospitalizationSource.InAdmissionDepartment;
                    else if (DoctorClientModule.IsLoaded()) //Модуль врача стационара загружен
                        this.CancelHospitalization.CANCEL_SOURCE.Value = (int)CancelHospitalizationSource.InDepartment;
                }  

                // The combo is locked only when a default was actually assigned. If no rule
                // matched, the user must pick a source by hand.
                this.SourceCancellationDbcComboBoxTbl.ForceReadOnly = !this.CancelHospitalization.CANCEL_SOURCE.IsNull;          
            }

            // The base refresh runs after the defaulting, so it already sees the assigned
            // CANCEL_SOURCE.
            base.RefreshData();
        }
    }
}
