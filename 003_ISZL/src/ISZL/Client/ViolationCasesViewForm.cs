/*
 * Shows a group of violation settings as two linked lists: main objects on the left and their open
 * violation cases (state 0) on the right. A row of radio buttons on top narrows both lists to all
 * violations or to one. RefreshData builds the radio buttons and initializes both lists; checking
 * a radio sets the main list's hidden filter, and selecting a main object refilters the cases list
 * to that object. Accept and decline buttons above each list run the ChangeViolationCasesStatus
 * process with CaseState 2 or 1, over either the selected rows or everything the list's filters
 * match, then refresh that list.
 */
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Controls.ObjectList;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using PriteTra.UI;
using PriteTra.UI.FilterEditor;
using ISZL.Entities;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VCLib.Common;

namespace ISZL.Client
{
    /// <summary>
    /// The data object must be a VIOLATIONS_GROUP_SETTING, because ViolationsGroupSetting casts
    /// DataObjectAtPath to that type.
    /// </summary>
    public class ViolationCasesViewForm : ISZLDataForm
    {
        /// <summary>
        /// The radio button last checked. Its Tag holds the VIOLATION_SETTING to filter by, or is
        /// null for the all-violations button, which the handlers treat as no violation filter.
        /// </summary>
        RadioButton _selectedRb;
        /// <summary>
        /// Set when the cases list must be refreshed while it is still searching; the
        /// SearchCompleteFinished handler then calls fetchCasesData, which clears it.
        /// </summary>
        private bool _needCasesData;
        /// <summary>
        /// Guards the lambda subscriptions in RefreshData so they are made once per form instance.
        /// </summary>
        private bool _handlersAttached;

        private FlowLayoutPanel violationsFlowLayoutPanel;
        private TableLayoutPanel tableLayoutPanel1;
        private BaseObjectList mainObjectsStandardListForm;
        private BaseObjectList violationCasesStandardListForm;
        private Panel panel1;
        private ImageList buttonsImageList;
        private Button declineAllMainsButton;
        private Button acceptAllMainsButton;
        private Button declineSelectedMainsButton;
        private Button acceptSelectedMainsButton;
        private Panel panel2;
        private Button declineSelectedCasesButton;
        private Button acceptSelectedCasesButton;
        private Button declineAllCasesButton;
        private Button acceptAllCasesButton;
        private ToolTip buttonsToolTip;

        private IContainer components = null;

        public ViolationCasesViewForm()
        {
            InitializeComponent();

            // Both button panels share the same four tooltip texts: process all, decline all,
            // process selected, decline selected.
            buttonsToolTip.SetToolTip(acceptAllMainsButton, @"Обработать все");
            buttonsToolTip.SetToolTip(declineAllMainsButton, @"Отклонить все");
            buttonsToolTip.SetToolTip(acceptSelectedMainsButton, @"Обработать выбранные");
            buttonsToolTip.SetToolTip(declineSelectedMainsButton, @"Отклонить выбранные");

            buttonsToolTip.SetToolTip(acceptAllCasesButton, @"Обработать все");
            buttonsToolTip.SetToolTip(declineAllCasesButton, @"Отклонить все");
            buttonsToolTip.SetToolTip(acceptSelectedCasesButton, @"Обработать выбранные");
            buttonsToolTip.SetToolTip(declineSelectedCasesButton, @"Отклонить выбранные");
        }

        /// <summary>
        /// Adds to the base paths the attributes that RefreshData and the handlers read from the
        /// group setting: the two entity references, each violation setting's alias, order number
        /// and entity, and the violation name used as radio text.
        /// </summary>
        public override PriteTra.Expression.PathsCollection GetRequiredAttributes(PriteTra.RequiredAttributeContext context)
        {
            var result = base.GetRequiredAttributes(context);

            result.Add(new Path(VIOLATIONS_GROUP_SETTING.sipEntities));
            result.Add(new Path(VIOLATIONS_GROUP_SETTING.sipViolationCaseEntities));
            result.Add(new Path(VIOLATIONS_GROUP_SETTING.sicViolationSettings, VIOLATION_SETTING.siaAlias));
            result.Add(new Path(VIOLATIONS_GROUP_SETTING.sicViolationSettings, VIOLATION_SETTING.siaOrderNum));
            result.Add(new Path(VIOLATIONS_GROUP_SETTING.sicViolationSettings, VIOLATION_SETTING.sipEntities));
            result.Add(new Path(VIOLATIONS_GROUP_SETTING.sicViolationSettings, VIOLATION_SETTING.sipViolation, VIOLATION.siaName)); 

            return result;
        }

