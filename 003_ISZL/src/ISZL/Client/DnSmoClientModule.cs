/*
 * Registers the dispensary-observation ("ДН") list commands for a client running as an insurance
 * organisation (SMO). InitializeModule acts only when the local organisation is an SMO and neither
 * the Fond nor the Doctor DN module is loaded; otherwise it shows a message or does nothing. It
 * adds the root "Состоящие на ДН" list, plus an oncology list, only when that command is absent.
 * It then always adds planned visits, the current-year intake and removal lists, informing and
 * facts. Each list is a StandardListFormParameters with a hidden Criteria filter, wrapped in an
 * open-list command and added to the "Диспансерное наблюдение" collection.
 */
using System.Collections;
using System.Windows.Forms;
using PriteTra.Client.ClientModules;
using PriteTra.Client.Search;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.DataAccess.Entities;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using ISZL.Entities;
using VCLib.Client;
using VCLib.Client.Search;
using VCLib.Common;
using static PriteTra.Client.ClientModules.ClientModulesProcessor;
using OncologyClientModule = RENNEDOR.Client.OncologyClientModule;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons; // not the platform's PriteTra.Common.UI ones

namespace ISZL.Client
{
    /// <summary>
    /// Client module that builds the SMO-side DN menu once at module initialisation; it keeps no
    /// per-instance state.
    /// </summary>
    class DnSmoClientModule : ClientModuleBase
    {
        /// <summary>
        /// Контекст
        /// </summary>
        public const string Context = "dn";

        /// <summary>
        /// Ключ модуля клиента
        /// </summary>
        public static ComponentKey Key = new ComponentKey("ISZL", "DnSmoClientModule");

        /// <summary>
        /// Lets other modules check whether this one is loaded, by looking up its Key through the
        /// statically imported IsModuleLoaded.
        /// </summary>
        public static bool IsLoaded() => IsModuleLoaded(Key);

        /// <summary>
        /// См. <see cref="ClientModuleBase"/>
        /// </summary>
        public override void InitializeModule(CommandCollection commands, Hashtable features)
        {
            // When the organisation is not an SMO, the method returns without adding commands or
            // showing any message.
            if (LocalConfiguration.Organization is SMO smo)
            {
                // The SMO lists are added only when neither the Fond nor the Doctor DN module is
                // loaded; if either one is, the else branch at the end shows a notice instead.
                if (!DnFondClientModule.IsLoaded() && !DnDoctorClientModule.IsLoaded())
                {
                    CommandCollection dnCommands = commands.GetCollection("Диспансерное наблюдение");
                    // The root list and the oncology list are built only when no command with this
                    // caption exists yet, so running this again does not duplicate them.
                    RootCommand rootCmd = dnCommands.FindByName("Состоящие на ДН") as RootCommand;
                    // The param variable is reused for every list below; each block assigns a
                    // fresh instance before filling it.
                    StandardListFormParameters param = null;
                    if (rootCmd == null)
                    {
                        param = new StandardListFormParameters();
                        param.Caption = "Состоящие на ДН";
                        param.Entity = DN_ITEM.Entity.Name;
                        param.MultiSelect = true;
                        param.StyleType = "COLOR_TYPE";
                        param.Context = Context;

                        Criteria dnFilter = new Criteria();
                        // The two criteria keep only items that have an insured person and have no
                        // DATE_OUT yet, meaning observation is still open.
                        dnFilter.Add(new Criterion(new Path(DN_ITEM.sipInsured), new ConstOperand(null), CriterionOperator.OP_IS_NOT_NULL));
                        dnFilter.Add(new Criterion(new Path(DN_ITEM.siaDATE_OUT), new ConstOperand(null), CriterionOperator.OP_IS_NULL));

                        // Только пациенты, где данная СМО является страховой

                        SMO smo1 = LocalConfiguration.Organization as SMO;
                        // Inside the SMO branch this cast succeeds, so the policy-based filter is
                        // the one added here.
                        if (smo1 != null)
                        {
                            // The path runs item → insured → actual policy record → SMO and is
                            // compared with the organisation's ID value, so the list shows only
                            // people whose current policy is with this SMO.
                            Path insuredFilterExpression = new Path(DN_ITEM.sipInsured, INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo);
                            dnFilter.Add(new Criterion(insuredFilterExpression, new ConstOperand(smo1.OrganizationID.Value)));
                        }
                        else
                        {
                            MO mo = LocalConfiguration.Organization as MO;
                            if (mo != null)
                            {
                                Path insuredFilterExpression = new Path(DN_ITEM.sipInsured, INSURED.sipActualMoAttachment, MO_ATTACHMENT.sipMo);
                                dnFilter.Add(new Criterion(insuredFilterExpression, new ConstOperand(mo.OrganizationID.Value)));
                            }
                        }


                        param.HiddenFilterLexem = dnFilter;
                        // The hidden filter is attached before the command is created, so the user
                        // cannot remove it in the list form.
                        rootCmd = RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(param));
                        dnCommands.Add(rootCmd);


                        // Состоящие по онкозаболеваниям
                        if (OncologyClientModule.IsLoaded)
                        {
                            Criteria dnOncologyList = new Criteria();
                            // Unlike the root list, this one compares the SMO path with the
                            // organisation object itself through BaseObjectOperand, and it also
                            // requires an empty date of death.
                            dnOncologyList.Add(new Criterion(new Path(DN_ITEM.sipInsured, INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo), new BaseObjectOperand(LocalConfiguration.Organization)));
                            dnOncologyList.Add(new Criterion(new Path(DN_ITEM.sipInsured, INSURED.siaDateDeath), new ConstOperand(null)));

                            // This Or group matches a dispensary diagnosis code that starts with
                            // "C" or "D0"; for example "C50.1" and "D05" match, while "D10" does
                            // not.
                            Criteria dsDisp = new Criteria(ConditionType.Or);
                            dsDisp.Add(new Criterion(new Path(DN_ITEM.sipDS_DISP, MKB.siaMCBCode), new ConstOperand("C%"), CriterionOperator.OP_LIKE));
                            dsDisp.Add(new Criterion(new Path(DN_ITEM.sipDS_DISP, MKB.siaMCBCode), new ConstOperand("D0%"), CriterionOperator.OP_LIKE));

                            dnOncologyList.Add(dsDisp);

                            StandardListFormParameters dnOncologyListParam = new StandardListFormParameters();
                            dnOncologyListParam.Caption = "ДН по онкодиагнозам";
                            dnOncologyListParam.Entity = DN_ITEM.Entity.Name;
                            dnOncologyListParam.MultiSelect = true;
                            dnOncologyListParam.Context = Context;
                            dnOncologyListParam.HiddenFilterLexem = dnOncologyList;
                            dnCommands.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(dnOncologyListParam)));
                        }
                    }

