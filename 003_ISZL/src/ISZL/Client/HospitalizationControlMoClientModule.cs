/*
 * Registers a client module that adds three list commands to the "Управление госпитализацией МО"
 * command collection: outgoing referrals, incoming referrals and hospitalizations. Each list gets
 * its own StandardListFormParameters, a hidden filter that limits rows to the user's branch
 * division and the divisions below it, and four fast filter controls. The shared addToCriteria
 * lambda writes into the captured variable c, so c must be given a new Criteria before each call
 * and then assigned to the parameters. Prepare keeps the open-form process on the client, and
 * CanLoad refuses to load when the user has no MO configured.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VCLib.Common;
using VCLib.Common.UI;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using ISZL.Entities;
using ISZL.Client.CustomControls.FilterControls;

namespace ISZL.Client
{
    /// <summary>
    /// Loaded through PriteTra.ILoadableClientModule, so CanLoad runs before InitializeModule
    /// registers any commands.
    /// </summary>
    class HospitalizationControlMoClientModule : VCLib.Client.ClientModuleBase, PriteTra.ILoadableClientModule
    {
        // контекст сущностей управления госпитализацией МО
        public const string Context = "HospitalizationControlMo";

        // список первичных ключей, по которым будут искаться ресурсы и переводы
        public override List<ProcessKey> GetProcessKeys()
        {
            // No keys are added beyond the base ones; the override returns the base list
            // unchanged.
            List<ProcessKey> keys = base.GetProcessKeys();
            return keys;
        }

        // инициализация клиентского модуля
        public override void InitializeModule(CommandCollection commands, System.Collections.Hashtable features)
        {
            // LocalConfiguration.Mo is used here without a null check; CanLoad is the step that
            // rejects a missing MO. The loaded object is used as the preselected sending MO in the
            // filter controls below.
            F003_MO localMo = (F003_MO)LocalConfiguration.Mo.GetTheSameObject(
            new PathsCollection(new Path(BaseObject.SSDisplayName)), null);

            #region Работа с раскрывающими коллекциями
            // All three list commands go into this one collection, in the order they are created.
            CommandCollection cl = commands.GetCollection("Управление госпитализацией МО");

            StandardListFormParameters par;

            #region Направления исходящие   
            par = new StandardListFormParameters();

            par.Caption = "Направления исходящие";
            par.Entity = "ISZL.HOSPITALIZATION_REFERRAL";
            par.StyleType = "COLOR_TYPE";
            par.Context = Context;
            par.SaveListState = false;
            par.MultiSelect = true;

            #region HiddenFilterLexem
            Criteria c = new Criteria();
            // The null-conditional chain gives null if the branch, its divisions object or the
            // DivisionID is missing. In that case addToCriteria adds nothing, and the list gets an
            // empty hidden filter with no division restriction.
            Guid? divId =  LocalConfiguration.Branch?.VCLibDivisions?.DivisionID?.Value;

            // The lambda captures the variable c, not its current value. It therefore adds to
            // whichever Criteria c refers to at the moment of the call, which is why c is replaced
            // before each later call.
            Action<Path> addToCriteria = (Path path) =>
            {
                if (divId != null)
                {
                    // The OR group passes a row when the division at the given path meets any of
                    // three conditions: the BaseObjectOperand comparison, equality with divId, or
                    // being a descendant of divId in the VCLib.DIVISIONS tree, found by walking
                    // sipParentID.
                    Criteria cInner = new Criteria(ConditionType.Or);
                    cInner.Add(new Criterion(path, new BaseObjectOperand("VCLib.DIVISIONS", null, null)));
                    cInner.Add(new Criterion(path, new ConstOperand(divId)));
                    cInner.Add(new TreeQuery("VCLib.DIVISIONS",
                                    TreeQueryType.Descendants, path, new Criterion(
                                        new Path(VCLib.Entities.DIVISIONS.sipParentID),
                                        new ConstOperand(divId)), 0, 0));
                    c.Add(cInner);
                }
            };

            // Outgoing referrals are matched on the divisions of the branch that sent them
            // (BranchFrom).
            addToCriteria(new Path(ISZL.Entities.HOSPITALIZATION_REFERRAL.sipBranchFrom, BRANCH.sipVCLibDivisions));

            par.HiddenFilterLexem = c;
            #endregion

            #region Контролы фильтра
            // Filter controls for this list: referral date, referral-specific filter, target MO,
            // and sending MO with SMO.
            List<IFastFilterControl> fc = new List<IFastFilterControl>();

            CommonDateFilterControl CommonDateFC = new CommonDateFilterControl();
            CommonDateFC.Lexem = new Path(ISZL.Entities.HOSPITALIZATION_REFERRAL.siaREFERRAL_DATE);
            CommonDateFC.LabelName = "Дата направления";
            // Dates are compared as dates (DateCompareFormat.Date).
            CommonDateFC.DateCompare = CommonDateFilterControl.DateCompareFormat.Date;

            HospitalizationReferralFilterControl hrFC = new HospitalizationReferralFilterControl();

            CommonMoSmoFilterControl CmsFC = new CommonMoSmoFilterControl();
            CmsFC.MoLexem = new Path(ISZL.Entities.HOSPITALIZATION_REFERRAL.sipLpuMainFrom);
            CmsFC.SmoLexem = new Path(ISZL.Entities.HOSPITALIZATION_REFERRAL.sipF002Smo);
            // The MO and SMO pickers only offer records whose Local flag is true.
            CmsFC.MoSelectHiddenFilter = new Criterion(new Path(ISZL.Entities.F003_MO.siaLocal), new ConstOperand(true));
            CmsFC.SmoSelectHiddenFilter = new Criterion(new Path(ISZL.Entities.F002_SMO.siaLocal), new ConstOperand(true));
            CmsFC.Mo = localMo;
            CmsFC.MoName = "МО, направившая";

            TargetMOFilterControl TMOFC = new TargetMOFilterControl();
            TMOFC.MoLexem = new Path(ISZL.Entities.HOSPITALIZATION_REFERRAL.sipLpuMainTo);
            // EntityName is read from par.Entity, so it depends on Entity having been set above.
            TMOFC.EntityName = par.Entity;

            fc.Add(CommonDateFC);
            fc.Add(hrFC);
            fc.Add(TMOFC);
            fc.Add(CmsFC);

            par.FilterControls = fc;
            #endregion

            // добавляем команду открытия списка
            cl.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(par)));
            #endregion

            #region Направления входящие
            // A fresh parameters object is created for each list rather than changing the one
            // already given to the previous command.
            par = new StandardListFormParameters();

            par.Caption = "Направления входящие";
            par.Entity = "ISZL.HOSPITALIZATION_REFERRAL";
            par.StyleType = "COLOR_TYPE";
            par.Context = Context;
            par.SaveListState = false;
            par.MultiSelect = true;

            #region HiddenFilterLexem
            c = new Criteria();
            // Incoming referrals use the same division rule, but on the receiving branch
            // (BranchTo). The fast filters are built exactly as for outgoing referrals, including
            // the sending-MO filter.
            addToCriteria(new Path(ISZL.Entities.HOSPITALIZATION_REFERRAL.sipBranchTo, BRANCH.sipVCLibDivisions));
            par.HiddenFilterLexem = c;
            #endregion

            #region Контролы фильтра
            fc = new List<IFastFilterControl>();

            CommonDateFC = new CommonDateFilterControl();
            CommonDateFC.Lexem = new Path(ISZL.Entities.HOSPITALIZATION_REFERRAL.siaREFERRAL_DATE);
            CommonDateFC.LabelName = "Дата направления";
            CommonDateFC.DateCompare = CommonDateFilterControl.DateCompareFormat.Date;

            hrFC = new HospitalizationReferralFilterControl();

            CmsFC = new CommonMoSmoFilterControl();
            CmsFC.MoLexem = new Path(ISZL.Entities.HOSPITALIZATION_REFERRAL.sipLpuMainFrom);
            CmsFC.SmoLexem = new Path(ISZL.Entities.HOSPITALIZATION_REFERRAL.sipF002Smo);
            CmsFC.MoSelectHiddenFilter = new Criterion(new Path(ISZL.Entities.F003_MO.siaLocal), new ConstOperand(true));
            CmsFC.SmoSelectHiddenFilter = new Criterion(new Path(ISZL.Entities.F002_SMO.siaLocal), new ConstOperand(true));
            CmsFC.Mo = localMo;
            CmsFC.MoName = "МО, направившая";

            TMOFC = new TargetMOFilterControl();
            TMOFC.MoLexem = new Path(ISZL.Entities.HOSPITALIZATION_REFERRAL.sipLpuMainTo);
            TMOFC.EntityName = par.Entity;

            fc.Add(CommonDateFC);
            fc.Add(hrFC);
            fc.Add(TMOFC);
            fc.Add(CmsFC);

            par.FilterControls = fc;
            #endregion

            // добавляем команду открытия списка
            cl.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(par)));
            #endregion

            #region Госпитализации
            par = new StandardListFormParameters();

            par.Caption = "Госпитализации";
            // The third list shows hospitalization records instead of referrals, so its date and
            // MO paths point to HOSPITALIZATION fields.
            par.Entity = "ISZL.HOSPITALIZATION";
            par.StyleType = "COLOR_TYPE";
            par.Context = Context;
            par.SaveListState = false;
            par.MultiSelect = true;

            #region HiddenFilterLexem
            c = new Criteria();
            // Hospitalizations are restricted by their own branch (BranchObj).
            addToCriteria(new Path(ISZL.Entities.HOSPITALIZATION.sipBranchObj, BRANCH.sipVCLibDivisions));
            par.HiddenFilterLexem = c;
            #endregion

            #region Контролы фильтра
            fc = new List<IFastFilterControl>();

            CommonDateFC = new CommonDateFilterControl();
            CommonDateFC.Lexem = new Path(ISZL.Entities.HOSPITALIZATION.siaHOSPITALIZATION_DATE);
            CommonDateFC.LabelName = "Дата госпитализации";
            CommonDateFC.DateCompare = CommonDateFilterControl.DateCompareFormat.Date;

            HospitalizationFilterControl hFC = new HospitalizationFilterControl();

            CmsFC = new CommonMoSmoFilterControl();
            // Here the sending MO is read from ReferralLpu and the target MO from LpuMain.
            CmsFC.MoLexem = new Path(ISZL.Entities.HOSPITALIZATION.sipReferralLpu);
            CmsFC.SmoLexem = new Path(ISZL.Entities.HOSPITALIZATION.sipF002Smo);
            CmsFC.MoSelectHiddenFilter = new Criterion(new Path(ISZL.Entities.F003_MO.siaLocal), new ConstOperand(true));
            CmsFC.SmoSelectHiddenFilter = new Criterion(new Path(ISZL.Entities.F002_SMO.siaLocal), new ConstOperand(true));
            // The preselected MO comes from another GetTheSameObject call on localMo with the same
            // display-name path, rather than from localMo itself.
            CmsFC.Mo = (F003_MO)localMo.GetTheSameObject(
            new PathsCollection(new Path(BaseObject.SSDisplayName)), null);
            CmsFC.MoName = "МО, направившая";

            TMOFC = new TargetMOFilterControl();
            TMOFC.MoLexem = new Path(ISZL.Entities.HOSPITALIZATION.sipLpuMain);
            TMOFC.EntityName = par.Entity;

            fc.Add(CommonDateFC);
            fc.Add(hFC);
            fc.Add(TMOFC);
            fc.Add(CmsFC);

            par.FilterControls = fc;
            #endregion

            // добавляем команду открытия списка
            cl.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(par)));
            #endregion
            #endregion
        }

        #region Prepare
        public override void Prepare(VCLib.Common.Process process, VCLib.Common.ProcessOutput processOutput)
        {
            // Base preparation runs first; only the cases below change its result.
            base.Prepare(process, processOutput);

            // Only COMMAND_OPEN_FORM is handled here; every other process keeps the base behavior.
            switch (process.Name)
            {
                case "COMMAND_OPEN_FORM":
                    {
                        // The form-opening process is marked not to be sent to the server.
                        process.SendOnServer = false;
                    }
                    break;
            }
        }
        #endregion

        // ключ компонента
        public static ComponentKey Key = new ComponentKey("ISZL", "HospitalizationControlMoClientModule");

        /// <summary>
        /// возвращает true, если клиентский модуль загружен
        /// </summary>
        /// <returns></returns>
        public static bool IsLoaded()
        {
            // The check is done by the static Key, so it can be used without an instance of the
            // module.
            return PriteTra.Client.ClientModules.ClientModulesProcessor.IsModuleLoaded(Key);
        }

        /// <summary>
        /// вызывается перед выполнением загрузки модуля
        /// </summary>
        /// <returns></returns>
        public bool CanLoad()
        {
            // Without an MO, InitializeModule could not build localMo, so loading is cancelled
            // here with a warning.
            if (LocalConfiguration.Mo == null)
            {
                // The message includes the component name taken from this.CI.Key so the user can
                // tell which module was skipped.
                System.Windows.Forms.MessageBox.Show(
                "У пользователя не установлена МО. Клиентский модуль " + this.CI.Key.ComponentName +
                " не может быть загружен.", "Загрузка клиентских модулей", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);

                return false;
            }
            return true;
        }
    }
}
