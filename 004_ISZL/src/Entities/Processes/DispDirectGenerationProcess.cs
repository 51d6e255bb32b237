using PriteTra.Common;
using PriteTra.Common.ObjectProcessing;
using PriteTra.Expression;
using System;
using VCLib.Common;
using VCLib.Common.ObjectProcessing;
using VCLib.Processes;

namespace ISZL.Entities.Processes
{
    /// <summary>
    /// Процесс формирования направлений в соответствии с годовым планом
    /// </summary>
    public static class DispDirectGenerationProcess
    {
        public const string Name = "DispDirectGenerationProcess";

        /// <summary>
        /// Запись строки годового плана, для формирования направлений
        /// </summary>
        public const string DictPlanPmParameter = "DictPlanPmParameter";

        /// <summary>
        /// Key under which the selection of insured persons is passed to the process.
        /// </summary>
        public const string SelectionParameter = "SelectionParameter";

        /// <summary>
        /// Процесс формирования направлений в соответствии с годовым планом
        /// </summary>
        /// <param name="dpp">Запись строки годового плана, для формирования направлений</param>
        /// <param name="selection">Выборка отобранных застрахованных</param>
        public static Process Create(DICT_PLAN_PM dpp, SELECTION selection)
        {
            Process clientProcess = new Process(Name);
            clientProcess.SetParameterValue(DictPlanPmParameter, dpp);
            clientProcess.SetParameterValue(SelectionParameter, selection);

            // Shown to the user when the lock for this key is already held.
            string messageCantStart = "Уже запущен процесс формирования направлений";
            // Period handed to the locker starter together with the client process; its meaning is
            // set there.
            TimeSpan executePeriod = TimeSpan.FromSeconds(5);

            // The selection ID is the lock key, so two runs for the same selection cannot overlap
            // while runs for different selections can; selection.SelectionID must have a value or
            // this throws.
            Process lockerStarter = ProcessLockerStarterProcess.Create(clientProcess, selection.SelectionID.Value, messageCantStart, executePeriod);
            // Indication is set on the wrapper here, whereas the session overload sets it on the
            // inner client process instead.
            lockerStarter.SetIndicationMode(true, true, false, "Формирование направлений в соответствии с годовым планом");

            return lockerStarter;
        }

        /// <summary>
        /// Процесс формирования направлений в соответствии с годовым планом
        /// </summary>
        /// <param name="dpp">Запись строки годового плана, для формирования направлений</param>
        /// <param name="selection">Выборка отобранных застрахованных</param>
        /// <param name="session">Сессия текущего пользователя</param>
        public static Process Create(DICT_PLAN_PM dpp, SELECTION selection, string session)
        {
            Process clientProcess = new Process(Name);
            clientProcess.SetIndicationMode(true, true, false, "Формирование направлений в соответствии с годовым планом");
            clientProcess.SetParameterValue(DictPlanPmParameter, dpp);
            clientProcess.SetParameterValue(SelectionParameter, selection);

            string messageCantStart = "Уже запущен процесс формирования направлений";
            TimeSpan executePeriod = TimeSpan.FromSeconds(5);

            // Let's wrap it up with lock starter
            Process lockerStarter = ProcessLockerStarterProcess.Create(clientProcess, session, messageCantStart, executePeriod);

            return lockerStarter;
        }
    }
}
