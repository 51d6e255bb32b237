/*
 * A search panel that finds an insured person or a policy record, shows its details in read-only
 * boxes, and opens a new hospitalization filled from it. Text from the search box goes through
 * search(). On a hit, search() replaces DataObject via InsuredObject and refreshes the bound
 * boxes. CustomInitControls binds boxes to paths that depend on the runtime type of DataObject.
 * GetRequiredAttributes requests the extra attributes that CreateButton_Click later reads from a
 * record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using PriteTra;
using PriteTra.Common;
using PriteTra.Entities;
using PriteTra.Expression;
using PriteTra.UI;
using PriteTra.UI.Common;
using Insured.Common;
using ISZL.Entities;

namespace ISZL.Client
    {
    public partial class FindInsuredForHospitalForm : ISZLDataForm
        {
        private const string CAPTION = "Поиск застрахованного";

        #region Инициализация

        public FindInsuredForHospitalForm()
            {
            InitializeComponent();
            }

        protected override void CustomInitControls()
            {
            // The name and birthday boxes are bound for both object types; only the policy and SMO
            // boxes depend on whether DataObject is an INSURED.
            FirstNameDbcTextBox.SetDataPath(INSURED_POLICY_RECORD.siaFirstName);
            Connect(FirstNameDbcTextBox);

            LastNameDbcTextBox.SetDataPath(INSURED_POLICY_RECORD.siaLastName);
            Connect(LastNameDbcTextBox);

            FatherNameDbcTextBox.SetDataPath(INSURED_POLICY_RECORD.siaPatronymic);
            Connect(FatherNameDbcTextBox);

            BirthdayVCLibDateBox.SetDataPath(INSURED_POLICY_RECORD.siaBirthday);
            Connect(BirthdayVCLibDateBox);

            //если транслировали Застрахованного, а не запись
            if (DataObject is INSURED)
                {
                //загрузить в этот контрол ФИО и дату рождения
                dcp.ConnectedControls.Remove(PolisSerialDbcTextBox);
                // Removing these three boxes from the connected-control list keeps them unbound
                // for an INSURED, so they show no policy or SMO data.
                dcp.ConnectedControls.Remove(PolisNumberDbcTextBox);
                dcp.ConnectedControls.Remove(SMOTextBox);
                }
            else
                {
                //полис
                PolisSerialDbcTextBox.SetDataPath(new Step[] { INSURED_POLICY_RECORD.sipPolicy, POLICY.siaSeries });
                // A two-step path: from the record to its policy, then to the policy's series.
                Connect(PolisSerialDbcTextBox);

                PolisNumberDbcTextBox.SetDataPath(new Step[] { INSURED_POLICY_RECORD.sipPolicy, POLICY.siaNumber });
                Connect(PolisNumberDbcTextBox);

                //СМО
                SMOTextBox.SetDataPath(new Path(new ILexem[] { INSURED_POLICY_RECORD.sipSmo, ORGANIZATION.siaName }));
                // The SMO box shows the name of the organization reached through the record's SMO
                // link.
                Connect(SMOTextBox);
                }


            }

        #endregion Инициализация

        #region BaseForm

        public override string Caption => CAPTION;

        public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
            {
            PathsCollection result = base.GetRequiredAttributes(context);

            //если транслировали запись, грузим СМО, пол, омс
            if (DataObject is INSURED_POLICY_RECORD)
                {
                // These four paths are exactly what CreateButton_Click reads from a record: SMO's
                // F002 link, sex, the policy's OMS type and the insured reference.
                result.Add(new Path(new ILexem[] { INSURED_POLICY_RECORD.sipSmo, SMO.sipF_002_Smo }));
                result.Add(new Path(INSURED_POLICY_RECORD.sipV005Sex));
                result.Add(new Path(new ILexem[] { INSURED_POLICY_RECORD.sipPolicy, POLICY.sipOmsType }));
                result.Add(new Path(INSURED_POLICY_RECORD.sipInsured));
                }
            else if (DataObject is INSURED)//если транслировали застрахованного
                result.Add(new Path(INSURED.sipV005Sex));
            return result;
            }

        #endregion BaseForm

        #region Свойства

        protected BaseObject InsuredObject
            {
            get
                {
                return DataObject;
                }
            set
                {
                // Assigning a new object also refreshes the form, so callers need no separate
                // DoRefresh call.
                DataObject = value;
                DoRefresh();
                }
            }

        #endregion Свойства

        #region Обработчики событий

        private string searchText = string.Empty;

        private void FindButton_Click(object sender, EventArgs e)
            {
            search(true);
            }

        private void SearchInsuredTextBox_KeyDown(object sender, KeyEventArgs e)
            {
            // Enter searches with force set, Tab without it. For example, Tab passes false to
            // search(). Other keys are ignored.
            if (e.KeyData == Keys.Enter || e.KeyData == Keys.Tab)
                search(e.KeyData == Keys.Enter);
            }

        private void search(bool force)
            {
            BaseObject found;
            // On a miss the current DataObject is kept and the boxes still show the previous
            // person.
            if (SearchInsuredTextBox.SearchObject(force, out found))
                {
                InsuredObject = found;
                RefreshData();
                }

            // The input is cleared after every attempt, found or not, so each search starts from
            // an empty box.
            SearchInsuredTextBox.Text = string.Empty;
            }

        private void CreateButton_Click(object sender, EventArgs e)
            {
            //создать госпитализацию
            HOSPITALIZATION hosp = (HOSPITALIZATION)BaseObject.GetInstance("ISZL.HOSPITALIZATION", true);

            //заполнить данными о застрахованном
            if (InsuredObject is IProvideInsuredInfo insurInfo && InsuredObject != null)
                {
                // Birthday and gender are copied only when set. The name and policy fields below
                // are copied as they are, including empty values.
                if (insurInfo.Birthday.HasValue)
                    hosp.BIRTHDAY.Value = insurInfo.Birthday.Value;

                hosp.FIRST_NAME.Value = insurInfo.FirstName;
                hosp.LAST_NAME.Value = insurInfo.LastName;
                hosp.FATHER_NAME.Value = insurInfo.Patronymic;

                hosp.POLIS_NUMBER.Value = insurInfo.PolicyNumber;
                hosp.POLIS_SERIAL.Value = insurInfo.PolicySeries;

                if (insurInfo.Gender.HasValue)
                    hosp.V005Sex = (V005_SEX)BaseObject.GetInstance("ISZL.V005_SEX", (object)insurInfo.Gender.Value);


                // Policy OMS type, SMO and insured exist only on a record; for an INSURED, record
                // is null and this block is skipped.
                INSURED_POLICY_RECORD record = InsuredObject as INSURED_POLICY_RECORD;

                if (record != null)
                    {
                    if (record.Policy.OmsType != null)
                        hosp.F008OmsType = record.Policy.OmsType;

                    if (record.Smo != null)
                        hosp.F002Smo = record.GetAttribute(new Path(new ILexem[] { INSURED_POLICY_RECORD.sipSmo, SMO.sipF_002_Smo })) as F002_SMO;

                    if (record.Insured != null)
                        hosp.Insured = record.Insured;
                    }

                }

            // The form opens even when nothing was found, and then the hospitalization has no
            // insured data filled in.
            PriteTra.Processes.UI.OpenFormProcess.Run(hosp, true, Context);
            }

        #endregion Обработчики событий
        }
    }
