/*
 * Lets a user search for an insured person, shows the found object's name, birth date and sex
 * (plus policy, ENP, insurer and attachment when it is a policy record), then builds a prefilled
 * document and opens it. The FindType passed to the constructor sets the create button's text and
 * which builder CreateButton_Click calls. A search starts from the find button, Enter or Tab in
 * the search box, and goes through search into the InsuredObject setter, which rebinds the form to
 * the result. CreateButton_Click picks the policy record that is current today, or the person's
 * actual record, hands it to one of the Get* builders as IProvideInsuredInfo, and passes the
 * result to OpenFormProcess.Run.
 */
using System;
using System.Windows.Forms;
using PriteTra.Common;
using RequiredAttributeContext = PriteTra.RequiredAttributeContext;
using PriteTra.Expression;
using ISZL.Entities;
using PriteTra.UI;
using PriteTra.UI.Common;
using ISZL.Client.CustomControls;
using ISZL.Client.Handlers;
using Insured.Common;
using PriteTra.Processes.UI;
using ZENDEZO.Entities;
using ZENDEZO.Client;

namespace ISZL.Client
{
	public partial class FindInsuredForRefferalForm : ISZLDataForm
	{
		/// <summary>
		/// Chooses the create button's label and the branch taken in CreateButton_Click; Insured
		/// opens the person's existing card instead of building a new document.
		/// </summary>
		public enum FindType
		{
			HospReferral,
			Hospitalization,
			VmpReferral,
			Insured,
			Recommendation
		}

		#region Константы

		private const string CAPTION = "Поиск застрахованного";

		#endregion

		/// <summary>
		/// Fixed in the constructor; RefreshData and CreateButton_Click both branch on it.
		/// </summary>
		private FindType findType;

		protected BaseObject InsuredObject
		{
			get { return DataObject; }
			set
			{
				// The form is first cleared and refreshed with no object, so the old person's
				// values are gone before the new one is bound; a null value falls back to
				// InitObjectDescription for the controls.
				DataObject = null;
				RefreshData();
				DataObject = value;
				InitControls(value?.Description ?? InitObjectDescription);
				DoRefresh();
			}
		}

		public FindInsuredForRefferalForm(FindType findType = FindType.HospReferral) :
			base()
		{
			this.findType = findType;
			InitializeComponent();
			switch (this.findType)
			{
				case FindType.HospReferral:
					CreateButton.Text = "Создать направление на госпитализацию";
					break;
				case FindType.Hospitalization:
					CreateButton.Text = "Создать госпитализацию";
					break;
				case FindType.VmpReferral:
					CreateButton.Text = "Создать направление на ВМП";
					break;
				case FindType.Insured:
					CreateButton.Text = "Открыть карту застрахованного";
					// In Insured mode the button stays disabled unless the insured card form can
					// be opened in the current context.
					CreateButton.Enabled = InsuredFormOpenHandler.IsInsuredFormAvailable(Context);
					break;
				case FindType.Recommendation:
					CreateButton.Text = "Создать рекомендацию";
					break;
				default:
					break;
			}
		}

		protected override void CustomInitControls()
		{
			FirstNameDbcTextBox.SetDataPath(INSURED_POLICY_RECORD.siaFirstName);
			Connect(FirstNameDbcTextBox);
			LastNameDbcTextBox.SetDataPath(INSURED_POLICY_RECORD.siaLastName);
			Connect(LastNameDbcTextBox);
			FatherNameDbcTextBox.SetDataPath(INSURED_POLICY_RECORD.siaPatronymic);
			Connect(FatherNameDbcTextBox);
			BirthdayVCLibDateBox.SetDataPath(INSURED_POLICY_RECORD.siaBirthday);
			Connect(BirthdayVCLibDateBox);
			SexLinkBox.SetDataPath(INSURED_POLICY_RECORD.sipV005Sex);
			Connect(SexLinkBox);

			// The policy, ENP, insurer and attachment controls all have paths that start from
			// INSURED_POLICY_RECORD, so they are taken out of the connected set when a bare
			// INSURED is bound; the name, birthday and sex bindings above apply to both kinds.
			if (DataObject is INSURED)
			{
				dcp.ConnectedControls.Remove(PolisSerialDbcTextBox);
				dcp.ConnectedControls.Remove(PolisNumberDbcTextBox);
				dcp.ConnectedControls.Remove(ENPdbcTextBox);
				dcp.ConnectedControls.Remove(SMOTextBox);
				dcp.ConnectedControls.Remove(LpuMainVCLibLinkBox);
			}
			else
			{
				PolisSerialDbcTextBox.SetDataPath(
					INSURED_POLICY_RECORD.sipPolicy,
					POLICY.siaSeries);
				Connect(PolisSerialDbcTextBox);
				PolisNumberDbcTextBox.SetDataPath(
					INSURED_POLICY_RECORD.sipPolicy,
					POLICY.siaNumber);
				Connect(PolisNumberDbcTextBox);
				ENPdbcTextBox.SetDataPath(new Path(
					INSURED_POLICY_RECORD.sipInsured,
					INSURED.siaENP));
				Connect(ENPdbcTextBox);
				SMOTextBox.SetDataPath(new Path(
					INSURED_POLICY_RECORD.sipSmo,
					ORGANIZATION.siaName));
				Connect(SMOTextBox);
                LpuMainVCLibLinkBox.SetDataPath(new Path(
					INSURED_POLICY_RECORD.sipInsured,
					INSURED.sipActualMoAttachment,
					MO_ATTACHMENT.sipMo));
				Connect(LpuMainVCLibLinkBox);
			}
		}