        /// <summary>
        /// Appends _View to the base form ID, so this form's ID differs from the base one.
        /// </summary>
        public override string FormID => base.FormID + @"_View";

        /// <summary>
        /// Casts DataObjectAtPath without a check, so any other object type throws
        /// InvalidCastException here.
        /// </summary>
        private VIOLATIONS_GROUP_SETTING ViolationsGroupSetting => (VIOLATIONS_GROUP_SETTING)DataObjectAtPath;


        /// <summary>
        /// The order matters here: both lists are initialized before the radio buttons are rebuilt,
        /// because checking allMainsRb at the end fires radioButton_CheckedChanged, which
        /// reinitializes the cases list and refreshes both lists.
        /// </summary>
        public override void RefreshData()
        {
            // Sorting by OrderNum fixes the order in which the radio buttons are added below.
            ViolationsGroupSetting.ViolationSettings.Sort(new LexemList(VIOLATION_SETTING.siaOrderNum));
            var violationCaseDescription = BaseObject.GetObjectDescription(ViolationsGroupSetting.ViolationCaseEntities.EntityID.Value);
            // The cases list starts with a hidden filter that compares its primary key to a null
            // constant; later SetHiddenFilter calls from
            // mainObjectsStandardListForm_SelectedItemChanged supply the real filter.
            var violationCaseParams = new StandardListFormParameters
            {
                Entity = violationCaseDescription.Name,
                SaveListState = false,
                CloseOnSelect = true,
                HiddenFilterLexem = new Criterion(new StepString(violationCaseDescription.PrimaryKey.Name), new ConstOperand(null))
            };
            if (!_handlersAttached)
                violationCasesStandardListForm.ItemActivated += (s, e) =>
                {
                    // A case opens only when a specific violation radio is checked. The path is
                    // the case entity cast followed by the setting's alias; it is fetched onto the
                    // case, and the object found there is opened modally. Under the all-violations
                    // button Tag is null, so activation does nothing.
                    if (_selectedRb.Tag is VIOLATION_SETTING settings && violationCasesStandardListForm.GetSelectedObjects(true).FirstOrDefault() is { } choosedCase)
                    {
                        var path = new Path(new StepAs(violationCasesStandardListForm.ListParams.Entity), new StepString(settings.Alias.Value));
                        choosedCase.FetchAttributes = new PathsCollection(path);
                        choosedCase.Fetch(false);
                        OpenFormProcess.OpenModal(choosedCase.GetAttribute(path));
                    }

                };
            if (!_handlersAttached)
                violationCasesStandardListForm.SearchCompleteFinished += (s, e) =>
                {
                    // Completes a refresh that mainObjectsStandardListForm_SelectedItemChanged
                    // deferred because a search was still running.
                    if (_needCasesData)
                        fetchCasesData();
                };
            violationCasesStandardListForm.Initialize(violationCaseParams, true);

            // PreventFirstSearch applies during Initialize. DropPreventSearchFlag lifts it right
            // after, before radioButton_CheckedChanged sets the hidden filter and calls
            // RefreshList.
            var mainObjectsParam = new StandardListFormParameters
            {
                PreventFirstSearch = true,
                Entity = ViolationsGroupSetting.Entities.FullName,
                Context = @"Filter UI",
                SaveListState = false,
                CloseOnSelect = true,
            };
            // These handlers are added only on the first RefreshData run, so repeated calls do not
            // stack duplicate subscriptions.
            if (!_handlersAttached)
                mainObjectsStandardListForm.ItemActivated += (s, e) => OpenFormProcess.OpenModal(mainObjectsStandardListForm.GetSelectedObjects(true).FirstOrDefault());
            // Set only after all three guarded subscriptions, since the cases list lambdas above
            // check the same flag.
            _handlersAttached = true;
            mainObjectsStandardListForm.Initialize(mainObjectsParam, true);

            mainObjectsStandardListForm.DropPreventSearchFlag();

            // Layout is suspended while the radio buttons are rebuilt and is resumed in finally,
            // so an exception cannot leave it suspended.
            SuspendLayout();
            try
            {
                violationsFlowLayoutPanel.Controls.Clear();
                var allMainsRb = new RadioButton()
                {
                    Text = @"Все нарушения",
                };
                allMainsRb.CheckedChanged += radioButton_CheckedChanged;
                violationsFlowLayoutPanel.Controls.Add(allMainsRb);
                // Every radio button ends up with the widest measured label width and a height of
                // 28. For example, labels measuring 120 and 180 pixels make all buttons,
                // allMainsRb included, 180 by 28. allMainsRb itself is not measured, and with no
                // settings the size stays 0 by 0.
                var maxSizeOfRadioButtons = new Size();
                const TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;

                foreach (VIOLATION_SETTING violationSettings in ViolationsGroupSetting.ViolationSettings)
                {
                    var rb = new RadioButton()
                    {
                        Text = violationSettings.Violation.Name.Value,
                        Tag = violationSettings,
                        Height = 28,
                    };
                    rb.CheckedChanged += radioButton_CheckedChanged;
                    var sizeOfRb = TextRenderer.MeasureText(rb.Text, rb.Font, new Size(0, 0), flags);
                    if (sizeOfRb.Width > maxSizeOfRadioButtons.Width )
                    {
                        maxSizeOfRadioButtons = new Size(sizeOfRb.Width, rb.Size.Height);
                    }
                    violationsFlowLayoutPanel.Controls.Add(rb);
                }

                foreach (RadioButton control in violationsFlowLayoutPanel.Controls)
                {
                    control.Size = maxSizeOfRadioButtons;
                }
                // Checking this new button fires radioButton_CheckedChanged, which applies the
                // filters and starts the searches of both lists.
                allMainsRb.Checked = true;
            }
            finally
            {
                ResumeLayout(false);
            }
            base.RefreshData();
        }

