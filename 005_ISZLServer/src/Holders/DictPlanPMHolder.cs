/*
 * Answers "GetDictPlanProcess" requests with the DICT_PLAN_PM plan that matches a SELECTION,
 * caching plans in a concurrent dictionary by the key the objects build themselves. A cache miss
 * runs a single-row query on year and dispensary type, plus MO and branch when the selection has
 * them; only non-null results are stored. After a KERNEL_UPDATE or KERNEL_DELETE of a
 * DICT_PLAN_PM, the stored plan's key is rebuilt and its entry is dropped, so the next request
 * reloads it. The dictionary exists only between OnLoad and OnUnload.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using PriteTra.Common;
using PriteTra.Expression;
using ISZL.Entities;
using VCLib.Common;
using VCLib.Extensions.BaseObject;

namespace ISZL.Server.Holders
{
    public class DictPlanPMHolder : HolderBase
    {
        #region Поля
        /// <summary>
        /// Plans are keyed by GetDictPlanPmKey. A SELECTION and a DICT_PLAN_PM must yield equal
        /// strings for a cached plan to be found and evicted.
        /// </summary>
        private ConcurrentDictionary<string, DICT_PLAN_PM> _plans;

        #endregion

        #region Конструктор
        public DictPlanPMHolder()
        {
            Description = "Холдер групп пользователей";
        }
        #endregion

        #region Инициализация
        /// <summary>
        /// Вызывается в начале работы холдера при создании его экземпляра
        /// </summary>
        /// <param name="info">Информация о характеристиках и параметрах компонента</param>
        public override void Initialize(ComponentInfo info)
        {
            base.Initialize(info);
        }

        /// <summary>
        /// Выполняет действия с данными холдера перед его загрузкой и работой
        /// </summary>
        /// <param name="data">Данные необходимые для работы холдера</param>
        protected override void OnStart(Dictionary<string, object> data)
        {
            base.OnStart(data);
        }

        /// <summary>
        /// Выполняет действия по загрузке данных холдера в память.
        /// </summary>
        /// <param name="data">Данные необходимые для работы холдера</param>
        protected override void OnLoad(Dictionary<string, object> data)
        {
            base.OnLoad(data);
            // The cache is created fresh on each load, so a reload starts empty and refills lazily
            // from TryGetPlan.
            _plans = new ConcurrentDictionary<string, DICT_PLAN_PM>();
        }

        /// <summary>
        /// Выполняет действия при выгрузки холдера из памяти
        /// </summary>
        protected override void OnUnload()
        {
            // Dropping the reference on unload is why Notify checks _plans for null before
            // evicting.
            _plans = null;
            base.OnUnload();
        }
        #endregion

        #region Методы системы
        /// <summary>
        /// Получение списка команд на подготовку
        /// </summary>
        /// <returns>Список с именами и типами команд подготовки</returns>
        public override List<ProcessKey> GetProcessKeys()
        {
            var list = base.GetProcessKeys();
            // This registers the one process name that Prepare answers.
            list.Add(new ProcessKey("GetDictPlanProcess"));
            return list;
        }

        public override List<ProcessKey> GetNotifyKeys()
        {
            var list = base.GetNotifyKeys();
            // These subscribe Notify to update and delete of DICT_PLAN_PM only, the two changes
            // after which a cached plan may be stale.
            list.Add(new ProcessKey("KERNEL_UPDATE", "ISZL.DICT_PLAN_PM"));
            list.Add(new ProcessKey("KERNEL_DELETE", "ISZL.DICT_PLAN_PM"));
            return list;
        }

        /// <summary>
        /// Подготовка параметров к командам, выполняемым холдером
        /// </summary>
        /// <param name="process">Команда</param>
        /// <param name="processOutput">Результаты выполнения команд</param>
        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                case "GetDictPlanProcess":
                    // The selection drives both the cache key and the query conditions in
                    // GetDictPlan.
                    var selection = process.GetParameterValue("SelectionParameter") as SELECTION;
                    // The result may be null when no plan matches; that null is not cached.
                    processOutput[process] = TryGetPlan(selection);
                    break;
            }
            base.Prepare(process, processOutput);
        }

        /// <summary>
        /// Реакция на выполнение отмеченных в методе GetNotifyKeys команд
        /// </summary>
        /// <param name="stage">Этап выполнения команды</param>
        /// <param name="process">Команда</param>
        /// <param name="processOutput">Результаты выполнения команды</param>
        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            switch (stage)
            {
                case NotifyStage.After:
                    // The pattern both filters on type and binds the changed object; other objects
                    // and the Before stage fall through to the base.
                    if (process.Object is DICT_PLAN_PM obj)
                    {
                        switch (process.Name)
                        {
                            case "KERNEL_UPDATE":
                            case "KERNEL_DELETE":
                                // The key is built from the object GetTheSame returns after the
                                // listed paths are fetched. These cover year, dispensary-type
                                // IDDT, MO MCOD and branch.
                                var current = obj.GetTheSame<DICT_PLAN_PM>();
                                current.FetchAttributes = new PathsCollection
                                {
                                    new Path(DICT_PLAN_PM.siaYear),
                                    new Path(DICT_PLAN_PM.sipV016Dispt),
                                    new Path(DICT_PLAN_PM.sipV016Dispt, V016_DISPT.siaIDDT),
                                    new Path(DICT_PLAN_PM.sipF003Mo),
                                    new Path(DICT_PLAN_PM.sipF003Mo, F003_MO.siaMCOD),
                                    new Path(DICT_PLAN_PM.sipBranch)
                                };
                                current.Fetch();
                                var key = current.GetDictPlanPmKey();
                                // The entry may be absent because it was never requested or a null
                                // result was never cached; then nothing is removed. The removed
                                // item is discarded.
                                if (_plans != null && _plans.ContainsKey(key))
                                {
                                    _plans.TryRemove(key, out var item);
                                }
                                break;
                        }
                    }
                    break;
            }
            base.Notify(stage, process, processOutput);
        }
        #endregion

        #region Методы работы с данными

        /// <summary>
        /// This runs on a cache miss and returns the first matching plan with its groups' percent
        /// values and gender-age bounds loaded, or null when nothing matches.
        /// </summary>
        private DICT_PLAN_PM GetDictPlan(SELECTION selection)
        {
            // Top = 1 with no ordering means that when several rows match, the query alone decides
            // which plan comes back.
            Query query = new Query("ISZL.DICT_PLAN_PM")
            {
                Top = 1,
                Condition = new Criteria
                {
                    new Criterion(new Path(DICT_PLAN_PM.siaYear), new ConstOperand(selection.Year.Value))
                },
                ReturnAttributes = new PathsCollection
                {
                    new Path(DICT_PLAN_PM.siaPlanYear),
                    new Path(DICT_PLAN_PM.silSelectionControl, SELECTION_CONTROL.siaCountOfDispDirects),
                    new Path(DICT_PLAN_PM.sicDictPlanPmGroups),
                    new Path(DICT_PLAN_PM.sicDictPlanPmGroups, DICT_PLAN_PM_GROUP.siaPersentValue),
                    new Path(DICT_PLAN_PM.sicDictPlanPmGroups, DICT_PLAN_PM_GROUP.sipGenderAgeGroup),
                    new Path(DICT_PLAN_PM.sicDictPlanPmGroups, DICT_PLAN_PM_GROUP.sipGenderAgeGroup, GENDER_AGE_GROUP.sipV005Sex),
                    new Path(DICT_PLAN_PM.sicDictPlanPmGroups, DICT_PLAN_PM_GROUP.sipGenderAgeGroup, GENDER_AGE_GROUP.siaAgeFrom),
                    new Path(DICT_PLAN_PM.sicDictPlanPmGroups, DICT_PLAN_PM_GROUP.sipGenderAgeGroup, GENDER_AGE_GROUP.siaAgeTo),
                    new Path(DICT_PLAN_PM.sipV016Dispt)
                }
            };
            query.Condition.Add(new Criterion (new Path(DICT_PLAN_PM.sipV016Dispt, V016_DISPT.siaIDDT), new ConstOperand(selection.V016Dispt.IDDT.Value)));
            // Without an MO the MCOD condition is left out, so plans of any MO for that year and
            // type can match. The branch condition below works the same way.
            if (selection.MO != null)
            {
               query.Condition.Add(new Criterion(new Path(DICT_PLAN_PM.sipF003Mo, F003_MO.siaMCOD), new ConstOperand(selection.MO.F003Mo.MCOD.Value)));
            }
            if (selection.Branch != null)
            {
                query.Condition.Add(new Criterion(new Path(DICT_PLAN_PM.sipBranch, BRANCH.siaBranchID), new ConstOperand(selection.Branch.BranchID.Value)));
            }
            
            var res = query.Run();

            // An empty result maps to null, which TryGetPlan then declines to cache.
            return res.Count == 0 ? null : res[0] as DICT_PLAN_PM;
        }

        private DICT_PLAN_PM TryGetPlan(SELECTION selection)
        {
            var key = selection.GetDictPlanPmKey();
            // On a hit no query runs. Two threads missing together may both query, and TryAdd
            // keeps whichever plan is added first.
            if (!_plans.TryGetValue(key, out var plan))
            {
                plan = GetDictPlan(selection);
                // A null plan is not stored, so a selection with no plan is queried again on every
                // request.
                if (plan != null) _plans.TryAdd(key, plan);
            }
            return plan;
        }
        #endregion

        #region Свойства
        /// <summary>
        /// Ключ компонента (группа, наименование)
        /// </summary>
        public static readonly ComponentKey Key = new ComponentKey("ISZL", "DictPlanPMHolder");
        #endregion
    }
}
