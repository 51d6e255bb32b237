/*
 * Serves the synchronization processes by starting a receive for a synchronization process and by
 * reprocessing or deleting logged integration messages that failed. For reprocessing or deletion,
 * Prepare narrows the list filter to one log entry when opened from that entry. ProcessErrors then
 * queries rabbit and folder log entries through processErrorsHelper and qvwBody, which rebuild
 * each entry with its input object. In handle mode each entry is wrapped in a SyncObject and rerun
 * through handleSyncObject, whose failures CreateISZLError records as INTEGRATION_ERROR children;
 * in delete mode each entry gets a delete process. Notify separately deletes the recorded errors
 * of an existing log whose message state was edited and saved.
 */
using System;
using System.Collections.Generic;
using ISZL.Entities;
using ISZL.ImportData.SaveFileJobs;
using PriteTra.Expression;
using VCLib.Common;
using VCLib.Common.Logging;
using VCLib.Extensions.BaseObject;
using VCLib.Server;
using PriteTra.Common.UI;
using PriteTra.Common;
using PriteTra.Expression.Discrete;
using PriteTra.Processes;
using PriteTra.Processes.LowLevel;

namespace ISZL.Server
{
    public class SynchronizationHolder : HolderBase
    {
        public static readonly ComponentKey Key = new ComponentKey("ISZL", "SynchronizationHolder");

        public struct XmlError
        {
            public int CODE;
            public string IM_POL;
            public string BAS_EL;
            public string N_ZAP;
            public string COMMENT;

            public string ID_PAC;

            public string NPOLIS;
            public string ENP;
        }

        public SynchronizationHolder()
        {
            Description = "Холдер синхронизации приложений";
        }

        /// <summary>
        /// Registers the two error-handling process names that Prepare routes to ProcessErrors.
        /// </summary>
        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> keys = base.GetProcessKeys();
            keys.Add(new ProcessKey("TryHandleSyncMessageProcessName"));
            keys.Add(new ProcessKey("SyncErrorsDeletingProcessName"));
            return keys;
        }

        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                case "SynchronizationProcess":
                    // Marks the process as handled and queues a RabbitReceiveObject child on the
                    // same object.
                    processOutput[process] = true;
                    process.Add(new Process("RabbitReceiveObject", process.Object));
                    break;

                case "TryHandleSyncMessageProcessName":
                case "SyncErrorsDeletingProcessName":

                    if (process.Object is INTEGRATION_MESSAGE_LOG log)//Фильтруем по ID при открытии из объекта
                    {
                        ILexem filter = new Criterion(INTEGRATION_MESSAGE_LOG.siaIntegrationMessageLogID
                            , new ConstOperand(log.IntegrationMessageLogID.Value));
                        // This overwrites any filter already set, so ProcessErrors queries only
                        // this one entry.
                        process.SetParameterValue("UIListActiveFilter", filter);
                    }

                    // The deleting process name selects delete mode; the other name reprocesses
                    // the entries.
                    ProcessErrors(process, processOutput, (process.Name == "SyncErrorsDeletingProcessName"));
                    break;

