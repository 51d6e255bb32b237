/*
 * Builds the doctor's dispensary-observation folders when the client module starts.
 * InitializeModule first requires the user to have an MO and reads the manual-adding feature flag.
 * Then, when the current organization is an MO and neither the fund nor the SMO dispensary module
 * is loaded, it adds open-list commands for the DN_ITEM, DN_PRESENCE, DN_INFO and DN_FACT
 * entities, each with a hidden filter. Two private helpers supply shared filter pieces: one
 * selects facts by MO code or by the patient's attachment, and one matches items by MO_IN or by
 * the user's own organization.
 */
using System;
using System.Collections;
using PriteTra.Client.ClientModules;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using ISZL.Entities;
using ZENDEZO.Client;
using VCLib.Client;
using VCLib.Common;

namespace ISZL.Client
{
    /// <summary>
    /// Модуль диспансерного наблюдения для врача.
    /// </summary>
    internal class DnDoctorClientModule : ClientModuleBase
    {
        /// <summary>
        /// Context passed to every list form created here, except the "Состоящие на ДН" list when
        /// ManualAddition is set, which uses "manual_addition" instead.
        /// </summary>
        public const string Context = "dndoctor";
        /// <summary>
        /// Identity this module is registered under, so IsLoaded can ask the module processor about
        /// it.
        /// </summary>
        public static ComponentKey Key = new ComponentKey("ISZL", "DnDoctorClientModule");
        /// <summary>
        /// Static and shared by all code in the process. InitializeModule only ever sets it to
        /// true, never back to false, and it is read before the context of the "Состоящие на ДН"
        /// list is chosen.
        /// </summary>
        public static bool ManualAddition = false;

        /// <summary>
        /// Проверка загрузки модуля
        /// </summary>
        public static bool IsLoaded()
        {
            // Other modules can call this to make their folders depend on whether this module is
            // present.
            return ClientModulesProcessor.IsModuleLoaded(Key);
        }

