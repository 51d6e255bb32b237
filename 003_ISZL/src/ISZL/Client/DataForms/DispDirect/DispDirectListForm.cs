/*
 * Shows a two-tab list form: one tab lists prevention-event referrals with fast filters, and the
 * other hosts a selection form that builds referrals from a filtered list of insured persons.
 * CustomInitControls configures both children. DefineCommands merges the active tab's commands
 * into the host's command collection and keeps the result in _listCommands. ExecCommand uses that
 * set to route a command to the active tab, to the base form, or to both. It then refreshes both
 * tabs.
 */
using VCLib.Extensions.Lexem;
using PriteTra;
using PriteTra.Common;
using PriteTra.Expression;
using System;
using System.Collections.Generic;
using System.Linq;
using VCLib.Client.CustomControls.FilterControls;
using PriteTra.Common.UI;
using PriteTra.UI;
using ToolBarAppearance = PriteTra.Common.ToolBarAppearance;
using System.Windows.Forms;
using ISZL.Entities;


namespace ISZL.Client.DataForms.DispDirect
{
    public partial class DispDirectListForm: ISZLDataForm
    {
        /// <summary>
        /// Tab captions also serve as the switch keys in ExecCommand and DefineCommands, so
        /// renaming a tab without changing these constants stops command routing for it.
        /// </summary>
        private const string _profListName = "Профмероприятия";
        private const string _selectionListName = "Формирование";

        private VCLib.Client.CustomControls.DbcTabControl.DbcTabControl dbcTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private PriteTra.Controls.ObjectList.BaseObjectList profList;
        private DispDirectSelectionForm selectionForm;

        /// <summary>
        /// The cast throws if the object at the data path is not a SELECTION.
        /// </summary>
        private SELECTION selection => (SELECTION)DataObjectAtPath;

        /// <summary>
        /// Holds the active tab's commands only while DefineCommands runs; afterwards it holds the
        /// full merged collection that ExecCommand checks against.
        /// </summary>
        private CommandCollection _listCommands = new CommandCollection();
        private System.ComponentModel.IContainer components = null;

        public DispDirectListForm()
        {
            InitializeComponent();
        }

        protected override void CustomInitControls()
        {
            base.CustomInitControls();

            var listParams = new StandardListFormParameters()
            {
                Caption = _profListName,
                Entity = "ISZL.DISP_DIRECT",
                Context = Context,
                StyleType = "COLOR_TYPE",
                SaveListState = false,
                MultiSelect = true,
                FilterControls = new List<VCLib.Common.UI.IFastFilterControl>
                {
                    new NumericUpDownFilterControl()
                    {
                        // Keeps records whose year equals the chosen number, starting from the
                        // current year.
                        Label = "Год проведения",
                        Condition = value => new Path(DISP_DIRECT_BASE.siaYEAR).Equality(new ConstOperand(value)),
                        StartValue = DateTime.Now.Year
                    },
                    new LinkBoxFilterControl()
                    {
                        Label = "Тип ПМ (V016)",
                        Entity = "ISZL.V016_DISPT",
                        Path = DISP_DIRECT_BASE.sipV016Dispt,
                        HiddenFilter = new Criterion(V016_DISPT.siaIsActive, new ConstOperand(true)),
                    },
                    new LinkBoxFilterControl()
                    {
                        Label = "Мед. организация",
                        Entity = "ISZL.MO",
                        Path = DISP_DIRECT.sipMo,
                        HiddenFilter = new Criterion(MO.sipF003Mo + F003_MO.siaLocal, new ConstOperand(true)),
                    },
                    new LinkBoxFilterControl()
                    {
                        Label = "Подразделение",
                        Entity = "ISZL.BRANCH",
                        Path = DISP_DIRECT.sipActualSelection + SELECTION.sipBranch,
                        HiddenFilter = new Criterion(BRANCH.siaACTIVE, new ConstOperand(true)),
                    },
                }
            };
            // ListParams is assigned before Initialize, so the list holds the same parameters it
            // is initialized with.
            profList.ListParams = listParams;
            profList.Initialize(listParams, true, null);

            listParams = new StandardListFormParameters();
            var hiddenFilterLexem = new Criteria();
            // Only when the organization is a medical organization are insured persons limited to
            // those whose actual attachment points to this organization's F003 record, plus a
            // condition on the actual policy record.
            if (LocalConfiguration.Organization is MO)
            {
                hiddenFilterLexem.Add(new Criterion(INSURED.sipActualMoAttachment + MO_ATTACHMENT.sipMo + MO.sipF003Mo, new BaseObjectOperand(LocalConfiguration.Mo)));
                hiddenFilterLexem.Add(new Criterion(INSURED.sipActualInsuredPolicyRecord, new BaseObjectOperand("ISZL.INSURED_POLICY_RECORD"), true));
            }
            // This attachment condition applies to every organization type.
            hiddenFilterLexem.Add(new Criterion(INSURED.sipActualMoAttachment, new BaseObjectOperand("ISZL.MO_ATTACHMENT"), true));
            // As a preferred rather than hidden filter, the condition of no death date is a
            // default the user can change.
            listParams.PreferedFilterLexem = new Criterion(INSURED.siaDateDeath, new ConstOperand((ConstOperand)null));
            listParams.HiddenFilterLexem = hiddenFilterLexem;
            listParams.Caption = "Сформировать направления";
            listParams.Entity = "ISZL.INSURED";
            listParams.MultiSelect = true;
            listParams.Context = Context;
            // The selection form gets its data path and parameters here, before Connect and before
            // RefreshData calls its Initialize.
            selectionForm.SetDataPath(Step.CurrentObject);
            selectionForm.listParams = listParams;
            // True only when the organization is a FOND.
            selectionForm.isTfoms = LocalConfiguration.Organization as FOND != null;

            Connect(selectionForm);
        }

