/*
 * Extends the base call-center appeal form with ISZL bindings: it points lookup boxes at the
 * appeal's Z and IN person-info sub-objects, its organizations and its users, gives many of them
 * hidden filters, and connects them to the form. Refresh hooks rebuild the search attributes and
 * the role- and Way-based filters around each data load. Edit handlers on the Matches, Redirected,
 * Otv_t, Way and returning-organization controls rewrite related fields on the bound
 * APPEAL_TO_CALL_CENTER, then refresh the affected controls. SearchZ and SearchIN feed SetInsuredZ
 * and SetInsuredIN, which copy a found policy record or insured into one side. Save is held back
 * for redirected appeals until an SMO can be determined.
 */
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.UI.Common;
using ISZL.Entities;
using System;
using System.Windows.Forms;
using ZENDEZO.Client;
using Insured.Common;
using PriteTra.UI;

namespace ISZL.Client
{
    /// <summary>
    /// All appeal state lives in the base form's bound data object, which is read through the
    /// AppealToCallCenter property, so every handler here works on whatever object the form is
    /// showing at that moment.
    /// </summary>
    public class AppealToCallCenterForm : ZENDEZO.Client.DataForms.AppealToCallCenterForm
    {
        /// <summary>
        /// Bit values that PostRefreshData adds together into one mask. Because they are distinct
        /// powers of two, any mix sums without overlap: admin plus SMO gives 1 + 4 = 5, and all
        /// three give 7.
        /// </summary>
        private const int _isCallCenterAdmin = 1;
        private const int _isCallCenterTfoms = 2;
        private const int _isCallCenterSmo = 4;

        #region controls

        /// <summary>
        /// One search box per person-info side. Both receive the same attribute collections in
        /// CustomInitControls and again in PreRefreshData. Their KeyDown handlers call SearchZ and
        /// SearchIN.
        /// </summary>
        protected CustomControls.SearchInsuredTextBox SearchInsuredZTextBox;
        protected CustomControls.SearchInsuredTextBox SearchInsuredINTextBox;
        /// <summary>
        /// Show the policy record chosen on each side. InitializeComponent disables them and turns
        /// off text entry and object opening, so their content follows the sub-object's
        /// InsuredPolicyRecord rather than user typing.
        /// </summary>
        protected VCLibLinkBox InsuredZLinkBox;
        protected VCLibLinkBox InsuredINLinkBox;
        /// <summary>
        /// SMO, document-type and MO boxes for the two sides. The SMO and MO boxes get a
        /// local-and-active PreferredFilter in CustomInitControls.
        /// </summary>
        protected VCLibLinkBox Z_SMOiszlLinkBox;
        protected VCLibLinkBox Z_DOCTYPEiszlLinkBox;
        protected VCLibLinkBox IN_SMOiszlLinkBox;
        protected VCLibLinkBox IN_DOCTYPEiszlLinkBox;
        protected VCLibLinkBox IN_MOIszlLinkBox;
        /// <summary>
        /// Gets no filter during init. OrgVcLibLinkBox1_OnSelecting replaces its HiddenFilter from
        /// Otv_t each time a selection starts.
        /// </summary>
        protected VCLibLinkBox OrganizationVcLibLinkBox;
        /// <summary>
        /// Bound to ComplaintOrganization with the local-MO-or-local-SMO filter.
        /// AppealTypeVcLibLinkBox_OnEdited refreshes it after the appeal type changes.
        /// </summary>
        protected DbcSearchComboBox ComplaintObjectDbcSearchComboBox;
        /// <summary>
        /// Starts with the same filter as the complaint box.
        /// ReturningOrganizationDbcComboBoxTbl_OnEdited swaps that filter and makes the box
        /// read-only while no returning choice is set.
        /// </summary>
        protected VCLibLinkBox ReturningOrganizationVcLibLinkBox;
        /// <summary>
        /// Both user boxes are forced read-only in InitializeComponent. Each gets its own copy of
        /// an identical three-part user filter.
        /// </summary>
        protected VCLibLinkBox AcceptedUserVcLibLinkBox;
        protected VCLibLinkBox ResponsibleUserVcLibLinkBox;
        /// <summary>
        /// SetOrganizationHiddenFilterCriteria rebuilds its HiddenFilter and ListContext from the
        /// code of the appeal's Way.
        /// </summary>
        protected VCLibLinkBox WayOrganizationVcLibLinkBox;
        /// <summary>
        /// Caption labels. InitializeComponent sets their text and placement, and the logic here
        /// never reads them.
        /// </summary>
        protected System.Windows.Forms.Label MoAttachmentLabel;
        protected System.Windows.Forms.Label TypeINLabel;
        protected System.Windows.Forms.Label SmoINLabel;
        protected System.Windows.Forms.Label TypeZLabel;
        protected System.Windows.Forms.Label SmoZLabel;
        #endregion

        /// <summary>
        /// Casts the base DataObjectAtPath on every access, so after ClearButton_Click assigns a
        /// new DataObject it returns the new appeal. A bound object of another type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        private ISZL.Entities.APPEAL_TO_CALL_CENTER AppealToCallCenter
        {
            get
            {
                return (ISZL.Entities.APPEAL_TO_CALL_CENTER)DataObjectAtPath;
            }
        }

        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the controls and hooks events, but sets no data paths. CustomInitControls does
        /// that later and relies on the controls built here already existing.
        /// </summary>
        public AppealToCallCenterForm()
        {
            InitializeComponent();
        }

        #region base virtual methods