        public override void InitializeModule(CommandCollection commands, Hashtable features)
        {
            // Throws before any command is added, so a user with no MO gets no folders and module
            // start-up fails.
            if (LocalConfiguration.Mo == null)
            {
                throw new Exception("Не заполнена организация МО у пользователя.");
            }

            // Only the presence of the key counts; any non-null value, even false, turns manual
            // addition on.
            if (features["ManualDnItemAndPresencesAdding"] != null)
            {
                ManualAddition = true;
            }

            // For any other organization type the method adds nothing and shows no message.
            if (LocalConfiguration.Organization is MO)
            {
                // These folders are kept apart from the fund and SMO dispensary modules; if either
                // of them is loaded, the message in the else branch is shown instead.
                if (!DnFondClientModule.IsLoaded() && !DnSmoClientModule.IsLoaded())
                {
                    CommandCollection commandCollection = commands.GetCollection("Диспансерное наблюдение");
                    // The result goes through an "as" cast, so a same-named command that is not a
                    // RootCommand yields null, and a new folder is then created next to it.
                    RootCommand dnItemsCommand = commandCollection.FindByName("Состоящие на ДН") as RootCommand;
                    // Создание папки "Состоящие на ДН", если ее нет
                    if (dnItemsCommand == null)
                    {
                        // The context is picked here, after ManualAddition has been set above.
                        string curContext = Context;
                        if (ManualAddition)
                            curContext = "manual_addition";

                        StandardListFormParameters parameters = new StandardListFormParameters();
                        parameters.Caption = "Состоящие на ДН";
                        parameters.Entity = "ISZL.DN_ITEM";
                        parameters.MultiSelect = true;
                        parameters.Context = curContext;
                        parameters.StyleType = "COLOR_TYPE";

                        // Фильтр больного
                        Criteria dnItemsByInsuredCriteria = new Criteria();
                        // Keeps only items that have a patient linked.
                        dnItemsByInsuredCriteria.Add(new Criterion(new Path(DN_ITEM.sipInsured), new ConstOperand(null), CriterionOperator.Unequal));
                        // Фильтр наличия даты снятия с ДН
                        dnItemsByInsuredCriteria.Add(new Criterion(new Path(DN_ITEM.siaDATE_OUT), new ConstOperand(null), CriterionOperator.Equal));
                        // Фильтр больных той же организации
                        if (LocalConfiguration.Organization is SMO)
                        {
                            // Walks from the item through the patient's actual policy record to
                            // its SMO and compares that with the organization's ID.
                            Path insuredActualPolicyRecordSMOPath = new Path(new ILexem[] { DN_ITEM.sipInsured, INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo });
                            dnItemsByInsuredCriteria.Add(new Criterion(insuredActualPolicyRecordSMOPath, new ConstOperand(LocalConfiguration.Organization.OrganizationID.Value)));
                        }
                        // Проверка для МО с прикрепившимися МО.
                        else if (LocalConfiguration.Organization is MO)
                        {
                            // Called with no prefix because the list entity is DN_ITEM itself.
                            dnItemsByInsuredCriteria.Add(FilterForMOWithAttachedOtherMO());
                        }

                        parameters.HiddenFilterLexem = dnItemsByInsuredCriteria;

                        // The new folder is added to the collection so that GetCollection below
                        // finds it.
                        dnItemsCommand = RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parameters));
                        commandCollection.Add(dnItemsCommand);
                    }

                    // Returns the folder's sub-collection whether it already existed or was just
                    // created. Only the presences list is nested here; the other lists are added
                    // beside the folder.
                    CommandCollection dnItemsCollection = commandCollection.GetCollection("Состоящие на ДН");

                    // Папка "Запланированные посещения"
                    StandardListFormParameters presencesParameters = new StandardListFormParameters();
                    // Date with the time cut off, used both for the DATE_OUT comparison and for
                    // the current-year filters.
                    var dateNow = LocalConfiguration.GetDateTime().Date;
                    presencesParameters.Caption = "Запланированные посещения";
                    presencesParameters.Entity = "ISZL.DN_PRESENCE";
                    presencesParameters.MultiSelect = true;
                    presencesParameters.StyleType = "COLOR_TYPE";
                    presencesParameters.Context = Context;

                    Criteria presencesCriteria = new Criteria();
                    // Presences are limited to patients whose actual attachment MO is the current
                    // organization.
                    presencesCriteria.Add(new Criterion(new Path(new ILexem[] { DN_PRESENCE.sipDnItem, DN_ITEM.sipInsured, INSURED.sipActualMoAttachment, MO_ATTACHMENT.sipMo }), new BaseObjectOperand(LocalConfiguration.Organization)));
                    // Or group: the item has no removal date, or that date is strictly after
                    // today. An item removed tomorrow still shows its presences; one removed today
                    // does not.
                    Criteria presencesHiddenCriteria = new Criteria(ConditionType.Or);
                    presencesHiddenCriteria.Add(new Criterion(new Path(new ILexem[] { DN_PRESENCE.sipDnItem, DN_ITEM.siaDATE_OUT }), new ConstOperand(null)));
                    presencesHiddenCriteria.Add(new Criterion(new Path(new ILexem[] { DN_PRESENCE.sipDnItem, DN_ITEM.siaDATE_OUT }), new ConstOperand(dateNow), CriterionOperator.More));
                    presencesCriteria.Add(presencesHiddenCriteria);
                    // Leaves out patients with a recorded date of death.
                    presencesCriteria.Add(new Criterion(new Path(new ILexem[] { DN_PRESENCE.sipDnItem, DN_ITEM.sipInsured, INSURED.siaDateDeath }), new ConstOperand(null)));
                    if (LocalConfiguration.Organization is MO)
                    {
                        // Prefixed with the presence's item path so the helper's DN_ITEM paths are
                        // resolved from DN_PRESENCE.
                        presencesCriteria.Add(FilterForMOWithAttachedOtherMO(new Path(DN_PRESENCE.sipDnItem)));
                    }
                    presencesParameters.HiddenFilterLexem = presencesCriteria;
                    dnItemsCollection.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(presencesParameters)));

                    // Папка "Поставленные на ДН в текущем году"
                    StandardListFormParameters dnItemsCurYearParameters = new StandardListFormParameters();
                    dnItemsCurYearParameters.Caption = "Поставленные на ДН в текущем году";
                    dnItemsCurYearParameters.Entity = "ISZL.DN_ITEM";
                    dnItemsCurYearParameters.MultiSelect = true;
                    dnItemsCurYearParameters.Context = Context;