        public override void RefreshData()
        {
            profList.RefreshList();
            selectionForm.Initialize();
            base.RefreshData();
        }

        public override string Caption => "Подлежащие";

        public override object ExecCommand(Command command)
        {
            object result = null;
            // Routing depends on the visible caption of the selected tab; any other caption skips
            // the switch.
            var selectedTabText = dbcTabControl1.SelectedTab.Text;
            switch (selectedTabText)
            {
                case _profListName:

                    // A command reaches the active tab only if its name is in the merged set or it
                    // is the command named "Обновить".
                    if (checkCommandEquality(command))
                    {
                        result = profList.ExecCommand(command);
                    }

                    break;
                case _selectionListName:

                    if (checkCommandEquality(command))
                    {
                        result = selectionForm.ExecCommand(command);
                    }

                    break;
            }
            // A command absent from the merged set goes to the base form even if the active tab
            // already handled it.
            if (!_listCommands.Contains(command)) //скиновые команды необходимо обработать здесь
            {
                result = base.ExecCommand(command);
            }

            // Every command, handled or not, refreshes both tabs afterwards.
            RefreshData();
            return result;
        }

        public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
            // Clearing first stops repeated calls from stacking duplicate commands.
            collection.Clear();
            base.DefineCommands(collection, bo, context, requestType);
            var selectedTabText = dbcTabControl1.SelectedTab.Text;
            switch (selectedTabText)
            {
                case _profListName:
                    _listCommands = profList.Commands;
                    break;
                case _selectionListName:
                    _listCommands = selectionForm.ContextCommands;
                    break;
            }
            // Marks the first tab command's toolbar button as starting a group, separating tab
            // commands from the base form's commands.
            var commandAppearance = _listCommands?.FirstOrDefault()?.Appearances?.OfType<ToolBarAppearance>()?.FirstOrDefault(); //для обеспечения одинакового вида для кнопок ToolsGroup
            if (commandAppearance != null)
            {
                commandAppearance.BeginsGroup = true;
            }
            // The tab's own "Обновить" is left out; a command with that name in the merged
            // collection is still routed to the active tab by checkCommandEquality.
            if (_listCommands?.Count > 0) collection.AddRange(_listCommands.Where(c => !string.Equals(c.Name, "Обновить")).ToArray());
            _listCommands = collection;
        }

        private void dbcTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab switches change which command set applies, so the command state is re-signalled
            // here.
            SendContextCmdStateChanged();
        }

        private bool checkCommandEquality(Command cmd)
        {
            // Names are compared with case-sensitive equality, so a command with the same name as
            // a merged one matches even if it is a different object.
            return _listCommands.Any(c => c.Name == cmd.Name) || string.Equals(cmd.Name, "Обновить");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab texts come from the name constants, keeping the captions equal to the routing keys
        /// in ExecCommand and DefineCommands.
        /// </summary>
        private void InitializeComponent()
        {
            this.dbcTabControl1 = new VCLib.Client.CustomControls.DbcTabControl.DbcTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.profList = new PriteTra.Controls.ObjectList.BaseObjectList();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.selectionForm = new DispDirectSelectionForm();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpProvider)).BeginInit();
            this.dbcTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dbcTabControl1
            // 
            this.dbcTabControl1.Controls.Add(this.tabPage1);
            this.dbcTabControl1.Controls.Add(this.tabPage2);
            this.dbcTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbcTabControl1.Location = new System.Drawing.Point(0, 0);
            this.dbcTabControl1.Name = "dbcTabControl1";
            this.dbcTabControl1.SelectedIndex = 0;
            this.dbcTabControl1.Size = new System.Drawing.Size(976, 492);
            this.dbcTabControl1.TabIndex = 0;
            this.dbcTabControl1.SelectedIndexChanged += new System.EventHandler(this.dbcTabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.profList);
            this.tabPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(968, 466);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = _profListName;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // profList
            // 
            this.profList.AutoScroll = true;
            this.profList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profList.Location = new System.Drawing.Point(3, 3);
            this.profList.MinimumSize = new System.Drawing.Size(540, 340);
            this.profList.Name = "profList";
            this.profList.ProcessIndicatorVisible = false;
            this.profList.Size = new System.Drawing.Size(962, 460);
            this.profList.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.selectionForm);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(968, 466);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = _selectionListName;
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // selectionForm
            // 
            this.selectionForm.DisplayAttributes = null;
            this.selectionForm.DisplayFormat = null;
            this.selectionForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionForm.InModalState = false;
            this.selectionForm.IsolationLevel = System.Data.IsolationLevel.Unspecified;
            this.selectionForm.isTfoms = false;
            this.selectionForm.listParams = null;
            this.selectionForm.Location = new System.Drawing.Point(3, 3);
            this.selectionForm.MinimumSize = new System.Drawing.Size(797, 492);
            this.selectionForm.Name = "selectionForm";
            this.selectionForm.ShowErrorsForm = true;
            this.selectionForm.Size = new System.Drawing.Size(962, 492);
            this.selectionForm.TabIndex = 0;
            // 
            // DispDirectListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dbcTabControl1);
            this.FetchMode = PriteTra.UI.FetchMode.Default;
            this.Name = "DispDirectListForm";
            this.Size = new System.Drawing.Size(976, 492);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpProvider)).EndInit();
            this.dbcTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
