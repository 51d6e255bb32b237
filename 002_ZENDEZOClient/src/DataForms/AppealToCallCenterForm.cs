/*
 * Binds the controls of an appeal form to attributes of an APPEAL_TO_CALL_CENTER object and
 * declares which attributes must be loaded for that object. CustomInitControls gives each control
 * a data path, either a single attribute or a chain of steps through related objects, and then
 * registers the control with the form through Connect. GetRequiredAttributes takes the base form's
 * set and adds paths into linked person records, status rows and users, for data that the bound
 * controls alone would not request. The constructor builds the controls. ContextCommands and the
 * two refresh hooks add no behaviour of their own.
 */
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PriteTra;
using PriteTra.Common;
using PriteTra.Expression;

using PriteTra.Plugin.Common;
using PriteTra.UI;
using PriteTra.UI.Common;
using PriteTra.Utils;
using ZENDEZO.Client;
using ZENDEZO.Entities;
using VCLib.Common.Calculator;
using VCLib.Entities;
using Insured.Common;

namespace ZENDEZO.Client.DataForms
{
    public partial class AppealToCallCenterForm : ZENDEZODataForm
    {

        /// <summary>
        /// Typed view of the form's current data object. It is a direct cast, so a null
        /// DataObjectAtPath gives null, and an object of any other type throws InvalidCastException
        /// rather than returning null.
        /// </summary>
        private APPEAL_TO_CALL_CENTER AppealToCallCenter
        {
            get
            {
                return (APPEAL_TO_CALL_CENTER)this.DataObjectAtPath;
            }
        }

      
        protected object ComboBoxObject;

        /// <summary>
        /// The control fields are protected, so derived forms can read and rearrange them. Each one
        /// that CustomInitControls touches must be non-null by the time that override runs.
        /// </summary>
        protected System.Windows.Forms.SplitContainer splitContainer1;
        protected SplitContainer splitContainer2;
        protected Panel panel2;
        protected Label IrpTypeLabel;
        protected Button CloseOrOpenAppealButton;
        protected Label SourceOfReceiptLabel;

        protected GroupBox AppealStatusesHistoryGroupBox;
        protected DbcListView StatusesDbcListView;
        protected ColumnHeader columnHeader6;
        protected ColumnHeader columnHeader5;
        protected ColumnHeader columnHeader1;
        protected ColumnHeader columnHeader2;
        protected ColumnHeader columnHeader3;
        protected ColumnHeader columnHeader4;
        protected DbcLabel NumLabel;
        protected Label DateTimeCreateLabel;
        protected Label NumberLabel;
        protected DbcComboBoxTbl HowDbcComboBoxTbl;
        protected Label SendLabel;
        protected Label DateCloseLabel;
        protected Label ReceiptOrganizationLabel;
        protected GroupBox AcceptedMeasuresGroupBox;
        protected DbcTextBox ResultDbcTextBox;
        protected Label ThemeLabel;
        protected Label AppealNumberLabel;
        protected DbcComboBoxTbl SubmitForReviewdbcComboBoxTbl;
        protected DbcComboBoxTbl Otv_tDbcComboBoxTbl;
        protected Label HowLabel;
        protected DbcTextBox NumberWritingDbcTextBox;
        protected DbcLinkBox WAYvcLibLinkBox;
        protected Label Otv_tLabel;
        protected VCLibDateBox DateTimeWritingVcLibDateBox;
        protected LinkLabel DataPlan2linkLabel;
        protected GroupBox ContentGroupBox;
        protected DbcTextBox TextDbcTextBox;
        protected DbcLinkBox ThemeVCLibLinkBox;
        protected VCLibDateBox DateCloseDateBox;
        protected Label AppealDateLabel;
        protected Label DataPlanLabel;
        protected GroupBox ComplaintGroupBox;
        protected DbcComboBoxTbl InitiatorDbcComboBoxTbl;
        protected DbcComboBoxTbl Zh_dDbcComboBoxTbl;
        protected Label ReturningOrganizationLabel;
        protected Label Zh_dLabel;
        protected DbcComboBoxTbl ReturningOrganizationDbcComboBoxTbl;
        protected DbcComboBoxTbl SolutionDbcComboBoxTbl; 
        protected DbcNumBox SumReturnIszlNumBox;
        protected Label SolutionLabel;
        protected Label ReturnMoneyLabel;
        protected Label InitiatorLabel;
        protected VCLibDateBox DateReturnVcLibDateBox;
        protected Label MoneyReturnDateLabel;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.GroupBox PersonalDataGroupBox;