		public override string Caption
		{
			get
			{
				return CAPTION;
			}
		}

		public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
		{
			// Rebinding first makes the connected controls match the current DataObject type
			// before the base collects their paths.
			CustomInitControls();

			PathsCollection result = base.GetRequiredAttributes(context);
			{
				// These extra paths are the values the Get* builders read from a policy record:
				// the insurer's F002 reference, sex, the policy's OMS type and the insured person.
				if (DataObject is INSURED_POLICY_RECORD)
				{
					result.Add(new Path(INSURED_POLICY_RECORD.sipSmo, SMO.sipF_002_Smo));
					result.Add(new Path(INSURED_POLICY_RECORD.sipV005Sex));
					result.Add(new Path(INSURED_POLICY_RECORD.sipPolicy, POLICY.sipOmsType));
					result.Add(new Path(INSURED_POLICY_RECORD.sipInsured));
				}
				else if (DataObject is INSURED)
				{
					result.Add(new Path(INSURED.sipV005Sex));
				}
			}
			return result;
		}

		public override void RefreshData()
		{
			// Only in Insured mode under the "localadmin" context, and only while a policy record
			// is bound, is the search limited to people whose actual attachment's MO has an MCOD
			// equal to the local organization's code; otherwise any earlier criteria stay as they
			// were.
			if (findType == FindType.Insured && Context == "localadmin")
			{
				if (DataObject is INSURED_POLICY_RECORD)
				{
					var criteria = new Criteria();
					criteria.Add(new Criterion(
						new Path(
							INSURED_POLICY_RECORD.sipInsured,
							INSURED.sipActualMoAttachment,
							MO_ATTACHMENT.sipMo,
							MO.sipF003Mo,
							F003_MO.siaMCOD),
						new ConstOperand(LocalConfiguration.Organization.Code.Value)));
					SearchInsuredTextBox.RecordsCriteria = criteria;
				}
			}
			// The criteria are set before the base refresh runs.
			base.RefreshData();
		}

		private void FindButton_Click(object sender, EventArgs e)
		{
			search(true);
		}

		private void SearchInsuredTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter searches with force set and Tab without it; every other key is ignored.
			if (e.KeyData == Keys.Enter || e.KeyData == Keys.Tab)
			{
				search(e.KeyData == Keys.Enter);
			}
		}

		private void search(bool force)
		{
			BaseObject searchedObject;
			// The shown object changes only when SearchObject reports a hit; the typed text is
			// cleared either way.
			if (this.SearchInsuredTextBox.SearchObject(force, out searchedObject))
			{
				InsuredObject = searchedObject;
				RefreshData();
			}
			SearchInsuredTextBox.Text = string.Empty;
		}