        /// <summary>
        /// Runs base initialization first, then configures each ISZL control in the same order:
        /// data path, optional filter, then Connect. Some Criteria instances are shared between
        /// controls, so changing one changes the filter of both.
        /// </summary>
        protected override void CustomInitControls()
        {
            // After base setup, the status list gets one more column path: from each status's
            // user, cast with StepAs to ISZL.USERS, through its organization to the organization
            // name. GetRequiredAttributes requests the same chain under sicAppealStatusess.
            base.CustomInitControls();

            //HACK случился баг, когда StatusesDbcListView не мог найти GETCA_GetAppealStatuses, потому что контекст был "AppealInfo". В это грид должен грузиться с контекстом "AppealToCallCenter"
            StatusesDbcListView.Attributes.Add(
                new Path(
                    new ILexem[] 
                    {
                        ZENDEZO.Entities.APPEAL_STATUSES.sipUsers,
                        new StepAs("ISZL.USERS"),
                        ISZL.Entities.USERS.sipOrganization,
                        ISZL.Entities.ORGANIZATION.siaName
                    }
                ));

            #region base checks
            // Attributes loaded for an insured found by either search box. The last path goes from
            // the actual MO attachment to the MO to its organization code.
            PathsCollection zAttributes = new PathsCollection();
            zAttributes.Add(new Path(ISZL.Entities.INSURED.siaLastName));
            zAttributes.Add(new Path(ISZL.Entities.INSURED.siaFirstName));
            zAttributes.Add(new Path(ISZL.Entities.INSURED.siaPatronymic));
            zAttributes.Add(new Path(ISZL.Entities.INSURED.siaBirthday));
            zAttributes.Add(new Path(ISZL.Entities.INSURED.sipV005Sex));
            zAttributes.Add(new Path(ISZL.Entities.INSURED.siaENP));
            zAttributes.Add(new Path(new ILexem[]{ISZL.Entities.INSURED.sipActualMoAttachment, ISZL.Entities.MO_ATTACHMENT.sipMo, ISZL.Entities.ORGANIZATION.siaCode }));

            // Policy-record attributes for search results, including policy series and number, the
            // SMO's F_002 link and the identity document. PreRefreshData later assigns a different
            // list that drops the policy fields and adds SMO name, local flag and code, plus MO
            // name.
            PathsCollection recordsAttributes = new PathsCollection();
            recordsAttributes.Add(new Path(ISZL.Entities.INSURED_POLICY_RECORD.siaLastName));
            recordsAttributes.Add(new Path(ISZL.Entities.INSURED_POLICY_RECORD.siaFirstName));
            recordsAttributes.Add(new Path(ISZL.Entities.INSURED_POLICY_RECORD.siaPatronymic));
            recordsAttributes.Add(new Path(ISZL.Entities.INSURED_POLICY_RECORD.siaBirthday));
            recordsAttributes.Add(new Path(new ILexem[]{ISZL.Entities.INSURED_POLICY_RECORD.sipPolicy, ISZL.Entities.POLICY.siaSeries}));
            recordsAttributes.Add(new Path(new ILexem[]{ISZL.Entities.INSURED_POLICY_RECORD.sipPolicy, ISZL.Entities.POLICY.siaNumber}));
            recordsAttributes.Add(new Path(ISZL.Entities.INSURED_POLICY_RECORD.sipV005Sex));
            recordsAttributes.Add(new Path(new ILexem[]{ISZL.Entities.INSURED_POLICY_RECORD.sipInsured, ISZL.Entities.INSURED.siaENP}));
            recordsAttributes.Add(new Path(new ILexem[]{ISZL.Entities.INSURED_POLICY_RECORD.sipInsured, ISZL.Entities.INSURED.sipActualMoAttachment, ISZL.Entities.MO_ATTACHMENT.sipMo, ISZL.Entities.ORGANIZATION.siaCode}));
            recordsAttributes.Add(new Path(new ILexem[]{ISZL.Entities.INSURED_POLICY_RECORD.sipSmo, ISZL.Entities.SMO.sipF_002_Smo}));
            recordsAttributes.Add(new Path(new ILexem[]{ISZL.Entities.INSURED_POLICY_RECORD.silIdentityDocument, ISZL.Entities.IDENTITY_DOCUMENT.siaDocSeries}));
            recordsAttributes.Add(new Path(new ILexem[]{ISZL.Entities.INSURED_POLICY_RECORD.silIdentityDocument, ISZL.Entities.IDENTITY_DOCUMENT.siaDocNumber}));
            recordsAttributes.Add(new Path(new ILexem[]{ISZL.Entities.INSURED_POLICY_RECORD.silIdentityDocument, ISZL.Entities.IDENTITY_DOCUMENT.sipF011DocumentType}));

            // The same two collection instances go to both boxes, so editing either collection
            // afterwards would affect both search boxes.
            SearchInsuredZTextBox.InsuredAttributes = zAttributes;
            SearchInsuredZTextBox.RecordsAttributes = recordsAttributes;
            SearchInsuredINTextBox.InsuredAttributes = zAttributes;
            SearchInsuredINTextBox.RecordsAttributes = recordsAttributes;
            #endregion

            #region InsuredZLinkBox
            ((DbcLinkBox2)InsuredZLinkBox).SetDataPath(
                new Path(
                    new ILexem[] 
                    {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoZ,
                        new StepAs("ISZL.PERSON_INFO_Z"),
                        ISZL.Entities.PERSON_INFO_Z.sipInsuredPolicyRecord
                    }
                )
            );
            // The path above reads the appeal's PersonInfoZ link, then uses StepAs to name
            // ISZL.PERSON_INFO_Z before applying the ISZL-side sipInsuredPolicyRecord attribute.
            // Every Z and IN path in this file follows that pattern.
            this.Connect(InsuredZLinkBox);
            #endregion

            #region InsuredINLinkBox
            ((DbcLinkBox2)InsuredINLinkBox).SetDataPath(
                new Path(
                    new ILexem[] 
                    {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoIn,
                        new StepAs("ISZL.PERSON_INFO_IN"),
                        ISZL.Entities.PERSON_INFO_IN.sipInsuredPolicyRecord
                    }
                )
            );
            // Mirrors the Z binding on the PersonInfoIn side, going through ISZL.PERSON_INFO_IN.
            this.Connect(InsuredINLinkBox);
            #endregion

            #region Z_SMOiszlLinkBox
            ((DbcLinkBox2)Z_SMOiszlLinkBox).SetDataPath(
                new Path(
                    new ILexem[] 
                    {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoZ,
                        new StepAs("ISZL.PERSON_INFO_Z"),
                        ISZL.Entities.PERSON_INFO_Z.sipSMO
                    }
                )
            );

            // Holds two criteria, F002 Local true and IsActive true. It is built without a
            // ConditionType, whereas the Or filters below name theirs explicitly. The same
            // instance is reused for IN_SMOiszlLinkBox.
            Criteria f002Cond = new Criteria();
            f002Cond.Add(new Criterion(new Path(ISZL.Entities.F002_SMO.siaLocal), new ConstOperand(true)));
            f002Cond.Add(new Criterion(new Path(ISZL.Entities.F002_SMO.siaIsActive), new ConstOperand(true)));
            // PreferredFilter, not HiddenFilter, is set here, unlike the organization and user
            // boxes further down.
            Z_SMOiszlLinkBox.PreferredFilter = f002Cond;
            this.Connect(Z_SMOiszlLinkBox);
            #endregion

            #region Z_DOCTYPEiszlLinkBox
            ((DbcLinkBox2)Z_DOCTYPEiszlLinkBox).SetDataPath(
                new Path(
                    new ILexem[]
                    {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoZ,
                        new StepAs("ISZL.PERSON_INFO_Z"),
                        ISZL.Entities.PERSON_INFO_Z.sipDOCTYPE
                    }
                )
            );
            // Document-type box for the Z side. It gets a path but no filter.
            this.Connect(Z_DOCTYPEiszlLinkBox);
            #endregion

            #region IN_SMOiszlLinkBox
            ((DbcLinkBox2)IN_SMOiszlLinkBox).SetDataPath(
                new Path(
                    new ILexem[] 
                    {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoIn,
                        new StepAs("ISZL.PERSON_INFO_IN"),
                        ISZL.Entities.PERSON_INFO_IN.sipSMO
                    }
                )
            );
            // Shares the f002Cond instance with Z_SMOiszlLinkBox, so both SMO pickers start from
            // the same local-and-active condition.
            IN_SMOiszlLinkBox.PreferredFilter = f002Cond;
            this.Connect(IN_SMOiszlLinkBox);
            #endregion

            #region IN_DOCTYPEiszlLinkBox
            ((DbcLinkBox2)IN_DOCTYPEiszlLinkBox).SetDataPath(
                new Path(
                    new ILexem[]
                    {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoIn,
                        new StepAs("ISZL.PERSON_INFO_IN"),
                        ISZL.Entities.PERSON_INFO_IN.sipDOCTYPE
                    }
                )
            );
            // Document-type box for the IN side. Like the Z one, it has no filter.
            this.Connect(IN_DOCTYPEiszlLinkBox);
            #endregion

            #region IN_MOIszlLinkBox
            // Same Local and IsActive pair as for SMO, but on F003_MO. It is used only by the
            // IN-side MO box, and the Z side has no MO box here.
            Criteria f003Cond = new Criteria();
            f003Cond.Add(new Criterion(new Path(ISZL.Entities.F003_MO.siaLocal), new ConstOperand(true)));
            f003Cond.Add(new Criterion(new Path(ISZL.Entities.F003_MO.siaIsActive), new ConstOperand(true)));
            ((DbcLinkBox2)IN_MOIszlLinkBox).SetDataPath(
                new Path(
                    new ILexem[] 
                    {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoIn,
                        new StepAs("ISZL.PERSON_INFO_IN"),
                        ISZL.Entities.PERSON_INFO_IN.sipMO
                    }
                )
            );
            // Like the SMO boxes, this uses PreferredFilter with the F003 condition built above.
            IN_MOIszlLinkBox.PreferredFilter = f003Cond;
            this.Connect(IN_MOIszlLinkBox);
            #endregion

            #region OrganizationVcLibLinkBox
            ((DbcLinkBox2)OrganizationVcLibLinkBox).SetDataPath(ISZL.Entities.APPEAL_TO_CALL_CENTER.sipOrganization);
            // The filter for this box comes from OrgVcLibLinkBox1_OnSelecting, which
            // InitializeComponent attaches to OnSelecting.
            this.Connect(OrganizationVcLibLinkBox);
            #endregion

            #region ComplaintObjectVcLibLinkBox
            // An Or filter: a row passes if its path through StepAs ISZL.MO reaches a local F003
            // record, or its path through StepAs ISZL.SMO reaches a local F002 record.
            Criteria hiddenFilter = new Criteria(ConditionType.Or);
            hiddenFilter.Add(
                new Criterion(
                    new Path(
                        new ILexem[]
                        {
                            new StepAs("ISZL.MO"),
                            ISZL.Entities.MO.sipF003Mo,
                            ISZL.Entities.F003_MO.siaLocal
                        }
                    ),
                    new ConstOperand(true)
                )
            );

            // Second branch of the Or filter: the SMO side, checking F002 Local.
            hiddenFilter.Add(
                new Criterion(
                    new Path(
                        new ILexem[]
                        {
                            new StepAs("ISZL.SMO"),
                            ISZL.Entities.SMO.sipF_002_Smo,
                            ISZL.Entities.F002_SMO.siaLocal
                        }
                    ),
                    new ConstOperand(true)
                )
            );
            // FetchAttributes below restricts the loaded columns for the complaint organization to
            // id, name and code.
            ComplaintObjectDbcSearchComboBox.SetDataPath(ISZL.Entities.APPEAL_TO_CALL_CENTER.sipComplaintOrganization);
            // The same hiddenFilter instance is assigned to ReturningOrganizationVcLibLinkBox
            // further down.
            ComplaintObjectDbcSearchComboBox.HiddenFilter = hiddenFilter;
            ComplaintObjectDbcSearchComboBox.FetchAttributes = new PathsCollection
            {
                new StepString(ISZL.Entities.ORGANIZATION.siaOrganizationID),
                new StepString(ISZL.Entities.ORGANIZATION.siaName),
                new StepString(ISZL.Entities.ORGANIZATION.siaCode)
            };
            // Connected only after its path, filter and fetch list are all set.
            this.Connect(ComplaintObjectDbcSearchComboBox);
            #endregion

            #region ReturningOrganizationVcLibLinkBox
            ((DbcLinkBox2)ReturningOrganizationVcLibLinkBox).SetDataPath(ISZL.Entities.APPEAL_TO_CALL_CENTER.sipReturningMOSMO);
            // This initial filter stays until ReturningOrganizationDbcComboBoxTbl_OnEdited
            // replaces it with an MO-only or SMO-only criterion.
            ReturningOrganizationVcLibLinkBox.HiddenFilter = hiddenFilter;
            this.Connect(ReturningOrganizationVcLibLinkBox);
            #endregion

            #region AcceptedUserVcLibLinkBox
            ((DbcLinkBox2)AcceptedUserVcLibLinkBox).SetDataPath(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sipAcceptedUser);

            // Limits selectable users to three criteria: the user's organization ID must equal the
            // StepCurrentOrganization parameter, the division must equal the CURRENT_USER_DIVISION
            // parameter, and the flags must match the choice built below.
            Criteria hiddenFilterForAU = new Criteria();
            hiddenFilterForAU.Add(
                new Criterion(
                    new Path(
                        new ILexem[]
                        {
                            new StepAs("ISZL.USERS"), 
                            ISZL.Entities.USERS.sipOrganization,
                            ISZL.Entities.ORGANIZATION.siaOrganizationID
                        }
                    ),
                    new ParamHolderParam(ZENDEZO.Client.ParametersHolder.StepCurrentOrganization)
                )
            );

            // Division comparison: the BASE_USERS division link must match the value that
            // ParamHolderParam supplies for CURRENT_USER_DIVISION.
            hiddenFilterForAU.Add(
                new Criterion(
                    new Path(
                        new ILexem []
                        {
                            VCLib.Entities.BASE_USERS.sipDivisionID,
                            VCLib.Entities.DIVISIONS.siaDivisionID
                        }
                    ),
                    new ParamHolderParam(new StepString("CURRENT_USER_DIVISION"))
                )
            );

            // Compares the user's Flags against choice 1 of the ISZL.USERS Flags choice set, as
            // ChoiceOperand defines it.
            hiddenFilterForAU.Add(
                new Criterion(
                    new Path(
                        VCLib.Entities.BASE_USERS.sichFlags
                    ),
                    new ChoiceOperand(1, "ISZL.USERS", "Flags")
                )
            );

            // The same three-criterion filter is rebuilt separately for
            // ResponsibleUserVcLibLinkBox, so a change to one must be repeated in the other.
            AcceptedUserVcLibLinkBox.HiddenFilter = hiddenFilterForAU;
            // IsNull picks its first argument when that is not null: the display name of the
            // user's linked insurance agent, or else the user's own display name.
            AcceptedUserVcLibLinkBox.DisplayLexem = 
                new IsNull(
                    new Path(new ILexem[]{new StepAs("ISZL.USERS"), ZENDEZO.Entities.USERS.sipDictInsuranceAgent, BaseObject.SSDisplayName}),
                    BaseObject.SSDisplayName
                );
            // The box is read-only from InitializeComponent, so this filter and display setting
            // govern what is shown rather than free editing.
            this.Connect(AcceptedUserVcLibLinkBox);
            #endregion

            #region ResponsibleUserVcLibLinkBox
            ((DbcLinkBox2)ResponsibleUserVcLibLinkBox).SetDataPath(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sipResponsibleUser);

            // An independent copy of the accepted-user filter: same organization, division
            // parameter and Flags choice.
            Criteria hiddenFilterForRU = new Criteria();
            hiddenFilterForRU.Add(
                new Criterion(
                    new Path(
                        new ILexem[]
                        {
                            new StepAs("ISZL.USERS"), 
                            ISZL.Entities.USERS.sipOrganization,
                            ISZL.Entities.ORGANIZATION.siaOrganizationID
                        }
                    ),
                    new ParamHolderParam(ZENDEZO.Client.ParametersHolder.StepCurrentOrganization)
                )
            );

            hiddenFilterForRU.Add(
                new Criterion(
                    new Path(
                        new ILexem[]
                        {
                            VCLib.Entities.BASE_USERS.sipDivisionID,
                            VCLib.Entities.DIVISIONS.siaDivisionID
                        }
                    ),
                    new ParamHolderParam(new StepString("CURRENT_USER_DIVISION"))
                )
            );

            hiddenFilterForRU.Add(
                new Criterion(
                    new Path(
                        VCLib.Entities.BASE_USERS.sichFlags
                    ),
                    new ChoiceOperand(1, "ISZL.USERS", "Flags")
                )
            );

            // The display uses the same agent-name-or-user-name fallback as the accepted-user box.
            ResponsibleUserVcLibLinkBox.HiddenFilter = hiddenFilterForRU;
            ResponsibleUserVcLibLinkBox.DisplayLexem =
                new IsNull(
                    new Path(new ILexem[] { new StepAs("ISZL.USERS"), ZENDEZO.Entities.USERS.sipDictInsuranceAgent, BaseObject.SSDisplayName }),
                    BaseObject.SSDisplayName
                );
            // Connected after its filter and display lexem are set.
            this.Connect(ResponsibleUserVcLibLinkBox);
            #endregion

            #region WayOrganizationVcLibLinkBox
            ((DbcLinkBox2)WayOrganizationVcLibLinkBox).SetDataPath(ISZL.Entities.APPEAL_TO_CALL_CENTER.sipWayOrganization);
            // Gets a path only. Its filter is set in SetOrganizationHiddenFilterCriteria, which
            // PreRefreshData and WAYvcLibLinkBox_OnEdited call.
            this.Connect(WayOrganizationVcLibLinkBox);
            #endregion
        }

        /// <summary>
        /// Saves directly unless Redirected holds 1, 2 or 3; a null Redirected or any other value
        /// also saves directly. For those three values an SMO must be known from one of three
        /// sources. Example: Redirected 2, Z SMO null, Organization a FOND, Z record null, so the
        /// check fails, the error box appears and nothing is saved or refreshed.
        /// </summary>
        protected override void Save()
        {
            // Redirected is checked for null first, so Value is read only when a value is present.
            bool flag = !AppealToCallCenter.Redirected.IsNull &&
                (AppealToCallCenter.Redirected.Value.Equals(1) ||
                AppealToCallCenter.Redirected.Value.Equals(2) ||
                AppealToCallCenter.Redirected.Value.Equals(3));

            if (flag)
            {
                // The first source is the SMO picked on the Z side. The second is the responsible
                // Organization being an SMO. The third is the Z policy record's Smo, which is read
                // only after the record is confirmed non-null.
                bool smoHasBeenSelect = (AppealToCallCenter.ISZLPersonInfoZ.SMO != null ||
                    AppealToCallCenter.Organization is SMO) ||
                    (AppealToCallCenter.ISZLPersonInfoZ.InsuredPolicyRecord != null &&
                    AppealToCallCenter.ISZLPersonInfoZ.InsuredPolicyRecord.Smo != null);

                if (smoHasBeenSelect)
                {
                    // A reload follows each successful save path, so the form reflects the stored
                    // object.
                    base.Save();
                    base.DoRefresh();
                }
                else
                {
                    // The error box is owned by the form. Without a save or refresh, the user's
                    // edits stay on screen for correction.
                    MessageBox.Show(
                            this,
                            string.Format(
                                "{0}{1}{2}",
                                "Необходимо указать в какую СМО будет перенаправлено обращение.",
                                Environment.NewLine,
                                "Заполните СМО заявителя или в поле 'Оранизация, ответственная за работу с обращением', укажите СМО которая будет обрабатывать данное обращение"
                            ),
                            "Ошибка",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error
                        );
                }
            }
            else
            {
                // Path taken when Redirected is empty or outside 1–3.
                base.Save();
                base.DoRefresh();
            }
        }