                    // The planned-visits command goes into the sub-collection fetched by the same
                    // caption as the root list, not directly into dnCommands.
                    CommandCollection listDnCommands = dnCommands.GetCollection("Состоящие на ДН");

                    param = new StandardListFormParameters();
                    // Only the date part is kept, so the comparison with DATE_OUT below uses today
                    // at midnight and not the current time.
                    var nowToday = LocalConfiguration.GetDateTime().Date;

                    param.Caption = "Запланированные посещения";
                    param.Entity = DN_PRESENCE.Entity.Name;
                    param.MultiSelect = true;
                    param.Context = Context;
                    param.StyleType = "COLOR_TYPE";

                    // Только пациенты которых нет в отделении (или дата выписки из отделения больше сегодняшнего дня + дополнительные условия)
                    Criteria hiddenFilterLexem = new Criteria();
                    hiddenFilterLexem.Add(new Criterion(new Path(DN_PRESENCE.sipDnItem, DN_ITEM.sipInsured, INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo)
                        , new BaseObjectOperand(LocalConfiguration.Organization)));

                    // The Or group keeps visits whose DN item has no DATE_OUT or a DATE_OUT later
                    // than today; an item closing tomorrow stays, one closing today drops out.
                    Criteria dateWithExpressionFilter = new Criteria(ConditionType.Or);
                    dateWithExpressionFilter.Add(new Criterion(new Path(DN_PRESENCE.sipDnItem, DN_ITEM.siaDATE_OUT), new ConstOperand(null)));
                    dateWithExpressionFilter.Add(new Criterion(new Path(DN_PRESENCE.sipDnItem, DN_ITEM.siaDATE_OUT), new ConstOperand(nowToday), CriterionOperator.OP_GT));
                    hiddenFilterLexem.Add(dateWithExpressionFilter);

                    // Visits of insured people with a recorded date of death are excluded.
                    hiddenFilterLexem.Add(new Criterion(new Path(DN_PRESENCE.sipDnItem, DN_ITEM.sipInsured, INSURED.siaDateDeath), new ConstOperand(null)));

