/*
 * Filters a list of hospitalization referrals by date range, referral number, medical form, three
 * yes/no flags, medical organization and insurer, and shows the matches in an embedded object list
 * grid. The filter controls fire change events, and every handler calls SetFormCondition. That
 * method rebuilds the whole criteria set from the controls and hands it to the grid together with
 * the caller's own hidden filter. OnLoad fills in the defaults and loads the form list, then
 * initializes the grid with a cloned copy of the parameters, so the stored listParams keeps the
 * caller's original filter. Commands, status and change tracking are all passed through to the
 * grid.
 */
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.UI;
using PriteTra.UI.Common;
using PriteTra.UI.Interfaces;
using ISZL.Entities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VCLib.Common;

namespace ISZL.Client
{
    ///<summary>
    /// Класс описывает логику окна просмотра списка объекта HOSPITALIZATION_REFERRAL
    ///</summary>
    public partial class HospitalizationReferralListForm : BaseForm, IObjectChangeNotificationTracker
    {
        /// <summary>
        /// Параметры для списка объектов
        /// </summary>
        private StandardListFormParameters listParams;
        /// <summary>
        /// Набор команд
        /// </summary>
        private CommandCollection contextCommands;
        #region Constructor

        /// <summary>
        /// The parameters are stored before InitializeComponent; SetFormCondition, Caption and the
        /// command list read listParams later.
        /// </summary>
        public HospitalizationReferralListForm(StandardListFormParameters listParams)
        {
            this.listParams = listParams;
            InitializeComponent();
            // МО
            MOLinkBox.Entity = "ISZL.F003_MO";
            // This hidden filter restricts the organizations offered in the box to those whose
            // siaLocal attribute equals true; the insurer box below gets the same rule.
            MOLinkBox.HiddenFilter = new Criterion(new Path(F003_MO.siaLocal), new ConstOperand(true));
            // СМО
            SMOLinkBox.Entity = "ISZL.F002_SMO";
            SMOLinkBox.HiddenFilter = new Criterion(new Path(F002_SMO.siaLocal), new ConstOperand(true));
        }

        #endregion

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            // Устанавливаем даты направлений
            DateTime date = LocalConfiguration.GetDateTime();
            // The pickers start unchecked in the designer, so this whole-year range, 1 January to
            // 31 December of the configured date's year, is only shown. No date filter applies
            // until the user ticks a picker.
            RefDateFromPicker.Value = new DateTime(date.Year, 1, 1);
            RefDateToPicker.Value = new DateTime(date.Year, 12, 31);

            // Проставляем по умолчанию рабочую МО
            if (LocalConfiguration.LpuMain != null)
            {
                // When a working organization is configured, it fixes the organization filter and
                // the box is locked so the user cannot widen the list.
                MOLinkBox.SelectedObject = LocalConfiguration.LpuMain.Clone();
                MOLinkBox.ForceReadOnly = true;
            }
            // проставляем по умолчанию СМО, если в рабочая МО отсутствует
            else if (LocalConfiguration.Smo != null)
            {
                SMOLinkBox.SelectedObject = LocalConfiguration.Smo.Clone();
                SMOLinkBox.ForceReadOnly = true;
            }

            #region V014 - Справочник форм оказания медицинской помощи

            // The form list is limited to entries valid on the configured date: DATEBEG is on or
            // before it, and DATEEND is on or after it or compared with null.
            Criteria condition = new Criteria();
            condition.Add(new Criterion(V014_MEDICAL_FORM.siaDATEBEG, new ConstOperand(date), CriterionOperator.LE));
            Criteria criteria = new Criteria(ConditionType.OR);
            criteria.Add(new Criterion(V014_MEDICAL_FORM.siaDATEEND, new ConstOperand(date), CriterionOperator.GE));
            criteria.Add(new Criterion(V014_MEDICAL_FORM.siaDATEEND, new ConstOperand(null)));
            condition.Add(criteria);
            Query query = new Query("ISZL.V014_MEDICAL_FORM", condition);
            query.ReturnAttributes = new PathsCollection();
            query.ReturnAttributes.Add(V014_MEDICAL_FORM.siaIDFRMMP);
            query.ReturnAttributes.Add(V014_MEDICAL_FORM.siaFRMMPNAME);
            query.Cacheable = true;
            QueryResult result = query.Run();
            // The designer already placed a blank item at index 0, so the loaded forms are added
            // after it in code order, and index 0 means no form filter.
            result.Sort(new LexemList(V014_MEDICAL_FORM.siaIDFRMMP));
            foreach (V014_MEDICAL_FORM item in result)
                V014ComboBox.Items.Add(new BaseObjectComboItem(item,
                    "{0} - {1}", new PathsList(new Path(V014_MEDICAL_FORM.siaIDFRMMP), new Path(V014_MEDICAL_FORM.siaFRMMPNAME))));