        /// <summary>
        /// Takes the base list and appends nested paths so that the data loaded for the form
        /// carries them. The context is only passed on to base, so the same fourteen paths are
        /// added for every context.
        /// </summary>
        public override PathsCollection GetRequiredAttributes(PriteTra.RequiredAttributeContext context)
        {
            PathsCollection paths = base.GetRequiredAttributes(context);
            // Z side: series of the policy record's identity document. The next path adds the
            // document number.
            paths.Add(
                new Path(
                    new ILexem[]
                        {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoZ,
                        new StepAs("ISZL.PERSON_INFO_Z"),
                        ISZL.Entities.PERSON_INFO_Z.sipInsuredPolicyRecord,
                        ISZL.Entities.INSURED_POLICY_RECORD.silIdentityDocument,
                        ISZL.Entities.IDENTITY_DOCUMENT.siaDocSeries
                        }
                )
            );

            paths.Add(
                new Path(
                    new ILexem[]
                        {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoZ,
                        new StepAs("ISZL.PERSON_INFO_Z"),
                        ISZL.Entities.PERSON_INFO_Z.sipInsuredPolicyRecord,
                        ISZL.Entities.INSURED_POLICY_RECORD.silIdentityDocument,
                        ISZL.Entities.IDENTITY_DOCUMENT.siaDocNumber
                        }
                )
            );

            // Z side: F002 NAM_SMOK of the record's SMO, the same value PreRefreshData lists for
            // search results.
            paths.Add(
                new Path(
                    new ILexem[]
                        {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoZ,
                        new StepAs("ISZL.PERSON_INFO_Z"),
                        ISZL.Entities.PERSON_INFO_Z.sipInsuredPolicyRecord,
                        ISZL.Entities.INSURED_POLICY_RECORD.sipSmo,
                        ISZL.Entities.SMO.sipF_002_Smo,
                        ISZL.Entities.F002_SMO.siaNAM_SMOK
                        }
                )
            );

            // Z side: ENP of the record's insured, then, in the next two paths, the name and code
            // of the MO from the insured's actual attachment.
            paths.Add(
                new Path(
                    new ILexem[]
                        {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoZ,
                        new StepAs("ISZL.PERSON_INFO_Z"),
                        ISZL.Entities.PERSON_INFO_Z.sipInsuredPolicyRecord,
                        ISZL.Entities.INSURED_POLICY_RECORD.sipInsured,
                        ISZL.Entities.INSURED.siaENP
                        }
                )
            );

            paths.Add(
                new Path(
                    new ILexem[]
                        {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoZ,
                        new StepAs("ISZL.PERSON_INFO_Z"),
                        ISZL.Entities.PERSON_INFO_Z.sipInsuredPolicyRecord,
                        ISZL.Entities.INSURED_POLICY_RECORD.sipInsured,
                        ISZL.Entities.INSURED.sipActualMoAttachment,
                        ISZL.Entities.MO_ATTACHMENT.sipMo,
                        ISZL.Entities.ORGANIZATION.siaName
                        }
                )
            );

            paths.Add(
                new Path(
                    new ILexem[]
                        {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoZ,
                        new StepAs("ISZL.PERSON_INFO_Z"),
                        ISZL.Entities.PERSON_INFO_Z.sipInsuredPolicyRecord,
                        ISZL.Entities.INSURED_POLICY_RECORD.sipInsured,
                        ISZL.Entities.INSURED.sipActualMoAttachment,
                        ISZL.Entities.MO_ATTACHMENT.sipMo,
                        ISZL.Entities.ORGANIZATION.siaCode
                        }
                )
            );

            // IN side: the same document, SMO, ENP and MO chain as the Z block, repeated through
            // ISZL.PERSON_INFO_IN.
            paths.Add(
                new Path(
                    new ILexem[]
                        {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoIn,
                        new StepAs("ISZL.PERSON_INFO_IN"),
                        ISZL.Entities.PERSON_INFO_IN.sipInsuredPolicyRecord,
                        ISZL.Entities.INSURED_POLICY_RECORD.silIdentityDocument,
                        ISZL.Entities.IDENTITY_DOCUMENT.siaDocSeries
                        }
                )
            );

            paths.Add(
                new Path(
                    new ILexem[]
                        {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoIn,
                        new StepAs("ISZL.PERSON_INFO_IN"),
                        ISZL.Entities.PERSON_INFO_IN.sipInsuredPolicyRecord,
                        ISZL.Entities.INSURED_POLICY_RECORD.silIdentityDocument,
                        ISZL.Entities.IDENTITY_DOCUMENT.siaDocNumber
                        }
                )
            );

            paths.Add(
                new Path(
                    new ILexem[]
                        {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoIn,
                        new StepAs("ISZL.PERSON_INFO_IN"),
                        ISZL.Entities.PERSON_INFO_IN.sipInsuredPolicyRecord,
                        ISZL.Entities.INSURED_POLICY_RECORD.sipSmo,
                        ISZL.Entities.SMO.sipF_002_Smo,
                        ISZL.Entities.F002_SMO.siaNAM_SMOK
                        }
                )
            );

            paths.Add(
                new Path(
                    new ILexem[]
                        {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoIn,
                        new StepAs("ISZL.PERSON_INFO_IN"),
                        ISZL.Entities.PERSON_INFO_IN.sipInsuredPolicyRecord,
                        ISZL.Entities.INSURED_POLICY_RECORD.sipInsured,
                        ISZL.Entities.INSURED.siaENP
                        }
                )
            );

            paths.Add(
                new Path(
                    new ILexem[]
                        {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoIn,
                        new StepAs("ISZL.PERSON_INFO_IN"),
                        ISZL.Entities.PERSON_INFO_IN.sipInsuredPolicyRecord,
                        ISZL.Entities.INSURED_POLICY_RECORD.sipInsured,
                        ISZL.Entities.INSURED.sipActualMoAttachment,
                        ISZL.Entities.MO_ATTACHMENT.sipMo,
                        ISZL.Entities.ORGANIZATION.siaName
                        }
                )
            );

            paths.Add(
                new Path(
                    new ILexem[]
                        {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoIn,
                        new StepAs("ISZL.PERSON_INFO_IN"),
                        ISZL.Entities.PERSON_INFO_IN.sipInsuredPolicyRecord,
                        ISZL.Entities.INSURED_POLICY_RECORD.sipInsured,
                        ISZL.Entities.INSURED.sipActualMoAttachment,
                        ISZL.Entities.MO_ATTACHMENT.sipMo,
                        ISZL.Entities.ORGANIZATION.siaCode
                        }
                )
            );

            // Organization name of each status's user. This is the same chain as the column added
            // to StatusesDbcListView in CustomInitControls.
            paths.Add(
                new Path(
                    new ILexem[]
                        {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sicAppealStatusess,
                        ZENDEZO.Entities.APPEAL_STATUSES.sipUsers,
                        new StepAs("ISZL.USERS"),
                        ISZL.Entities.USERS.sipOrganization,
                        ISZL.Entities.ORGANIZATION.siaName
                        }
                )
            );

            // Local flag of the Z-side F002 SMO. Otv_tDbcComboBoxTbl_OnEdited reads
            // SMO.Local.Value, so this attribute must be loaded.
            paths.Add(
                new Path(
                    new ILexem[]
                        {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoZ,
                        new StepAs("ISZL.PERSON_INFO_Z"),
                        ISZL.Entities.PERSON_INFO_Z.sipSMO,
                        ISZL.Entities.F002_SMO.siaLocal
                        }
                )
            );
            // Z-side SMO code. It is the last addition before the combined list is returned.
            paths.Add(
                new Path(
                    new ILexem[]
                        {
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.silPersonInfoZ,
                        new StepAs("ISZL.PERSON_INFO_Z"),
                        ISZL.Entities.PERSON_INFO_Z.sipSMO,
                        ISZL.Entities.F002_SMO.siaSMOCOD
                        }
                )
            );

            return paths;
        }

        /// <summary>
        /// Runs before each data load, after base. It replaces the search-result attributes, sets
        /// ReturningOrganization read-only, optionally restricts search records to local SMOs, and
        /// rebuilds the Way organization filter.
        /// </summary>
        protected override void PreRefreshData()
        {
            base.PreRefreshData();

            #region base checks
            // A fresh collection each refresh. It replaces the one set in CustomInitControls for
            // both search boxes.
            PathsCollection recordsAttributes = new PathsCollection();

            // фамилия
            recordsAttributes.Add(new Path(ISZL.Entities.INSURED_POLICY_RECORD.siaLastName));

            // имяя
            recordsAttributes.Add(new Path(ISZL.Entities.INSURED_POLICY_RECORD.siaFirstName));

            // отчество
            recordsAttributes.Add(new Path(ISZL.Entities.INSURED_POLICY_RECORD.siaPatronymic));

            // Дата рождения
            recordsAttributes.Add(new Path(ISZL.Entities.INSURED_POLICY_RECORD.siaBirthday));

            // Название СМО
            recordsAttributes.Add(new Path(new ILexem[] { ISZL.Entities.INSURED_POLICY_RECORD.sipSmo, ISZL.Entities.SMO.sipF_002_Smo, ISZL.Entities.F002_SMO.siaNAM_SMOK }));

            // Local flag of the record's F002 SMO, loaded together with its name and code.
            recordsAttributes.Add(new Path(new ILexem[] { ISZL.Entities.INSURED_POLICY_RECORD.sipSmo, ISZL.Entities.SMO.sipF_002_Smo, ISZL.Entities.F002_SMO.siaLocal }));

            // Код СМО
            recordsAttributes.Add(new Path(new ILexem[] { ISZL.Entities.INSURED_POLICY_RECORD.sipSmo, ISZL.Entities.SMO.sipF_002_Smo, ISZL.Entities.F002_SMO.siaSMOCOD }));

            // ЕНП
            recordsAttributes.Add(new Path(new ILexem[] { ISZL.Entities.INSURED_POLICY_RECORD.sipInsured, ISZL.Entities.INSURED.siaENP }));

            // МО прикреплнения
            recordsAttributes.Add(new Path(new ILexem[] { ISZL.Entities.INSURED_POLICY_RECORD.sipInsured, ISZL.Entities.INSURED.sipActualMoAttachment, ISZL.Entities.MO_ATTACHMENT.sipMo, ISZL.Entities.ORGANIZATION.siaName }));
            // MO code of the insured's actual attachment, added after the MO name.
            recordsAttributes.Add(new Path(new ILexem[] { ISZL.Entities.INSURED_POLICY_RECORD.sipInsured, ISZL.Entities.INSURED.sipActualMoAttachment, ISZL.Entities.MO_ATTACHMENT.sipMo, ISZL.Entities.ORGANIZATION.siaCode }));

            // Тип документа
            recordsAttributes.Add(new Path(new ILexem[] { ISZL.Entities.INSURED_POLICY_RECORD.silIdentityDocument, ISZL.Entities.IDENTITY_DOCUMENT.sipF011DocumentType, ISZL.Entities.F011_DOCUMENT_TYPE.siaDOCNAME }));

            // Серия документа
            recordsAttributes.Add(new Path(new ILexem[] { ISZL.Entities.INSURED_POLICY_RECORD.silIdentityDocument, ISZL.Entities.IDENTITY_DOCUMENT.siaDocSeries }));

            // номер документа
            recordsAttributes.Add(new Path(new ILexem[] { ISZL.Entities.INSURED_POLICY_RECORD.silIdentityDocument, ISZL.Entities.IDENTITY_DOCUMENT.siaDocNumber }));

            // Both boxes share this one collection instance.
            SearchInsuredZTextBox.RecordsAttributes = recordsAttributes;
            SearchInsuredINTextBox.RecordsAttributes = recordsAttributes;
            #endregion

            // Read-only exactly when ReturningOrganization is empty.
            // ReturningOrganizationDbcComboBoxTbl_OnEdited applies the same rule after an edit.
            ReturningOrganizationVcLibLinkBox.ForceReadOnly = AppealToCallCenter.ReturningOrganization.IsNull;

            #region SMOLink
            // When FindByLocalSmo is false, nothing here resets RecordsCriteria, so whatever value
            // the boxes already hold is kept.
            if (CallCenterBaseClientModule.FindByLocalSmo)
            {
                // Search records are kept only when the record's SMO has an F002 entry with Local
                // true.
                Criteria f002Criteria = new Criteria();
                f002Criteria.Add(
                    new Criterion(
                        new Path(
                            new ILexem[]
                            {
                                ISZL.Entities.INSURED_POLICY_RECORD.sipSmo,
                                ISZL.Entities.SMO.sipF_002_Smo,
                                ISZL.Entities.F002_SMO.siaLocal
                            }
                        ),
                        new ConstOperand(true)
                    )
                );
                // One criteria instance is shared by both search boxes.
                SearchInsuredZTextBox.RecordsCriteria = f002Criteria;
                SearchInsuredINTextBox.RecordsCriteria = f002Criteria;
            }
            #endregion

            // Run last, after base refresh preparation, so the filter follows the Way currently on
            // the appeal.
            SetOrganizationHiddenFilterCriteria();
        }

