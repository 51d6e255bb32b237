/*
 * Adds list-opening commands to the client's command tree when the module initializes, but only if
 * neither DnSmoClientModule nor DnDoctorClientModule reports itself loaded; otherwise it shows an
 * information message and adds nothing. Each command wraps a StandardListFormParameters object
 * (caption, entity, the "dn" context, mostly multi-select) whose HiddenFilterLexem is a criteria
 * tree built here. Two lists go under "Справочники", the rest under "Диспансерное наблюдение", and
 * one under its "Состоящие на ДН" sub-collection. The registry list and its oncology variant are
 * created only when the group has no command of that name yet. The organization type in
 * LocalConfiguration narrows the registry filter and decides whether "Реестр ДН" appears.
 */
using PriteTra.Client.ClientModules;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using PriteTra.Processes;
using PriteTra.Common.UI;
using PriteTra.Common.Extensions;

using ISZL.Entities;

using ZENDEZO.Client;

using VCLib.Client;
using VCLib.Common;

using System.Windows.Forms;
using System;

using Window = PriteTra.Processes.UI.Abstract.IWindow;
using OncologyClientModule = RENNEDOR.Client.OncologyClientModule;
using System.Data;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons; // not the platform's PriteTra.Common.UI ones

namespace ISZL.Client
{
    class DnFondClientModule : ClientModuleBase
    {
        /// <summary>
        /// Identifies this module to ClientModulesProcessor; IsLoaded checks it.
        /// </summary>
        public static ComponentKey Key = new ComponentKey("ISZL", "DnFondClientModule");
        /// <summary>
        /// Passed as Context to every list form built below.
        /// </summary>
        public const string Context = "dn";
       
        /// <summary>
        /// Asks ClientModulesProcessor whether the module registered under Key is loaded, the same
        /// check this module runs on its two sibling modules.
        /// </summary>
        public static bool IsLoaded()
        {
            return ClientModulesProcessor.IsModuleLoaded(Key);
        }

        public override void InitializeModule(CommandCollection commands, System.Collections.Hashtable features)
        {
            // The whole menu is built only when both sibling modules are absent; if either one is
            // loaded, no command from this module is added.
            if (!DnSmoClientModule.IsLoaded() && !DnDoctorClientModule.IsLoaded())
            {
                CommandCollection collection = commands.GetCollection("Справочники");
                collection.Add(RootCommand.CreateForAction(
                            ProcessCommand.CreateOpenListCommand(new StandardListFormParameters()
                            {
                                Caption = "Периодичность диспансерных осмотров",
                                Entity = DN_PERIODICITY.Key
                            }
                    )));

                // Multi-select list of MKB_NAMED_RANGE rows, limited by a hidden filter to rows
                // whose siaName equals the constant "Подлежащие ДН".
                collection.Add(RootCommand.CreateForAction(
                            ProcessCommand.CreateOpenListCommand(new StandardListFormParameters()
                            {
                                MultiSelect = true,

                                Caption = "Список МКБ, подлежащих ДН",
                                Entity = MKB_NAMED_RANGE.Key,
                                HiddenFilterLexem = new Criterion(MKB_NAMED_RANGE.siaName, new ConstOperand("Подлежащие ДН")),
                                Context = DnFondClientModule.Context
                            }
                    )));

                CommandCollection groupCommands = commands.GetCollection("Диспансерное наблюдение");

                // The "as RootCommand" cast turns a found command of another type into null, so
                // such a match counts as no match and new commands are added.
                Command registryCommand = groupCommands.FindByName("Состоящие на ДН") as RootCommand;

                StandardListFormParameters p = null;
                // The registry list and the oncology list are created only here, so a registry
                // command that already exists is left untouched and gets no oncology companion.
                if (registryCommand == null)
                {
                    p = new StandardListFormParameters()
                    {
                        Caption = "Состоящие на ДН",
                        Entity = DN_ITEM.Key,
                        Context = DnFondClientModule.Context,
                        MultiSelect = true,
                        StyleType = DN_ITEM.KeyStyleType
                    };

                    // Both conditions must hold: sipInsured is set and siaDATE_OUT is empty, so
                    // only open records show.
                    Criteria criteria0 = new Criteria(ConditionType.And);
                    criteria0.Add(new Criterion(new Path(DN_ITEM.sipInsured), new ConstOperand(null), CriterionOperator.IsNotNull));
                    criteria0.Add(new Criterion(new Path(DN_ITEM.siaDATE_OUT), new ConstOperand(null), CriterionOperator.IsNull));
                    // вывод только застрахованных тех организаций, в которых пользователь имеет право
                    var smo = LocalConfiguration.Organization as SMO;
                    // An SMO organization limits the list to insured whose actual policy record
                    // points to its OrganizationID; an MO limits it by actual attachment; any
                    // other organization type adds no limit here.
                    if (smo != null)
                    {
                        var paths0SMO = new Path(DN_ITEM.sipInsured, INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo);
                        criteria0.Add(new Criterion(paths0SMO, new ConstOperand(smo.OrganizationID.Value)));
                    }
                    else
                    {
                        var mo = LocalConfiguration.Organization as MO;
                        if (mo != null)
                        {
                            var paths0MO = new Path(DN_ITEM.sipInsured, INSURED.sipActualMoAttachment, MO_ATTACHMENT.sipMo);
                            criteria0.Add(new Criterion(paths0MO, new ConstOperand(mo.OrganizationID.Value)));
                        }
                    }
                    p.HiddenFilterLexem = criteria0;

                    // registryCommand is reassigned to the new command; its earlier lookup result
                    // is no longer needed.
                    registryCommand = RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(p));

                    groupCommands.Add(registryCommand);




                    // criteria1 nests all of criteria0, including the organization limit, so the
                    // oncology list is always a subset of the registry list.
                    Criteria criteria1 = new Criteria();
                    criteria1.Add(criteria0);

                    if (OncologyClientModule.IsLoaded)
                    {
                        // Either Like pattern suffices: an MKB code starting with "C" or with "D0"
                        // matches. For example "C50.1" and "D05" match, "D10" does not.
                        Criteria criteria3 = new Criteria(ConditionType.Or);
                        criteria3.Add(new Criterion(new Path(DN_ITEM.sipDS_DISP, MKB.siaMCBCode), new ConstOperand("C%"), CriterionOperator.Like));
                        criteria3.Add(new Criterion(new Path(DN_ITEM.sipDS_DISP, MKB.siaMCBCode), new ConstOperand("D0%"), CriterionOperator.Like));

                        criteria1.Add(criteria3);

                        registryCommand = RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(new StandardListFormParameters()
                                            {
                                                Caption = "ДН по онкодиагнозам",
                                                Entity = DN_ITEM.Key,
                                                MultiSelect = true,
                                                Context = DnFondClientModule.Context,
                                                HiddenFilterLexem = criteria1
                                            }
                                ));
                        groupCommands.Add(registryCommand);

                    }
                }