        /// <summary>
        /// A radio change also raises this event on the button being unchecked, so only the newly
        /// checked button is handled.
        /// </summary>
        private void radioButton_CheckedChanged(object? sender, EventArgs eventArgs)
        {
            if (sender is RadioButton rb && rb.Checked)
            {
                _selectedRb = rb;
                violationCasesStandardListForm.ListParams.Context = null;
                var mainsDescription = BaseObject.GetObjectDescription(ViolationsGroupSetting.Entities.EntityID.Value);
                // Both criteria select open cases (state 0) whose link to the main entity equals
                // the main object's primary key. OwnerQueryLevel 1 points that right-hand side one
                // query level out, to the main list row being tested by the exists filter.
                var criteria = new Criteria
                {
                    new Criterion(VIOLATION_CASE.sichCaseState, new ConstOperand(0)),
                    new Criterion(new Path(new StepAs(ViolationsGroupSetting.ViolationCaseEntities.FullName), new StepString(mainsDescription.ShortName)), new Path(new StepString(mainsDescription.PrimaryKey.Name)) { OwnerQueryLevel = 1 })
                };
                // A specific violation adds its violation ID and sets the cases list Context to
                // the setting's alias; the all-violations button leaves Context null.
                if (rb.Tag is VIOLATION_SETTING violationSetting)
                {
                    violationCasesStandardListForm.ListParams.Context = violationSetting.Alias.Value;
                    criteria.Add(new Criterion(VIOLATION_CASE.sipViolation, new ConstOperand(violationSetting.Violation.ViolationID.Value)));

                }

                // The cases list is reinitialized so the new Context takes effect. It is then
                // refiltered for the current main selection before the main list is refiltered and
                // refreshed.
                violationCasesStandardListForm.Initialize(violationCasesStandardListForm.ListParams, true);
                mainObjectsStandardListForm_SelectedItemChanged(this, EventArgs.Empty);
                mainObjectsStandardListForm.SetHiddenFilter(new CriterionExists(@"ISZL.VIOLATION_CASE", criteria));
                mainObjectsStandardListForm.RefreshList();
            }
        }