                    param.HiddenFilterLexem = hiddenFilterLexem;
                    listDnCommands.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(param)));

                    param = new StandardListFormParameters();
                    param.Caption = "Поставленные на ДН в текущем году";
                    param.Entity = DN_ITEM.Entity.Name;
                    param.MultiSelect = true;
                    param.Context = Context;
                    hiddenFilterLexem = new Criteria();
                    hiddenFilterLexem.Add(new Criterion(new Path(DN_ITEM.sipInsured, INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo)
                        , new BaseObjectOperand(LocalConfiguration.Organization)));
                    // DatePart with "Year" pulls the year from DATE_IN and compares it with the
                    // current year, so only items opened this calendar year are listed.
                    hiddenFilterLexem.Add(new Criterion(new DatePart(new LexemList { new ConstOperand("Year"), new Path(DN_ITEM.siaDATE_IN) })
                        , new ConstOperand(nowToday.Year)));
                    hiddenFilterLexem.Add(new Criterion(new Path(DN_ITEM.sipInsured, INSURED.siaDateDeath), new ConstOperand(null)));

                    param.HiddenFilterLexem = hiddenFilterLexem;
                    dnCommands.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(param)));
                    
                    param = new StandardListFormParameters();
                    param.Caption = "Снятые с ДН в текущем году";
                    param.Entity = DN_ITEM.Entity.Name;
                    param.MultiSelect = true;
                    param.Context = Context;
                    // This filter is built with an explicit And; its three criteria must all hold.
                    hiddenFilterLexem = new Criteria(ConditionType.And);
                    hiddenFilterLexem.Add(new Criterion(new Path(DN_ITEM.sipInsured, INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo)
                        , new BaseObjectOperand(LocalConfiguration.Organization)));
                    // Same year test as above but on DATE_OUT, so an item that has no DATE_OUT
                    // never matches and only items closed this year appear.
                    hiddenFilterLexem.Add(new Criterion(new DatePart(new LexemList { new ConstOperand("Year"), new Path(DN_ITEM.siaDATE_OUT) })
                        , new ConstOperand(nowToday.Year)));
                    hiddenFilterLexem.Add(new Criterion(new Path(DN_ITEM.sipInsured, INSURED.siaDateDeath), new ConstOperand(null)));
                    param.HiddenFilterLexem = hiddenFilterLexem;
                    dnCommands.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(param)));

                    param = new StandardListFormParameters();
                    param.Caption = "Информирование";
                    param.Entity = DN_INFO.Entity.Name;
                    param.MultiSelect = true;
                    param.Context = Context;
                    hiddenFilterLexem = new Criteria();
                    // Informing records link to the insured directly rather than through a DN
                    // item, so the SMO path starts at DN_INFO.sipInsured.
                    hiddenFilterLexem.Add(new Criterion(new Path(DN_INFO.sipInsured, INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo), new BaseObjectOperand(LocalConfiguration.Organization)));
                    hiddenFilterLexem.Add(new Criterion(new Path(DN_INFO.sipInsured, INSURED.siaDateDeath), new ConstOperand(null)));


                    param.HiddenFilterLexem = hiddenFilterLexem;
                    dnCommands.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(param)));

                    param = new StandardListFormParameters();
                    param.Caption = "Факты";
                    param.Entity = DN_FACT.Entity.Name;
                    param.MultiSelect = true;
                    param.Context = Context;
                    // A fact is shown when either its DN item's insured or its own insured
                    // currently holds a policy with this SMO. This list has no date-of-death
                    // filter.
                    Criteria hiddenFilterLexem1 = new Criteria(ConditionType.Or);
                    hiddenFilterLexem1.Add(new Criterion(new Path(DN_FACT.sipDnItem, DN_ITEM.sipInsured, INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo), new BaseObjectOperand(LocalConfiguration.Organization)));
                    hiddenFilterLexem1.Add(new Criterion(new Path(DN_FACT.sipInsured, INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo), new BaseObjectOperand(LocalConfiguration.Organization)));

                    // The Or group is the entire hidden filter here, with no outer And wrapping
                    // it.
                    param.HiddenFilterLexem = hiddenFilterLexem1;
                    dnCommands.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(param)));

                } 
                else
                {
                    // Shown when another DN module is loaded; in that case no SMO commands are
                    // added at all.
                    MessageBox.Show("Папка профмероприятий не доступна!", "DnSmoClientModule", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            } 
        }
    }
}