                    Criteria dnItemsCurYearCriteria = new Criteria();
                    dnItemsCurYearCriteria.Add(new Criterion(new Path(new ILexem[] { DN_ITEM.sipInsured, INSURED.sipActualMoAttachment, MO_ATTACHMENT.sipMo }), new BaseObjectOperand(LocalConfiguration.Organization)));
                    // The year is taken from DATE_IN and compared with today's year, so an item
                    // entered in March of this year matches and one entered in December of last
                    // year does not.
                    LexemList yearPart = new LexemList();
                    yearPart.Add(new ConstOperand("Year"));
                    yearPart.Add(new Path(DN_ITEM.siaDATE_IN));
                    dnItemsCurYearCriteria.Add(new Criterion(new DatePart(yearPart), new ConstOperand(dateNow.Year)));
                    // Deceased patients are left out here as well.
                    dnItemsCurYearCriteria.Add(new Criterion(new Path(new ILexem[] { DN_ITEM.sipInsured, INSURED.siaDateDeath }), new ConstOperand(null)));
                    if (LocalConfiguration.Organization is MO)
                    {
                        dnItemsCurYearCriteria.Add(FilterForMOWithAttachedOtherMO());
                    }
                    dnItemsCurYearParameters.HiddenFilterLexem = dnItemsCurYearCriteria;
                    // Added to the top-level collection, not inside the "Состоящие на ДН" folder.
                    commandCollection.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(dnItemsCurYearParameters)));

                    // Папка "Снятые с ДН в текущем году"
                    StandardListFormParameters dnItemsOutYearParameters = new StandardListFormParameters();
                    dnItemsOutYearParameters.Caption = "Снятые с ДН в текущем году";
                    dnItemsOutYearParameters.Entity = "ISZL.DN_ITEM";
                    dnItemsOutYearParameters.MultiSelect = true;
                    dnItemsOutYearParameters.Context = Context;

                    Criteria dnItemsOutCriteria = new Criteria(ConditionType.And);
                    dnItemsOutCriteria.Add(new Criterion(new Path(new ILexem[] { DN_ITEM.sipInsured, INSURED.sipActualMoAttachment, MO_ATTACHMENT.sipMo }), new BaseObjectOperand(LocalConfiguration.Organization)));
                    // Same year extraction, applied to the removal date instead of the entry date.
                    LexemList yearOutPart = new LexemList();
                    yearOutPart.Add(new ConstOperand("Year"));
                    yearOutPart.Add(new Path(DN_ITEM.siaDATE_OUT));
                    dnItemsOutCriteria.Add(new Criterion(new DatePart(yearOutPart), new ConstOperand(dateNow.Year)));
                    dnItemsOutCriteria.Add(new Criterion(new Path(new ILexem[] { DN_ITEM.sipInsured, INSURED.siaDateDeath }), new ConstOperand(null)));
                    if (LocalConfiguration.Organization is MO)
                    {
                        dnItemsOutCriteria.Add(FilterForMOWithAttachedOtherMO());
                    }
                    dnItemsOutYearParameters.HiddenFilterLexem = dnItemsOutCriteria;
                    commandCollection.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(dnItemsOutYearParameters)));

                    // Папка "Информирование"
                    StandardListFormParameters dnInfoParameters = new StandardListFormParameters();
                    dnInfoParameters.Caption = "Информирование";
                    dnInfoParameters.Entity = "ISZL.DN_INFO";
                    dnInfoParameters.MultiSelect = true;
                    dnInfoParameters.Context = Context;

                    Criteria dnInfoCriteria = new Criteria();
                    // The informing list is filtered by attachment and death only; the MO_IN
                    // helper is not applied here.
                    dnInfoCriteria.Add(new Criterion(new Path(new ILexem[] { DN_INFO.sipInsured, INSURED.sipActualMoAttachment, MO_ATTACHMENT.sipMo }), new BaseObjectOperand(LocalConfiguration.Organization)));
                    dnInfoCriteria.Add(new Criterion(new Path(new ILexem[] { DN_INFO.sipInsured, INSURED.siaDateDeath }), new ConstOperand(null)));
                    dnInfoParameters.HiddenFilterLexem = dnInfoCriteria;
                    commandCollection.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(dnInfoParameters)));

                    // Папка "Факты"
                    StandardListFormParameters dnFactParameters = new StandardListFormParameters();
                    dnFactParameters.Caption = "Факты";
                    dnFactParameters.Entity = "ISZL.DN_FACT";
                    dnFactParameters.MultiSelect = true;
                    dnFactParameters.Context = Context;

                    // Facts carry their own MO field, so they use a different helper from the one
                    // used for items.
                    dnFactParameters.HiddenFilterLexem = FilterInsuredActualMoAttachmentMo();
                    commandCollection.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(dnFactParameters)));
                }
                else
                {
                    // Reached when the fund or the SMO dispensary module is loaded.
                    System.Windows.Forms.MessageBox.Show("Папка диспансерных наблюдений не доступна!", "DnDoctorClientModule", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Or of two groups: the fact's MO is set and equals the organization's code, or the fact's
        /// MO is empty and the patient's actual attachment is the organization. This compares a
        /// code value in the first group and the organization object in the second.
        /// </summary>
        private static Criteria FilterInsuredActualMoAttachmentMo()
        {
            Criteria dnFactCrit = new Criteria(ConditionType.Or);
            Criteria moCrit = new Criteria();
            moCrit.Add(new Criterion(new Path(DN_FACT.sipMO), new Null(new LexemList()), CriterionOperator.Unequal));
            moCrit.Add(new Criterion(new Path(DN_FACT.sipMO), new ConstOperand(LocalConfiguration.Organization.Code.Value)));
            dnFactCrit.Add(moCrit);
            Criteria insCrit = new Criteria();
            insCrit.Add(new Criterion(new Path(DN_FACT.sipMO), new Null(new LexemList())));
            insCrit.Add(new Criterion(new Path(new ILexem[] { DN_FACT.sipInsured, INSURED.sipActualMoAttachment, MO_ATTACHMENT.sipMo }), new BaseObjectOperand(LocalConfiguration.Organization)));
            dnFactCrit.Add(insCrit);
            return dnFactCrit;
        }

        /// <summary>
        /// The prefix path lets the same item filter be used from an entity that reaches DN_ITEM
        /// through a link, as the presences list does.
        /// </summary>
        private static Criteria FilterForMOWithAttachedOtherMO(Path prefixPath = null)
        {
            // An empty Path as prefix makes the composed paths start at the DN_ITEM root.
            if (prefixPath == null)
                prefixPath = new Path();

            Criteria dnItemCoMO = new Criteria(ConditionType.Or);
            // Фильтр по C0_MO без присоединения
            Criteria noAttachedMO = new Criteria();
            // First group: the item has no MO_IN and the patient is attached to the organization
            // given by the step's current-organization parameter.
            noAttachedMO.Add(new Criterion(new Path(new ILexem[] { prefixPath, DN_ITEM.sipMO_IN }), new Null(new LexemList())));
            noAttachedMO.Add(new Criterion(new Path(new ILexem[] { prefixPath, DN_ITEM.sipInsured, INSURED.sipActualMoAttachment, MO_ATTACHMENT.sipMo }), new ParamHolderParam(ParametersHolder.StepCurrentOrganization)));
            dnItemCoMO.Add(noAttachedMO);
            // Фильтр по Co_MO с присоединением МО пользователя
            Criteria attachedMO = new Criteria();
            // Second group: the item has an MO_IN, and an ISZL.MO record exists whose code equals
            // that MO_IN's MCOD and whose ID is the current organization.
            attachedMO.Add(new Criterion(new Path(new ILexem[] { prefixPath, DN_ITEM.sipMO_IN }), new Null(new LexemList()), CriterionOperator.Unequal));
            var existsAttachedMO = new CriterionExists { EntityName = "ISZL.MO" };
            Criteria addAttachedMO = new Criteria();
            // Pairs the organization code inside the exists check with the MCOD reached from the
            // filtered item's MO_IN.
            addAttachedMO.Add(new Criterion(new Path(ORGANIZATION.siaCode), new Path(new ILexem[] { prefixPath, DN_ITEM.sipMO_IN, F003_MO.siaMCOD }) { OwnerQueryLevel = 1 }));
            // Binds the current organization through the parameter holder, while the other filters
            // in this module pass LocalConfiguration.Organization directly.
            addAttachedMO.Add(new Criterion(new Path(ORGANIZATION.siaOrganizationID), new ParamHolderParam(ParametersHolder.StepCurrentOrganization)));
            existsAttachedMO.Condition = addAttachedMO;
            attachedMO.Add(existsAttachedMO);
            dnItemCoMO.Add(attachedMO);
            // An item passes if either group matches.
            return dnItemCoMO;
        }
    }
}