		private void CreateButton_Click(object sender, EventArgs e)
		{
			var insPolRec = InsuredObject as INSURED_POLICY_RECORD;
			var insReccord = InsuredObject as INSURED;
			INSURED_POLICY_RECORD actualPolRec = null;
			// With no object found, only the EmergencyHospitalisation, doctor and withoutHosp
			// contexts go on, and they get an empty document because every builder skips filling
			// on a null argument.
			if (InsuredObject != null)
			{
				if (insPolRec != null)
				{
					// Fetch attributes are replaced so that one fetch loads the person's actual
					// policy record with everything GetRequiredAttributes lists, plus this
					// record's begin and stop dates.
					InsuredObject.FetchAttributes = new PathsCollection();
					InsuredObject.FetchAttributes.GetCollection(new Path(
						INSURED_POLICY_RECORD.sipInsured,
						INSURED.sipActualInsuredPolicyRecord)).Add(GetRequiredAttributes(null));
					InsuredObject.FetchAttributes.Add(new Path(INSURED_POLICY_RECORD.siaDateBegin));
					InsuredObject.FetchAttributes.Add(new Path(INSURED_POLICY_RECORD.siaDateStop));
					InsuredObject.Fetch(false);
					var nowDate = LocalConfiguration.GetDateTime().Date;
					// The range is inclusive: a record that began before today and has no stop
					// date is used as is, while one whose stop date is yesterday is replaced by
					// the person's actual record.
					if (insPolRec.DateBegin.Value <= nowDate && (insPolRec.DateStop.IsNull || nowDate <= insPolRec.DateStop.Value))
						actualPolRec = insPolRec;
					else
						actualPolRec = (INSURED_POLICY_RECORD)InsuredObject.GetAttribute(new Path(
							INSURED_POLICY_RECORD.sipInsured,
							INSURED.sipActualInsuredPolicyRecord));
					if (actualPolRec == null)
					{
						// With no actual record, the user decides: Yes goes on with the record
						// that was found, anything else leaves without creating.
						if (MessageBox.Show("У застрахованного актуальный полис не найден. Продолжить?", "Поиск", MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
							return;
						actualPolRec = insPolRec;
					}
				}
			}
			else if (Context != "EmergencyHospitalisation" && Context != "doctor" && Context != "withoutHosp")
			{
				return;
			}
			// A policy record, when chosen, takes precedence; for a bare INSURED, actualPolRec
			// stays null and the person itself supplies the data.
			var personInfo = (IProvideInsuredInfo)actualPolRec ?? insReccord;
			BaseObject result = null;
			switch (this.findType)
			{
				case FindType.HospReferral:
					result = GetHospReferral(personInfo);
					break;
				case FindType.Hospitalization:
					result = GetHospitalization(personInfo);
					break;
				case FindType.VmpReferral:
					result = GetVmpReferral(personInfo);
					break;
				case FindType.Insured:
					// Insured mode opens the person, taken through the record's Insured reference
					// when a policy record is shown.
					result = insPolRec?.Insured ?? insReccord;
					break;
				case FindType.Recommendation:
					result = GetRecommendation(personInfo, insReccord);
					break;
			}
			if (result != null)
			{
				OpenFormProcess.Run(result, true, Context);
			}
		}


		/// <summary>
		/// The insured argument is null when a policy record is shown, so the Insured reference is
		/// set from the record further down.
		/// </summary>
		private static BaseObject GetRecommendation(IProvideInsuredInfo val, INSURED insured)
		{
			var recom = (RECOMMENDATION)BaseObject.GetInstance(RECOMMENDATION.BR_CODE, true);
			if (val != null)
			{
				if (val.Birthday.HasValue) recom.Dr.Value = val.Birthday.Value;
				recom.Im.Value = val.FirstName;
				recom.Fam.Value = val.LastName;
				recom.Ot.Value = val.Patronymic;

				recom.Npolis.Value = val.PolicyNumber;
				recom.Spolis.Value = val.PolicySeries;
				if (val.Gender.HasValue)
				{
					recom.W.Value = (int)val.Gender.Value;
				}
				recom.Insured = insured;
				// Only when the doctor module is loaded are the current user's MO F003 key, as a
				// string, and USL_OK 2 filled in.
				if (DoctorClientModule.IsLoaded())
				{
					if (LocalConfiguration.CurrentUser.Organization is MO mo)
					{
						recom.REFERRAL_MO.Value = (mo.GetAttribute(
							MO.sipF003Mo)
							as F003_MO)?.PrimaryKey?.ToString();
					}
					recom.USL_OK.Value = 2;
				}
				if (val is INSURED_POLICY_RECORD insrec)
				{
					// TPOL takes the IDDOC of the policy's OMS type, or null when that type is
					// missing.
					recom.SetAttribute(RECOMMENDATION.siaTPOL, insrec.Policy.OmsType?.IDDOC.Value);
					recom.Insured = insrec.Insured;
				}
			}
			return recom;
		}

		private static BaseObject GetHospReferral(IProvideInsuredInfo val)
		{
			var hospref = (HOSPITALIZATION_REFERRAL)BaseObject.GetInstance(HOSPITALIZATION_REFERRAL.BR_CODE, true);
			if (val != null)
			{
				if (val.Birthday.HasValue) hospref.BIRTHDAY.Value = val.Birthday.Value;
				hospref.FIRST_NAME.Value = val.FirstName;
				hospref.LAST_NAME.Value = val.LastName;
				hospref.FATHER_NAME.Value = val.Patronymic;

				hospref.POLIS_NUMBER.Value = val.PolicyNumber;
				hospref.POLIS_SERIAL.Value = val.PolicySeries;
				if (val.Gender.HasValue)
				{
					// Sex goes in twice, as the V005 reference and as its IDPOL code in the SEX
					// field.
					hospref.V005Sex = (V005_SEX)BaseObject.GetInstance(V005_SEX.BR_CODE, val.Gender.Value);
					hospref.SEX.Value = hospref.V005Sex.IDPOL.Value;
				}

				if (val is INSURED_POLICY_RECORD insrec)
				{
					hospref.F008OmsType = insrec.Policy.OmsType;
					// The policy type code is copied next to the F008 reference.
					hospref.POLICY_TYPE.Value = hospref.F008OmsType.IDDOC.Value;

					hospref.F002Smo = insrec.GetAttribute(new Path(
						INSURED_POLICY_RECORD.sipSmo, SMO.sipF_002_Smo)) as F002_SMO;
					// Reads the code from the insurer reference when the record has one.
					if (hospref.F002Smo != null)
						hospref.SMO.Value = hospref.F002Smo.SMOCOD.Value;
					hospref.Insured = insrec.Insured;
				}
			}
			return hospref;
		}

		private static BaseObject GetVmpReferral(IProvideInsuredInfo val)
		{
			var vmpref = (VMP_REFERRAL)BaseObject.GetInstance(VMP_REFERRAL.BR_CODE, true);


			if (val != null)
			{
				if (val.Birthday.HasValue) vmpref.DR.Value = val.Birthday.Value;
				vmpref.FAM.Value = val.LastName;
				vmpref.IM.Value = val.FirstName;
				vmpref.OT.Value = val.Patronymic;

				vmpref.NPOLIS.Value = val.PolicyNumber;
				vmpref.SPOLIS.Value = val.PolicySeries;
				// Unlike the other builders, only the sex reference is set here, with no separate
				// code field.
				if (val.Gender.HasValue)
					vmpref.V005Sex = (V005_SEX)BaseObject.GetInstance(V005_SEX.BR_CODE, val.Gender.Value);

				if (val is INSURED_POLICY_RECORD insrec)
				{
					vmpref.F008OmsType = insrec.Policy.OmsType;
					vmpref.F002Smo = insrec.GetAttribute(new Path(
						INSURED_POLICY_RECORD.sipSmo, SMO.sipF_002_Smo)) as F002_SMO;
					// The Insured reference keeps the new object's own value when the record has
					// no person.
					if (insrec.Insured != null)
						vmpref.Insured = insrec.Insured;
				}
			}
			return vmpref;
		}

		private static BaseObject GetHospitalization(IProvideInsuredInfo val)
		{

			var hosp = (HOSPITALIZATION)BaseObject.GetInstance(HOSPITALIZATION.BR_CODE, true);
			// USL_OK is set before the null check, so an admission built without a person still
			// carries 1.
			hosp.USL_OK.Value = 1;
			if (val != null)
			{
				if (val.Birthday.HasValue) hosp.BIRTHDAY.Value = val.Birthday.Value;
				hosp.FIRST_NAME.Value = val.FirstName;
				hosp.LAST_NAME.Value = val.LastName;
				hosp.FATHER_NAME.Value = val.Patronymic;

				hosp.POLIS_NUMBER.Value = val.PolicyNumber;
				hosp.POLIS_SERIAL.Value = val.PolicySeries;
				if (val.Gender.HasValue)
				{
					hosp.V005Sex = (V005_SEX)BaseObject.GetInstance(V005_SEX.BR_CODE, val.Gender.Value);
					// The code field is kept alongside the reference (the admission requires it).
					hosp.SEX.Value = hosp.V005Sex.IDPOL.Value;
				}

				if (val is INSURED_POLICY_RECORD insrec)
				{
					hosp.F008OmsType = insrec.Policy.OmsType;
					hosp.F002Smo = insrec.GetAttribute(new Path(
						INSURED_POLICY_RECORD.sipSmo, SMO.sipF_002_Smo)) as F002_SMO;
					if (insrec.Insured != null)
						hosp.Insured = insrec.Insured;
				}
			}
			return hosp;
		}


		protected override void Dispose(bool disposing)
		{
			// The designer's components container is disposed only on an explicit dispose, before
			// the base class runs its own cleanup.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
