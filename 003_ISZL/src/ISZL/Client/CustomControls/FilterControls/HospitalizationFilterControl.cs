/*
 * Builds a hospitalization filter from one text box and five drop-down lists. Each field set to
 * something other than its default adds one condition to a single Criteria, which SetFilters
 * stores in the table's filter dictionary under the control's Name.
 * createHospitalizationFilterControl fills the form-of-care and care-condition lists from
 * cacheable queries, and both CreateControl and Clone start from it. Any list change, leaving the
 * text box or pressing Enter raises FilterChanged through form_OnEdited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PriteTra.Expression;
using PriteTra.Common;
using VCLib.Common.UI;
using ISZL.Entities;
using ZENDEZO.Entities;
using PriteTra.Common.UI;
using PriteTra.Enum;
using PriteTra.UI.Controls;

namespace ISZL.Client.CustomControls.FilterControls
{
    public partial class HospitalizationFilterControl : UserControl, IFastFilterControl, ICloneable
    {
        public HospitalizationFilterControl()
        {
            InitializeComponent();
        }

        public event FilterChangedEventHandler FilterChanged;

        /// <summary>
        /// Copying indices instead of items works because the new control's lists are filled by the
        /// same queries. Setting them raises SelectedIndexChanged on the copy, but its
        /// FilterChanged has no handlers yet, so nothing is notified.
        /// </summary>
        public object Clone()
        {
            HospitalizationFilterControl result = createHospitalizationFilterControl();
            result.historyNumberTextBox.Text = historyNumberTextBox.Text;
            result.forPomComboBox.SelectedIndex = forPomComboBox.SelectedIndex;
            result.RefferralComboBox.SelectedIndex = RefferralComboBox.SelectedIndex;
            result.CancelComboBox.SelectedIndex = CancelComboBox.SelectedIndex;
            result.VipiskaComboBox.SelectedIndex = VipiskaComboBox.SelectedIndex;
            result.UslOkComboBox.SelectedIndex = UslOkComboBox.SelectedIndex;

            return result;
        }

        /// <summary>
        /// Если в элементе управления подписываются внешние обработчики событий, то его Dispose нужно вызывать в явном виде.
        /// </summary>
        public void DisposeControl()
        {
            this.Dispose();
        }

        /// <summary>
        /// Index 0 of every list means no condition. The dictionary entry is written only when at
        /// least one condition was added; with every field empty, any entry already stored under
        /// Name is left in place.
        /// </summary>
        public void SetFilters(System.Collections.Generic.Dictionary<string, ILexem> filters)
        {
            Criteria filter = new Criteria();
            // The trimmed text must match the card number exactly; whitespace-only input adds
            // nothing.
            if (historyNumberTextBox.Text.Trim().Length > 0)
            {
                // Номер истории болезни
                filter.Add(new Criterion(
                    new Path(HOSPITALIZATION.siaMED_CARD_NUMBER),
                    new ConstOperand(historyNumberTextBox.Text.Trim()),
                    CriterionOperator.EqualOp));
            }

            // Index 0 is the empty designer item, so any index above 0 holds a
            // BaseObjectComboItem.
            if (forPomComboBox.SelectedIndex > 0)
            {
                // Форма оказания МП
                V014_MEDICAL_FORM form = ((BaseObjectComboItem)forPomComboBox.SelectedItem).BaseObject as V014_MEDICAL_FORM;

                filter.Add(new Criterion(new Path(HOSPITALIZATION.sipV014MedicalForm),
                    new BaseObjectOperand(form)));
            }

            // For the Yes/No lists, index 1 is "Да" and index 2 is "Нет". The boolean third
            // argument is true only for "Да", so the same null comparison differs between the two
            // answers.
            if (RefferralComboBox.SelectedIndex > 0)
            {
                // Наличие направления
                filter.Add(new Criterion(new Path(HOSPITALIZATION.silHospitalizationReferral),
                    new ConstOperand(null), RefferralComboBox.SelectedIndex == 1));
            }

            if (CancelComboBox.SelectedIndex > 0)
            {
                // Отмененные
                filter.Add(new Criterion(new Path(HOSPITALIZATION.silCancelHospitalization),
                    new ConstOperand(null), CancelComboBox.SelectedIndex == 1));
            }

            // Only entries with IDUMP not above 2 are listed, so the value here is always one of
            // those codes. The condition is on the hospitalization's own USL_OK, which an
            // admission without a referral has too.
            if (UslOkComboBox.SelectedIndex > 0)
            {
                // Условие оказания
                V006_MEDICAL_TERMS terms = ((BaseObjectComboItem)UslOkComboBox.SelectedItem).BaseObject as V006_MEDICAL_TERMS;

                filter.Add(new Criterion(new Path(HOSPITALIZATION.siaUSL_OK),
                    new ConstOperand(terms.IDUMP.Value)));
            }

            if (VipiskaComboBox.SelectedIndex > 0)
            {
                // Наличие выписки
                CriterionChildExists childExists = new CriterionChildExists();
                // Not is false for "Да" (index 1) and true for "Нет" (index 2), so the exists
                // check on motion records is negated for "Нет".
                childExists.Not = (VipiskaComboBox.SelectedIndex != 1);
                childExists.Path = new Path(HOSPITALIZATION.sicMotionInHospitals);
                childExists.EntityName = MOTION_IN_HOSPITAL.EntityFullName;

                Criteria stayCriteria = new Criteria();
                // Both child conditions compare the exit date and the outcome with null, passing
                // the same true flag used for "Да" above.
                stayCriteria.Add(new Criterion(new Path(MOTION_IN_HOSPITAL.siaDATE_OUT), new ConstOperand(null), true));
                stayCriteria.Add(new Criterion(new Path(MOTION_IN_HOSPITAL.sichOUTCOME), new ConstOperand(null), true));

                childExists.Condition = stayCriteria;
                filter.Add(childExists);
            }

            if (filter.Count > 0)
            {
                filters[Name] = filter;
            }
        }

        #region IFastFilterControl Members

        IFastFilterControl IFastFilterControl.CreateControl()
        {
            return createHospitalizationFilterControl();
        }

        private HospitalizationFilterControl createHospitalizationFilterControl()
        {
            HospitalizationFilterControl result = new HospitalizationFilterControl();

            // This date selects the forms in force now: DATEBEG on or before it, and DATEEND
            // either after it or null.
            DateTime date = LocalConfiguration.GetDateTime();

            // Инициализация списка форм оказания МП
            Query formQuery = new Query(V014_MEDICAL_FORM.EntityFullName, new Criteria {
                new Criterion(V014_MEDICAL_FORM.siaDATEBEG, new ConstOperand(date), CriterionOperator.LessOrEqualOp),
                new Criteria(ConditionType.Or) {
                    new Criterion(V014_MEDICAL_FORM.siaDATEEND, new ConstOperand(date), CriterionOperator.GreaterOrEqualOp),
                    new Criterion(V014_MEDICAL_FORM.siaDATEEND, new ConstOperand(null))
                }
            });
            formQuery.ReturnAttributes = new PathsCollection { V014_MEDICAL_FORM.siaIDFRMMP, V014_MEDICAL_FORM.siaFRMMPNAME };
            formQuery.Cacheable = true;
            QueryResult forms = formQuery.Run();
            // Sorting by the form code makes the list follow code order. New items come after the
            // empty designer item at index 0.
            forms.Sort(new LexemList(V014_MEDICAL_FORM.siaIDFRMMP));
            foreach (V014_MEDICAL_FORM form in forms)
            {
                result.forPomComboBox.Items.Add(new BaseObjectComboItem(form, "{0} - {1}",
                    new PathsList(new Path(V014_MEDICAL_FORM.siaIDFRMMP), new Path(V014_MEDICAL_FORM.siaFRMMPNAME))));
            }
            result.forPomComboBox.SelectedIndex = 0;

            // Условия оказания

            Query medTermsQuery = new Query(V006_MEDICAL_TERMS.EntityFullName);
            medTermsQuery.ReturnAttributes = new PathsCollection { V006_MEDICAL_TERMS.siaIDUMP, V006_MEDICAL_TERMS.siaUMPNAME };
            medTermsQuery.Cacheable = true;
            QueryResult terms = medTermsQuery.Run();
            terms.Sort(new LexemList(V006_MEDICAL_TERMS.siaIDUMP));
            // UslOkComboBox has no designer items, so this empty entry supplies index 0, which the
            // > 0 check in SetFilters treats as no condition.
            result.UslOkComboBox.Items.Add(new BaseObjectComboItem(null, null, null));
            foreach (V006_MEDICAL_TERMS item in terms)
            {
                // Codes above 2 are skipped, so every listed entry has IDUMP of 1 or 2 (for
                // example 1, 2 and 3 in the table give two entries).
                if (item.IDUMP.Value > 2) continue;

                result.UslOkComboBox.Items.Add(new BaseObjectComboItem(item, "{0} - {1}",
                    new PathsList(V006_MEDICAL_TERMS.siaIDUMP, V006_MEDICAL_TERMS.siaUMPNAME)));
            }
            result.UslOkComboBox.SelectedIndex = 0;

            // This puts every list on its empty index 0 entry. For the three Yes/No lists, that
            // entry comes from the designer.
            result.forPomComboBox.SelectedIndex = 0;
            result.RefferralComboBox.SelectedIndex = 0;
            result.CancelComboBox.SelectedIndex = 0;
            result.VipiskaComboBox.SelectedIndex = 0;
            result.UslOkComboBox.SelectedIndex = 0;

            return result;
        }

        #endregion IFastFilterControl Members

        /// <summary>
        /// Listeners receive only this control and presumably call SetFilters to rebuild the
        /// conditions.
        /// </summary>
        private void form_OnEdited(object sender, EventArgs e)
        {
            if (FilterChanged != null)
            {
                FilterChanged(this);
            }
        }

        private void historyNumberTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter ('\r') applies the typed number at once. Other keys only take effect
            // when the box loses focus.
            if (e.KeyChar == '\r') form_OnEdited(sender, e);
        }
    }
}