                // The planned-visits list goes into the "Состоящие на ДН" sub-collection on every
                // run, whether or not the registry command was created just now.
                CommandCollection sitCommands = groupCommands.GetCollection("Состоящие на ДН");
                p = new StandardListFormParameters();
                // curDate is today's date without time; it is shared by the visits filter and by
                // both current-year filters.
                DateTime curDate = LocalConfiguration.GetDateTime().Date;
                p.Caption = "Запланированные посещения";
                p.Entity = DN_PRESENCE.Key;
                p.MultiSelect = true;
                p.Context = DnFondClientModule.Context;
                p.StyleType = DN_PRESENCE.KeyStyleType;


                Criteria criteriaDS_PRESENCE = new Criteria();

                // Keeps visits whose DN_ITEM has no siaDATE_OUT or one strictly after today;
                // because the operator is More, an item closed today is excluded.
                Criteria criteriaDS_PRESENCE0 = new Criteria(ConditionType.Or);
                criteriaDS_PRESENCE0.Add(new Criterion(new Path(DN_PRESENCE.sipDnItem, DN_ITEM.siaDATE_OUT), new ConstOperand(null)));
                criteriaDS_PRESENCE0.Add(new Criterion(new Path(DN_PRESENCE.sipDnItem, DN_ITEM.siaDATE_OUT), new ConstOperand(curDate), CriterionOperator.More));
                criteriaDS_PRESENCE.Add(criteriaDS_PRESENCE0);

                // Second group: the insured equals the BaseObjectOperand for INSURED.Key, or
                // siaDateDeath is empty. The same pair recurs in every later list that has a
                // filter on the insured.
                Criteria criteriaDS_PRESENCE1 = new Criteria(ConditionType.Or);
                criteriaDS_PRESENCE1.Add(new Criterion(new Path(DN_PRESENCE.sipDnItem, DN_ITEM.sipInsured), new BaseObjectOperand(INSURED.Key)));
                criteriaDS_PRESENCE1.Add(new Criterion(new Path(DN_PRESENCE.sipDnItem, DN_ITEM.sipInsured, INSURED.siaDateDeath), new ConstOperand(null)));
                criteriaDS_PRESENCE.Add(criteriaDS_PRESENCE1);