                default:
                    base.Prepare(process, processOutput);
                    break;
            }
        }

        public override List<ProcessKey> GetNotifyKeys()
        {
            var res = base.GetNotifyKeys();
            // Subscribes to saves of INTEGRATION_MESSAGE_LOG so Notify can react to them.
            res.Add(new ProcessKey("Save", "ISZL.INTEGRATION_MESSAGE_LOG"));
            return res;
        }

        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            switch (stage)
            {
                case NotifyStage.Done:
                    // This applies only to a finished Save of an existing log whose MessageState
                    // changed. The recorded errors are loaded, and a delete process for each is
                    // added to the save process, so changing the state clears the log's error
                    // list.
                    if (process.Name == "Save"
                        && process.Object is INTEGRATION_MESSAGE_LOG log
                        && log.IsNew == false
                        && log.MessageState.WasEdited)
                    {
                        log = (INTEGRATION_MESSAGE_LOG)log.GetTheSame();
                        // Only the IntegrationErrors collection is fetched, on the object returned
                        // by GetTheSame, before it is enumerated.
                        log.FetchAttributes = new PathsCollection(INTEGRATION_MESSAGE_LOG.sicIntegrationErrors);
                        log.Fetch();
                        foreach (INTEGRATION_ERROR error in log.IntegrationErrors)
                        {
                            process.Add(KernelDeleteProcess.Create(error));
                        }
                    }
                    break;
            }

            // The base notification runs for every stage, after the handling above.
            base.Notify(stage, process, processOutput);
        }

        /// <summary>Обработать объект синхронизации</summary>
        bool handleSyncObject(SyncObject so)
        {
            try
            {
                // Rabbit entries are rerun through RabbitReceivePacketProcess and count as
                // successful whenever Run returns without throwing.
                if (so.MessageLogItem is INTEGRATION_RABBIT_LOG)
                {
                    Process receivePacketProcess = new Process("RabbitReceivePacketProcess", so);

                    receivePacketProcess.Run();

                    return true;
                }
                else if (so.MessageLogItem is INTEGRATION_FOLDER_LOG)
                {
                    Process process = new Process("ImportDataProcess", so);

                    var dicRes = process.Run();

                    // A missing result, or one that is not a QueueResult, counts as failure.
                    var res = dicRes[process] as QueueResult ?? new QueueResult { Success = false };

                    return res.Success;
                }

                // Any other log subtype throws here, and the catch below records it as an error.
                throw new NotImplementedException();
            }
            catch (Exception e)
            {
                // Exceptions from either branch become an INTEGRATION_ERROR with code 500 on the
                // entry instead of propagating, and false is returned.
                CreateISZLError(so, ex: e);
                return false;
            }
        }

        /// <summary>
        /// Runs the filter against one log entity in two passes. A Count query runs first; only if
        /// it finds rows does a second query select the columns in required and hand each row to
        /// qvwBody. Returns an empty list when nothing matches.
        /// </summary>
        IList<T> processErrorsHelper<T>(ILexem filter, string entityName, PathsList required) where T : INTEGRATION_MESSAGE_LOG
        {
            Criteria criteria = new Criteria();
            criteria.Add(filter);
            QueryValue qv = new QueryValue { EntityName = entityName, Condition = criteria };
            qv.Value = new Count();
            var table = qv.Run();
            int count = 0;
            // Count stays 0 unless the count query returns exactly one non-null value.
            if (table.Count == 1 && table[0, 0] != null)
                count = (int)table[0, 0];

            var errors = new List<T>();
            if (count > 0)
            {
                // The same query object is reused: its aggregate is swapped for the column list,
                // and rows are ordered by LoggedAt with the log ID breaking ties, so entries are
                // handled oldest first.
                qv.Value = required;
                qv.AddLexemToOrderBy(INTEGRATION_MESSAGE_LOG.siaLoggedAt);
                qv.AddLexemToOrderBy(INTEGRATION_MESSAGE_LOG.siaIntegrationMessageLogID);

                using (var qvw = new QueryValueWrapper(qv, (reader, row) => qvwBody<T>(row, required, errors)))
                    qvw.Run();
            }
            return errors;
        }

        void qvwBody<T>(object[] row, PathsList required, List<T> errors) where T : INTEGRATION_MESSAGE_LOG
        {
            // Columns follow the required list: 0 and 1 are the entry's type ID and ID, and 2 and
            // 3 are the input object's type ID and ID. Entries without an input object are
            // skipped, which is why the no-records message asks for errors that contain the source
            // package.
            if (row[2] is DBNull || row[3] is DBNull)
                return;

            // The entry is built from its type ID and ID rather than loaded in full.
            var error = (INTEGRATION_MESSAGE_LOG)BaseObject.GetInstance((int)row[0], row[1]);

            switch (error)
            {
                case INTEGRATION_RABBIT_LOG r:
                    r.SetAttribute(INTEGRATION_RABBIT_LOG.sipInputMessage, BaseObject.GetInstance(
                        (int)row[2], row[3]));
                    break;

                case INTEGRATION_FOLDER_LOG f:
                    f.SetAttribute(INTEGRATION_FOLDER_LOG.sipInputFile, BaseObject.GetInstance(
                        (int)row[2], row[3]));
                    break;

                default:
                    // Neither this method nor processErrorsHelper catches the exception thrown
                    // here.
                    throw new NotImplementedException("Неизвестный тип объекта " + error.DataName);
            }

            // Columns from index 4 on are set through the matching path in required. In delete
            // mode both lists hold only 4 paths, so nothing is set. In handle mode the rabbit list
            // has 10, so columns 4 to 9 fill the input message's MessageID, Type, AppId,
            // ContentEncoding, Reply and CorrelationId; the folder list has 6, so columns 4 and 5
            // fill the file name and package type.
            for (int i = 4; i < row.Length; i++)
                error.SetAttribute(required[i], row[i]);

            errors.Add((T)error);
        }

        void ProcessErrors(Process process, ProcessOutput processOutput, bool isDelete)
        {
            // Nothing is queried without an active list filter; the else branch only shows a
            // message box.
            if (process.GetParameter("UIListActiveFilter") is ILexem filter)
            {
                // The first four paths of both lists must keep this order, because qvwBody reads
                // their columns by index 0 to 3.
                PathsList rabbitRequired = new PathsList
                {
                    new Path(BaseObject.SSObjectTypeID),
                    new Path(INTEGRATION_MESSAGE_LOG.siaIntegrationMessageLogID),
                    new Path(new StepAs(INTEGRATION_RABBIT_LOG.DataType.ToShortString())
                        , INTEGRATION_RABBIT_LOG.sipInputMessage, BaseObject.SSObjectTypeID),
                    new Path(new StepAs(INTEGRATION_RABBIT_LOG.DataType.ToShortString())
                        , INTEGRATION_RABBIT_LOG.sipInputMessage)
                };

                PathsList folderRequired = new PathsList
                {
                    new Path(BaseObject.SSObjectTypeID),
                    new Path(INTEGRATION_MESSAGE_LOG.siaIntegrationMessageLogID),
                    new Path(
                        new StepAs(INTEGRATION_FOLDER_LOG.DataType.ToShortString()),
                        INTEGRATION_FOLDER_LOG.sipInputFile,
                        BaseObject.SSObjectTypeID),
                    new Path(
                        new StepAs(INTEGRATION_FOLDER_LOG.DataType.ToShortString()),
                        INTEGRATION_FOLDER_LOG.sipInputFile)
                };
                // Handle mode also loads the input object's attributes needed to rerun the
                // message, while delete mode needs only the identities.
                if (false == isDelete)
                {
                    rabbitRequired.Add(new Path(
                        new StepAs(INTEGRATION_RABBIT_LOG.DataType.ToShortString()),
                        INTEGRATION_RABBIT_LOG.sipInputMessage,
                        RABBIT_RECEIVE_OBJECT.siaMessageID));
                    rabbitRequired.Add(new Path(
                        new StepAs(INTEGRATION_RABBIT_LOG.DataType.ToShortString()),
                        INTEGRATION_RABBIT_LOG.sipInputMessage,
                        RABBIT_RECEIVE_OBJECT.siaType));
                    rabbitRequired.Add(new Path(
                        new StepAs(INTEGRATION_RABBIT_LOG.DataType.ToShortString()),
                        INTEGRATION_RABBIT_LOG.sipInputMessage,
                        RABBIT_RECEIVE_OBJECT.siaAppId));
                    rabbitRequired.Add(new Path(
                        new StepAs(INTEGRATION_RABBIT_LOG.DataType.ToShortString()),
                        INTEGRATION_RABBIT_LOG.sipInputMessage,
                        RABBIT_RECEIVE_OBJECT.siaContentEncoding));
                    rabbitRequired.Add(new Path(
                        new StepAs(INTEGRATION_RABBIT_LOG.DataType.ToShortString()),
                        INTEGRATION_RABBIT_LOG.sipInputMessage,
                        RABBIT_RECEIVE_OBJECT.siaReply));
                    rabbitRequired.Add(new Path(
                        new StepAs(INTEGRATION_RABBIT_LOG.DataType.ToShortString()),
                        INTEGRATION_RABBIT_LOG.sipInputMessage,
                        RABBIT_RECEIVE_OBJECT.siaCorrelationId));

                    folderRequired.Add(new Path(
                        new StepAs(INTEGRATION_FOLDER_LOG.DataType.ToShortString()),
                        INTEGRATION_FOLDER_LOG.sipInputFile,
                        VCLib.Entities.FILE.siaName));
                    folderRequired.Add(new Path(
                        new StepAs(INTEGRATION_FOLDER_LOG.DataType.ToShortString()),
                        INTEGRATION_FOLDER_LOG.sipInputFile,
                        INTEGRATION_FILE.siaPackageType));
                }

                var rabbitErrors = processErrorsHelper<INTEGRATION_RABBIT_LOG>(filter
                    , INTEGRATION_RABBIT_LOG.DataType.ToShortString(), rabbitRequired);

                var folderErrors = processErrorsHelper<INTEGRATION_FOLDER_LOG>(filter
                    , INTEGRATION_FOLDER_LOG.DataType.ToShortString(), folderRequired);

                int count = rabbitErrors.Count + folderErrors.Count;

                //generate delete or handle sub-processes
                var errors = new List<INTEGRATION_MESSAGE_LOG>();
                // Rabbit entries come first, then folder entries, each group oldest first.
                errors.AddRange(rabbitErrors);
                errors.AddRange(folderErrors);
                var deleteProcessList = new List<Process>();
                var syncObjectList = new List<SyncObject>();
                if (count > 0)
                {
                    int i = 0;
                    foreach (var e in errors)
                    {
                        if (isDelete)
                        {
                            deleteProcessList.Add(DeleteProcess.Create(e));
                            i++;
                            // Progress is reported after each entry; with 4 entries, the third
                            // gives (int)(3.0 / 4 * 100) = 75.
                            var p = (int)((double)i / count * 100);
                            process.SetProcesStatus(p > 100 ? 100 : p, $"Обработано сообщений: {i}");
                        }
                        else
                        {
                            var so = new SyncObject(e);
                            syncObjectList.Add(so);
                        }
                    }
                }
                else
                {
                    // When neither query finds a usable entry, the output is a client message box
                    // and no work is done.
                    processOutput[process] = new Process("GenerateMessageBoxOnClient", new ClientMessageBoxInfo
                    {
                        Buttons = MessageBoxButtons.OK,
                        Caption = "Обработка ошибок синхронизации",
                        Icon = MessageBoxIcon.Hand,
                        Text = "Не найдено записей для обработки.\r\n" +
                               "Убедитесь в том, что к списку применен правильный фильтр и\r\n" +
                               "что обрабатываемые ошибки содержат исходный пакет для обработки."
                    });
                }

                //execute subprocesses
                if (deleteProcessList.Count > 0)
                {
                    process.SetProcesStatus(100, "Удаление объектов из базы");

                    // Delete processes are only collected in the loop above and are run here
                    // together as one group.
                    GroupProcess.Run(deleteProcessList, false);
                }

                if (syncObjectList.Count > 0)
                {
                    int i = 0;
                    foreach (var so in syncObjectList)
                    {
                        // Entries are handled one at a time. A failure is recorded by
                        // handleSyncObject and does not stop the loop, so i ends equal to the list
                        // size.
                        handleSyncObject(so);
                        i++;
                    }
                    process.SetProcesStatus(100, $"Обработано сообщений: {i}");
                }
            }
            else
            {
                // Without a filter, the output is a message box and no entries are touched.
                processOutput[process] = new Process("GenerateMessageBoxOnClient", new ClientMessageBoxInfo
                {
                    Buttons = MessageBoxButtons.OK,
                    Caption = "Обработка ошибок синхронизации",
                    Icon = MessageBoxIcon.Hand,
                    Text = "Не установлен фильтр для поиска ошибок.\r\n" +
                           "Убедитесь в том, что к списку применен фильтр."
                });
            }
        }

        /// <summary>Регистрация ошибки интеграции</summary>
        internal static bool CreateISZLError(SyncObject so, IEnumerable<LoaderError> lerr = null, Exception ex = null)
        {
            // Adds one INTEGRATION_ERROR child with code 500 and type 1 for an exception, and one
            // per loader error with its own code and text. It then calls so.Error, even when both
            // arguments are null. Any failure while doing so is only traced and reported as false.
            try
            {
                //создаем в таблице реестра ошибок синхронизации запись об ошибке
                if (ex != null)
                {
                    INTEGRATION_ERROR err = (INTEGRATION_ERROR)so.MessageLogItem.IntegrationErrors.AddNewChild();
                    err.Code.Value = 500;
                    err.ErrorDescription.Value = ex.Message;
                    err.CallStack.Value = getCallStack(so, ex);
                    err.ErrorType.Value = 1;
                }

                if (lerr != null)
                {
                    foreach (LoaderError e in lerr)
                    {
                        INTEGRATION_ERROR err = (INTEGRATION_ERROR)so.MessageLogItem.IntegrationErrors.AddNewChild();
                        err.Code.Value = e.Code;
                        err.ErrorDescription.Value = e.Text;
                        // A loader error's call stack is filled only when it carries an exception.
                        if (e.Exception != null)
                        {
                            err.CallStack.Value = getCallStack(so, e.Exception);
                        }
                    }
                }

                so.Error();
            }
            catch (Exception x)
            {
                TraceWrapper.WriteLine($"Ошибка сохранения ошибки. MessageId {so.MessageId} Ошибка => {x}");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns ex.ToString() cut to its first 8000 characters. A longer text is first written
        /// in full to the trace as a warning naming the log ID, so with 9500 characters the trace
        /// keeps all 9500 and the error record keeps the first 8000.
        /// </summary>
        static string getCallStack(SyncObject so, Exception ex)
        {
            var s = ex.ToString();

            if (s.Length > 8000)
            {
                TraceWrapper.WriteLine(
                    $"Описание ошибки синхронизации с идентификатором \"{so.MessageLogItem.IntegrationMessageLogID.Value}\" было сокращено, полная информация: {s}",
                    INTEGRATION_ERROR.DataType.ToShortString(), LogLevel.Warning);
                s = s.Substring(0, 8000);
            }
            return s;
        }
    }
}
