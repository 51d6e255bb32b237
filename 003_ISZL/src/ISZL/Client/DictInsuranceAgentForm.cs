/*
 * Binds a dictionary insurance agent record to the form and controls how it may be edited. Each
 * field control gets a data path on the record and is then connected. The organization picker is
 * restricted by a filter. On the first refresh the form's editability is set from the type of the
 * local organization. New service MO entries are added on a clone of the record and merged back
 * only if the child form returns an entry.
 */
using PriteTra;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using PriteTra.UI;
using PriteTra.UI.Common;
using ISZL.Entities;
using VCLib.Expressions;
using System.Windows.Forms;


namespace ISZL.Client
{
    public partial class DictInsuranceAgentForm : ISZLDataForm
    {
        /// <summary>
        /// A direct cast, so a bound object of another type throws InvalidCastException instead of
        /// yielding null.
        /// </summary>
        private DICT_INSURANCE_AGENT DictInsuranceAgent
        {
            get { return (DICT_INSURANCE_AGENT)DataObjectAtPath; }
        }

        /// <summary>
        /// Makes the read-only setup in RefreshData run only once, so later refreshes keep whatever
        /// state it set.
        /// </summary>
        private bool _firstRefresh = true;

		#region Генерируемый код

        public DictInsuranceAgentForm()
        {
            InitializeComponent();
        }

        protected override void CustomInitControls()
        {
			CodeInsuranceAgentDbcTextBox.SetDataPath(ZENDEZO.Entities.DICT_INSURANCE_AGENT.siaCodeInsuranceAgent);
			Connect(CodeInsuranceAgentDbcTextBox);
			DegreeDbcComboBoxTbl.SetDataPath(ZENDEZO.Entities.DICT_INSURANCE_AGENT.sichDegree);
			Connect(DegreeDbcComboBoxTbl);
			FIODbcTextBox.SetDataPath(ZENDEZO.Entities.DICT_INSURANCE_AGENT.siaFIO);
			Connect(FIODbcTextBox);
			NumberCertificateDbcTextBox.SetDataPath(ZENDEZO.Entities.DICT_INSURANCE_AGENT.siaNumberCertificate);
			Connect(NumberCertificateDbcTextBox);
			NumberOfHoursDbcTextBox.SetDataPath(ZENDEZO.Entities.DICT_INSURANCE_AGENT.siaNumberOfHours);
			Connect(NumberOfHoursDbcTextBox);
			PhoneDbcTextBox.SetDataPath(ZENDEZO.Entities.DICT_INSURANCE_AGENT.siaPhone);
			Connect(PhoneDbcTextBox);
			PlaceOfStudyDbcTextBox.SetDataPath(ZENDEZO.Entities.DICT_INSURANCE_AGENT.siaPlaceOfStudy);
			Connect(PlaceOfStudyDbcTextBox);
			PostSPDbcTextBox.SetDataPath(ZENDEZO.Entities.DICT_INSURANCE_AGENT.siaPostSP);
			Connect(PostSPDbcTextBox);
			DictServiceMosDbcListView2.SetDataPath(new Path(ZENDEZO.Entities.DICT_INSURANCE_AGENT.sicDictServiceMos));
			// The insert and delete link labels act as the list view's add and remove buttons;
			// adding raises OnAdd, which is handled below.
			DictServiceMosDbcListView2.SetAddButton(InsertDictServiceMoLinkLabel);
			DictServiceMosDbcListView2.SetDelButton(DeleteDictServiceMoLinkLabel);
			Connect(DictServiceMosDbcListView2);
			OrgIszlLinkBox.SetDataPath(new Path(DICT_INSURANCE_AGENT.sipOrganization));
			// Either condition is enough: a local SMO, or a FOND whose TFOMS code equals the
			// regional TFOMS code. If no regional TFOMS is configured, the second operand becomes
			// null.
			Criteria fondFilterCrit = new Criteria(ConditionType.ctOR);
			fondFilterCrit.Add(new Criterion(
				new Path(new StepAs("ISZL.SMO"), SMO.sipF_002_Smo, F002_SMO.siaLocal),
				new ConstOperand(true)));
			fondFilterCrit.Add(new Criterion(
				new Path(new StepAs("ISZL.FOND"), FOND.sipF_001_Tfoms, F001_TFOMS.siaTF_KOD),
				new ConstOperand(((ORGANIZATION)LocalConfiguration.TFomsRegional)?.Code.Value)));
			OrgIszlLinkBox.HiddenFilter = fondFilterCrit;
			Connect(OrgIszlLinkBox);
		}

        #endregion

        #region Переопределенные методы

        public override void RefreshData()
        {
            if (_firstRefresh)
            {
                _firstRefresh = false;
                // Read-only is the default; an organization that is neither SMO nor FOND keeps it.
                ForceReadOnly = true;

                // Если текущая организация - страховая медицинская организация, разрешаем редактировать код.
                if (LocalConfiguration.Organization is SMO)
                {
                    ForceReadOnly = false;
                    OrgIszlLinkBox.ForceReadOnly = true;
                }
                else if (LocalConfiguration.Organization is FOND)
                {
                    ForceReadOnly = false;
                }
            }

            base.RefreshData();
        }

        #endregion


        #region ПРИКЛАДНОЙ КОД

        private void DictServiceMosDbcListView2_OnAdd(object sender, DbcListViewCancelEventArgs e)
        {
            // Working on a clone means that cancelling the child form leaves the bound record
            // untouched.
            var ag = (DICT_INSURANCE_AGENT)DictInsuranceAgent.Clone();
            var obj = (DICT_SERVICE_MO)ag.Apartment.GetInstance("ISZL.DICT_SERVICE_MO", true);
            ag.DictServiceMos.Add(obj);

            obj = OpenFormProcess.Run(obj, true, Context, this, new Path(ZENDEZO.Entities.DICT_INSURANCE_AGENT.sicDictServiceMos)) as DICT_SERVICE_MO;
            if (obj != null)
            {
                // Reached only when the child form returns an entry; the clone with the new entry
                // is merged back, marked dirty and redisplayed.
                DictInsuranceAgent.MergeFrom(ag);
                SetDirty();
                RefreshData();
            }
        }

        #endregion
    }
}