        /// <summary>
        /// With nothing selected, main is null and the case-to-main link is compared to a null
        /// constant.
        /// </summary>
        private void mainObjectsStandardListForm_SelectedItemChanged(object? sender, EventArgs e)
        {
            var selectedMain = mainObjectsStandardListForm.GetSelectedObjects(true);
            var activeObjects = selectedMain?.Count > 0;
            acceptSelectedMainsButton.Enabled = activeObjects;
            declineSelectedMainsButton.Enabled = activeObjects;
            var main = selectedMain?.FirstOrDefault();

            var mainsDescription = BaseObject.GetObjectDescription(ViolationsGroupSetting.Entities.EntityID.Value);
            var criteria = new Criteria
            {
                new Criterion(VIOLATION_CASE.sichCaseState, new ConstOperand(0)),
                new Criterion(new Path(new StepAs(ViolationsGroupSetting.ViolationCaseEntities.FullName), new StepString(mainsDescription.ShortName)), new ConstOperand(main?.PrimaryKey))
            };
            if (_selectedRb.Tag is VIOLATION_SETTING violationSetting)
            {
                criteria.Add(new Criterion(VIOLATION_CASE.sipViolation, new ConstOperand(violationSetting.Violation.ViolationID.Value)));
            }
            // If the cases list is mid-search, the refresh is deferred through _needCasesData to
            // its SearchCompleteFinished handler instead of starting another search.
            violationCasesStandardListForm.SetHiddenFilter(criteria);
            if (violationCasesStandardListForm.Searching)
            {
                _needCasesData = true;
            }
            else
            {
                fetchCasesData();
            }
        }

        private void fetchCasesData()
        {
            violationCasesStandardListForm.RefreshList();
            _needCasesData = false;
        }

        /// <summary>
        /// The all-mains buttons are enabled only while the filter editor reports a valid filter;
        /// events from other senders are ignored.
        /// </summary>
        private void mainObjectsStandardListForm_FilterChanged(object? sender, EventArgs e)
        {
            if (sender is FilterEditor filterEditor)
            {
                var enabled = filterEditor.GetValidFilter(out var _);
                acceptAllMainsButton.Enabled = enabled;
                declineAllMainsButton.Enabled = enabled;
            }
        }

        /// <summary>
        /// Status 2 goes to cases belonging to every main object the main list's filters match.
        /// Because inPath is the case-to-main link, changeFilteredCasesStates wraps those filters
        /// in a subquery of main primary keys.
        /// </summary>
        private void acceptAllMainsButton_Click(object sender, EventArgs e)
        {
            var mainsDescription = BaseObject.GetObjectDescription(mainObjectsStandardListForm.Entity);
            var inPath = new Path(new StepAs(ViolationsGroupSetting.ViolationCaseEntities.FullName), new StepString(mainsDescription.ShortName));
            changeFilteredCasesStates(mainObjectsStandardListForm, 2, inPath);
        }

        /// <summary>
        /// Same as accept-all-mains, but with status 1.
        /// </summary>
        private void declineAllMainsButton_Click(object sender, EventArgs e)
        {
            var mainsDescription = BaseObject.GetObjectDescription(mainObjectsStandardListForm.Entity);
            var inPath = new Path(new StepAs(ViolationsGroupSetting.ViolationCaseEntities.FullName), new StepString(mainsDescription.ShortName));
            changeFilteredCasesStates(mainObjectsStandardListForm, 1, inPath);
        }

        /// <summary>
        /// The process gets only the criterion "case-to-main link IN selected main keys", with no
        /// state or violation filter, so it is not limited to the cases shown in the right list.
        /// </summary>
        private void acceptSelectedMainsButton_Click(object sender, EventArgs e)
        {
            var mainsDescription = BaseObject.GetObjectDescription(ViolationsGroupSetting.Entities.EntityID.Value);
            changeSelectedCasesStates(mainObjectsStandardListForm, new Path(new StepAs(ViolationsGroupSetting.ViolationCaseEntities.FullName), new StepString(mainsDescription.ShortName)), 2);
        }