                p.HiddenFilterLexem = criteriaDS_PRESENCE;

                sitCommands.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(p)));

                p = new StandardListFormParameters();
                p.Caption = "Поставленные на ДН в текущем году";
                p.Entity = DN_ITEM.Key;
                p.MultiSelect = true;
                p.Context = DnFondClientModule.Context;
                p.StyleType = DN_ITEM.KeyStyleType;


                Criteria criteriaDS_ITEM = new Criteria();
                // The year part of siaDATE_IN must equal the current year taken from curDate.
                criteriaDS_ITEM.Add(new Criterion(new DatePart(new LexemList { new ConstOperand("Year"), new Path(DN_ITEM.siaDATE_IN) }), new ConstOperand(curDate.Year)));

                Criteria criteriaDS_ITEM1 = new Criteria(ConditionType.Or);
                criteriaDS_ITEM1.Add(new Criterion(new Path(DN_ITEM.sipInsured), new BaseObjectOperand(INSURED.Key)));
                criteriaDS_ITEM1.Add(new Criterion(new Path(DN_ITEM.sipInsured, INSURED.siaDateDeath), new ConstOperand(null)));
                criteriaDS_ITEM.Add(criteriaDS_ITEM1);

                p.HiddenFilterLexem = criteriaDS_ITEM;

                groupCommands.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(p)));

                p = new StandardListFormParameters();
                p.Caption = "Снятые с ДН в текущем году";
                p.Entity = DN_ITEM.Key;
                p.MultiSelect = true;
                p.Context = DnFondClientModule.Context;
                p.StyleType = DN_ITEM.KeyStyleType;


                // Fresh Criteria objects are created instead of clearing the old ones, because the
                // previous list's parameters still hold those instances and would change with
                // them.
                criteriaDS_ITEM = new Criteria();
                // Same as the entry-year list, but on siaDATE_OUT, so it shows items closed during
                // the current year.
                criteriaDS_ITEM.Add(new Criterion(new DatePart(new LexemList { new ConstOperand("Year"), new Path(DN_ITEM.siaDATE_OUT) }), new ConstOperand(curDate.Year)));

                criteriaDS_ITEM1 = new Criteria(ConditionType.Or);
                criteriaDS_ITEM1.Add(new Criterion(new Path(DN_ITEM.sipInsured), new BaseObjectOperand(INSURED.Key)));
                criteriaDS_ITEM1.Add(new Criterion(new Path(DN_ITEM.sipInsured, INSURED.siaDateDeath), new ConstOperand(null)));
                criteriaDS_ITEM.Add(criteriaDS_ITEM1);

                p.HiddenFilterLexem = criteriaDS_ITEM;

                groupCommands.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(p)));

                // Only a FOND organization gets "Реестр ДН", and that list sets no
                // HiddenFilterLexem here.
                if (LocalConfiguration.Organization is FOND)
                {
                    p = new StandardListFormParameters();
                    p.Caption = "Реестр ДН";
                    p.Entity = DN_ITEM.Key;
                    p.MultiSelect = true;
                    p.Context = DnFondClientModule.Context;
                    p.StyleType = DN_ITEM.KeyStyleType;

                    groupCommands.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(p)));
                }

                // The information list on DN_INFO uses only the insured/death pair as its filter
                // and sets no StyleType.
                StandardListFormParameters infoP = new StandardListFormParameters();
                infoP.Caption = "Информирование";
                infoP.Entity = DN_INFO.Key;
                infoP.MultiSelect = true;
                infoP.Context = DnFondClientModule.Context;

                Criteria criteriaDN_INFO = new Criteria(ConditionType.Or);
                criteriaDN_INFO.Add(new Criterion(new Path(DN_INFO.sipInsured), new BaseObjectOperand(INSURED.Key)));
                criteriaDN_INFO.Add(new Criterion(new Path(DN_INFO.sipInsured, INSURED.siaDateDeath), new ConstOperand(null)));
                infoP.HiddenFilterLexem = criteriaDN_INFO;

                groupCommands.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(infoP)));

                // "Факты" sets neither a hidden filter nor a StyleType.
                StandardListFormParameters factsP = new StandardListFormParameters();
                factsP.Caption = "Факты";
                factsP.Entity = DN_FACT.Key;
                factsP.MultiSelect = true;
                factsP.Context = DnFondClientModule.Context;
                groupCommands.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(factsP)));
            }
            else
            {
                // The message box caption is the runtime type name of this module.
                System.Windows.Forms.MessageBox.Show("Папка диспансерных наблюдений не доступна!", this.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
