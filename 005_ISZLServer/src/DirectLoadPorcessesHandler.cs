/*
 * Loads an uploaded spreadsheet into a SQL table in two steps. Prepare takes the raw bytes from
 * process.Object, writes them to a temporary file and replaces process.Object with converter
 * settings pointing at that file. Execute then reads those settings back, binds them to the server
 * transaction and runs an XLSX converter, deleting the temporary file afterwards. Execute acts
 * only once Prepare has replaced the object, since a non-ConverterParam object makes it do
 * nothing.
 */
using PriteTra.Common;
using PriteTra.Parsing;
using PriteTra.Server.Processing;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using VCLib.Common;
using VCLib.Tools;

namespace ISZL.Server
{
    class DirectLoadPorcessesHandler : BaseHandler
    {
        public const string LoadXlsFileProcess = "LoadXlsFileProcess";

        #region Handler Implementation

        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> keys = base.GetProcessKeys();

            keys.Add(new ProcessKey((LoadXlsFileProcess)));

            return keys;
        }

        public override void Prepare(VCLib.Common.Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                // обработчик процесса загрузки xls файлов
                case LoadXlsFileProcess:
                    {
                        // TableName is read with as, so a missing or non-string value gives null.
                        string tableName = process.GetParameterValue("TableName") as string;
                        string filePath = System.IO.Path.GetTempFileName();
                        // process.Object must be a byte array here, because the cast throws
                        // otherwise. GetTempFileName creates an empty file, whose contents
                        // WriteAllBytes replaces.
                        File.WriteAllBytes(filePath, (byte[])process.Object);
                        XLSConverterParam param = new XLSConverterParam();
                        param.DropExistingTables = true;
                        param.FilePaths = new List<FileToSQLItem>()
                        {
                            new FileToSQLItem(filePath, tableName, null)
                        };
                        param.IsBulkLoad = true;
                        param.DetectColumnTypes = false;
                        param.SQLSchemaName = "idb";
                        param.SqlDialect = Parser.Current.DialectName;

                        // SkipRows is honoured only when given as a numeric string: "3" sets
                        // SkipRowCount to 3, while a missing, non-string or non-numeric value
                        // leaves the converter's default.
                        string skipRowsStr = process.GetParameterValue("SkipRows") as string;
                        if (skipRowsStr != null && int.TryParse(skipRowsStr, out int skipRows))
                        {
                            param.SkipRowCount = skipRows;
                        }

                        process.Object = param; // присвоение нового параметра процессу
                        // Execute reads transaction.Connection without a null check, so the
                        // process asks for a transaction here.
                        process.NeedTransaction = true;

                        break;
                    }
            }
        }


        public override void Execute(VCLib.Common.Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                // обработчик процесса загрузки xls файлов
                case LoadXlsFileProcess:
                    {
                        ConverterParam param = process.Object as ConverterParam;
                        if (param != null)
                        {
                            process.Object = null;
                            IDbTransaction transaction = ServerProcessor.GetTransaction(out CancellationToken token);
                            param.Transaction = transaction;
                            // The target database name is taken from the transaction's connection,
                            // so the import goes to the database the transaction runs on.
                            param.SQLDbName = transaction.Connection.Database;
                            Converter converter = null;
                            if (param is XLSConverterParam)
                            {
                                converter = new XLSXConverter((XLSConverterParam)param);
                            }

                            if (converter != null)
                            {
                                try
                                {
                                    converter.Start();
                                }
                                finally
                                {
                                    // Runs whether or not the converter throws. Only the first
                                    // entry is checked because Prepare adds exactly one file.
                                    if (File.Exists(param.FilePaths[0].FilePath))
                                    {
                                        File.Delete(param.FilePaths[0].FilePath);
                                    }
                                }
                            }
                        }
                        break;
                    }
            }
        }

        #endregion
    }
}