        private void declineSelectedMainsButton_Click(object sender, EventArgs e)
        {
            var mainsDescription = BaseObject.GetObjectDescription(ViolationsGroupSetting.Entities.EntityID.Value);
            changeSelectedCasesStates(mainObjectsStandardListForm, new Path(new StepAs(ViolationsGroupSetting.ViolationCaseEntities.FullName), new StepString(mainsDescription.ShortName)), 1);
        }

        /// <summary>
        /// Unlike the main list handler, this one only toggles buttons and leaves all filters
        /// unchanged.
        /// </summary>
        private void violationCasesStandardListForm_SelectedItemChanged(object? sender, EventArgs e)
        {
            var activeObjects = violationCasesStandardListForm.GetSelectedObjects(true).Count > 0;
            acceptSelectedCasesButton.Enabled = activeObjects;
            declineSelectedCasesButton.Enabled = activeObjects;
        }

        private void violationCasesStandardListForm_FilterChanged(object? sender, EventArgs e)
        {
            if (sender is FilterEditor filterEditor)
            {
                var enabled = filterEditor.GetValidFilter(out var _);
                acceptAllCasesButton.Enabled = enabled;
                declineAllCasesButton.Enabled = enabled;
            }
        }

        private void acceptAllCasesButton_Click(object sender, EventArgs e)
        {
            // With a null inPath, the cases list's panel and hidden filters go to the process
            // unchanged.
            changeFilteredCasesStates(violationCasesStandardListForm, 2, null);
        }

        private void declineAllCasesButton_Click(object sender, EventArgs e)
        {
            changeFilteredCasesStates(violationCasesStandardListForm, 1, null);
        }

        private void acceptSelectedCasesButton_Click(object sender, EventArgs e)
        {
            // Matches on the case's own ID. _needCasesData is cleared afterwards because
            // changeSelectedCasesStates has already refreshed the list whenever any row was
            // selected.
            changeSelectedCasesStates(violationCasesStandardListForm, new Path(VIOLATION_CASE.siaViolationCaseID), 2);
            _needCasesData = false;
        }

        private void declineSelectedCasesButton_Click(object sender, EventArgs e)
        {
            changeSelectedCasesStates(violationCasesStandardListForm, new Path(VIOLATION_CASE.siaViolationCaseID), 1);
            _needCasesData = false;
        }

        /// <summary>
        /// Collects the list's panel filter and hidden filter, skipping whichever is null. With
        /// inPath, those conditions become a QueryValue over the list's entity that returns its
        /// primary key, and the process gets the single criterion inPath IN that subquery. For the
        /// main list with filters F and H, this means cases whose main link is among the mains
        /// matching F and H. With both filters null and no inPath, the process gets an empty
        /// Criteria.
        /// </summary>
        private static void changeFilteredCasesStates(BaseObjectList listForm, int status, Path? inPath)
        {
            var conditions = new Criteria();
            if (listForm.CurrentPanelFilter != null)
                conditions.Add(listForm.CurrentPanelFilter);
            if (listForm.ListParams.HiddenFilterLexem != null)
                conditions.Add(listForm.ListParams.HiddenFilterLexem);
            if (inPath != null)
            {
                var mainsDescription = BaseObject.GetObjectDescription(listForm.Entity);
                var inValue = new QueryValue(listForm.Entity, conditions)
                {
                    Value = new StepString(mainsDescription.PrimaryKey.Name)
                };
                conditions = new Criteria
                {
                    new Criterion(inPath, inValue, CriterionOperator.coIn)
                };
            }

            var pr = new Process(@"ChangeViolationCasesStatus", conditions);
            pr.SetParameterValue(@"CaseState", status);
            pr.Run();
            // Only the list passed in is refreshed; the other list keeps its current rows.
            listForm.RefreshList();
        }