            #endregion


            // Устанавливаем по умолчанию выбор для комбобоксов
            V014ComboBox.SelectedIndex = 0;
            // Setting index 0 selects the blank item in each combo box, which means no filter on
            // that field.
            HospComboBox.SelectedIndex = 0;
            CancelComboBox.SelectedIndex = 0;
            RegionComboBox.SelectedIndex = 0;

            // Скрытый фильтр
            Criteria criteriaHidden = SetFormCondition() as Criteria;
            // The caller's fixed filter is added to the form's own criteria so that both restrict
            // the initial list.
            if (listParams.HiddenFilterLexem != null)
                criteriaHidden.Add(listParams.HiddenFilterLexem);
            StandardListFormParameters clonedParams = Utils.Clone(listParams);
            // The combined filter is assigned to the clone rather than to listParams, so later
            // rebuilds do not add the caller's filter twice.
            clonedParams.HiddenFilterLexem = criteriaHidden;
            standardListForm.Initialize(clonedParams, true, null);
        }

        public override string Caption
        {
            get
            {
                // The caller's caption wins whenever parameters exist; the fixed text is used only
                // when listParams is null.
                if (listParams != null)
                    return listParams.Caption;
                return "Направления на госпитализацию";
            }
        }

        public override string FormID
        {
            get
            {
                // The caption is added to the base ID so that lists opened with different
                // parameters get separate IDs; for example, base "F" and caption "C" give "F-C".
                return string.Format("{0}-{1}", base.FormID, Caption);
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// This method builds the criteria from the current controls and also pushes them to the
        /// grid once the grid has parameters. It returns only the form's criteria, without the
        /// caller's filter.
        /// </summary>
        private Lexem SetFormCondition()
        {
            Criteria criteriaHidden = new Criteria();

            #region Выбранные данные

            // Дата госпитализации
            if (RefDateFromPicker.Checked)
            {
                // If both pickers are ticked, the result is a BETWEEN on dates with the time
                // removed. If only "from" is ticked, the result is greater-or-equal, and if only
                // "to" is ticked, less-or-equal. If neither is ticked, no date criterion is added.
                if (RefDateToPicker.Checked)
                    criteriaHidden.Add(
                        new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaREFERRAL_DATE), 
                        new LexemList(new ConstOperand(RefDateFromPicker.Value.Date), new ConstOperand(RefDateToPicker.Value.Date)),
                        CriterionOperator.BETWEEN));
                else
                    criteriaHidden.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaREFERRAL_DATE),
                        new ConstOperand(RefDateFromPicker.Value.Date), CriterionOperator.GE));
            }
            else if (RefDateToPicker.Checked)
                criteriaHidden.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaREFERRAL_DATE),
                    new ConstOperand(RefDateToPicker.Value.Date), CriterionOperator.LE));

            // Номер направления
            if (RefNumberTextBox.Text.Length > 0)
                criteriaHidden.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaREFERRAL_NUMBER),
                    new ConstOperand(RefNumberTextBox.Text), CriterionOperator.LIKE));
            // Форма оказания помощи
            if (V014ComboBox.SelectedIndex > 0)
                criteriaHidden.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipV014MedicalForm),
                    new BaseObjectOperand(((V014_MEDICAL_FORM)((BaseObjectComboItem)V014ComboBox.SelectedItem).BaseObject))));

            // Наличие госпитализации
            if (HospComboBox.SelectedIndex > 0)
                criteriaHidden.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipHospitalization),
                    new ConstOperand(null), HospComboBox.SelectedIndex == 1));
            // Наличие отмены
            if (CancelComboBox.SelectedIndex > 0)
                criteriaHidden.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.silCancelHospitalizationReferral),
                    new ConstOperand(null), CancelComboBox.SelectedIndex == 1));            
            // Наличие другого региона
            if (RegionComboBox.SelectedIndex > 0)
                criteriaHidden.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sichANOTHER_REGION),
                    new ConstOperand(RegionComboBox.SelectedIndex == 1 ? 1 : 0)));


            // Мед. организация
            if (MOLinkBox.SelectedObject != null)
                criteriaHidden.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipLpuMainFrom),
                    new BaseObjectOperand(MOLinkBox.SelectedObject)));
            // Страховая
            if (SMOLinkBox.SelectedObject != null)
                criteriaHidden.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipF002Smo),
                    new BaseObjectOperand(SMOLinkBox.SelectedObject)));
            #endregion

            // Устанавливаем условие для грида
            if (standardListForm != null && standardListForm.ListParams != null)
            {
                // The form criteria and the caller's fixed filter are nested in a new Criteria, so
                // every edit keeps the caller's restriction.
                Criteria gridCriteria = new Criteria();
                gridCriteria.Add(criteriaHidden);
                if (listParams.HiddenFilterLexem != null)
                    gridCriteria.Add(listParams.HiddenFilterLexem);
                standardListForm.SetHiddenFilter(gridCriteria);
            }
            return criteriaHidden;
        }

        #endregion

        #region IObjectChangeNotificationTracker Members

        /// <summary>
        /// Change tracking is left entirely to the grid, which reports the entities it shows.
        /// </summary>
        public List<string> GetEntitiesToTrack()
        {
            return standardListForm.GetEntitiesToTrack();
        }

        public void TrackChanges(KernelProcess changedObjects)
        {
            standardListForm.TrackChanges(changedObjects);
        }

        #endregion

        #region Control events

        private void ClearFilterButton_Click(object sender, EventArgs e)
        {
            // Unticking both pickers removes the date filter but keeps the shown dates.
            RefDateFromPicker.Checked = false;
            RefDateToPicker.Checked = false;
            RefNumberTextBox.Text = string.Empty;

            // This restores the same MO/SMO defaults as OnLoad. As in OnLoad, the SMO box is
            // filled and locked only when no MO exists.
            MOLinkBox.SelectedObject = LocalConfiguration.LpuMain?.Clone();
            MOLinkBox.ForceReadOnly = LocalConfiguration.LpuMain != null;
            SMOLinkBox.SelectedObject = LocalConfiguration.LpuMain == null ? LocalConfiguration.Smo?.Clone() : null;
            SMOLinkBox.ForceReadOnly = LocalConfiguration.LpuMain == null && LocalConfiguration.Smo != null;

            V014ComboBox.SelectedIndex = 0;
            HospComboBox.SelectedIndex = 0;
            CancelComboBox.SelectedIndex = 0;
            RegionComboBox.SelectedIndex = 0;

            Criteria criteriaHidden = SetFormCondition() as Criteria;
            if (listParams.HiddenFilterLexem != null)
                criteriaHidden.Add(listParams.HiddenFilterLexem);
            // The grid gets a fresh clone of the original parameters before the rebuilt filter,
            // which includes the caller's filter, is applied.
            standardListForm.ListParams = Utils.Clone(listParams);
            standardListForm.SetHiddenFilter(criteriaHidden);
        }

        /// <summary>
        /// Every filter control uses the same handler pattern: any edit rebuilds the full criteria
        /// and refreshes the grid filter at once.
        /// </summary>
        private void MOLinkBox_OnEdited(object sender, EventArgs e)
        {
            SetFormCondition();
        }

        private void SMOLinkBox_OnEdited(object sender, EventArgs e)
        {
            SetFormCondition();
        }

        private void RefDateFromPicker_ValueChanged(object sender, EventArgs e)
        {
            SetFormCondition();
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFormCondition();
        }

        private void RefNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            SetFormCondition();
        }

        #endregion

        #region Реализация подсчета записей в списке

        /// <summary>
        /// Status reads counts from the grid, so a change is signalled after each search and after
        /// each selection change.
        /// </summary>
        private void StandardListForm_SearchCompleteFinished(object sender, EventArgs e)
        {
            SendFormStatusChanged();
        }

        private void standardListForm_SelectedItemChanged(object sender, EventArgs e)
        {
            SendFormStatusChanged();
        }

        /// <summary>
        /// The status text reports the total number of objects in the grid and how many are
        /// selected, both taken from the grid at read time.
        /// </summary>
        public override string Status
        {
            get
            {
                return
                    string.Format("Всего объектов в списке - {0}, выделено - {1}",
                    standardListForm.ItemsCount, standardListForm.SelectedItemsCount);
            }
        }

        #endregion

        #region Реализация работы со списком
        
        /// <summary>
        /// Набор команд
        /// </summary>
        public override CommandCollection ContextCommands
        {
            get
            {
                // The command set is built once, on first read, and the same collection is
                // returned afterwards.
                if (contextCommands == null)
                {
                    contextCommands = new CommandCollection();
                    contextCommands.AddToToolBar(new FormCommand("Обновить", "Refresh"), 
                        "VCLib.Client", "VCLib.Client.DbControls.Icons.Refresh.ico");
                    // Кнопка "Экспорт"
                    if (listParams.HasButtonExport && Configuration.IsCreateStandartListExportButton)
                    {
                        // The Export button appears only when both the list parameters and the
                        // configuration allow it.
                        FormCommand cmdExport = new FormCommand("Экспорт", "Export");
                        contextCommands.AddToToolBar(cmdExport, "VCLib.Client",
                            "VCLib.Client.DbControls.Icons.Export.ico");
                    }
                }
                return contextCommands;
            }
        }

        /// <summary>
        /// Выполнение произвольной команды
        /// </summary>
        public override object ExecCommand(Command command)
        {
            // Every command, including Refresh and Export, is handed to the grid, and the grid's
            // result is returned unchanged.
            return standardListForm.ExecCommand(command);
        }

        #endregion
    }
}
