/*
 * Wraps one of two sync processes in the process built by ProcessLockerStarterProcess.Create,
 * passing a locker string, a message for when the lock is held and a timeout. typeProcess must be
 * SyncErrorsDeletingProcess or TryHandleSyncMessageProcess; any other type throws
 * ArgumentException.
 */
using System;
using VCLib.Common;
using PriteTra.Expression;

namespace ISZL.Processes
{
    public static class SyncErrorsWithLockerProcess
    {
        public static Process Create(Type typeProcess, string lockerString, Criteria filter, string onLockedMessage = null, TimeSpan? lockTimeout = null)
        {
            Process target = null;
            if (typeProcess == typeof(SyncErrorsDeletingProcess))
            {
                // A null onLockedMessage is replaced by a default chosen for the matched type; a
                // message passed in is kept as is.
                onLockedMessage = onLockedMessage == null ? "Уже запущен процесс повторной обработки пакета": onLockedMessage;
                target = SyncErrorsDeletingProcess.Create();
            }
            else if (typeProcess == typeof(TryHandleSyncMessageProcess))
            {
                onLockedMessage = onLockedMessage == null ? "Уже запущен процесс удаления объектов текущей выборки" : onLockedMessage;
                target = TryHandleSyncMessageProcess.Create();
            }
            if (target == null)
                throw new ArgumentException("Неизвестный тип процесса", "typeProcess");

            target.SetParameterValue("UIListActiveFilter", filter);
            // The filter reaches the inner process as UIListActiveFilter, and a missing
            // lockTimeout becomes 5 seconds.
            var result = VCLib.Processes.ProcessLockerStarterProcess.Create(target, lockerString, onLockedMessage, (lockTimeout.HasValue) ? lockTimeout.Value : TimeSpan.FromSeconds(5));
            return result;
        }
    }
}