        /// <summary>
        /// After load, rebuilds the appeal-type filter from which modules are loaded and the
        /// workstation's organization kind. A type passes when (RoleVisability &amp; mask) == mask
        /// and it is active. Example: admin plus SMO gives mask 5; RoleVisability 7 passes because
        /// 7 &amp; 5 = 5, while 4 fails because 4 &amp; 5 = 4.
        /// </summary>
        protected override void PostRefreshData()
        {
            base.PostRefreshData();

            // переопределяем фильтр для AppealTypeVcLibLinkBox
            int filterValue = 0;
            // Each role adds its own bit at most once, so the mask ranges from 0 to 7.
            if (ZENDEZO.Client.CallCenterAdminClientModule.IsLoaded())
            {
                filterValue += _isCallCenterAdmin;
            }
            // One TFOMS bit covers both operator levels: loading either module or both adds 2.
            if (ZENDEZO.Client.CallCenterFondFirstLevelOperatorClientModule.IsLoaded() ||
                ZENDEZO.Client.CallCenterFondSecondLevelOperatorClientModule.IsLoaded())
            {
                filterValue += _isCallCenterTfoms;
            }
            // SMO bit, decided by the runtime type of the configured organization.
            if (LocalConfiguration.Organization is SMO)
            {
                filterValue += _isCallCenterSmo;
            }

            // With mask 0 the bitwise test reduces to 0 == 0, so every active type passes.
            Criteria appealTypeFilter = new Criteria(ConditionType.And);
            // Left side is the bitwise AND of the type's RoleVisability with the mask; the right
            // side is the mask itself, so all bits in the mask must be set on the type.
            appealTypeFilter.Add(
                new Criterion(
                    new MathOperator
                    {
                        Sign = "&",
                        Operand1 = new Path(ZENDEZO.Entities.APPEAL_TYPE.sichRoleVisability),
                        Operand2 = new ConstOperand(filterValue)
                    },
                    new ConstOperand(filterValue)
                )
            );

            // Inactive appeal types are excluded regardless of the mask.
            appealTypeFilter.Add(
                new Criterion(
                    new Path(ZENDEZO.Entities.APPEAL_TYPE.siaIsActive),
                    new ConstOperand(true)
                )
            );

            // Replaces whatever filter the base form set for the appeal-type box.
            this.AppealTypeVcLibLinkBox.HiddenFilter = appealTypeFilter;
        }