        protected System.Windows.Forms.GroupBox GroupBoxIN;
        protected DbcComboBoxTbl IN_RDdbcComboBoxTbl;
        protected System.Windows.Forms.Label DegreeOfKinshipLabel;
        protected System.Windows.Forms.Button DeleteInsuredIN_btn; 
        protected System.Windows.Forms.GroupBox PersonalityDocumentINGroupBox;
        protected DbcTextBox IN_DOCNUMdbcTextBox;
        protected DbcTextBox IN_DOCSERdbcTextBox;
        protected System.Windows.Forms.Label NumberINLabel;
        protected System.Windows.Forms.Label SeriesINLabel;
        protected DbcTextBox IN_ENPdbcTextBox;
        protected VCLibDateBox IN_DRvcLibDateBox;
        protected DbcTextBox IN_OdbcTextBox;
        protected DbcTextBox IN_IdbcTextBox;
        protected DbcTextBox IN_FdbcTextBox;
        protected System.Windows.Forms.Label EnpINLabel;
        protected System.Windows.Forms.Label BirthdayINLabel;
        protected System.Windows.Forms.Label PatronymicINLabel;
        protected System.Windows.Forms.Label FirstNameINLabel;
        protected System.Windows.Forms.Label LastNameINLabel;
        protected System.Windows.Forms.Button SearchINButton;
         
        protected System.Windows.Forms.GroupBox GroupBoxZ;
        protected System.Windows.Forms.Button DeleteInsuredZ_btn;
        protected DbcTextBox Z_ENPdbcTextBox;
        protected VCLibDateBox Z_DRvcLibDateBox;  
        protected DbcTextBox Z_OdbcTextBox;
        protected DbcTextBox Z_IdbcTextBox;
        protected DbcTextBox Z_FdbcTextBox;
        protected GroupBox ContactsGroupBox;
        protected DbcTextBox EMAILdbcTextBox;
        protected DbcTextBox PHONEdbcTextBox;
        protected DbcTextBox ADRdbcTextBox;
        protected System.Windows.Forms.Label AddressLabel;
        protected System.Windows.Forms.Label EmailLabel;
        protected System.Windows.Forms.Label PhoneLabel;
        protected System.Windows.Forms.GroupBox PersonalityDocumentZGroupBox;
        protected DbcTextBox Z_DOCNUMdbcTextBox;
        protected DbcTextBox Z_DOCSERdbcTextBox;
        protected System.Windows.Forms.Label NumberZLabel;
        protected System.Windows.Forms.Label SeriesZLabel;
        protected System.Windows.Forms.Label EnpZLabel;
        protected System.Windows.Forms.Label BirthdayZLabel;
        protected System.Windows.Forms.Label PatronymicZLabel;
        protected System.Windows.Forms.Label FirstNameZLabel;
        protected System.Windows.Forms.Label LastNameZLabel;
        protected System.Windows.Forms.Button SearchZButton;
        

         
        protected System.Windows.Forms.GroupBox AttachedDocumentsGroupBox;
        protected DbcListView2 FileListView;
        protected System.Windows.Forms.LinkLabel FileAddLinkLabel;
        protected System.Windows.Forms.LinkLabel FileDelLinkLabel;
        protected System.Windows.Forms.Button GetToWorkButton;
        
        protected System.Windows.Forms.GroupBox AdminCommentsGroupBox;
        protected DbcTextBox CommentsDbcTextBox;
        protected System.Windows.Forms.Label AppealResultLabel;
        protected DbcComboBoxTbl ResultDbcComboBoxTbl;
        protected System.Windows.Forms.Label AppealObjectLabel;
        protected System.Windows.Forms.Button ClearButton;
        protected System.Windows.Forms.GroupBox WritingGroupBox;
        protected DbcCheckBox AddressedToBossDbcCheckBox;
        protected Button SaveButton;
        private System.ComponentModel.IContainer components = null;
        protected DbcCheckBox MatchesDbcCheckBox;
        protected System.Windows.Forms.Timer timer1;
        protected Label ResponsibleEmployee;
        protected Label AcceptedEmployee;
        protected DbcDateBox2 DateIszlDateTimeBox;
        protected Button ReturnToWorkButton;
         