        /// <summary>
        /// Builds an IN list from the selected rows' primary keys and compares it against inPath.
        /// When no row is selected, neither the process nor the refresh runs.
        /// </summary>
        private static void changeSelectedCasesStates(BaseObjectList listForm, Path inPath, int status)
        {
            var selectedCases = listForm.GetSelectedObjects(true);
            if (selectedCases.Count > 0)
            {
                var casesValue = new LexemList(selectedCases.Select(o => new ConstOperand(o.PrimaryKey)).ToArray());
                var conditions = new Criteria
                {
                    new Criterion(inPath, casesValue, CriterionOperator.coIn)
                };

                var pr = new Process(@"ChangeViolationCasesStatus", conditions);
                pr.SetParameterValue(@"CaseState", status);
                pr.Run();
                listForm.RefreshList();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table has two columns split 45/55. The radio panel spans row 0, the button panels
        /// sit in row 1, and the two lists fill row 2, which takes the remaining height.
        /// FilterChanged, SelectedItemChanged and the button Click handlers are wired once here,
        /// while the list lambdas are added in RefreshData.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(ViolationCasesViewForm));
            violationsFlowLayoutPanel = new FlowLayoutPanel();
            tableLayoutPanel1 = new TableLayoutPanel();
            panel2 = new Panel();
            declineSelectedCasesButton = new Button();
            buttonsImageList = new ImageList(components);
            acceptSelectedCasesButton = new Button();
            declineAllCasesButton = new Button();
            acceptAllCasesButton = new Button();
            violationCasesStandardListForm = new BaseObjectList();
            mainObjectsStandardListForm = new BaseObjectList();
            panel1 = new Panel();
            declineSelectedMainsButton = new Button();
            acceptSelectedMainsButton = new Button();
            declineAllMainsButton = new Button();
            acceptAllMainsButton = new Button();
            buttonsToolTip = new ToolTip(components);
            ((ISupportInitialize)errorProvider).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // ErrorImageList
            // 
            ErrorImageList.ImageStream = (ImageListStreamer)resources.GetObject("ErrorImageList.ImageStream");
            ErrorImageList.Images.SetKeyName(0, "");
            // 
            // violationsFlowLayoutPanel
            // 
            violationsFlowLayoutPanel.AutoSize = true;
            violationsFlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.SetColumnSpan(violationsFlowLayoutPanel, 2);
            violationsFlowLayoutPanel.Dock = DockStyle.Fill;
            violationsFlowLayoutPanel.Location = new Point(3, 3);
            violationsFlowLayoutPanel.Name = "violationsFlowLayoutPanel";
            violationsFlowLayoutPanel.Size = new Size(794, 1);
            violationsFlowLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            tableLayoutPanel1.Controls.Add(panel2, 1, 1);
            tableLayoutPanel1.Controls.Add(violationCasesStandardListForm, 1, 2);
            tableLayoutPanel1.Controls.Add(violationsFlowLayoutPanel, 0, 0);
            tableLayoutPanel1.Controls.Add(mainObjectsStandardListForm, 0, 2);
            tableLayoutPanel1.Controls.Add(panel1, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(800, 500);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // panel2
            // 
            panel2.Controls.Add(declineSelectedCasesButton);
            panel2.Controls.Add(acceptSelectedCasesButton);
            panel2.Controls.Add(declineAllCasesButton);
            panel2.Controls.Add(acceptAllCasesButton);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(363, 9);
            panel2.Name = "panel2";
            panel2.Size = new Size(434, 28);
            panel2.TabIndex = 6;
            // 
            // declineSelectedCasesButton
            // 
            declineSelectedCasesButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            declineSelectedCasesButton.FlatStyle = FlatStyle.Flat;
            declineSelectedCasesButton.ImageIndex = 0;
            declineSelectedCasesButton.ImageList = buttonsImageList;
            declineSelectedCasesButton.Location = new Point(400, 2);
            declineSelectedCasesButton.Name = "declineSelectedCasesButton";
            declineSelectedCasesButton.Size = new Size(31, 23);
            declineSelectedCasesButton.TabIndex = 3;
            declineSelectedCasesButton.TextImageRelation = TextImageRelation.ImageAboveText;
            declineSelectedCasesButton.UseVisualStyleBackColor = true;
            declineSelectedCasesButton.Click += declineSelectedCasesButton_Click;
            // 
            // buttonsImageList
            // 
            buttonsImageList.ImageStream = (ImageListStreamer)resources.GetObject("buttonsImageList.ImageStream");
            buttonsImageList.TransparentColor = Color.Transparent;
            buttonsImageList.Images.SetKeyName(0, "posted.png");
            buttonsImageList.Images.SetKeyName(1, "readed.png");
            buttonsImageList.Images.SetKeyName(2, "received.png");
            buttonsImageList.Images.SetKeyName(3, "unread.png");
            // 
            // acceptSelectedCasesButton
            // 
            acceptSelectedCasesButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            acceptSelectedCasesButton.FlatStyle = FlatStyle.Flat;
            acceptSelectedCasesButton.ImageIndex = 3;
            acceptSelectedCasesButton.ImageList = buttonsImageList;
            acceptSelectedCasesButton.Location = new Point(363, 2);
            acceptSelectedCasesButton.Name = "acceptSelectedCasesButton";
            acceptSelectedCasesButton.Size = new Size(31, 23);
            acceptSelectedCasesButton.TabIndex = 2;
            acceptSelectedCasesButton.TextImageRelation = TextImageRelation.ImageAboveText;
            acceptSelectedCasesButton.UseVisualStyleBackColor = true;
            acceptSelectedCasesButton.Click += acceptSelectedCasesButton_Click;
            // 
            // declineAllCasesButton
            // 
            declineAllCasesButton.FlatStyle = FlatStyle.Flat;
            declineAllCasesButton.ImageIndex = 2;
            declineAllCasesButton.ImageList = buttonsImageList;
            declineAllCasesButton.Location = new Point(40, 2);
            declineAllCasesButton.Name = "declineAllCasesButton";
            declineAllCasesButton.Size = new Size(31, 23);
            declineAllCasesButton.TabIndex = 1;
            declineAllCasesButton.TextImageRelation = TextImageRelation.ImageAboveText;
            declineAllCasesButton.UseVisualStyleBackColor = true;
            declineAllCasesButton.Click += declineAllCasesButton_Click;
            // 
            // acceptAllCasesButton
            // 
            acceptAllCasesButton.FlatStyle = FlatStyle.Flat;
            acceptAllCasesButton.ImageIndex = 1;
            acceptAllCasesButton.ImageList = buttonsImageList;
            acceptAllCasesButton.Location = new Point(3, 2);
            acceptAllCasesButton.Name = "acceptAllCasesButton";
            acceptAllCasesButton.Size = new Size(31, 23);
            acceptAllCasesButton.TabIndex = 0;
            acceptAllCasesButton.TextImageRelation = TextImageRelation.ImageAboveText;
            acceptAllCasesButton.UseVisualStyleBackColor = true;
            acceptAllCasesButton.Click += acceptAllCasesButton_Click;
            // 
            // violationCasesStandardListForm
            // 
            violationCasesStandardListForm.AutoRefreshAllowed = false;
            violationCasesStandardListForm.AutoScroll = true;
            violationCasesStandardListForm.AutoScrollMinSize = new Size(0, 132);
            violationCasesStandardListForm.Dock = DockStyle.Fill;
            violationCasesStandardListForm.HideSelection = false;
            violationCasesStandardListForm.Location = new Point(363, 43);
            violationCasesStandardListForm.Name = "violationCasesStandardListForm";
            violationCasesStandardListForm.ProcessIndicatorVisible = false;
            violationCasesStandardListForm.Size = new Size(434, 454);
            violationCasesStandardListForm.TabIndex = 3;
            violationCasesStandardListForm.FilterChanged += violationCasesStandardListForm_FilterChanged;
            violationCasesStandardListForm.SelectedItemChanged += violationCasesStandardListForm_SelectedItemChanged;
            // 
            // mainObjectsStandardListForm
            // 
            mainObjectsStandardListForm.AutoRefreshAllowed = false;
            mainObjectsStandardListForm.AutoScroll = true;
            mainObjectsStandardListForm.AutoScrollMinSize = new Size(0, 132);
            mainObjectsStandardListForm.Dock = DockStyle.Fill;
            mainObjectsStandardListForm.HideSelection = false;
            mainObjectsStandardListForm.Location = new Point(3, 43);
            mainObjectsStandardListForm.Name = "mainObjectsStandardListForm";
            mainObjectsStandardListForm.ProcessIndicatorVisible = false;
            mainObjectsStandardListForm.Size = new Size(354, 454);
            mainObjectsStandardListForm.TabIndex = 1;
            mainObjectsStandardListForm.FilterChanged += mainObjectsStandardListForm_FilterChanged;
            mainObjectsStandardListForm.SelectedItemChanged += mainObjectsStandardListForm_SelectedItemChanged;
            // 
            // panel1
            // 
            panel1.Controls.Add(declineSelectedMainsButton);
            panel1.Controls.Add(acceptSelectedMainsButton);
            panel1.Controls.Add(declineAllMainsButton);
            panel1.Controls.Add(acceptAllMainsButton);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(3, 9);
            panel1.Name = "panel1";
            panel1.Size = new Size(354, 28);
            panel1.TabIndex = 5;
            // 
            // declineSelectedMainsButton
            // 
            declineSelectedMainsButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            declineSelectedMainsButton.FlatStyle = FlatStyle.Flat;
            declineSelectedMainsButton.ImageIndex = 0;
            declineSelectedMainsButton.ImageList = buttonsImageList;
            declineSelectedMainsButton.Location = new Point(320, 2);
            declineSelectedMainsButton.Name = "declineSelectedMainsButton";
            declineSelectedMainsButton.Size = new Size(31, 23);
            declineSelectedMainsButton.TabIndex = 3;
            declineSelectedMainsButton.TextImageRelation = TextImageRelation.ImageAboveText;
            declineSelectedMainsButton.UseVisualStyleBackColor = true;
            declineSelectedMainsButton.Click += declineSelectedMainsButton_Click;
            // 
            // acceptSelectedMainsButton
            // 
            acceptSelectedMainsButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            acceptSelectedMainsButton.FlatStyle = FlatStyle.Flat;
            acceptSelectedMainsButton.ImageIndex = 3;
            acceptSelectedMainsButton.ImageList = buttonsImageList;
            acceptSelectedMainsButton.Location = new Point(283, 2);
            acceptSelectedMainsButton.Name = "acceptSelectedMainsButton";
            acceptSelectedMainsButton.Size = new Size(31, 23);
            acceptSelectedMainsButton.TabIndex = 2;
            acceptSelectedMainsButton.TextImageRelation = TextImageRelation.ImageAboveText;
            acceptSelectedMainsButton.UseVisualStyleBackColor = true;
            acceptSelectedMainsButton.Click += acceptSelectedMainsButton_Click;
            // 
            // declineAllMainsButton
            // 
            declineAllMainsButton.FlatStyle = FlatStyle.Flat;
            declineAllMainsButton.ImageIndex = 2;
            declineAllMainsButton.ImageList = buttonsImageList;
            declineAllMainsButton.Location = new Point(40, 2);
            declineAllMainsButton.Name = "declineAllMainsButton";
            declineAllMainsButton.Size = new Size(31, 23);
            declineAllMainsButton.TabIndex = 1;
            declineAllMainsButton.TextImageRelation = TextImageRelation.ImageAboveText;
            declineAllMainsButton.UseVisualStyleBackColor = true;
            declineAllMainsButton.Click += declineAllMainsButton_Click;
            // 
            // acceptAllMainsButton
            // 
            acceptAllMainsButton.FlatStyle = FlatStyle.Flat;
            acceptAllMainsButton.ImageIndex = 1;
            acceptAllMainsButton.ImageList = buttonsImageList;
            acceptAllMainsButton.Location = new Point(3, 2);
            acceptAllMainsButton.Name = "acceptAllMainsButton";
            acceptAllMainsButton.Size = new Size(31, 23);
            acceptAllMainsButton.TabIndex = 0;
            acceptAllMainsButton.TextImageRelation = TextImageRelation.ImageAboveText;
            acceptAllMainsButton.UseVisualStyleBackColor = true;
            acceptAllMainsButton.Click += acceptAllMainsButton_Click;
            // 
            // ViolationCasesViewForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            FetchMode = default(FetchMode);
            this.MinimumSize = new Size(800, 500);
            Name = "ViolationCasesViewForm";
            Size = new Size(800, 500);
            ((ISupportInitialize)errorProvider).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