        /// <summary>
        /// KeyData includes modifier keys, so Shift+Tab or Ctrl+Enter do not match. Enter passes
        /// force true to SearchZ, and Tab passes false.
        /// </summary>
        protected void SearchInsuredZTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter || e.KeyData == System.Windows.Forms.Keys.Tab)
            {
                this.SearchZ(e.KeyData == Keys.Enter);
            }
        }

        /// <summary>
        /// IN-side twin of the Z handler, with the same Enter and Tab handling.
        /// </summary>
        protected void SearchInsuredINTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter || e.KeyData == System.Windows.Forms.Keys.Tab)
            {
                this.SearchIN(e.KeyData == Keys.Enter);
            }
        }

        /// <summary>
        /// Builds an Or filter for WayOrganizationVcLibLinkBox from the code of the appeal's Way.
        /// With no Way, the filter stays empty and ListContext is left as it was. Otherwise
        /// ListContext is reset to null and set to "appealOperator" in every branch except "2".
        /// </summary>
        private void SetOrganizationHiddenFilterCriteria()
        {
            Criteria organizationFilter = new Criteria(ConditionType.Or);

            if (AppealToCallCenter.Way != null)
            {
                // Cleared first so that case "2", which never sets it, ends with no list context.
                WayOrganizationVcLibLinkBox.ListContext = null;

                // Way.Code must be a StringField; the as cast yields null otherwise, and reading
                // Value would then throw. Codes with no matching case go to default.
                switch ((AppealToCallCenter.Way.Code as PriteTra.Common.Fields.StringField).Value)
                {
                    //Ответственная МО или дав прикреплено к МО
                    case "1":
                    {
                        // Case "1" allows local MOs, local SMOs, OTHER_ORGANIZATION rows whose
                        // Type is compared with null under the extra true flag, and, when
                        // configured, the regional fund.
                        organizationFilter.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[]
                                    {
                                        new StepAs("ISZL.MO"),
                                        ISZL.Entities.MO.sipF003Mo,
                                        ISZL.Entities.F003_MO.siaLocal
                                    }
                                ),
                                new ConstOperand(true)
                            )
                        );

                        // Local-SMO branch of case "1".
                        organizationFilter.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[]
                                    {
                                        new StepAs("ISZL.SMO"),
                                        ISZL.Entities.SMO.sipF_002_Smo,
                                        ISZL.Entities.F002_SMO.siaLocal
                                    }
                                ),
                                new ConstOperand(true)
                            )
                        );

                        // Type is compared against null with true as the third Criterion argument.
                        // The same form appears in the default branch and in OnSelecting for Otv_t
                        // 6 and 8.
                        organizationFilter.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[]
                                    {
                                        new StepAs("ISZL.OTHER_ORGANIZATION"),
                                        ISZL.Entities.OTHER_ORGANIZATION.sichType
                                    }
                                ),
                                new ConstOperand(null),
                                true
                            )
                        );

                        // The fund criterion is added only when a regional TFOMS is configured.
                        // Its code is matched against F001 TF_KOD, and the null check comes before
                        // the ?. access.
                        if (LocalConfiguration.TFomsRegional != null)
                        { 
                            organizationFilter.Add(
                                new Criterion(
                                    new Path(
                                        new ILexem[]
                                        {
                                            new StepAs("ISZL.FOND"),
                                            ISZL.Entities.FOND.sipF_001_Tfoms,
                                            ISZL.Entities.F001_TFOMS.siaTF_KOD
                                        }
                                    ),
                                    new ConstOperand(
                                        ((ISZL.Entities.ORGANIZATION)LocalConfiguration.TFomsRegional)?.Code.Value
                                    )
                                )
                            ); 
                        }

                        // Case "1" sets the list context after building the filter.
                        WayOrganizationVcLibLinkBox.ListContext = "appealOperator";
                    }
                    break;

                    //Ответственная – ТФОМС
                    case "2":
                    {
                        // Case "2" allows only the regional fund. With no TFomsRegional, the
                        // filter stays empty and ListContext remains null.
                        if (LocalConfiguration.TFomsRegional != null)
                        {
                            organizationFilter.Add(
                                new Criterion(
                                    new Path(
                                        new ILexem[]
                                        {
                                            new StepAs("ISZL.FOND"),
                                            ISZL.Entities.FOND.sipF_001_Tfoms,
                                            ISZL.Entities.F001_TFOMS.siaTF_KOD
                                        }
                                    ),
                                    new ConstOperand(((ISZL.Entities.ORGANIZATION)LocalConfiguration.TFomsRegional)?.Code.Value)
                                )
                            );
                        }
                    }
                    break;

                    //Ответственная – Внешнее учреждение
                    case "3":
                    {
                        // Case "3" allows OTHER_ORGANIZATION rows whose Type matches choice 1 of
                        // the Type choice set.
                        organizationFilter.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[]
                                    {
                                        new StepAs("ISZL.OTHER_ORGANIZATION"),
                                        ISZL.Entities.OTHER_ORGANIZATION.sichType
                                    }
                                ),
                                new ChoiceOperand(1, "ISZL.OTHER_ORGANIZATION", "Type")
                            )
                        );
                        WayOrganizationVcLibLinkBox.ListContext = "appealOperator";
                    }
                    break;

                    //Ответственная – Страховая медицинская компания
                    // тип 0 по стандарту с точки зрения смет
                    case "4":
                    {
                        // Same shape as case "3", but with choice 0 of the Type choice set.
                        organizationFilter.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[]
                                    {
                                        new StepAs("ISZL.OTHER_ORGANIZATION"),
                                        ISZL.Entities.OTHER_ORGANIZATION.sichType
                                    }
                                ),
                                new ChoiceOperand(0, "ISZL.OTHER_ORGANIZATION", "Type")
                            )
                        );
                        WayOrganizationVcLibLinkBox.ListContext = "appealOperator";
                    }
                    break;

                    //Ответственная – Страховая медицинская компания АДМ
                    case "5":
                    {
                        //IsLocal не предполагает null, так что можно смотреть обе галки IsLocal и IsAdministrative 
                        organizationFilter.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[]
                                    {
                                        new StepAs("ISZL.MO"),
                                        ISZL.Entities.MO.sipF003Mo,
                                        ISZL.Entities.F003_MO.siaLocal
                                    }
                                ),
                                new ConstOperand(true)
                            )
                        );

                        // Local-SMO part of case "5".
                        organizationFilter.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[]
                                    {
                                        new StepAs("ISZL.SMO"),
                                        ISZL.Entities.SMO.sipF_002_Smo,
                                        ISZL.Entities.F002_SMO.siaLocal
                                    }
                                ),
                                new ConstOperand(true)
                            )
                        );

                        // Choice 2 here, against 1 in case "3" and 0 in case "4".
                        organizationFilter.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[]
                                    {
                                        new StepAs("ISZL.OTHER_ORGANIZATION"),
                                        ISZL.Entities.OTHER_ORGANIZATION.sichType
                                    }
                                ),
                                new ChoiceOperand(2, "ISZL.OTHER_ORGANIZATION", "Type")
                            )
                        );
                        WayOrganizationVcLibLinkBox.ListContext = "appealOperator";
                    }
                    break;

                    // Builds the same four criteria as case "1", so an unlisted code such as "9"
                    // gives the same choices as "1".
                    default:
                    {
                        organizationFilter.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[]
                                    {
                                        new StepAs("ISZL.MO"),
                                        ISZL.Entities.MO.sipF003Mo,
                                        ISZL.Entities.F003_MO.siaLocal
                                    }
                                ),
                                new ConstOperand(true)
                            )
                        );

                        organizationFilter.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[]
                                    {
                                        new StepAs("ISZL.SMO"),
                                        ISZL.Entities.SMO.sipF_002_Smo,
                                        ISZL.Entities.F002_SMO.siaLocal
                                    }
                                ),
                                new ConstOperand(true)
                            )
                        );

                        organizationFilter.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[]
                                    {
                                        new StepAs("ISZL.OTHER_ORGANIZATION"),
                                        ISZL.Entities.OTHER_ORGANIZATION.sichType
                                    }
                                ),
                                new ConstOperand(null),
                                true
                            )
                        );

                        // Same regional-fund condition as in case "1", again skipped when no TFOMS
                        // is configured.
                        if (LocalConfiguration.TFomsRegional != null)
                        {
                            organizationFilter.Add(
                                new Criterion(
                                    new Path(
                                        new ILexem[]
                                        {
                                            new StepAs("ISZL.FOND"),
                                            ISZL.Entities.FOND.sipF_001_Tfoms,
                                            ISZL.Entities.F001_TFOMS.siaTF_KOD
                                        }
                                    ),
                                    new ConstOperand(
                                        ((ISZL.Entities.ORGANIZATION)LocalConfiguration.TFomsRegional)?.Code.Value
                                    )
                                )
                            );
                        }

                        WayOrganizationVcLibLinkBox.ListContext = "appealOperator";
                    }
                    break;
                }
            }
            
            // Assigned even when no Way is set or no criterion was added, which leaves an empty Or
            // criteria on the box.
            WayOrganizationVcLibLinkBox.HiddenFilter = organizationFilter;
        }

        /// <summary>
        /// With a policy record on the Z side, IN is filled from that record through SetInsuredIN
        /// and the IN group is locked. Otherwise the IN record is cleared, the Z SMO is copied
        /// across, and base does the rest.
        /// </summary>
        protected override void FillPersonInfoINFromZ()
        {
            if (AppealToCallCenter.ISZLPersonInfoZ.InsuredPolicyRecord != null)
            {
                SetInsuredIN(AppealToCallCenter.ISZLPersonInfoZ.InsuredPolicyRecord);

                // Locking the IN group stops manual edits while IN mirrors Z.
                // MatchesDbcCheckBox_OnEdited unlocks it when the box is unticked.
                GroupBoxIN.Enabled = false;
            }
            else
            {
                // The record is cleared and the SMO copied before base runs, so base works on an
                // IN side with no stale record.
                AppealToCallCenter.ISZLPersonInfoIn.InsuredPolicyRecord = null;
                AppealToCallCenter.ISZLPersonInfoIn.SMO = AppealToCallCenter.ISZLPersonInfoZ.SMO;
                base.FillPersonInfoINFromZ();
            }
        }

        /// <summary>
        /// Reacts to the Matches checkbox. Ticking copies Z into IN, but only when Z has a policy
        /// record or a free-form surname. Unticking clears IN and unlocks it. Every path marks the
        /// form dirty and refreshes it.
        /// </summary>
        private void MatchesDbcCheckBox_OnEdited(object sender, EventArgs e)
        {
            // галка выставлена
            if (AppealToCallCenter.Matches.Value)
            {
                // Both sources are missing: no Z policy record and an empty FAM. In that case
                // nothing can be copied to IN.
                if (AppealToCallCenter.ISZLPersonInfoZ.InsuredPolicyRecord == null &&
                    AppealToCallCenter.PersonInfoZ.FAM.IsNull)
                {
                    // The tick is undone in the data and the checkbox is redrawn before the
                    // message appears, so the control shows unticked.
                    AppealToCallCenter.Matches.Value = false;
                    MatchesDbcCheckBox.RefreshData();

                    MessageBox.Show("Необходимо заполнить либо полис заявителя, либо фамилию в свободной форме", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Calls the override above, which picks between record copy and base copy.
                    FillPersonInfoINFromZ();
                }
            }
            else //только что галку сняли
            {
                // Passing null runs the clearing branch of SetInsuredIN.
                SetInsuredIN(null);
                GroupBoxIN.Enabled = true;
            }
            
            // Reached on the rejected path too, so the form is marked dirty even when the tick was
            // undone.
            this.SetDirty();
            this.RefreshData();
        }

        /// <summary>
        /// After base status handling, brings Otv_t in line with the workstation. A FOND
        /// workstation with Otv_t 2 gets 1, and an SMO workstation with Otv_t 1 gets 2; in both
        /// cases the workstation's organization becomes responsible. Any other combination is left
        /// untouched.
        /// </summary>
        protected override void GetToWorkButton_IfAppealStatusChanged()
        {
            base.GetToWorkButton_IfAppealStatusChanged();

            if ((LocalConfiguration.Organization is FOND) && AppealToCallCenter.Otv_t.Value.Equals(2))
            {
                AppealToCallCenter.Otv_t.Value = 1;
                AppealToCallCenter.Organization = LocalConfiguration.Organization;
            }
            else if ((LocalConfiguration.Organization is SMO) && AppealToCallCenter.Otv_t.Value.Equals(1))
            {
                AppealToCallCenter.Otv_t.Value = 2;
                AppealToCallCenter.Organization = LocalConfiguration.Organization;
            }
        }

        /// <summary>
        /// Applies only when enabling and Redirected has a value. On a FOND workstation, Save is
        /// enabled only for Redirected 0; on an SMO workstation, only for values other than 0. The
        /// close/open button always gets the opposite state. Other organization kinds keep the base
        /// setting.
        /// </summary>
        protected override void FormEnabled(bool val)
        {
            base.FormEnabled(val);

            // на ТФОМС обращения перенаправленные в СМО не имеют смысла
            if (val && !AppealToCallCenter.Redirected.IsNull)
            {
                if (LocalConfiguration.Organization is FOND)
                {
                    SaveButton.Enabled = 
                        AppealToCallCenter.Redirected.Value.Equals(0);

                    CloseOrOpenAppealButton.Enabled = !SaveButton.Enabled;
                }
                else if (LocalConfiguration.Organization is SMO)
                {
                    SaveButton.Enabled =
                        !AppealToCallCenter.Redirected.Value.Equals(0);

                    CloseOrOpenAppealButton.Enabled = !SaveButton.Enabled;
                }
            }
        }

        /// <summary>
        /// Base runs first, then the ISZL links are filled. A null argument clears the IN record
        /// and insured. A policy record fills record, insured, ENP, SMO, document and MO. A bare
        /// INSURED fills insured, ENP and MO, and leaves the record and SMO as they were.
        /// </summary>
        protected override void SetInsuredIN(Insured.Common.IProvidePersonInfo val)
        {
            base.SetInsuredIN(val);

            if(val == null)
            {
                AppealToCallCenter.ISZLPersonInfoIn.InsuredPolicyRecord = null;
                AppealToCallCenter.ISZLPersonInfoIn.Insured = null;
            }
            else if (val is INSURED_POLICY_RECORD)
            {
                // The record's Insured and Smo are dereferenced without checks, so both must be
                // set on any record passed here.
                INSURED_POLICY_RECORD IPR = val as INSURED_POLICY_RECORD;

                AppealToCallCenter.ISZLPersonInfoIn.InsuredPolicyRecord = IPR;
                AppealToCallCenter.ISZLPersonInfoIn.Insured = IPR.Insured;

                AppealToCallCenter.PersonInfoIn.ENP.Value = IPR.Insured.ENP.Value;

                // Reads the F_002 attribute of the record's SMO. The as cast stores null when the
                // value is not an F002_SMO.
                AppealToCallCenter.ISZLPersonInfoIn.SMO = IPR.Smo.GetAttribute(ISZL.Entities.SMO.sipF_002_Smo) as ISZL.Entities.F002_SMO;

                // Document fields are copied only when the record has an identity document. Its
                // F011 document type must then be set.
                if(IPR.IdentityDocument != null)
                {
                    AppealToCallCenter.PersonInfoIn.DOCTYPEID.Value = IPR.IdentityDocument.F011DocumentType.IDDOC.Value;
                    AppealToCallCenter.PersonInfoIn.DOCSER.Value = IPR.IdentityDocument.DocSeries.Value;
                    AppealToCallCenter.PersonInfoIn.DOCNUM.Value = IPR.IdentityDocument.DocNumber.Value;
                }

                // The actual attachment may be absent. MOID is written only when one exists,
                // taking the attached MO's code.
                MO_ATTACHMENT MOA = IPR.Insured.GetAttribute(ISZL.Entities.INSURED.sipActualMoAttachment) as MO_ATTACHMENT;

                if (MOA != null)
                {
                    AppealToCallCenter.PersonInfoIn.MOID.Value = MOA.Mo.Code.Value;
                }
            }
            else if( val is ISZL.Entities.INSURED)
            {
                // This branch sets no SMO or document fields, because an INSURED alone carries no
                // policy record here.
                ISZL.Entities.INSURED insured = val as ISZL.Entities.INSURED;

                AppealToCallCenter.ISZLPersonInfoIn.Insured = insured;
                AppealToCallCenter.PersonInfoIn.ENP.Value = insured.ENP.Value;

                MO_ATTACHMENT MOA = insured.GetAttribute(ISZL.Entities.INSURED.sipActualMoAttachment) as MO_ATTACHMENT;

                if (MOA != null)
                {
                    AppealToCallCenter.PersonInfoIn.MOID.Value = MOA.Mo.Code.Value;
                }
            }
        }

        /// <summary>
        /// Mirrors SetInsuredIN for the Z side, except that neither branch writes MOID.
        /// </summary>
        protected override void SetInsuredZ(Insured.Common.IProvidePersonInfo val)
        {
            base.SetInsuredZ(val);

            if(val == null)
            {
                AppealToCallCenter.ISZLPersonInfoZ.InsuredPolicyRecord = null;
                AppealToCallCenter.ISZLPersonInfoZ.Insured = null;
            }
            else if (val is INSURED_POLICY_RECORD)
            {
                // As on the IN side, the record's Insured and Smo must be non-null.
                INSURED_POLICY_RECORD IPR = val as INSURED_POLICY_RECORD;

                AppealToCallCenter.ISZLPersonInfoZ.InsuredPolicyRecord = IPR;
                AppealToCallCenter.ISZLPersonInfoZ.Insured = IPR.Insured;
                AppealToCallCenter.PersonInfoZ.ENP.Value = IPR.Insured.ENP.Value;
                AppealToCallCenter.ISZLPersonInfoZ.SMO = IPR.Smo.GetAttribute(ISZL.Entities.SMO.sipF_002_Smo) as ISZL.Entities.F002_SMO;     
             
                // Document-type id, series and number are copied only when a document is linked.
                if(IPR.IdentityDocument != null)
                {
                    AppealToCallCenter.PersonInfoZ.DOCTYPEID.Value = IPR.IdentityDocument.F011DocumentType.IDDOC.Value;
                    AppealToCallCenter.PersonInfoZ.DOCSER.Value = IPR.IdentityDocument.DocSeries.Value;
                    AppealToCallCenter.PersonInfoZ.DOCNUM.Value = IPR.IdentityDocument.DocNumber.Value;
                }
            }
            else if (val is ISZL.Entities.INSURED)
            {
                // A bare insured updates only the insured link and ENP. Any earlier Z record stays
                // in place.
                ISZL.Entities.INSURED insured = val as ISZL.Entities.INSURED;

                AppealToCallCenter.ISZLPersonInfoZ.Insured = insured;
                AppealToCallCenter.PersonInfoZ.ENP.Value = insured.ENP.Value;
            }
        }

        /// <summary>
        /// SearchObject reports whether the box resolved an object. Only objects implementing
        /// IProvideInsuredInfo are applied, so a failed search or another type changes nothing and
        /// does not mark the form dirty.
        /// </summary>
        protected override void SearchZ(bool force)
        {
            PriteTra.Common.BaseObject bo;
            if (SearchInsuredZTextBox.SearchObject(force, out bo) && bo is ISZL.Entities.IProvideInsuredInfo)
            {
                SetInsuredZ(bo as ISZL.Entities.IProvideInsuredInfo);
                this.SetDirty();
                this.RefreshData();
            }
        }

        /// <summary>
        /// IN-side counterpart of SearchZ, with the same type check, then dirty and refresh.
        /// </summary>
        protected override void SearchIN(bool force)
        {
            PriteTra.Common.BaseObject bo;
            if (SearchInsuredINTextBox.SearchObject(force, out bo) && bo is ISZL.Entities.IProvideInsuredInfo)
            {
                SetInsuredIN(bo as ISZL.Entities.IProvideInsuredInfo);
                this.SetDirty();
                this.RefreshData();
            }
        }

        /// <summary>
        /// Rebuilds the responsible-organization filter from Otv_t each time selection starts in
        /// OrganizationVcLibLinkBox. A null Otv_t, or a value with no case here, leaves the new
        /// Criteria empty. The Criteria uses its default condition type.
        /// </summary>
        private void OrgVcLibLinkBox1_OnSelecting(object sender, EventArgs e)
        {
            Criteria orgCriteria = new Criteria();

            if(!AppealToCallCenter.Otv_t.IsNull)
            {
                switch (AppealToCallCenter.Otv_t.Value)
                {
                    case 1:
                    {
                        // Otv_t 1 matches the fund's F001 TF_KOD to the regional TFOMS code when
                        // one is configured. Otherwise TF_KOD is compared with null using the true
                        // flag.
                        if (LocalConfiguration.TFomsRegional != null)
                        {
                            orgCriteria.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[] 
                                {
                                    new StepAs("ISZL.FOND"),
                                    ISZL.Entities.FOND.sipF_001_Tfoms,
                                    ISZL.Entities.F001_TFOMS.siaTF_KOD
                                }
                                ),
                                new ConstOperand(
                                    ((ISZL.Entities.ORGANIZATION)ISZL.Entities.LocalConfiguration.TFomsRegional)?.Code.Value
                                )
                            )
                        );
                        }
                        else
                        {
                            orgCriteria.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[] 
                                {
                                    new StepAs("ISZL.FOND"),
                                    ISZL.Entities.FOND.sipF_001_Tfoms,
                                    ISZL.Entities.F001_TFOMS.siaTF_KOD
                                }
                                ),
                                new ConstOperand(null),
                                true
                            )
                        );
                        }


                        // Also requires the F001 D_END to equal null. This is added whichever
                        // branch above ran.
                        orgCriteria.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[] 
                                    {
                                                new StepAs("ISZL.FOND"),
                                                ISZL.Entities.FOND.sipF_001_Tfoms,
                                                ISZL.Entities.F001_TFOMS.siaD_END
                                    }
                                ),
                                new ConstOperand(null)
                            )
                        );
                    }
                    break;

                    case 2:
                    {
                        // Otv_t 2 restricts to the configured SMO's F_002 object when there is
                        // one. Otherwise it allows SMOs whose F002 is both active and local.
                        if (LocalConfiguration.Smo != null)
                        {
                            orgCriteria.Add(
                                new Criterion(
                                    new Path(
                                        new ILexem[] 
                                {
                                                new StepAs("ISZL.SMO"),
                                                ISZL.Entities.SMO.sipF_002_Smo
                                }
                                    ),
                                    new BaseObjectOperand(LocalConfiguration.Smo)
                                )
                            );
                        }
                        else
                        {
                            orgCriteria.Add(
                                new Criterion(
                                    new Path(
                                        new ILexem[] 
                                {
                                                new StepAs("ISZL.SMO"),
                                                ISZL.Entities.SMO.sipF_002_Smo,
                                                ISZL.Entities.F002_SMO.siaIsActive
                                }
                                    ),
                                    new ConstOperand(true)
                                )
                            );

                            orgCriteria.Add(
                                new Criterion(
                                    new Path(
                                        new ILexem[] 
                                {
                                            new StepAs("ISZL.SMO"),
                                            ISZL.Entities.SMO.sipF_002_Smo,
                                            ISZL.Entities.F002_SMO.siaLocal
                                }
                                    ),
                                    new ConstOperand(true)
                                )
                            );
                        }
                    }
                    break;

                    case 3:
                    {
                        // Otv_t 3 combines a null D_END on the fund's F001 with a comparison of
                        // the F001 link against a BaseObjectOperand built from the type name,
                        // using the true flag.
                        orgCriteria.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[] 
                                {
                                        new StepAs("ISZL.FOND"),
                                        ISZL.Entities.FOND.sipF_001_Tfoms,
                                        ISZL.Entities.F001_TFOMS.siaD_END
                                }
                                ),
                                new ConstOperand(null)
                            )
                        );

                        orgCriteria.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[] 
                                {
                            new StepAs("ISZL.FOND"),
                            ISZL.Entities.FOND.sipF_001_Tfoms
                                }
                                ),
                                new BaseObjectOperand("ISZL.F001_TFOMS"),
                                true
                            )
                        );
                    }
                    break;

                    case 4:
                    {
                        // Otv_t 4 selects active SMOs whose F002 Local is false, the reverse of
                        // the local filter used elsewhere.
                        orgCriteria.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[] 
                                {
                                        new StepAs("ISZL.SMO"),
                                        ISZL.Entities.SMO.sipF_002_Smo,
                                        ISZL.Entities.F002_SMO.siaIsActive
                                }
                                ),
                                new ConstOperand(true)
                            )
                        );

                        orgCriteria.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[] 
                                {
                                        new StepAs("ISZL.SMO"),
                                        ISZL.Entities.SMO.sipF_002_Smo,
                                        ISZL.Entities.F002_SMO.siaLocal
                                }
                                ),
                                new ConstOperand(false)
                            )
                        );
                    }
                    break;

                    case 5:
                    {
                        // Otv_t 5 selects active local MOs, using F003 IsActive and Local.
                        orgCriteria.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[]
                                    {
                                        new StepAs("ISZL.MO"),
                                        ISZL.Entities.MO.sipF003Mo,
                                        ISZL.Entities.F003_MO.siaIsActive
                                    }
                                ),
                                new ConstOperand(true)
                            )
                        );

                        orgCriteria.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[]
                                    {
                                        new StepAs("ISZL.MO"),
                                        ISZL.Entities.MO.sipF003Mo,
                                        ISZL.Entities.F003_MO.siaLocal
                                    }
                                ),
                                new ConstOperand(true)
                            )
                        );
                    }
                    break;

                    case 7:
                    {
                        // Otv_t 7 selects active MOs with no Local condition.
                        orgCriteria.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[]
                                    {
                                        new StepAs("ISZL.MO"),
                                        ISZL.Entities.MO.sipF003Mo,
                                        ISZL.Entities.F003_MO.siaIsActive
                                    }
                                ),
                                new ConstOperand(true)
                            )
                        );
                    }
                    break;
                    // Otv_t 6 and 8 share one filter: OTHER_ORGANIZATION Type compared with null
                    // under the true flag.
                    case 6:
                    case 8:
                    {
                        orgCriteria.Add(
                            new Criterion(
                                new Path(
                                    new ILexem[]
                                    {
                                        new StepAs("ISZL.OTHER_ORGANIZATION"),
                                        ISZL.Entities.OTHER_ORGANIZATION.sichType
                                    }
                                ),
                                new ConstOperand(null),
                                true)
                        );
                    } 
                    break;
                }
            }
            // Assigned in every case, so the previous filter never carries over between
            // selections.
            OrganizationVcLibLinkBox.HiddenFilter = orgCriteria;
        }

        #endregion

        /// <summary>
        /// Starts a fresh appeal only if SaveBeforeClear returns true; otherwise nothing changes.
        /// The new object gets defaults, then DataObject is swapped and the form refreshed.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            bool saveStatus = base.SaveBeforeClear();
            if (saveStatus)
            {
                // Set before the refresh below, so the refresh runs with firstRefresh already
                // true.
                firstRefresh = true;

                SearchInsuredZTextBox.Text = "";
                SearchInsuredINTextBox.Text = "";

                // Disabled for the new, unsaved appeal.
                GetToWorkButton.Enabled = false;

                ISZL.Entities.APPEAL_TO_CALL_CENTER appCallCenter = (ISZL.Entities.APPEAL_TO_CALL_CENTER)BaseObject.GetInstance("ISZL.APPEAL_TO_CALL_CENTER", true);
                appCallCenter.How.Value = 0;
                // AddDays keeps the time of day: a reading of 10:30 gives a planned date of 10:30
                // the following day.
                appCallCenter.DataPlan.Value = LocalConfiguration.GetDateTime().AddDays(1.0);

                // Otv_t defaults to 1 on FOND workstations and 2 on SMO ones. Other organization
                // kinds leave it as the new instance has it.
                if(LocalConfiguration.Organization is FOND)
                    appCallCenter.Otv_t.Value = 1;
                else if(LocalConfiguration.Organization is SMO)
                    appCallCenter.Otv_t.Value = 2;

                appCallCenter.Organization = LocalConfiguration.Organization;

                appCallCenter.AppealType = null;

                // The Way is fetched by key 0. The as cast leaves Way null if the result is not an
                // APPEAL_WAY.
                appCallCenter.Way = BaseObject.GetInstance("ZENDEZO.APPEAL_WAY", 0) as ZENDEZO.Entities.APPEAL_WAY;
                // From here on, the AppealToCallCenter property returns this new object.
                this.DataObject = appCallCenter;

                this.DoRefresh();
            }
        }

        /// <summary>
        /// Clears the chosen way organization first, so a choice made under the old Way cannot
        /// remain. It then rebuilds the filter and redraws the box.
        /// </summary>
        private void WAYvcLibLinkBox_OnEdited(object sender, EventArgs e)
        {
            AppealToCallCenter.WayOrganization = null;
            SetOrganizationHiddenFilterCriteria();
            WayOrganizationVcLibLinkBox.RefreshData();
        }

        /// <summary>
        /// Handles edits to Redirected. An empty value clears ResultChoice and enables both
        /// buttons. Otherwise ResultChoice and the buttons are set by organization kind, then Otv_t
        /// is normalised. Example: FOND, Redirected 2, Otv_t 4 gives ResultChoice 7, Save off and
        /// Close on. Otv_t 4 is cleared, then set to 2, and the Otv_t handler runs.
        /// </summary>
        private void SubmitForReviewdbcComboBoxTbl_OnEdited(object sender, EventArgs e)
        {
            if (AppealToCallCenter.Redirected.IsNull)
            {
                // Sets the null flag directly instead of assigning a value.
                AppealToCallCenter.ResultChoice.IsNull = true;

                SaveButton.Enabled = true;

                CloseOrOpenAppealButton.Enabled = true;
            }
            else
            {
                if (LocalConfiguration.Organization is FOND)
                {
                    // On FOND, Redirected 0 means ResultChoice 6 with Save enabled. Any other
                    // value means 7 with only the close/open button enabled.
                    if (AppealToCallCenter.Redirected.Value.Equals(0))
                    {
                        AppealToCallCenter.ResultChoice.Value = 6;
                        SaveButton.Enabled = true;
                        CloseOrOpenAppealButton.Enabled = false;
                    }
                    else
                    {
                        AppealToCallCenter.ResultChoice.Value = 7;
                        SaveButton.Enabled = false;
                        CloseOrOpenAppealButton.Enabled = true;
                    }
                }
                else if (LocalConfiguration.Organization is SMO)
                {
                    // SMO logic is the reverse of FOND: 0 gives 7 and close/open, any other value
                    // gives 6 and Save.
                    if (AppealToCallCenter.Redirected.Value.Equals(0))
                    {
                        AppealToCallCenter.ResultChoice.Value = 7;
                        SaveButton.Enabled = false;
                        CloseOrOpenAppealButton.Enabled = true;
                    }
                    else
                    {
                        AppealToCallCenter.ResultChoice.Value = 6;
                        SaveButton.Enabled = true;
                        CloseOrOpenAppealButton.Enabled = false;
                    }
                }

                if (
                    AppealToCallCenter.Otv_t.IsNull == false &&
                    !AppealToCallCenter.Otv_t.Value.Equals(1) && 
                    !AppealToCallCenter.Otv_t.Value.Equals(2)
                    )
                {
                    // Otv_t values other than 1 and 2 are dropped before the forcing step below.
                    AppealToCallCenter.Otv_t.IsNull = true;
                    Otv_tDbcComboBoxTbl.RefreshData();
                }

                if (AppealToCallCenter.Redirected.Value.Equals(0) && (
                    AppealToCallCenter.Otv_t.IsNull || !AppealToCallCenter.Otv_t.Value.Equals(1))
                    )
                {
                    // For Redirected 0, Otv_t is forced to 1. The Otv_t handler is then called
                    // directly with null arguments, which it never reads. Values 1 or 2 only reach
                    // its TFOMS and SMO branches, which leave Redirected alone, so the two
                    // handlers do not loop.
                    AppealToCallCenter.Otv_t.Value = 1;

                    Otv_tDbcComboBoxTbl.RefreshData();
                    Otv_tDbcComboBoxTbl_OnEdited(null, null);
                }
                else if ((
                    AppealToCallCenter.Redirected.Value.Equals(1) ||
                    AppealToCallCenter.Redirected.Value.Equals(2) ||
                    AppealToCallCenter.Redirected.Value.Equals(3)) &&
                    (AppealToCallCenter.Otv_t.IsNull || !AppealToCallCenter.Otv_t.Value.Equals(2))
                    )
                {
                    // For Redirected 1–3, Otv_t is forced to 2. For values above 3, Otv_t is only
                    // cleared above and not set.
                    AppealToCallCenter.Otv_t.Value = 2;

                    Otv_tDbcComboBoxTbl.RefreshData();
                    Otv_tDbcComboBoxTbl_OnEdited(null, null);
                }
            }

            // Reached on every path, so the result combo always shows the new ResultChoice or its
            // cleared state.
            ResultDbcComboBoxTbl.RefreshData();
        }

        /// <summary>
        /// Base handling first; the complaint-object combo is refreshed afterwards.
        /// </summary>
        protected override void AppealTypeVcLibLinkBox_OnEdited(object sender, EventArgs e)
        {
            base.AppealTypeVcLibLinkBox_OnEdited(sender, e);

            ComplaintObjectDbcSearchComboBox.RefreshData();
        }

        /// <summary>
        /// Ignores a cleared Otv_t. Otherwise it empties Organization and refills it by value.
        /// Values 1 and 2 lock and clear PR_OUT and DATE_TIME_CROSS. Other values clear Redirected
        /// and unlock those two fields. The three affected controls are then refreshed.
        /// </summary>
        private void Otv_tDbcComboBoxTbl_OnEdited(object sender, EventArgs e)
        {
            if(AppealToCallCenter.Otv_t.IsNull)
            {
            }
            else
            {
                // Cleared first, so a value with no matching source leaves Organization empty, for
                // example 3 or 5, or 2 on a FOND workstation with no Z SMO and no record.
                AppealToCallCenter.Organization = null;
                if (AppealToCallCenter.Otv_t.Value.Equals(1))
                {
                    // The as cast gives null when the regional TFOMS is not an ORGANIZATION.
                    AppealToCallCenter.Organization = LocalConfiguration.TFomsRegional as ISZL.Entities.ORGANIZATION;
                    PR_OUTdbcComboBoxTbl.ForceReadOnly = true;
                    DT_CROSSiszlDateTimeBox.ForceReadOnly = true;
                    AppealToCallCenter.PR_OUT.IsNull = true;
                    AppealToCallCenter.DATE_TIME_CROSS.IsNull = true;
                }
                else if (AppealToCallCenter.Otv_t.Value.Equals(2))
                {
                    // A configured SMO makes the workstation's own organization responsible.
                    if (LocalConfiguration.Smo != null)
                    {
                        AppealToCallCenter.Organization = LocalConfiguration.Organization;
                    }
                    else if(LocalConfiguration.Organization is ISZL.Entities.FOND)
                    {
                        // On a FOND workstation with a local Z-side SMO, the Z record's Smo is
                        // used when a record exists. Otherwise the organization is looked up by
                        // the Z SMOID. With a non-local or absent Z SMO, the lookup runs only when
                        // the Z record carries an Smo.
                        if (AppealToCallCenter.ISZLPersonInfoZ.SMO != null && AppealToCallCenter.ISZLPersonInfoZ.SMO.Local.Value)
                        {
                            if (AppealToCallCenter.ISZLPersonInfoZ.InsuredPolicyRecord != null)
                                AppealToCallCenter.Organization = AppealToCallCenter.ISZLPersonInfoZ.InsuredPolicyRecord.Smo as ISZL.Entities.ORGANIZATION;
                            else
                                GetOrganizationName();
                        }
                        else if(AppealToCallCenter.ISZLPersonInfoZ.InsuredPolicyRecord != null && AppealToCallCenter.ISZLPersonInfoZ.InsuredPolicyRecord.Smo != null)
                        {
                            GetOrganizationName();
                        }
                    }

                    PR_OUTdbcComboBoxTbl.ForceReadOnly = true;
                    DT_CROSSiszlDateTimeBox.ForceReadOnly = true;
                    AppealToCallCenter.PR_OUT.IsNull = true;
                    AppealToCallCenter.DATE_TIME_CROSS.IsNull = true;
                }
                else if (AppealToCallCenter.Otv_t.Value.Equals(4))
                {
                    // For 4, the lookup runs only when the Z SMO exists and is not local.
                    if (AppealToCallCenter.ISZLPersonInfoZ.SMO != null && AppealToCallCenter.ISZLPersonInfoZ.SMO.Local.Value.Equals(false))
                    {
                        GetOrganizationName();
                    }

                    // Redirected is cleared and its combo redrawn, so the appeal is no longer
                    // marked as redirected.
                    AppealToCallCenter.Redirected.IsNull = true;
                    SubmitForReviewdbcComboBoxTbl.RefreshData();

                    PR_OUTdbcComboBoxTbl.ForceReadOnly = false;
                    DT_CROSSiszlDateTimeBox.ForceReadOnly = false;

                }
                else
                {
                    // для ФОМС
                    // скидываем "перенаправить" если только что выбрали организацию СМО, АДМ, ДРС или другое
                    AppealToCallCenter.Redirected.IsNull = true;
                    SubmitForReviewdbcComboBoxTbl.RefreshData();

                    PR_OUTdbcComboBoxTbl.ForceReadOnly = false;
                    DT_CROSSiszlDateTimeBox.ForceReadOnly = false;
                }

                // These refreshes run after every non-null branch, so locks and cleared values
                // appear at once.
                OrganizationVcLibLinkBox.RefreshData();
                DT_CROSSiszlDateTimeBox.RefreshData();
                PR_OUTdbcComboBoxTbl.RefreshData();
            }
        }

        /// <summary>
        /// Finds at most one ORGANIZATION whose Code equals the Z side's SMOID, loading only its
        /// display name. With Top set to 1, Count is 0 or 1, so a miss leaves Organization
        /// unchanged.
        /// </summary>
        private void GetOrganizationName()
        {
            Query query = new Query("ISZL.ORGANIZATION");
            query.Top = 1;
            query.Condition = new Criterion(
                new Path(ISZL.Entities.ORGANIZATION.siaCode),
                new ConstOperand(AppealToCallCenter.PersonInfoZ.SMOID.Value)
            );
            query.ReturnAttributes.Add(new Path(BaseObject.SSDisplayName));
            QueryResult res = query.Run();

            if (res.Count == 1)
            {
                // The single result is cast to ORGANIZATION. Only its display name was requested.
                AppealToCallCenter.Organization = (ISZL.Entities.ORGANIZATION)res[0];
            }
        }

        /// <summary>
        /// Handles a change of the returning-organization kind. ReturningMOSMO is always cleared
        /// and the box is locked when the kind is empty. Value 0 switches to a local-MO filter and
        /// value 1 to a local-SMO filter, and each prefills the complaint organization when it is
        /// of the matching kind. Other values keep the previous filter.
        /// </summary>
        private void ReturningOrganizationDbcComboBoxTbl_OnEdited(object sender, EventArgs e)
        {
            ReturningOrganizationVcLibLinkBox.ForceReadOnly = AppealToCallCenter.ReturningOrganization.IsNull;
            AppealToCallCenter.ReturningMOSMO = null;

            if (!AppealToCallCenter.ReturningOrganization.IsNull)
            {
                // Value 0: local MOs only. The complaint organization is copied across only if it
                // is an MO.
                if (AppealToCallCenter.ReturningOrganization.Value.Equals(0))
                {
                    ReturningOrganizationVcLibLinkBox.HiddenFilter =
                        new Criterion(
                            new Path(
                                new ILexem[]
                                {
                                    new StepAs("ISZL.MO"),
                                    ISZL.Entities.MO.sipF003Mo,
                                    ISZL.Entities.F003_MO.siaLocal
                                }
                            ),
                            new ConstOperand(true)
                        );
                    if (AppealToCallCenter.ComplaintOrganization != null && AppealToCallCenter.ComplaintOrganization is ISZL.Entities.MO)
                    {
                        AppealToCallCenter.ReturningMOSMO = AppealToCallCenter.ComplaintOrganization;
                    }
                }
                else if (AppealToCallCenter.ReturningOrganization.Value.Equals(1))
                {
                    // Value 1: local SMOs only. The complaint organization is copied across only
                    // if it is an SMO.
                    ReturningOrganizationVcLibLinkBox.HiddenFilter =
                        new Criterion(
                            new Path(
                                new ILexem[]
                                {
                                    new StepAs("ISZL.SMO"),
                                    ISZL.Entities.SMO.sipF_002_Smo,
                                    ISZL.Entities.F002_SMO.siaLocal
                                }
                            ),
                            new ConstOperand(true)
                        );

                    if (AppealToCallCenter.ComplaintOrganization != null && AppealToCallCenter.ComplaintOrganization is ISZL.Entities.SMO)
                    {
                        AppealToCallCenter.ReturningMOSMO = AppealToCallCenter.ComplaintOrganization;
                    }
                }
            }
            // Redrawn in every case, so the read-only state and the cleared or prefilled value
            // show at once.
            ReturningOrganizationVcLibLinkBox.RefreshData();
        }

        #region destructor & initialization

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit dispose and only when it exists, then
            // always defers to base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the ISZL controls and places them in containers owned by the base form, such as
        /// GroupBoxZ, GroupBoxIN, panel2 and ComplaintGroupBox. It hooks the OnEdited, Click,
        /// KeyDown and OnSelecting handlers defined above. It also fixes layout, disables the two
        /// insured boxes and forces the two user boxes read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.SearchInsuredZTextBox = new ISZL.Client.CustomControls.SearchInsuredTextBox();
            this.SearchInsuredINTextBox = new ISZL.Client.CustomControls.SearchInsuredTextBox();
            this.InsuredZLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.InsuredINLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.Z_SMOiszlLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.Z_DOCTYPEiszlLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.IN_SMOiszlLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.IN_DOCTYPEiszlLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.IN_MOIszlLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.OrganizationVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.ComplaintObjectDbcSearchComboBox = new PriteTra.UI.DbcSearchComboBox();
            this.ReturningOrganizationVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.AcceptedUserVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.ResponsibleUserVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.WayOrganizationVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.MoAttachmentLabel = new System.Windows.Forms.Label();
            this.TypeINLabel = new System.Windows.Forms.Label();
            this.SmoINLabel = new System.Windows.Forms.Label();
            this.TypeZLabel = new System.Windows.Forms.Label();
            this.SmoZLabel = new System.Windows.Forms.Label();
            this.GroupBoxZ.Controls.Add(this.SearchInsuredZTextBox);
            this.GroupBoxIN.Controls.Add(this.SearchInsuredINTextBox);
            this.GroupBoxZ.Controls.Add(this.InsuredZLinkBox);
            this.GroupBoxIN.Controls.Add(this.InsuredINLinkBox);
            this.GroupBoxZ.Controls.Add(this.Z_SMOiszlLinkBox);
            this.PersonalityDocumentZGroupBox.Controls.Add(this.Z_DOCTYPEiszlLinkBox);
            this.GroupBoxIN.Controls.Add(this.IN_SMOiszlLinkBox);
            this.PersonalityDocumentINGroupBox.Controls.Add(this.IN_DOCTYPEiszlLinkBox);
            this.GroupBoxIN.Controls.Add(this.IN_MOIszlLinkBox);
            this.panel2.Controls.Add(this.OrganizationVcLibLinkBox);
            this.panel2.Controls.Add(this.ComplaintObjectDbcSearchComboBox);
            this.ComplaintGroupBox.Controls.Add(this.ReturningOrganizationVcLibLinkBox);
            this.panel2.Controls.Add(this.AcceptedUserVcLibLinkBox);
            this.panel2.Controls.Add(this.ResponsibleUserVcLibLinkBox);
            this.panel2.Controls.Add(this.WayOrganizationVcLibLinkBox);
            this.GroupBoxIN.Controls.Add(this.MoAttachmentLabel);
            this.PersonalityDocumentINGroupBox.Controls.Add(this.TypeINLabel);
            this.GroupBoxIN.Controls.Add(this.SmoINLabel);
            this.PersonalityDocumentZGroupBox.Controls.Add(this.TypeZLabel);
            this.GroupBoxZ.Controls.Add(this.SmoZLabel);
            // 
            // MatchesDbcCheckBox
            // 
            this.MatchesDbcCheckBox.OnEdited += new System.EventHandler(this.MatchesDbcCheckBox_OnEdited);
            // 
            // SubmitForReviewdbcComboBoxTbl
            // 
            this.SubmitForReviewdbcComboBoxTbl.OnEdited += new System.EventHandler(this.SubmitForReviewdbcComboBoxTbl_OnEdited);
            // 
            // Otv_tDbcComboBoxTbl
            // 
            this.Otv_tDbcComboBoxTbl.OnEdited += new System.EventHandler(this.Otv_tDbcComboBoxTbl_OnEdited);
            // 
            // WAYvcLibLinkBox
            // 
            this.WAYvcLibLinkBox.OnEdited += new System.EventHandler(this.WAYvcLibLinkBox_OnEdited);
            // 
            // ReturningOrganizationDbcComboBoxTbl
            // 
            this.ReturningOrganizationDbcComboBoxTbl.OnEdited += new System.EventHandler(this.ReturningOrganizationDbcComboBoxTbl_OnEdited);
            // 
            // ClearButton
            // 
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // SearchInsuredZTextBox
            // 
            this.SearchInsuredZTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.SearchInsuredZTextBox.Location = new System.Drawing.Point(15, 17);
            this.SearchInsuredZTextBox.Name = "SearchInsuredZTextBox";
            this.SearchInsuredZTextBox.Size = new System.Drawing.Size(313, 20);
            this.SearchInsuredZTextBox.TabIndex = 0;
            this.SearchInsuredZTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchInsuredZTextBox_KeyDown);
            // 
            // SearchInsuredINTextBox
            // 
            this.SearchInsuredINTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.SearchInsuredINTextBox.Location = new System.Drawing.Point(15, 19);
            this.SearchInsuredINTextBox.Name = "SearchInsuredINTextBox";
            this.SearchInsuredINTextBox.Size = new System.Drawing.Size(313, 20);
            this.SearchInsuredINTextBox.TabIndex = 0;
            this.SearchInsuredINTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchInsuredINTextBox_KeyDown);
            // 
            // InsuredZLinkBox
            // 
            this.InsuredZLinkBox.AllowDrop = true;
            this.InsuredZLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.InsuredZLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.InsuredZLinkBox.CanEnterText = false;
            this.InsuredZLinkBox.CanOpenObject = false;
            this.InsuredZLinkBox.Enabled = false;
            this.InsuredZLinkBox.EnteredText = "";
            this.InsuredZLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.InsuredZLinkBox.Location = new System.Drawing.Point(15, 45);
            this.InsuredZLinkBox.Name = "InsuredZLinkBox";
            this.InsuredZLinkBox.Size = new System.Drawing.Size(313, 20);
            this.InsuredZLinkBox.TabIndex = 2;
            this.InsuredZLinkBox.TabStop = false;
            // 
            // InsuredINLinkBox
            // 
            this.InsuredINLinkBox.AllowDrop = true;
            this.InsuredINLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.InsuredINLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.InsuredINLinkBox.CanEnterText = false;
            this.InsuredINLinkBox.CanOpenObject = false;
            this.InsuredINLinkBox.Enabled = false;
            this.InsuredINLinkBox.EnteredText = "";
            this.InsuredINLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.InsuredINLinkBox.Location = new System.Drawing.Point(15, 45);
            this.InsuredINLinkBox.Name = "InsuredINLinkBox";
            this.InsuredINLinkBox.Size = new System.Drawing.Size(313, 20);
            this.InsuredINLinkBox.TabIndex = 2;
            this.InsuredINLinkBox.TabStop = false;
            // 
            // Z_SMOiszlLinkBox
            // 
            this.Z_SMOiszlLinkBox.AllowDrop = true;
            this.Z_SMOiszlLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Z_SMOiszlLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Z_SMOiszlLinkBox.EnteredText = "";
            this.Z_SMOiszlLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Z_SMOiszlLinkBox.Location = new System.Drawing.Point(111, 199);
            this.Z_SMOiszlLinkBox.Name = "Z_SMOiszlLinkBox";
            this.Z_SMOiszlLinkBox.Size = new System.Drawing.Size(290, 20);
            this.Z_SMOiszlLinkBox.TabIndex = 9;
            // 
            // Z_DOCTYPEiszlLinkBox
            // 
            this.Z_DOCTYPEiszlLinkBox.AllowDrop = true;
            this.Z_DOCTYPEiszlLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Z_DOCTYPEiszlLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Z_DOCTYPEiszlLinkBox.EnteredText = "";
            this.Z_DOCTYPEiszlLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Z_DOCTYPEiszlLinkBox.Location = new System.Drawing.Point(53, 22);
            this.Z_DOCTYPEiszlLinkBox.Name = "Z_DOCTYPEiszlLinkBox";
            this.Z_DOCTYPEiszlLinkBox.Size = new System.Drawing.Size(115, 20);
            this.Z_DOCTYPEiszlLinkBox.TabIndex = 0;
            // 
            // IN_SMOiszlLinkBox
            // 
            this.IN_SMOiszlLinkBox.AllowDrop = true;
            this.IN_SMOiszlLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.IN_SMOiszlLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.IN_SMOiszlLinkBox.EnteredText = "";
            this.IN_SMOiszlLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.IN_SMOiszlLinkBox.Location = new System.Drawing.Point(104, 175);
            this.IN_SMOiszlLinkBox.Name = "IN_SMOiszlLinkBox";
            this.IN_SMOiszlLinkBox.Size = new System.Drawing.Size(299, 20);
            this.IN_SMOiszlLinkBox.TabIndex = 8;
            // 
            // IN_DOCTYPEiszlLinkBox
            // 
            this.IN_DOCTYPEiszlLinkBox.AllowDrop = true;
            this.IN_DOCTYPEiszlLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.IN_DOCTYPEiszlLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.IN_DOCTYPEiszlLinkBox.EnteredText = "";
            this.IN_DOCTYPEiszlLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.IN_DOCTYPEiszlLinkBox.Location = new System.Drawing.Point(53, 19);
            this.IN_DOCTYPEiszlLinkBox.Name = "IN_DOCTYPEiszlLinkBox";
            this.IN_DOCTYPEiszlLinkBox.Size = new System.Drawing.Size(115, 20);
            this.IN_DOCTYPEiszlLinkBox.TabIndex = 0;
            // 
            // IN_MOIszlLinkBox
            // 
            this.IN_MOIszlLinkBox.AllowDrop = true;
            this.IN_MOIszlLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.IN_MOIszlLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.IN_MOIszlLinkBox.EnteredText = "";
            this.IN_MOIszlLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.IN_MOIszlLinkBox.Location = new System.Drawing.Point(104, 228);
            this.IN_MOIszlLinkBox.Name = "IN_MOIszlLinkBox";
            this.IN_MOIszlLinkBox.Size = new System.Drawing.Size(299, 20);
            this.IN_MOIszlLinkBox.TabIndex = 38;
            // 
            // OrganizationVcLibLinkBox
            // 
            this.OrganizationVcLibLinkBox.AllowDrop = true;
            this.OrganizationVcLibLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.OrganizationVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.OrganizationVcLibLinkBox.EnteredText = "";
            this.OrganizationVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OrganizationVcLibLinkBox.Location = new System.Drawing.Point(9, 459);
            this.OrganizationVcLibLinkBox.Name = "OrganizationVcLibLinkBox";
            this.OrganizationVcLibLinkBox.Size = new System.Drawing.Size(595, 20);
            this.OrganizationVcLibLinkBox.TabIndex = 9;
            this.OrganizationVcLibLinkBox.OnSelecting += new System.EventHandler(this.OrgVcLibLinkBox1_OnSelecting);
            // 
            // ComplaintObjectDbcSearchComboBox
            // 
            this.ComplaintObjectDbcSearchComboBox.AllowDrop = true;
            this.ComplaintObjectDbcSearchComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ComplaintObjectDbcSearchComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ComplaintObjectDbcSearchComboBox.Location = new System.Drawing.Point(156, 186);
            this.ComplaintObjectDbcSearchComboBox.Name = "ComplaintObjectVcLibLinkBox";
            this.ComplaintObjectDbcSearchComboBox.Size = new System.Drawing.Size(448, 20);
            this.ComplaintObjectDbcSearchComboBox.TabIndex = 0;
            // 
            // ReturningOrganizationVcLibLinkBox
            // 
            this.ReturningOrganizationVcLibLinkBox.AllowDrop = true;
            this.ReturningOrganizationVcLibLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ReturningOrganizationVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ReturningOrganizationVcLibLinkBox.EnteredText = "";
            this.ReturningOrganizationVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ReturningOrganizationVcLibLinkBox.Location = new System.Drawing.Point(470, 117);
            this.ReturningOrganizationVcLibLinkBox.Name = "ReturningOrganizationVcLibLinkBox";
            this.ReturningOrganizationVcLibLinkBox.Size = new System.Drawing.Size(131, 20);
            this.ReturningOrganizationVcLibLinkBox.TabIndex = 65;
            // 
            // AcceptedUserVcLibLinkBox
            // 
            this.AcceptedUserVcLibLinkBox.AllowDrop = true;
            this.AcceptedUserVcLibLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.AcceptedUserVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.AcceptedUserVcLibLinkBox.EnteredText = "";
            this.AcceptedUserVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AcceptedUserVcLibLinkBox.ForceReadOnly = true;
            this.AcceptedUserVcLibLinkBox.Location = new System.Drawing.Point(159, 702);
            this.AcceptedUserVcLibLinkBox.Name = "AcceptedUserVcLibLinkBox";
            this.AcceptedUserVcLibLinkBox.Size = new System.Drawing.Size(448, 20);
            this.AcceptedUserVcLibLinkBox.TabIndex = 17;
            // 
            // ResponsibleUserVcLibLinkBox
            // 
            this.ResponsibleUserVcLibLinkBox.AllowDrop = true;
            this.ResponsibleUserVcLibLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ResponsibleUserVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ResponsibleUserVcLibLinkBox.EnteredText = "";
            this.ResponsibleUserVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ResponsibleUserVcLibLinkBox.ForceReadOnly = true;
            this.ResponsibleUserVcLibLinkBox.Location = new System.Drawing.Point(159, 728);
            this.ResponsibleUserVcLibLinkBox.Name = "ResponsibleUserVcLibLinkBox";
            this.ResponsibleUserVcLibLinkBox.Size = new System.Drawing.Size(448, 20);
            this.ResponsibleUserVcLibLinkBox.TabIndex = 18;
            // 
            // WayOrganizationVcLibLinkBox
            // 
            this.WayOrganizationVcLibLinkBox.AllowDrop = true;
            this.WayOrganizationVcLibLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.WayOrganizationVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.WayOrganizationVcLibLinkBox.EnteredText = "";
            this.WayOrganizationVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.WayOrganizationVcLibLinkBox.Location = new System.Drawing.Point(156, 134);
            this.WayOrganizationVcLibLinkBox.Name = "WayOrganizationVcLibLinkBox";
            this.WayOrganizationVcLibLinkBox.Size = new System.Drawing.Size(448, 20);
            this.WayOrganizationVcLibLinkBox.TabIndex = 4;
            // 
            // MoAttachmentLabel
            // 
            this.MoAttachmentLabel.AutoSize = true;
            this.MoAttachmentLabel.Location = new System.Drawing.Point(15, 230);
            this.MoAttachmentLabel.Name = "MoAttachmentLabel";
            this.MoAttachmentLabel.Size = new System.Drawing.Size(60, 13);
            this.MoAttachmentLabel.TabIndex = 37;
            this.MoAttachmentLabel.Text = "МО прикр.";
            // 
            // TypeINLabel
            // 
            this.TypeINLabel.AutoSize = true;
            this.TypeINLabel.Location = new System.Drawing.Point(6, 24);
            this.TypeINLabel.Name = "TypeINLabel";
            this.TypeINLabel.Size = new System.Drawing.Size(26, 13);
            this.TypeINLabel.TabIndex = 18;
            this.TypeINLabel.Text = "Тип";
            // 
            // SmoINLabel
            // 
            this.SmoINLabel.AutoSize = true;
            this.SmoINLabel.Location = new System.Drawing.Point(15, 178);
            this.SmoINLabel.Name = "SmoINLabel";
            this.SmoINLabel.Size = new System.Drawing.Size(31, 13);
            this.SmoINLabel.TabIndex = 36;
            this.SmoINLabel.Text = "СМО";
            // 
            // TypeZLabel
            // 
            this.TypeZLabel.AutoSize = true;
            this.TypeZLabel.Location = new System.Drawing.Point(5, 25);
            this.TypeZLabel.Name = "TypeZLabel";
            this.TypeZLabel.Size = new System.Drawing.Size(26, 13);
            this.TypeZLabel.TabIndex = 18;
            this.TypeZLabel.Text = "Тип";
            // 
            // SmoZLabel
            // 
            this.SmoZLabel.AutoSize = true;
            this.SmoZLabel.Location = new System.Drawing.Point(12, 204);
            this.SmoZLabel.Name = "SmoZLabel";
            this.SmoZLabel.Size = new System.Drawing.Size(31, 13);
            this.SmoZLabel.TabIndex = 17;
            this.SmoZLabel.Text = "СМО";
        }

        #endregion

    }
}