        protected bool isWriting = false;
        protected bool firstRefresh = true;
        protected DbcDateBox2 DataPlanDateBox;
        protected DbcDateBox2 DataPlan2DateBox;
        protected Label SignOfDirection;
        protected DbcComboBoxTbl PR_OUTdbcComboBoxTbl;
        protected Label DT_CROSSlabel;
        protected DbcDateBox2 DT_CROSSiszlDateTimeBox;
        protected DbcDateBox2 TimeIszlDateTimeBox;
        protected Label TimeLabel;
        protected DbcCheckBox IsCovidDbcComboBoxTbl;
        protected DbcCheckBox VaccinationCovidDbcComboBoxTbl;
        protected Label VaccinationCovidLabel;
        protected Label IsCovidLabel;
        protected DbcCheckBox POSCheckBox;
        protected DbcLinkBox AppealTypeVcLibLinkBox;
        protected DbcCheckBox InformedBox;

        public AppealToCallCenterForm()
        {
            // Creates and lays out the controls. This must happen before CustomInitControls runs,
            // because that override calls SetDataPath and Connect on the control fields, and each
            // of those calls dereferences a field.
            InitializeComponent();
        }

        /// <summary>
        /// Every control is wired in two steps. SetDataPath first fixes the attribute or chain of
        /// steps that the control shows, relative to the appeal object. Connect then registers the
        /// control with the form. Controls that skip Connect are not tied to the form by this
        /// method.
        /// </summary>
        protected override void CustomInitControls()
        {
            // Binding to the collection path makes each list row one APPEAL_STATUSES item in the
            // appeal's status collection, with the columns read from each row.
            StatusesDbcListView.SetDataPath(new Path(APPEAL_TO_CALL_CENTER.sicAppealStatusess));
            // Columns of the status history, in display order. The fourth column casts the
            // status's user to ZENDEZO.USERS with StepAs, because the insurance-agent link is
            // only reachable on that type. The sorter set next orders rows by
            // APPEAL_STATUSES.siaStatusOrder rather than by any shown column.
            StatusesDbcListView.Attributes = new PathsList(
                new Path(APPEAL_STATUSES.siaDateTime),
                new Path(APPEAL_STATUSES.sichStatus),
                new Path(APPEAL_STATUSES.sipUsers),
                new Path(APPEAL_STATUSES.sipUsers, new StepAs("ZENDEZO.USERS"), USERS.sipDictInsuranceAgent),
                new Path(APPEAL_STATUSES.siaResult));
            ((ListView)StatusesDbcListView).ListViewItemSorter = new VCLibListViewComparer(new PriteTra.Common.OrderBy(APPEAL_STATUSES.siaStatusOrder, true));
            // The list is connected only after its columns and its sorter have been set.
            this.Connect(StatusesDbcListView);

            // The date box and the time box below both bind siaDateTimeCreate. Either one edits
            // the same single attribute, so a change made through one shows up in the other.
            DateIszlDateTimeBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaDateTimeCreate);
            this.Connect(DateIszlDateTimeBox);

            TimeIszlDateTimeBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaDateTimeCreate);
            this.Connect(TimeIszlDateTimeBox);

            // Combo boxes bind the attributes whose names start with sich, which hold a chosen
            // value. Link boxes such as AppealTypeVcLibLinkBox bind sip attributes, which point to
            // a related object.
            SubmitForReviewdbcComboBoxTbl.SetDataPath(APPEAL_TO_CALL_CENTER.sichRedirected);
            this.Connect(SubmitForReviewdbcComboBoxTbl);

            NumLabel.SetDataPath(APPEAL_TO_CALL_CENTER.siaNumber);
            this.Connect(NumLabel);

            AppealTypeVcLibLinkBox.SetDataPath(APPEAL_TO_CALL_CENTER.sipAppealType);
            this.Connect(AppealTypeVcLibLinkBox);

            DateTimeWritingVcLibDateBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaDateTimeWriting);
            this.Connect(DateTimeWritingVcLibDateBox);

            NumberWritingDbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaNumberWriting);
            this.Connect(NumberWritingDbcTextBox);

            HowDbcComboBoxTbl.SetDataPath(APPEAL_TO_CALL_CENTER.sichHow);
            this.Connect(HowDbcComboBoxTbl);

            ThemeVCLibLinkBox.SetDataPath(APPEAL_TO_CALL_CENTER.sipTheme);
            this.Connect(ThemeVCLibLinkBox);

            TextDbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaText);
            this.Connect(TextDbcTextBox);

            Zh_dDbcComboBoxTbl.SetDataPath(APPEAL_TO_CALL_CENTER.sichZh_d);
            this.Connect(Zh_dDbcComboBoxTbl);

            Otv_tDbcComboBoxTbl.SetDataPath(APPEAL_TO_CALL_CENTER.sichOtv_t);
            this.Connect(Otv_tDbcComboBoxTbl);

            WAYvcLibLinkBox.SetDataPath(APPEAL_TO_CALL_CENTER.sipWay);
            this.Connect(WAYvcLibLinkBox);

            DataPlanDateBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaDataPlan);
            this.Connect(DataPlanDateBox);

            DataPlan2DateBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaDataPlan2);
            this.Connect(DataPlan2DateBox);

            DateCloseDateBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaDateClose);
            this.Connect(DateCloseDateBox);

            ResultDbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaResult);
            this.Connect(ResultDbcTextBox);

            // The seven Z_ controls reach the linked PERSON_INFO through silPersonInfoZ. The IN_
            // controls further down use the same PERSON_INFO fields but reach them through
            // silPersonInfoIn. Because the first step differs, the two blocks edit two separate
            // person records.
            Z_FdbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.silPersonInfoZ, PERSON_INFO.siaFAM);
            this.Connect(Z_FdbcTextBox);

            Z_IdbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.silPersonInfoZ, PERSON_INFO.siaIM);
            this.Connect(Z_IdbcTextBox);

            Z_OdbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.silPersonInfoZ, PERSON_INFO.siaOT);
            this.Connect(Z_OdbcTextBox);

            // The birth-date boxes take an explicit Path built from the two steps. The text boxes
            // pass the same steps straight to SetDataPath.
            Z_DRvcLibDateBox.SetDataPath(new Path(APPEAL_TO_CALL_CENTER.silPersonInfoZ, PERSON_INFO.siaDR));
            this.Connect(Z_DRvcLibDateBox);

            Z_ENPdbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.silPersonInfoZ, PERSON_INFO.siaENP);
            this.Connect(Z_ENPdbcTextBox);

            Z_DOCSERdbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.silPersonInfoZ, PERSON_INFO.siaDOCSER);
            this.Connect(Z_DOCSERdbcTextBox);

            Z_DOCNUMdbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.silPersonInfoZ, PERSON_INFO.siaDOCNUM);
            this.Connect(Z_DOCNUMdbcTextBox);
             
            // Address, phone and email are attributes of the appeal itself, not of either
            // PERSON_INFO record, so they stay the same whichever person blocks are filled in.
            ADRdbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaADR);
            this.Connect(ADRdbcTextBox);

            PHONEdbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaPHONE);
            this.Connect(PHONEdbcTextBox);

            EMAILdbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaEMAIL);
            this.Connect(EMAILdbcTextBox);

            IN_FdbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.silPersonInfoIn, PERSON_INFO.siaFAM);
            this.Connect(IN_FdbcTextBox);

            IN_IdbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.silPersonInfoIn, PERSON_INFO.siaIM);
            this.Connect(IN_IdbcTextBox);

            IN_OdbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.silPersonInfoIn, PERSON_INFO.siaOT);
            this.Connect(IN_OdbcTextBox);

            IN_DRvcLibDateBox.SetDataPath(new Path(APPEAL_TO_CALL_CENTER.silPersonInfoIn, PERSON_INFO.siaDR));
            this.Connect(IN_DRvcLibDateBox);

            IN_ENPdbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.silPersonInfoIn, PERSON_INFO.siaENP);
            this.Connect(IN_ENPdbcTextBox);

            IN_DOCSERdbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.silPersonInfoIn, PERSON_INFO.siaDOCSER);
            this.Connect(IN_DOCSERdbcTextBox);

            IN_DOCNUMdbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.silPersonInfoIn, PERSON_INFO.siaDOCNUM);
            this.Connect(IN_DOCNUMdbcTextBox);

            CommentsDbcTextBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaComments);
            this.Connect(CommentsDbcTextBox);

            // The attached-files list binds the appeal's file collection. FileDelLinkLabel is set
            // as its delete button before Connect, so that link works on the list's selected
            // entry.
            FileListView.SetDataPath(new Path(APPEAL_TO_CALL_CENTER.sicAppealFiles));
            FileListView.SetDelButton(FileDelLinkLabel);
            this.Connect(FileListView);
            
            // The kinship combo binds sichIN_RD on the appeal, not on the IN person record. Its
            // value is therefore stored with the appeal even though it sits in the IN group box.
            IN_RDdbcComboBoxTbl.SetDataPath(APPEAL_TO_CALL_CENTER.sichIN_RD);
            this.Connect(IN_RDdbcComboBoxTbl);
            
            SolutionDbcComboBoxTbl.SetDataPath(APPEAL_TO_CALL_CENTER.sichSolution);
            this.Connect(SolutionDbcComboBoxTbl);

            InitiatorDbcComboBoxTbl.SetDataPath(APPEAL_TO_CALL_CENTER.sichInitiator);
            this.Connect(InitiatorDbcComboBoxTbl);

            DateReturnVcLibDateBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaDateReturn);
            this.Connect(DateReturnVcLibDateBox);

            SumReturnIszlNumBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaSumReturn);
            this.Connect(SumReturnIszlNumBox);

            ReturningOrganizationDbcComboBoxTbl.SetDataPath(APPEAL_TO_CALL_CENTER.sichReturningOrganization);
            this.Connect(ReturningOrganizationDbcComboBoxTbl);

            ResultDbcComboBoxTbl.SetDataPath(APPEAL_TO_CALL_CENTER.sichResultChoice);
            this.Connect(ResultDbcComboBoxTbl);

            AddressedToBossDbcCheckBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaAddressedToBoss);
            this.Connect(AddressedToBossDbcCheckBox);

            MatchesDbcCheckBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaMatches);
            this.Connect(MatchesDbcCheckBox);

            PR_OUTdbcComboBoxTbl.SetDataPath(APPEAL_TO_CALL_CENTER.sichPR_OUT);
            this.Connect(PR_OUTdbcComboBoxTbl);

            DT_CROSSiszlDateTimeBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaDATE_TIME_CROSS);
            this.Connect(DT_CROSSiszlDateTimeBox);

            // Despite their names, IsCovidDbcComboBoxTbl and VaccinationCovidDbcComboBoxTbl are
            // declared as DbcCheckBox. Each one binds a single flag attribute.
            IsCovidDbcComboBoxTbl.SetDataPath(APPEAL_TO_CALL_CENTER.siaIsCovid);
            this.Connect(IsCovidDbcComboBoxTbl);

            VaccinationCovidDbcComboBoxTbl.SetDataPath(APPEAL_TO_CALL_CENTER.siaVaccinationCOVID);
            this.Connect(VaccinationCovidDbcComboBoxTbl);

            // POSCheckBox binds siaCallbackPlatform, and InformedBox below binds siaInformedBox.
            // Both are checkboxes on appeal attributes.
            POSCheckBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaCallbackPlatform);
            this.Connect(POSCheckBox);

            InformedBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaInformedBox);
            this.Connect(InformedBox);
        }

        /// <summary>
        /// A new, empty collection is built on every read. The form therefore offers no context
        /// commands, and it adds nothing to whatever the base type would supply, since the base
        /// getter is never called.
        /// </summary>
        public override CommandCollection ContextCommands
        {
            get
            {
                return new CommandCollection();
            }
        }

        /// <summary>
        /// Returns the attribute paths that must be present on the appeal object. The base form's
        /// set is extended in place and then returned, so the paths added here come on top of
        /// whatever the base requires.
        /// </summary>
        public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            PathsCollection attributes = base.GetRequiredAttributes(context);
            // The IN person record needs both siaMOID and siaSMOID. The Z person record needs only
            // siaSMOID. No control on this form binds any of these three fields.
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.silPersonInfoIn, PERSON_INFO.siaMOID));
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.silPersonInfoIn, PERSON_INFO.siaSMOID));
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.silPersonInfoZ, PERSON_INFO.siaSMOID));
            // siaNumber is also shown by NumLabel. siaAcceptedAppeal has no control here, but it
            // is still loaded.
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.siaNumber));
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.siaAcceptedAppeal));
            // These two paths each go one step into a linked record: the theme choice on the
            // appeal type, and the vendor ID on the way. The link boxes bound to sipAppealType and
            // sipWay do not name these fields.
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.sipAppealType, APPEAL_TYPE.sichThemeBitChoice));
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.sipWay, APPEAL_WAY.sichVendorID));
            // The status value and the result of every status row are requested. They match the
            // second and fifth columns of the status history list.
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.sicAppealStatusess, APPEAL_STATUSES.sichStatus));
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.sicAppealStatusess, APPEAL_STATUSES.siaResult));
            // Reaches the user's identity name through BASE_USERS and IDENTITY, without the
            // ZENDEZO.USERS cast that the agent paths below need.
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.sicAppealStatusess, APPEAL_STATUSES.sipUsers, VCLib.Entities.BASE_USERS.sipIdentity,
                               VCLib.Entities.IDENTITY.siaIdentityName));
            // The agent's FIO and degree are reached only after the StepAs cast to ZENDEZO.USERS,
            // because sipDictInsuranceAgent is taken from USERS. The same cast-then-agent pattern
            // repeats below for the accepted user and for the responsible user.
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.sicAppealStatusess, APPEAL_STATUSES.sipUsers, new StepAs("ZENDEZO.USERS"),
                               USERS.sipDictInsuranceAgent, DICT_INSURANCE_AGENT.siaFIO));
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.sicAppealStatusess, APPEAL_STATUSES.sipUsers, new StepAs("ZENDEZO.USERS"),
                              USERS.sipDictInsuranceAgent, DICT_INSURANCE_AGENT.sichDegree));
            // The appeal's current status and its changed user are loaded as plain attributes. No
            // control in CustomInitControls binds either of them.
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.sichStatus));
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.sipChangedUser));
            // The accepted user and the responsible user each get FIO and degree through the same
            // USERS cast. Both paths stop at the agent record, so nothing else from the user is
            // requested here.
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.sipAcceptedUser, new StepAs("ZENDEZO.USERS"), USERS.sipDictInsuranceAgent, DICT_INSURANCE_AGENT.siaFIO));
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.sipAcceptedUser, new StepAs("ZENDEZO.USERS"), USERS.sipDictInsuranceAgent,DICT_INSURANCE_AGENT.sichDegree));
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.sipResponsibleUser, new StepAs("ZENDEZO.USERS"), USERS.sipDictInsuranceAgent, DICT_INSURANCE_AGENT.siaFIO));
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.sipResponsibleUser, new StepAs("ZENDEZO.USERS"), USERS.sipDictInsuranceAgent, DICT_INSURANCE_AGENT.sichDegree));
            // Only the theme's siaInfoBox is requested from the linked APPEAL_THEME record.
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.sipTheme, APPEAL_THEME.siaInfoBox));
            // siaDataPlan is also bound to DataPlanDateBox. siaCalculateDatePlan is loaded next to
            // it without a control of its own.
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.siaDataPlan));
            attributes.Add(new Path(APPEAL_TO_CALL_CENTER.siaCalculateDatePlan));


            return attributes;
        }

        /// <summary>
        /// Empty virtual hook for derived forms to override. No method in this class calls it.
        /// </summary>
        protected virtual void PreRefreshData()
        {

        }

        /// <summary>
        /// Empty virtual hook for derived forms, the counterpart of PreRefreshData. No method in
        /// this class calls it either.
        /// </summary>
        protected virtual void PostRefreshData()
        {

        }


    }
}
