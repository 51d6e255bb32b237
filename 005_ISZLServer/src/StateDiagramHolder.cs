/*
 * Counts how often appeals moved from one status to another, keeping for each status the statuses
 * that followed it with a count. OnLoad reads every stored status row in sequence and feeds each
 * one to AddTransition. AddTransition compares the row with the appeal's last known status, kept
 * per appeal key in lastStatuses. Notify applies the same step to each successfully saved row,
 * under the writer lock. GetNextStates and GetTransitionCount call Load first when IsLoaded is
 * false, then read under the reader lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Common;
using PriteTra.Expression;
using VCLib.Common;
using ZENDEZO.Entities;

namespace ISZL.Server
{
    /// <summary>
    /// Диаграмма состояний обращений: какие статусы следовали за какими. Строится при загрузке по
    /// истории статусов обращений (ZENDEZO.APPEAL_STATUSES, по обращению в порядке StatusOrder) и
    /// дополняется при каждом сохранении истории статуса. Регистрируется, только когда включена в
    /// конфигурации (Configuration.StateDiagramEnabled).
    /// </summary>
    public class StateDiagramHolder : HolderBase
    {
        public static readonly ComponentKey Key = new ComponentKey("ISZL", "StateDiagramHolder");

        /// <summary>Переходы: статус - статусы, в которые из него переходили, с числом переходов</summary>
        private Dictionary<int, Dictionary<int, int>> transitions = new Dictionary<int, Dictionary<int, int>>();
        /// <summary>Последний известный статус каждого обращения</summary>
        private Dictionary<object, int> lastStatuses = new Dictionary<object, int>();

        public override List<ProcessKey> GetNotifyKeys()
        {
            List<ProcessKey> keys = base.GetNotifyKeys();
            // Subscribing to Save of status rows is what lets Notify extend the diagram after the
            // initial load.
            keys.Add(new ProcessKey("Save", APPEAL_STATUSES._Entity));
            return keys;
        }

        protected override void OnLoad(Dictionary<string, object> data)
        {
            // The new diagram is built in local dictionaries, and the fields are replaced only
            // after the whole pass has run.
            var newTransitions = new Dictionary<int, Dictionary<int, int>>();
            var newLast = new Dictionary<object, int>();

            Query q = new Query(APPEAL_STATUSES._Entity);
            // Sorting by appeal first keeps each appeal's rows together, then by StatusOrder and
            // DateTime so they come in sequence; AddTransition relies on this order, because it
            // compares each row with the previous one for the same appeal.
            q.AddLexemToOrderBy(new Path(APPEAL_STATUSES.sipAppealToCallCenter));
            q.AddLexemToOrderBy(new Path(APPEAL_STATUSES.siaStatusOrder));
            q.AddLexemToOrderBy(new Path(APPEAL_STATUSES.siaDateTime));
            foreach (APPEAL_STATUSES row in q.Run())
            {
                object appealKey = row.AppealToCallCenter?.PrimaryKey;
                // A skipped row does not break an appeal's chain: the next valid row is compared
                // with the last status that had a value.
                if (appealKey == null || row.Status.IsNull)
                    continue;
                AddTransition(newTransitions, newLast, appealKey, row.Status.Value);
            }

            transitions = newTransitions;
            lastStatuses = newLast;
            data["transitions"] = newTransitions;
        }

        protected override void OnUnload()
        {
            transitions = new Dictionary<int, Dictionary<int, int>>();
            lastStatuses = new Dictionary<object, int>();
        }

        /// <summary>
        /// Example: if one appeal has statuses 2, 2, 3, 2, the first 2 is only recorded as the last
        /// status, the second 2 is ignored, and then 2→3 and 3→2 are each counted once.
        /// </summary>
        private static void AddTransition(Dictionary<int, Dictionary<int, int>> diagram, Dictionary<object, int> last, object appealKey, int status)
        {
            // Повтор того же статуса переходом не считается.
            if (last.TryGetValue(appealKey, out int previous) && previous != status)
            {
                if (!diagram.TryGetValue(previous, out var next))
                    diagram[previous] = next = new Dictionary<int, int>();
                // When the pair is new, TryGetValue leaves count at 0, so the first transition
                // stores 1.
                next.TryGetValue(status, out int count);
                next[status] = count + 1;
            }
            last[appealKey] = status;
        }

        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            if (stage == NotifyStage.Successfully && process.Name == "Save" && process.Object is APPEAL_STATUSES row
                && row.AppealToCallCenter != null && !row.Status.IsNull)
            {
                // Loading first means the saved row extends the full history rather than starting
                // an empty diagram.
                if (!IsLoaded)
                    Load();
                AcquireWriterLock();
                try
                {
                    // A live save follows the appeal's last known status whatever its StatusOrder,
                    // so saves that arrive out of order count the transitions in arrival order.
                    AddTransition(transitions, lastStatuses, row.AppealToCallCenter.PrimaryKey, row.Status.Value);
                }
                finally
                {
                    ReleaseWriterLock();
                }
            }
            base.Notify(stage, process, processOutput);
        }

        /// <summary>Статусы, в которые переходили из данного</summary>
        public List<int> GetNextStates(int status)
        {
            if (!IsLoaded)
                Load();
            AcquireReaderLock();
            try
            {
                // Returns the target statuses in ascending order, and an empty list for a status
                // never left.
                return transitions.TryGetValue(status, out var next) ? next.Keys.OrderBy(x => x).ToList() : new List<int>();
            }
            finally
            {
                ReleaseReaderLock();
            }
        }

        /// <summary>Сколько раз переходили из одного статуса в другой</summary>
        public int GetTransitionCount(int from, int to)
        {
            if (!IsLoaded)
                Load();
            AcquireReaderLock();
            try
            {
                // Returns 0 when either the source status or the pair is unknown.
                return transitions.TryGetValue(from, out var next) && next.TryGetValue(to, out int count) ? count : 0;
            }
            finally
            {
                ReleaseReaderLock();
            }
        }
    }
}
