/*
 * Manages an appeal-to-call-centre record on the form. It decides which controls are editable,
 * shown or enabled from the record's values and from which call-centre client module is loaded,
 * then validates and writes closing statuses when the appeal is closed, reopened or saved.
 * RefreshData does the control-state pass and ends by calling SetComboBoxItems, which reads the
 * isWriting flag set earlier in the same pass, so the two must run in that order. FormEnabled is
 * the shared switch for most controls; SetCloseStatus maps the appeal type's theme bits to a
 * status and is used by both the close and save handlers. The fields firstRefresh, isWriting and
 * ComboBoxObject carry state between refreshes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PriteTra.Description;
using PriteTra.UI;
using PriteTra.Common;
using PriteTra.Expression;
using ZENDEZO.Entities;
using System.Collections.Generic;

namespace ZENDEZO.Client.DataForms
{
    /// <summary>
    /// Обращение в колл-центр
    /// </summary>
    public partial class AppealToCallCenterForm : ZENDEZODataForm
    {
        /// <inheritdoc />
        /// <summary>
        /// Обновить данные на форме
        /// </summary>
        public override void RefreshData()
        {
            // смотрим самый первый вызов формы, до перехода к обновлению всем значениям при данном перевызове
            if (firstRefresh)
            {
                // The flag is cleared before PreRefreshData, so later refreshes skip this block;
                // it runs again only if firstRefresh is set back to true.
                firstRefresh = false;

                //Функция по первичному обновлению данных
                PreRefreshData();
                
                //Если отправитель - не кто-либо, 2тая дата - видна
                //Данное условие проверяет раннее введенные значения
                if (!AppealToCallCenter.DataPlan2.IsNull)
                {
                    // When a second planned date was saved earlier, its date box is shown and the
                    // link label that offers to add it is hidden.
                    DataPlan2DateBox.Visible = true;
                    DataPlan2linkLabel.Visible = false;
                }

                // Проверяем раннее введенные данные
                if (!AppealToCallCenter.Otv_t.IsNull && 
                    !(AppealToCallCenter.Otv_t.Value.Equals(1) ||
                     AppealToCallCenter.Otv_t.Value.Equals(2)))
                {
                    // Otv_t values 1 and 2, and a null Otv_t, lock the PR_OUT combo and the cross
                    // date box; any other value unlocks them. For example, Otv_t = 3 makes both
                    // editable, while Otv_t = 2 makes both read-only.
                    PR_OUTdbcComboBoxTbl.ForceReadOnly = false;
                    DT_CROSSiszlDateTimeBox.ForceReadOnly = false;
                }
                else
                {
                    PR_OUTdbcComboBoxTbl.ForceReadOnly = true;
                    DT_CROSSiszlDateTimeBox.ForceReadOnly = true;
                }
                    
                //text ( Комментарий ) - редактируемое поле
                if (!AppealToCallCenter.PR_OUT.IsNull)
                {
                    // This only shows the cross date controls when PR_OUT already has a value;
                    // hiding them, and clearing the date, is left to
                    // PR_OUTdbcComboBoxTbl_OnEdited.
                    DT_CROSSiszlDateTimeBox.Visible = true;
                    DT_CROSSlabel.Visible = true;
                }
            }
                
            // проверка выбора вида ответа ( письменное или нет )
            if (!AppealToCallCenter.How.IsNull)
            {
                // Unlike the first-refresh block, this runs on every refresh. How values 0 and 3
                // count as not written: isWriting becomes false, the writing group is disabled and
                // the close date is locked. When How is null, isWriting keeps whatever value it
                // had before, and SetComboBoxItems later reads that value.
                if (AppealToCallCenter.How.Value.Equals(0) || AppealToCallCenter.How.Value.Equals(3)) // нет, если это звонок-информирование или звонок-консультация
                {
                    isWriting = false;
                    WritingGroupBox.Enabled = false;
                    DateCloseDateBox.ForceReadOnly = true;
                }
                else
                {
                    isWriting = true;
                    WritingGroupBox.Enabled = true;
                    // For a written answer, the close date can be typed by hand only when none of
                    // the three Smo operator modules is loaded; under any of them it stays
                    // read-only.
                    if (CallCenterSmoFirstLevelOperatorClientModule.IsLoaded() ||
                        CallCenterSmoSecondLevelOperatorClientModule.IsLoaded() ||
                        CallCenterSmoThirdLevelOperatorClientModule.IsLoaded())
                    {
                        DateCloseDateBox.ForceReadOnly = true;
                    }
                    else
                    {
                        DateCloseDateBox.ForceReadOnly = false;
                    }
                }
            }

            //Запрос на statusы и пользователя
            int status = (AppealToCallCenter.Status.IsNull) ? 1 : AppealToCallCenter.Status.Value;
            // A null Status is treated as 1 in the branches below. The user who last changed the
            // record falls back to the current user, so a record with no ChangedUser passes the
            // ownership checks further down.
            USERS user = (AppealToCallCenter.ChangedUser == null)
                         ? LocalConfiguration.CurrentUser
                         : AppealToCallCenter.ChangedUser;

            //Обновление актуального статуса
            string isValue = ((AppealToCallCenter.Status.HasValue) ? ((AppealToCallCenter.Status.IsNull) ? null : ((IChoiceAttributeDescription)AppealToCallCenter.Status.Description).GetString(AppealToCallCenter.Status.Value)) : (((IChoiceAttributeDescription)AppealToCallCenter.Status.Description).GetString(1)));
            // When Status has no value at all, the label for choice 1 is shown. When it has a
            // value that is null, isValue is null and the caption ends right after the colon.
            // Otherwise the label of the stored value is shown.
            AppealStatusesHistoryGroupBox.Text = "История статусов обращения - текущий статус: " + isValue;

            //Если обращение закрыто - только админ имеет доступ к кнопке открыть обращение для редактирования
            if (status.Equals(12))
            {
                // Status 12 locks the whole form and both work buttons. Only the admin module
                // turns the close/open button back on and relabels it, and CloseAppealButton_Click
                // treats that combination as the reopen request. FormEnabled(false) disables that
                // button first, so the admin re-enable must come after it.
                FormEnabled(false);
                GetToWorkButton.Enabled = false;
                ReturnToWorkButton.Enabled = false;

                if (CallCenterAdminClientModule.IsLoaded())
                {
                    CloseOrOpenAppealButton.Enabled = true;
                    CloseOrOpenAppealButton.Text = "Открыть обращение";
                }
            }
            else
            {
                // Only one module branch runs, in this order: admin, Fond first level, Fond second
                // level, Smo first, Smo second, Smo third. If admin is loaded together with
                // another module, only the admin rules apply here, apart from the Fond
                // second-level check nested inside.
                if (CallCenterAdminClientModule.IsLoaded())
                {
                    if (!AppealToCallCenter.IsNew)
                    {
                        if (!AppealToCallCenter.AcceptedAppeal.IsNull)
                        {
                            // A record linked to an accepted appeal is locked except for the
                            // close/open button. That button is re-enabled below, after
                            // FormEnabled(false) has cleared it.
                            FormEnabled(false);
                            GetToWorkButton.Enabled = false;
                            ReturnToWorkButton.Enabled = false;
                            CloseOrOpenAppealButton.Enabled = true;
                        }
                        else if (AppealToCallCenter.Number.IsNull)
                        {
                            // A saved record without a Number is fully locked, including the
                            // close/open button.
                            FormEnabled(false);
                            GetToWorkButton.Enabled = false;
                            ReturnToWorkButton.Enabled = false;
                            CloseOrOpenAppealButton.Enabled = false;
                        }
                        else
                        {
                            // FormEnabled(true) clears the form-wide ForceReadOnly; the comments
                            // box is also unlocked explicitly.
                            FormEnabled(true);
                            CommentsDbcTextBox.ForceReadOnly = false;
                        
                            // если статус 6 - 10, 14 - показать кнопку "Вернуть в работу"
                            if (status.Equals(6) ||
                                status.Equals(7) ||
                                status.Equals(8) ||
                                status.Equals(9) ||
                                status.Equals(10) ||
                                status.Equals(14))
                            {
                                // Statuses 6, 7, 8, 9, 10 and 14 show and enable the
                                // return-to-work button. In both branches the get-to-work button
                                // is disabled; it can only be turned back on by the Fond
                                // second-level check below.
                                GetToWorkButton.Enabled = false;
                                ReturnToWorkButton.Visible = true;
                                ReturnToWorkButton.Enabled = true;
                            }
                            else
                            {
                                GetToWorkButton.Enabled = false;
                                ReturnToWorkButton.Enabled = false;
                            }
                        
                            // проверка второй даты 
                            if (AppealToCallCenter.DataPlan2.IsNull)
                            {
                                // The second-date link and box are offered only when the first
                                // planned date exists and the second does not.
                                if (!AppealToCallCenter.DataPlan.IsNull)
                                {
                                    DataPlan2linkLabel.Visible = true;
                                    DataPlan2DateBox.ForceReadOnly = false;
                                }
                            }
                        }
                        
                        // This is checked for every saved record under admin, whichever of the
                        // three cases above applied, and it overrides them. With the Fond
                        // second-level module also loaded, status 2 enables get-to-work and any
                        // other status disables it.
                        if (CallCenterFondSecondLevelOperatorClientModule.IsLoaded())
                        {
                            if (status.Equals(2))
                            {
                                GetToWorkButton.Enabled = true;
                            }
                            else
                            {
                                GetToWorkButton.Enabled = false;
                            }
                        }
                        
                    }//if (!AppealToCallCenter.IsNew)
                    else
                    {
                        // New records under admin start fully editable.
                        FormEnabled(true);
                    }
                }
                else if (CallCenterFondFirstLevelOperatorClientModule.IsLoaded())
                {
                    //Уставновка дефолтного значения в theme при регистрации для ГО СИЧ
                    AppealToCallCenter.AppealType = AppealToCallCenter.AppealType ??
                                                    CallCenterFondFirstLevelOperatorClientModule.DefaultAppealType;
                    // A default type is assigned only when the record has none, which changes the
                    // record itself. The link box is then refreshed so it shows the assigned type.
                    AppealTypeVcLibLinkBox.RefreshData();

                    //text ( Комментарий ) - редактируемое поле ЕСЛИ статус - регистрация и пользователь свой
                    //если тема не ГО СИЧ и ИД ответственного страхового агента ГО СИЧ - не редактируемое поле
                    //если не свой пользователь - не редактируемое поле
                    if (AppealToCallCenter.DateClose.IsNull
                        && (user.Equals(LocalConfiguration.CurrentUser)
                             || (user.DictInsuranceAgent != null
                                 && LocalConfiguration.CurrentUser.DictInsuranceAgent != null
                                 && user.DictInsuranceAgent.Equals(LocalConfiguration.CurrentUser.DictInsuranceAgent))))
                    {
                        // This ownership rule is repeated in each operator branch. The form is
                        // editable only while DateClose is empty and the record's user is the
                        // current user, or both users have the same non-null insurance agent. For
                        // example, if user A changed the record and current user B shares A's
                        // agent, it is editable; if either agent is null and the users differ, it
                        // is locked.
                        FormEnabled(true);
                    }
                    else
                    {
                        FormEnabled(false);
                    }
                    // Under this module the get-to-work button is always off.
                    GetToWorkButton.Enabled = false;

                }
                else if (CallCenterFondSecondLevelOperatorClientModule.IsLoaded())
                {
                    //если статус не обработано СМО - не редактируемое поле, редактируемое, если кнопка получить
                    if (status.Equals(2))
                    {
                        // Each operator level has its own waiting status: 2 here, then 3, 4 and 5
                        // for the three Smo levels. At that status the form stays locked and only
                        // get-to-work is offered.
                        FormEnabled(false);
                        GetToWorkButton.Enabled = true;
                    }
                    //если тема не ГО СИЧ и ИД ответственного страхового агента ГО СИЧ - не редактируемое поле
                    //если статус не обработано СМО - не редактируемое поле
                    else if (AppealToCallCenter.DateClose.IsNull
                        && (user.Equals(LocalConfiguration.CurrentUser)
                             || (user.DictInsuranceAgent != null
                                 && LocalConfiguration.CurrentUser.DictInsuranceAgent != null
                                 && user.DictInsuranceAgent.Equals(LocalConfiguration.CurrentUser.DictInsuranceAgent))))
                    {
                        FormEnabled(true);
                        GetToWorkButton.Enabled = false;
                    }
                    else
                    {
                        FormEnabled(false);
                        GetToWorkButton.Enabled = false;
                    }
                }
                else if (CallCenterSmoFirstLevelOperatorClientModule.IsLoaded())
                {
                    //Уставновка дефолтного значения в theme при регистрации для СМО
                    AppealToCallCenter.AppealType = AppealToCallCenter.AppealType ??
                                                   CallCenterSmoFirstLevelOperatorClientModule.DefaultAppealType;
                    // This sets the same default type as the Fond first-level branch, but from the
                    // Smo first-level module's own default.
                    AppealTypeVcLibLinkBox.RefreshData();
                    
                    //если статус на регистрации не редактируемое поле, редактируемое, если кнопка получить
                    if (status.Equals(3))
                    {
                        // Status 3 is the Smo first-level waiting status; the record is read-only
                        // until it is taken into work.
                        FormEnabled(false);
                        GetToWorkButton.Enabled = true;
                    }
                    //если тема не ГО СИЧ и ИД ответственного страхового агента ГО СИЧ - не редактируемое поле
                    //если статус не обработано СМО - не редактируемое поле
                    else if (AppealToCallCenter.DateClose.IsNull
                        && (user.Equals(LocalConfiguration.CurrentUser)
                             || (user.DictInsuranceAgent != null
                                 && LocalConfiguration.CurrentUser.DictInsuranceAgent != null
                                 && user.DictInsuranceAgent.Equals(LocalConfiguration.CurrentUser.DictInsuranceAgent))))
                    {
                        FormEnabled(true);
                        GetToWorkButton.Enabled = false;
                    }
                    else
                    {
                        FormEnabled(false);
                        GetToWorkButton.Enabled = false;
                    }
                }
                else if (CallCenterSmoSecondLevelOperatorClientModule.IsLoaded())
                {
                    // проверка второй даты 
                    if (AppealToCallCenter.DataPlan2.IsNull)
                    {
                        if (!AppealToCallCenter.DataPlan.IsNull)
                        {
                            // Here only the link label is shown. Unlike the admin branch, the
                            // second date box's read-only flag is not changed.
                            DataPlan2linkLabel.Visible = true;
                        }
                    }

                    //если статус на регистрации не редактируемое поле, редактируемое, если кнопка получить
                    if (status.Equals(4))
                    {
                        // Status 4 is the Smo second-level waiting status.
                        FormEnabled(false);
                        GetToWorkButton.Enabled = true;
                    }
                    //если тема не ГО СИЧ и ИД ответственного страхового агента ГО СИЧ - не редактируемое поле
                    //если статус не обработано СМО - не редактируемое поле
                    else if (AppealToCallCenter.DateClose.IsNull
                             && (user.Equals(LocalConfiguration.CurrentUser)
                                 || (user.DictInsuranceAgent != null
                                     && LocalConfiguration.CurrentUser.DictInsuranceAgent != null
                                     && user.DictInsuranceAgent.Equals(LocalConfiguration.CurrentUser.DictInsuranceAgent))))
                    {
                        FormEnabled(true);
                        GetToWorkButton.Enabled = false;
                    }
                    else
                    {
                        FormEnabled(false);
                        GetToWorkButton.Enabled = false;
                    }
                }
                else if (CallCenterSmoThirdLevelOperatorClientModule.IsLoaded())
                {
                    // проверка второй даты 
                    if (AppealToCallCenter.DataPlan2.IsNull)
                    {
                        if (!AppealToCallCenter.DataPlan.IsNull)
                        {
                            // The second-date link label is shown the same way as in the Smo
                            // second-level branch.
                            DataPlan2linkLabel.Visible = true;
                        }
                    }

                    //если статус на регистрации не редактируемое поле, редактируемое, если кнопка получить
                    if (status.Equals(5))
                    {
                        // Status 5 is the Smo third-level waiting status.
                        FormEnabled(false);
                        GetToWorkButton.Enabled = true;
                    }
                    //если тема не ГО СИЧ и ИД ответственного страхового агента ГО СИЧ - не редактируемое поле
                    //если статус не обработано СМО - не редактируемое поле
                    else if (AppealToCallCenter.DateClose.IsNull
                             && (user.Equals(LocalConfiguration.CurrentUser)
                                 || (user.DictInsuranceAgent != null
                                     && LocalConfiguration.CurrentUser.DictInsuranceAgent != null
                                     && user.DictInsuranceAgent.Equals(LocalConfiguration.CurrentUser.DictInsuranceAgent))))
                    {
                        FormEnabled(true);
                        GetToWorkButton.Enabled = false;
                    }
                    else
                    {
                        FormEnabled(false);
                        GetToWorkButton.Enabled = false;
                    }
                }
            }
            
            // блоки отображаются в зависимости от выбранной theme
            if (AppealToCallCenter.AppealType != null)
            {
                // если ГО СИЧ или Страхсалон ИЛИ блок "претензия" -показать, иначе скрыть
                if ((AppealToCallCenter.AppealType.ThemeBitChoice.Value & 2) == 2)
                {
                    
                   // Bit 2 of ThemeBitChoice switches the complaint group on. For example, a value
                   // of 6 (binary 110) enables it, while 5 (binary 101) disables it.
                   ComplaintGroupBox.Enabled = true;
                }
                else
                {
                    ComplaintGroupBox.Enabled = false;
                }
                //подсвечиваем облатсь действия = тема
                ThemeVCLibLinkBox.HiddenFilter = new Criterion(
                    new MathOperator
                    {
                        Sign = "&",
                        Operand1 = new Path(APPEAL_THEME.sichType),
                        Operand2 = new ConstOperand(AppealToCallCenter.AppealType.ThemeBitChoice.Value)
                    },
                    new ConstOperand(AppealToCallCenter.AppealType.ThemeBitChoice.Value));
            }
            else
            {
                // With a type present, the theme picker gets a hidden filter built from sichType
                // bitwise-ANDed with the type's bit value, paired with that same bit value. With
                // type bits 2, themes with sichType 2, 3 or 6 give 2, while 4 gives 0. Without a
                // type, the picker is disabled.
                ThemeVCLibLinkBox.Enabled = false;
            }

            // The base refresh runs after all the read-only, visibility and enabled flags above
            // are set. The callback block, PostRefreshData and the combo pruning all run after it.
            base.RefreshData();

            //Вызов ствердной последоватльности для заполнения атрибутов
            if (!AppealToCallCenter.How.IsNull)
            {
                if (AppealToCallCenter.How.Value.Equals(1))
                {
                    // Only How = 1 lets the callback checkbox drive CallbackPlatform. Any other
                    // non-null How forces it to false and refreshes the checkbox to show that. A
                    // null How leaves both untouched.
                    AppealToCallCenter.CallbackPlatform.Value = POSCheckBox.Checked;
                    POSCheckBox.Enabled = true;
                }
                else
                {
                    AppealToCallCenter.CallbackPlatform.Value = false;
                    POSCheckBox.RefreshData();
                    POSCheckBox.Enabled = false;
                }
            }
            
            // SetComboBoxItems runs last, so it sees the isWriting value computed earlier in this
            // pass.
            PostRefreshData();
            
            //Обновлние значения комбобоксов
            SetComboBoxItems();
        }



        
        
        /// <summary>
        /// Настройка комбобокскоа на форме
        /// </summary>
        protected void SetComboBoxItems()
        {
            // Admin together with Fond second level keeps values 2 and 3 for written answers and
            // removes 0 to 3 otherwise. Admin alone matches none of these branches unless another
            // listed module is loaded, so nothing is removed.
            if (CallCenterAdminClientModule.IsLoaded() &&
                CallCenterFondSecondLevelOperatorClientModule.IsLoaded())
            {
                if (isWriting)
                {
                    SubmitForReviewdbcComboBoxTbl.Items.Remove(0);
                    SubmitForReviewdbcComboBoxTbl.Items.Remove(1);

                }
                else
                {
                    SubmitForReviewdbcComboBoxTbl.Items.Remove(0);
                    SubmitForReviewdbcComboBoxTbl.Items.Remove(1);
                    SubmitForReviewdbcComboBoxTbl.Items.Remove(2);
                    SubmitForReviewdbcComboBoxTbl.Items.Remove(3);
                }
            }
            else if (CallCenterFondSecondLevelOperatorClientModule.IsLoaded())
            {
                // Fond second level without admin always loses values 0 to 3, whatever isWriting
                // is.
                SubmitForReviewdbcComboBoxTbl.Items.Remove(0);
                SubmitForReviewdbcComboBoxTbl.Items.Remove(1);
                SubmitForReviewdbcComboBoxTbl.Items.Remove(2);
                SubmitForReviewdbcComboBoxTbl.Items.Remove(3);
            }
            else if (CallCenterSmoThirdLevelOperatorClientModule.IsLoaded())
            {
                // Smo third level removes the same four values as Fond second level.
                SubmitForReviewdbcComboBoxTbl.Items.Remove(0);
                SubmitForReviewdbcComboBoxTbl.Items.Remove(1);
                SubmitForReviewdbcComboBoxTbl.Items.Remove(2);
                SubmitForReviewdbcComboBoxTbl.Items.Remove(3);
            }
            else if (CallCenterFondFirstLevelOperatorClientModule.IsLoaded())
            {
                // Fond first level removes only value 3.
                SubmitForReviewdbcComboBoxTbl.Items.Remove(3);
            }
            else if (CallCenterSmoFirstLevelOperatorClientModule.IsLoaded())
            {
                // Smo first level removes values 0 and 1.
                SubmitForReviewdbcComboBoxTbl.Items.Remove(0);
                SubmitForReviewdbcComboBoxTbl.Items.Remove(1);
            }
            else if (CallCenterSmoSecondLevelOperatorClientModule.IsLoaded())
            {
                // Smo second level always loses 1 and 2. Value 0 is toggled by isWriting: it is
                // put back from ComboBoxObject for written answers and saved then removed
                // otherwise.
                SubmitForReviewdbcComboBoxTbl.Items.Remove(1);
                SubmitForReviewdbcComboBoxTbl.Items.Remove(2);
                if (isWriting)
                {
                    // The item is re-added only when value 0 is absent and a saved object exists.
                    // Before any non-written refresh has stored it, nothing is added.
                    if (!SubmitForReviewdbcComboBoxTbl.Items.Contains(0))
                    {
                        if (ComboBoxObject != null)
                        {
                            SubmitForReviewdbcComboBoxTbl.Items.Add(ComboBoxObject);
                        }
                    }
                }
                else
                {
                    // The item equal to 0 is saved in ComboBoxObject before it is removed, so
                    // it can be added back when a written answer is chosen again. Remove is passed
                    // the value, not an index, so each Remove call drops the item equal to that
                    // number, if there is one.
                    if (SubmitForReviewdbcComboBoxTbl.Items.Contains(0))
                        ComboBoxObject =
                            SubmitForReviewdbcComboBoxTbl.Items[SubmitForReviewdbcComboBoxTbl.Items.IndexOf(0)];
                    SubmitForReviewdbcComboBoxTbl.Items.Remove(0);
                }
            }

            // Repaints the combo after its items change.
            SubmitForReviewdbcComboBoxTbl.Refresh();
        }


        
        /// <summary>
        /// Редактируемость формы
        /// </summary>
        /// <param name="val">Значение редактируемости</param>
        protected virtual void FormEnabled(bool val)
        {
            // The form-wide ForceReadOnly is the inverse of val, and most controls follow val
            // directly.
            ForceReadOnly = !val;
            DataPlan2linkLabel.Enabled = val;
            FileAddLinkLabel.Enabled = val;
            FileDelLinkLabel.Enabled = val;
            SubmitForReviewdbcComboBoxTbl.Enabled = val;
            GroupBoxZ.Enabled = val;
            if (val && AppealToCallCenter.Matches.Value)
            {
                // When the form is being enabled and Matches is true, the IN group stays disabled;
                // when disabling, it follows val.
                GroupBoxIN.Enabled = false;
            }
            else
            {
                GroupBoxIN.Enabled = val;
            }
            MatchesDbcCheckBox.Enabled = val;
            if (!val)
            {
                // Disabling always turns off save and close/open.
                SaveButton.Enabled = false;
                CloseOrOpenAppealButton.Enabled = false;
            }
            else
            {
                if (AppealToCallCenter.Redirected.IsNull)
                {
                    // Enabling turns them on only when Redirected is null. For a redirected
                    // record, a call with true leaves both buttons as they were.
                    SaveButton.Enabled = true;
                    CloseOrOpenAppealButton.Enabled = true;
                }
            }
        }
        

        /// <summary>
        /// Запись закрывающего статуса обращения
        /// </summary>
        /// <param name="closeButton">Закрыли ли обращение ( решение проблемы )</param>
        protected void SetCloseStatus(bool closeButton)
        {
            //проблемы со стр. СГ не 0, устанавливаем в статус "согласование с фондом"
            if ((AppealToCallCenter.AppealType.ThemeBitChoice.Value & 1) == 1)
            {
                // Bits are tested in the order 1, 2, 4, 8, 16, and the first set bit decides. For
                // example, bits 6 (2 and 4) give status 10 from the bit-2 test, not 7; a value
                // with none of these bits, such as 0 or 32, falls to 6. AppealType must be
                // non-null: SaveButton_Click checks this, and the close path only reaches this
                // after validation has rejected a null type.
                AppealToCallCenter.Status.Value = 6;
            }

            //проблемы со сзз 0 устанавливаем в статус "Ответа не требуется"
            else if ((AppealToCallCenter.AppealType.ThemeBitChoice.Value & 2) == 2)
            {
                AppealToCallCenter.Status.Value = 10;
            }
            //проблемы с фондом 0
            else if ((AppealToCallCenter.AppealType.ThemeBitChoice.Value & 4) == 4)
            {
                AppealToCallCenter.Status.Value = 7;
            }
            //проблемы со страхсалонами 0
            else if ((AppealToCallCenter.AppealType.ThemeBitChoice.Value & 8) == 8)
            {
                // For bit 8, ResultChoice 3 gives 8 and 4 gives 9; any other choice asks the user,
                // and Yes gives 8 while No gives 9.
                if (AppealToCallCenter.ResultChoice.Value.Equals(3) ) // Удовлетворено
                {
                    AppealToCallCenter.Status.Value = 8;
                }
                else if (AppealToCallCenter.ResultChoice.Value.Equals(4) ) // Отказано
                {
                    AppealToCallCenter.Status.Value = 9;
                }
                else if (MessageBox.Show(this, "Заявление удовлетворено?",
                    "Обращение в колл-центр", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes)
                {
                    AppealToCallCenter.Status.Value = 8;
                }
                else
                {
                    AppealToCallCenter.Status.Value = 9;
                }
            }
            //проблемы с АС -Страхового Сектора, жалобы на страхагентов 0
            else if ((AppealToCallCenter.AppealType.ThemeBitChoice.Value & 16) == 16)
            {
                AppealToCallCenter.Status.Value = 7;
            }
            else
            {
                AppealToCallCenter.Status.Value = 6;
            }
            
            //(!) Закрыть обращение 
            if (closeButton && (AppealToCallCenter.DateClose.IsNull))
            {
                // The close date is stamped only from the close path and only when empty. An
                // existing date is never overwritten, and the save path, which passes false, never
                // sets it.
                AppealToCallCenter.DateClose.Value = LocalConfiguration.GetDateTime();
            }
        }
        
        
        /// <summary>
        /// Закрытие обращения
        /// </summary>
        /// <param name="sender">Отправитель вызова</param>
        /// <param name="e">Аргументы вызова</param>
        protected void CloseAppealButton_Click(object sender, EventArgs e)
        {
            //Устанавливаем только три тега обращения 
            AppealToCallCenter.FetchAttributes = new PathsCollection();
            // Only the accepted-appeal link, the status history and the status are requested, and
            // then re-read. The decision below works on the stored status rather than the one
            // being edited.
            AppealToCallCenter.FetchAttributes.Add(APPEAL_TO_CALL_CENTER.siaAcceptedAppeal);
            AppealToCallCenter.FetchAttributes.Add(APPEAL_TO_CALL_CENTER.sicAppealStatusess);
            AppealToCallCenter.FetchAttributes.Add(new Path(APPEAL_TO_CALL_CENTER.sichStatus));
            AppealToCallCenter.Fetch(false);
            
            // получем статус по fetch, без регистрации на вычитку
            int status = (AppealToCallCenter.Status.IsNull) ? 1 : AppealToCallCenter.Status.Value;
            
            //если обращение закрыто и пользователь уже в админском режиме - 
            //просим что он хочет сделать
            if (CallCenterAdminClientModule.IsLoaded() && status.Equals(12))
            {
                //открыть или удалить обращения в колл-центр
                string isMessegeBoxString = string.Empty;
                // A linked accepted appeal changes the confirmation text, because reopening
                // deletes it.
                if (!AppealToCallCenter.AcceptedAppeal.IsNull)
                {
                    isMessegeBoxString = $"Вы уверены что хотите открыть обращение? " +
                                         $"Обращение с идентификатором {AppealToCallCenter.AcceptedAppeal.Value}, " +
                                         $"отправленное в другую орагнизацию, будет удалено";
                }
                else
                {
                    isMessegeBoxString = $"Вы уверены что хотите открыть обращение?";
                }
                
                if (MessageBox.Show(this, isMessegeBoxString,
                        "ВНИМАНИЕ!!! Обращение в колл-центр", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes)
                {
                    if (!AppealToCallCenter.AcceptedAppeal.IsNull)
                    {
                        // The linked appeal is loaded by its id and deleted, then the link is
                        // cleared. The record moves to status 14 and is saved, so the next refresh
                        // treats it as not closed.
                        var accAppeal = PriteTra.Common.BaseObject.GetInstance("ZENDEZO.APPEAL_TO_CALL_CENTER", AppealToCallCenter.AcceptedAppeal.Value);
                        accAppeal.Delete();
                        AppealToCallCenter.AcceptedAppeal.IsNull = true;
                    }
                    CloseOrOpenAppealButton.Text = "Закрыть обращение";
                    AppealToCallCenter.Status.Value = 14;
                    Save();
                }
            }
            //Закрытие обращения
            else
            {
                // Standard validation runs first; the close-only rules below add their errors to
                // the same validationResult, and ShowErrors shows them together.
                DoValidate();
                
                //При закрытии письменного обращения - дата закрытия обязательна для заполнения для СМО
                if (isWriting && AppealToCallCenter.DateClose.IsNull)
                {
                    // The close date is required for a written appeal only when none of the Smo
                    // modules and not the admin module is loaded. For example, a Fond first-level
                    // user closing a written appeal with no date gets this error.
                    if (!(CallCenterSmoFirstLevelOperatorClientModule.IsLoaded() ||
                         CallCenterSmoSecondLevelOperatorClientModule.IsLoaded() ||
                         CallCenterSmoThirdLevelOperatorClientModule.IsLoaded() ||
                          CallCenterAdminClientModule.IsLoaded())) //Обязательное заполнение даты ответа при ответе письменого обращения - ( для СМАО )
                    {
                        validationResult[AppealToCallCenter, nameof(AppealToCallCenter.DateClose)] = "Обязательное поле при закрытии письменного обращения";
                    }
                }
                if (AppealToCallCenter.Text.IsNull||String.IsNullOrEmpty(AppealToCallCenter.Text.Value))
                {
                    // The text must be non-null and non-empty; an empty string fails the same as
                    // null.
                    validationResult[AppealToCallCenter, nameof(AppealToCallCenter.Text)] = "Обязательное поле при закрытии обращение";
                }
                if (AppealToCallCenter.Result.IsNull || String.IsNullOrEmpty(AppealToCallCenter.Result.Value))
                {
                    validationResult[AppealToCallCenter, nameof(AppealToCallCenter.Result)] = "Обязательное поле при закрытии обращение";
                }
                if (AppealToCallCenter.ResultChoice.IsNull)
                {
                    validationResult[AppealToCallCenter, nameof(AppealToCallCenter.ResultChoice)] = "Обязательное поле при закрытии обращение";
                }
                
                if (AppealToCallCenter.AppealType == null)
                {
                    // A missing appeal type is reported against the Zh_d field, since the
                    // complaint check below cannot run without one.
                    validationResult[AppealToCallCenter, nameof(AppealToCallCenter.Zh_d)] = "Обязательное поле при закрытии обращения";
                }
                //Если жалоба - должны проверять на жд
                else if (((AppealToCallCenter.AppealType.ThemeBitChoice.Value & 2) == 2) &&
                         AppealToCallCenter.Zh_d.IsNull )
                {
                    // Zh_d is required only when the type has the complaint bit 2.
                    validationResult[AppealToCallCenter, nameof(AppealToCallCenter.Zh_d)] = "Обязательное поле при закрытии обращения";
                }

                // Errors are shown before the confirmation; any error skips the confirmation
                // dialog entirely.
                base.ShowErrors();
                
                //закрыть обращение
                if (validationResult.Count == 0 &&
                    MessageBox.Show(this, "Вы уверены что хотите закрыть обращение?",
                        "Обращение в колл-центр", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes)
                {
                    //если статус == 6-10 -> ничего не менять
                    if (CallCenterAdminClientModule.IsLoaded())
                    {
                        // Admin path: unless the fetched status is already 6 to 10, the
                        // theme-based status is set and saved first, ignoring that save's result,
                        // then the status is overwritten with 12 and saved again. For example,
                        // status 3 with bit 4 saves 7 and then 12, while status 8 goes straight to
                        // 12.
                        if (!status.Equals(6) &&
                            !status.Equals(7) &&
                            !status.Equals(8) &&
                            !status.Equals(9) &&
                            !status.Equals(10))
                        {
                            SetCloseStatus(true);
                            DoSave();
                        }
                        
                        //ставим обращение на закрытие
                        AppealToCallCenter.Status.Value = 12;
                        
                        //(!) Закрыть обращение 
                        if (AppealToCallCenter.DateClose.IsNull)
                        {
                            // This stamps the date if it is still empty; in the first branch
                            // SetCloseStatus may already have set it.
                            AppealToCallCenter.DateClose.Value = LocalConfiguration.GetDateTime();
                        }
                        
                        //сохранение данных и запрет редактирования
                        if (DoSave())
                        {
                            // The form stays editable if the final save fails.
                            FormEnabled(false);
                            GetToWorkButton.Enabled = false;
                            ForceReadOnly = true;
                            base.DoRefresh();
                        }
                    }
                    else
                    {
                        // Non-admin path: the status comes only from the theme bits, never 12, and
                        // the close date is stamped by SetCloseStatus.
                        SetCloseStatus(true);
                        
                        //сохранение данных и запрет редактирования
                        if (DoSave())
                        {
                            FormEnabled(false);
                            ForceReadOnly = true;
                            base.DoRefresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Записывает с заглавнйо буквы текст в многострочных и однострочных полях
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Аргументы события</param>
        protected void TextBox_TextChanged(object sender, EventArgs e)
        {
            // The sender must be a TextBox. Only the first character is uppercased, and the caret
            // and selection are restored afterwards. Writing SelectedText raises TextChanged
            // again, but that call finds an uppercase first character and stops. For example,
            // "abc" becomes "Abc", while "1abc" is left unchanged.
            TextBox textBox = (TextBox)sender;
            if (textBox.Text.Length > 0)
            {
                string str = textBox.Text.Substring(0, 1);
                if (str != str.ToUpper())
                {
                    int start = textBox.SelectionStart;
                    int length = textBox.SelectionLength;
                    textBox.SelectionStart = 0;
                    textBox.SelectionLength = 1;
                    textBox.SelectedText = str.ToUpper();
                    textBox.SelectionStart = start;
                    textBox.SelectionLength = length;
                }
            }
        }

        
        /// <summary>
        /// Сохранить данные
        /// </summary>
        /// <param name="sender">Отправитель вызова</param>
        /// <param name="e">Аргументы вызова</param>
        protected void SaveButton_Click(object sender, EventArgs e)
        {
            // The status is recomputed from the theme bits only when ResultChoice was edited and a
            // type exists. Passing false means saving never stamps the close date.
            if (AppealToCallCenter.ResultChoice.WasEdited && AppealToCallCenter.AppealType != null)
                SetCloseStatus(false);

            
            if (!DoSave())
            {
                // The button shows the save outcome, and timer1_Tick restores its caption and
                // colour on the next tick.
                SaveButton.BackColor = Color.IndianRed;
                SaveButton.Text = "Ошибка";
                timer1.Start();
            }
            else
            {
                SaveButton.BackColor = Color.Transparent;
                SaveButton.Text = "Сохранено";
                timer1.Start();
            }
        }

        protected void timer1_Tick(object sender, EventArgs e)
        {
            // Resets the caption and colour and stops the timer so that it fires only once per
            // save.
            SaveButton.Text = "Сохранить";
            SaveButton.BackColor = Color.Transparent;
            timer1.Stop();
        }

        /// <summary>
        /// Если указали что отказываем в ответе yes/no - не редактируемое поле
        /// </summary>
        /// <param name="sender">Отправитель вызова</param>
        /// <param name="e">Аргументы вызова</param>
        protected void PR_OUTdbcComboBoxTbl_OnEdited(object sender, EventArgs e)
        {
            if (!AppealToCallCenter.PR_OUT.IsNull)
            {
                // The cross date controls follow PR_OUT whenever it is edited.
                DT_CROSSiszlDateTimeBox.Visible = true;
                DT_CROSSlabel.Visible = true;
            }
            else
            {
                // Clearing PR_OUT hides the cross date controls and also clears the stored cross
                // date, so no hidden value stays on the record.
                DT_CROSSiszlDateTimeBox.Visible = false;
                DT_CROSSlabel.Visible = false;
                AppealToCallCenter.DATE_TIME_CROSS.IsNull = true;
            }
        }
        
        //при обновлении данных в МО - обновление данных в теме
        protected void ThemeVCLibLinkBox_OnEdited(object sender, EventArgs e)
        {
            if (AppealToCallCenter.Theme != null)
            {
                // The informed flag is copied from the chosen theme and its control is refreshed;
                // clearing the theme leaves the flag unchanged.
                AppealToCallCenter.InformedBox.Value = (AppealToCallCenter.Theme.InfoBox.Value);
                InformedBox.RefreshData();
            }
        }


        
    }
}
