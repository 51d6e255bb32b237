/*
 * Handles ImportXmlIntoSqlTableProcess by reading a list of XML file items and a removal flag from
 * the process parameters. XMLConverter then bulk-loads the files into tables in the "idb" schema
 * of the current transaction's database. Afterwards it may delete the source files. Prepare does
 * no work for this process.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using PriteTra.Common;
using PriteTra.Parsing;
using PriteTra.Server.Processing;
using VCLib.Common;
using VCLib.Common.Logging;
using VCLib.Tools;

namespace ISZL.Server.Handlers
{
    /// <summary>
    /// Обработчик процесса импорта XML-данных в SQL-таблиц.
    /// </summary>
    internal class ImportXmlIntoSqlTableProcessHandler : BaseHandler
    {
        /// <summary>
        /// Schema that receives every imported table; it is passed to the converter as
        /// SQLSchemaName.
        /// </summary>
        private const string ImportSchemaName = "idb";

        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> result = base.GetProcessKeys();
            // Registers the process name so Prepare and Execute receive it.
            result.Add(new ProcessKey("ImportXmlIntoSqlTableProcess"));
            return result;
        }

        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            // The process is recognised, but nothing is prepared, and base.Prepare is not called.
            switch (process.Name)
            {
                case "ImportXmlIntoSqlTableProcess":
                    break;
            }
        }

        public override void Execute(Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                case "ImportXmlIntoSqlTableProcess":
                    // Получаем параметры процесса.
                    bool removeXmlFiles = (process.GetParameterValue("removeXmlFiles") is bool flag) ? flag : false;
                    // The as cast yields null when the parameter is missing or of another type.
                    // conversionItems refers to the same list and is used both for conversion and
                    // deletion.
                    List<FileToSQLItem>? fileToSqlItems =
                        process.GetParameterValue("fileToSqlItems") as List<FileToSQLItem>;
                    List<FileToSQLItem>? conversionItems = fileToSqlItems;

                    // These constants go to the converter unchanged: existing tables are dropped,
                    // and table creation is not suppressed.
                    const bool dropExistingTables = true;
                    const bool doNotCreateTables = false;

                    // Получение транзакции.
                    IDbTransaction transaction = ServerProcessor.GetTransaction(out CancellationToken cancellationToken);

                    // Создание параметров конвертации.
                    XMLConverterParam converterParam = new();
                    converterParam.IsBulkLoad = true;
                    converterParam.Transaction = transaction;
                    converterParam.DropExistingTables = dropExistingTables;
                    converterParam.DoNotCreateTables = doNotCreateTables;
                    converterParam.FilePaths = conversionItems;
                    converterParam.SQLDbName = transaction.Connection.Database;
                    converterParam.SqlDialect = Parser.CurrentDialect;
                    converterParam.SQLSchemaName = ImportSchemaName;

                    try
                    {
                        XMLConverter xmlConverter = new XMLConverter(converterParam);
                        xmlConverter.Start();
                    }
                    catch (Exception ex)
                    {
                        // Logs the full exception, then rethrows with throw; so the stack trace is
                        // kept. File deletion below is skipped, so the source files stay when
                        // conversion fails.
                        TraceWrapper.WriteLine($"Исключение при импорте XML в SQL-таблицу:\r\n{ex}");
                        throw;
                    }

                    // Удаляем исходные XML-файлы, если это указано.
                    if (removeXmlFiles)
                    {
                        // Each failed deletion is logged at Error level and the loop moves on. One
                        // undeletable file neither stops the others nor fails the already finished
                        // import.
                        foreach (FileToSQLItem item in conversionItems)
                        {
                            try
                            {
                                File.Delete(item.FilePath);
                            }
                            catch (Exception ex)
                            {
                                TraceWrapper.WriteLine($"Исключение при удалении импортируемого в SQL-таблицу XML-файла:\r\n{item.FilePath}\r\n{ex}",
                                                       "ImportXmlIntoSqlTableProcess.Execute", LogLevel.Error);
                            }
                        }
                    }
                    break;
            }
        }
    }
}
