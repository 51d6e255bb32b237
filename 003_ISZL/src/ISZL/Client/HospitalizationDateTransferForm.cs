/*
 * Binds three controls to a hospitalisation referral's transfer date, transfer reason and reason
 * description, and records who set the date. CustomInitControls gives each control its data path
 * and connects it. Editing the date box sets the referral's TransferUsers to the current user
 * while a date is present and clears it when the date is null.
 */
using System;
using System.Windows.Forms;
using ISZL.Entities;
using PriteTra.UI;

namespace ISZL.Client
{
    public partial class HospitalizationDateTransferForm : ISZLDataForm
    {
        #region Свойства
        private HOSPITALIZATION_REFERRAL HospitalizationReferral
        {
            get
            {
                // The as-cast yields null when the bound object is not a HOSPITALIZATION_REFERRAL.
                return DataObjectAtPath as HOSPITALIZATION_REFERRAL;
            }
        }
        #endregion

        #region Конструкторы
        public HospitalizationDateTransferForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Методы
        protected override void CustomInitControls()
        {
            HospTransDateVCLibDateBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaHospTransDate);
            Connect(HospTransDateVCLibDateBox);

            TransferReasonDbcComboBoxTbl.SetDataPath(HOSPITALIZATION_REFERRAL.sichTransferReason);
            Connect(TransferReasonDbcComboBoxTbl);

            TransferReasonDescrDbcTextBox.SetDataPath(HOSPITALIZATION_REFERRAL.siaTransferReasonDescr);
            Connect(TransferReasonDescrDbcTextBox);
        }
        #endregion

        #region Обработчики событий

        private void HospTransDateVCLibDateBox_OnEdited(object sender, EventArgs e)
        {
            if (!HospitalizationReferral.HospTransDate.IsNull)
            {
                HospitalizationReferral.TransferUsers = LocalConfiguration.CurrentUser;
            }
            else
            {
                HospitalizationReferral.TransferUsers = null;
            }
        }
        #endregion
    }
}
