/*
 * Runs an upload through one of several import paths. It takes the upload either as a
 * PROCESS_IMPORT_OBJECT or as a SyncObject wrapping an integration folder log, derives a numeric
 * load mode, and sends the package to a Loader pipeline, an identification procedure, a
 * spreadsheet load or a plain stored-procedure load. Most paths first call LoadFiles, which unzips
 * the archive, matches its names against the Import Settings file, validates entries against
 * schemas, and returns either per-entry load instructions or grouped errors. FLKProcessing turns
 * those errors into FLK output and stops the process. Schema errors reach LoadFiles from
 * ValidationCallBack through the static validationErrorsDict, keyed by managed thread id.
 */
using System.Collections.Generic;
using System.Data;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.Parsing;
using PriteTra.Processes;
using PriteTra.Server;
using PriteTra.Threading;
using ICSharpCode.SharpZipLib.Zip;
using Insured.Common;
using ISZL.Entities;
using ISZL.ImportData;
using ISZL.ImportData.SaveFileJobs;
using ISZL.MessageObjects;
using ISZL.Processes;
using ISZL.Server.ImportData;
using ISZL.Server.ImportData.LoadSchemes;
using ISZL.Server.ImportData.Loaders;
using Npgsql;
using NpgsqlTypes;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using ZENDEZO.Entities;
using VCLib.Common;
using VCLib.Common.Logging;
using VCLib.Entities;
using VCLib.Exceptions;
using VCLib.Processes;
using VCLib.Server;
using File = ISZL.MessageObjects.File;
using LocalConfiguration = ISZL.Entities.LocalConfiguration;
using Path = System.IO.Path;
using Process = VCLib.Common.Process;

namespace ISZL.Server
{
    /// <summary>
    /// All import work happens inside Prepare. LoadFiles, FLKProcessing, ValidationCallBack and
    /// GetXmlFileNameWithPath are its helpers. LoadFiles, GetXmlFileNameWithPath and Loaders are
    /// static, so they can be reached without a handler instance.
    /// </summary>
    internal class ImportDataProcessHandler : BaseHandler
    {
        /// <summary>
        /// Extends the base handler's key list rather than replacing it, so any keys the base
        /// registers stay in place. The added key carries a null second argument.
        /// </summary>
        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> processKeys = base.GetProcessKeys();
            processKeys.Add(new ProcessKey("ImportDataProcess", null));
            return processKeys;
        }

        /// <summary>
        /// Does the whole import inside Prepare, for processes named ImportDataProcess only; any
        /// other name passes through with no effect. Both accepted inputs are reduced to the same
        /// locals: importObject (file name, bytes and load mode), folderLog, integrationFile, and a
        /// syncObject used for reporting errors and success. One switch on LoadMode then picks the
        /// load path. Results go back through processOutput[process].
        /// </summary>
        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            if (process.Name == "ImportDataProcess")
            {
                PROCESS_IMPORT_OBJECT importObject;
                INTEGRATION_FOLDER_LOG folderLog;
                // Read from the process parameter first. The SyncObject branch overwrites it with
                // the folder log's input file. The import-object branch creates one only when this
                // parameter was absent.
                INTEGRATION_FILE integrationFile = (INTEGRATION_FILE)process.GetParameterValue("IntegrationFileParameter");
                SyncObject syncObject;
                object processObject = process.Object;
                // Only two object types are accepted. Any other type throws
                // NotImplementedException, whose message names that type.
                if (!(processObject is PROCESS_IMPORT_OBJECT processImportObject))
                {
                    if (!(processObject is SyncObject incomingSyncObject))
                    {
                        throw new NotImplementedException("ImportDataProcess не принимает объект типа " + process.Object.GetType());
                    }

                    syncObject = incomingSyncObject;
                    folderLog = (INTEGRATION_FOLDER_LOG)syncObject.MessageLogItem;
                    // The input file and its content bytes are read through attribute paths on the
                    // log and on FILE, not through typed properties. The content becomes the
                    // import object's bytes, and the file's name becomes its Filename.
                    integrationFile = (INTEGRATION_FILE)((BaseObject)folderLog).GetAttribute(new PriteTra.Expression.Path(INTEGRATION_FOLDER_LOG.sipInputFile));
                    importObject = PROCESS_IMPORT_OBJECT.GetInstance(true, null);
                    importObject.Filename.Value = ((FILE)integrationFile).Name.Value;
                    importObject.Content.Value = (byte[])((BaseObject)integrationFile).GetAttribute(new PriteTra.Expression.Path(FILE.siaContent));
                    string packageType = integrationFile.PackageType.Value;
                    // A missing package type raises its own ClientInformationException instead of
                    // falling into the default case of the mapping switch below.
                    if (packageType == null)
                    {
                        throw new ClientInformationException("Тип пакета файла интеграции не задан!", "Ошибка выполнения операции", MessageBoxIcon.Hand);
                    }

                    // Maps package type names to load modes, and several names share a mode:
                    // DISP_DIRECT and DISP_DIRECT_IDENT both give 3, and DN_FACT and DN_FACT_FILE
                    // both give 7. This mapping never produces modes 25, 26 or 27, so those can
                    // only arrive in an incoming PROCESS_IMPORT_OBJECT. Any unlisted name throws
                    // an error that includes the name.
                    switch (packageType)
                    {
                        case "DISP_DIRECT_FILE":
                            importObject.LoadMode.Value = 0;
                            break;
                        case "DISP_DIRECT_INFO_FILE":
                            importObject.LoadMode.Value = 1;
                            break;
                        case "DISP_DIRECT_INTERVIEW_FILE":
                            importObject.LoadMode.Value = 2;
                            break;
                        case "DISP_DIRECT":
                        case "DISP_DIRECT_IDENT":
                            importObject.LoadMode.Value = 3;
                            break;
                        case "DISP_DIRECT_FACT":
                        case "DISP_DIRECT_FACT_FILE":
                            importObject.LoadMode.Value = 4;
                            break;
                        case "DN_INFO_FILE":
                            importObject.LoadMode.Value = 6;
                            break;
                        case "DN_FACT":
                        case "DN_FACT_FILE":
                            importObject.LoadMode.Value = 7;
                            break;
                        case "DN_FILE":
                            importObject.LoadMode.Value = 8;
                            break;
                        case "DN_ITEM":
                            importObject.LoadMode.Value = 9;
                            break;
                        case "SCHET_FILE":
                            importObject.LoadMode.Value = 11;
                            break;
                        case "DISP_DIRECT_GIS":
                            importObject.LoadMode.Value = 24;
                            break;
                        case "APPEAL_TO_CALL_CENTER":
                            importObject.LoadMode.Value = 28;
                            break;
                        default:
                            throw new ClientInformationException("Неизвестный тип пакета файла интеграции: " + packageType + "!", "Ошибка выполнения операции", MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    // The caller's import object already carries LoadMode, so no mapping is done
                    // here. A fresh folder log is created to record this run.
                    importObject = processImportObject;
                    folderLog = INTEGRATION_FOLDER_LOG.GetInstance(true, null);
                    // When no integration file was passed in, one is built in the folder log's
                    // apartment from the import object. A null Filename falls back to the text of
                    // the new file's FileID.
                    if (integrationFile == null)
                    {
                        integrationFile = INTEGRATION_FILE.GetInstance(true, ((BaseObject)folderLog).Apartment);
                        ((FILE)integrationFile).Name.Value = importObject.Filename.Value ?? $"{((FILE)integrationFile).FileID.Value}";
                        ((FILE)integrationFile).Content.Value = importObject.Content.Value;
                    }

                    ((INTEGRATION_MESSAGE_LOG)folderLog).InputMessageID.Value = ((FILE)integrationFile).FileID.Value;
                    ((BaseObject)folderLog).SetAttribute(INTEGRATION_FOLDER_LOG.sipInputFile, integrationFile);
                    // The log is linked to the input file both by id and by attribute. Wrapping it
                    // in a SyncObject lets errors and success be recorded the same way as in the
                    // SyncObject branch.
                    syncObject = new SyncObject((INTEGRATION_MESSAGE_LOG)folderLog);
                }

                // Exceptions from the load paths end in the catch at the bottom, including those
                // rethrown wrapped by the identification and default paths. That catch records
                // them on syncObject. An early return skips both that catch and
                // syncObject.Success.
                try
                {
                    ((INTEGRATION_MESSAGE_LOG)folderLog).UpdateDate.Value = DateTime.Now;
                    // Derived from the import file name: for example, 'PACK01.zip' gives
                    // 'FLK_PACK01.XML'. It keys the error dictionaries built in Prepare, and
                    // LoadFiles builds the same form from the integration file's name.
                    string flkFileName = "FLK_" + Path.GetFileNameWithoutExtension(importObject.Filename.Value) + ".XML";
                    // Modes 0, 4, 11, 26, 27 and 28 use the Loader pipeline. Modes 3 and 9 run
                    // identification, and 24 and 25 load spreadsheet entries. Every other mode,
                    // such as 1, 2, 6, 7 and 8, takes the default stored-procedure path.
                    switch (importObject.LoadMode.Value)
                    {
                        case 0:
                        case 4:
                        case 11:
                        case 26:
                        case 27:
                        case 28:
                            {
                                // Falls back to the FileID text when the import object has no
                                // name. The bytes are handed to TempFileLoadProcess, and the
                                // location it returns feeds the zip package.
                                string fileIdentity = importObject.Filename.Value ?? $"{((FILE)integrationFile).FileID.Value}";
                                string tempFileLocation = TempFileLoadProcess.Run(importObject.Content.Value);
                                ZipLoadPackage loadPackage = new ZipLoadPackage(fileIdentity, tempFileLocation);
                                Loader loaderBase = null;
                                bool loaded;
                                try
                                {
                                    // LoaderFactory picks the loader from the package and the
                                    // process. The loader's scheme entity overwrites the file's
                                    // PackageType, or sets it to null when the loader has no
                                    // scheme.
                                    loaderBase = LoaderFactory.CreateLoader(loadPackage, process);
                                    loaderBase.ProgressIndicationProcess = process;
                                    integrationFile.PackageType.Value = loaderBase.LoadScheme?.Entity;
                                    // The four stages run in order, and && stops at the first that
                                    // returns false. For example, a false ValidateByXsd means
                                    // PreLoad and LoadToDb never run, and loaded stays false.
                                    loaded = loaderBase.PreRead() && loaderBase.ValidateByXsd() && loaderBase.PreLoad() && loaderBase.LoadToDb();
                                }
                                catch (Exception ex)
                                {
                                    loaded = false;
                                    // When the factory itself threw, there is no loader to collect
                                    // errors or produce FLK files. A single code 500 error with
                                    // the exception message is then reported through
                                    // FLKProcessing, and the process stops.
                                    if (loaderBase == null)
                                    {
                                        Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>> loaderErrors = new Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>> { {
                                                flkFileName,
                                                new List<SynchronizationHolder.XmlError> { new SynchronizationHolder.XmlError
                                                {
                                            CODE = 500,
                                            COMMENT = "При обработке файла " + fileIdentity + " произошла непредвиденная ошибка: " + ex.Message
                                                } }
                                            } };
                                        FLKProcessing(process, processOutput, syncObject, loaderErrors, ex);
                                        process.StopProcessing = true;
                                        return;
                                    }

                                    // With a loader present, the exception becomes one of its
                                    // errors and processing continues below. Its FLK files and
                                    // output are therefore still produced.
                                    loaderBase.LoaderErrors.Add(new StringLoaderError(ex));
                                }

                                // Runs whether or not loading succeeded, and before the output
                                // archive is built from SaveFileJobs.
                                loaderBase.AddFlkFiles();
                                // результат загрузки файлов в папки, содержащие файлы ФЛК
                                if (loaderBase.SaveFileJobs.Count > 0)
                                {
                                    // The output archive is saved as a new integration file named
                                    // after the input file's primary key plus '.zip'. It is linked
                                    // to the message log by OutputMessageID and by the output-file
                                    // attribute, and the log is then saved.
                                    byte[] outputFile = loaderBase.GetOutputFile();
                                    INTEGRATION_FILE outputIntegrationFile = INTEGRATION_FILE.GetInstance(true, ((BaseObject)syncObject.MessageLogItem).Apartment);
                                    ((FILE)outputIntegrationFile).Name.Value = ((BaseObject)integrationFile).PrimaryKeyAsString + ".zip";
                                    ((FILE)outputIntegrationFile).Content.Value = outputFile;
                                    ((BaseObject)outputIntegrationFile).Save();
                                    syncObject.MessageLogItem.OutputMessageID.Value = ((FILE)outputIntegrationFile).FileID.Value;
                                    ((BaseObject)syncObject.MessageLogItem).SetAttribute(INTEGRATION_FOLDER_LOG.sipOutputFile, outputIntegrationFile);
                                    ((BaseObject)syncObject.MessageLogItem).Save();
                                }

                                // A failed load hands all loader errors to CreateISZLError at
                                // once. A successful load copies only the entries of type
                                // IntegrationMsgLoaderError into the log's IntegrationErrors
                                // collection, and leaves other error kinds out.
                                if (!loaded)
                                {
                                    SynchronizationHolder.CreateISZLError(syncObject, loaderBase.LoaderErrors);
                                }
                                else
                                {
                                    var errors = loaderBase.LoaderErrors.Where(x => x is IntegrationMsgLoaderError);
                                    foreach (LoaderError error in errors)
                                    {
                                        // Each copied error gets a new child row holding its code
                                        // and text. A call stack is added only when the error
                                        // carries an exception.
                                        INTEGRATION_ERROR integrationError = (INTEGRATION_ERROR)(object)syncObject.MessageLogItem.IntegrationErrors.AddNewChild();
                                        integrationError.Code.Value = error.Code;
                                        integrationError.ErrorDescription.Value = error.Text;
                                        if (error.Exception != null)
                                        {
                                            string callStack = error.Exception.ToString();
                                            // Call stacks over 8000 characters are written in full
                                            // to the trace and then cut. For example, a
                                            // 12000-character stack is logged whole and stored as
                                            // its first 8000 characters.
                                            if (callStack.Length > 8000)
                                            {
                                                TraceWrapper.WriteLine($"Описание ошибки синхронизации с идентификатором \"{syncObject.MessageLogItem.IntegrationMessageLogID.Value}\" было сокращено, полная информация: {callStack}", "ISZL.INTEGRATION_ERROR", LogLevel.Warning);
                                                callStack = callStack.Substring(0, 8000);
                                            }

                                            integrationError.CallStack.Value = callStack;
                                        }
                                    }
                                }

                                // This path returns ISZL.Server.ImportData.QueueResult, while the
                                // other paths use ISZL.Entities.QueueResult. It carries the
                                // loader's SaveFileJobs along with the success flag.
                                ISZL.Server.ImportData.QueueResult queueResult = new ISZL.Server.ImportData.QueueResult();
                                queueResult.Success = loaded;
                                queueResult.SaveFileJobs = loaderBase.SaveFileJobs;

                                processOutput[process] = queueResult;

                                // A failed load returns before syncObject.Success, so the errors
                                // recorded above stand as the outcome.
                                if (!loaded)
                                {
                                    return;
                                }

                                break;
                            }
                        // Идентификация (матрешка)
                        case 3:
                        case 9:
                            {
                                // An identification record is filled from the incoming file and
                                // queued on the process through SaveProcess before any checks run.
                                // EntityName is DISP_DIRECT for mode 3, and DN_ITEM for mode 9,
                                // the only other mode that reaches here.
                                process.SetProcesStatus(0, "Идентификация");
                                DISP_DIRECT_IDENT identification = (DISP_DIRECT_IDENT)BaseObject.GetInstance("ISZL.DISP_DIRECT_IDENT", true);
                                identification.FileName.Value = importObject.Filename.Value;
                                identification.ContentIn.Value = importObject.Content.Value;
                                identification.DateTimeIn.Value = DateTime.Now;
                                identification.EntityName.Value = importObject.LoadMode.Value.Equals(3) ? "DISP_DIRECT" : "DN_ITEM";
                                process.Add(SaveProcess.Create(identification));
                                try
                                {
                                    process.SetProcesStatus(10, "Проведение ФЛК контроля...");

                                    // When the archive passes all checks, LoadFiles returns null,
                                    // FLKProcessing returns false, and the loop runs. Any error
                                    // set makes FLKProcessing write the FLK output and return
                                    // true, which stops the process.
                                    if (FLKProcessing(process, processOutput, syncObject, LoadFiles(integrationFile, out var loadFiles)))
                                    {
                                        process.StopProcessing = true;
                                        return;
                                    }

                                    foreach (Dictionary<string, object> item in loadFiles)
                                    {
                                        // Each load entry gets its own connection and transaction.
                                        // An exception in a later entry therefore leaves earlier
                                        // commits in place.
                                        using (IDbConnection connection = Parser.Current.GetConnection())
                                        {
                                            connection.Open();
                                            using (IDbTransaction transaction = connection.BeginTransaction())
                                            {
                                                using (IDbCommand command = Parser.Current.GetCommand())
                                                {
                                                    command.Transaction = transaction;
                                                    command.Connection = transaction.Connection;
                                                    // The procedure name comes from the matched
                                                    // pattern's procedure attribute in the settings
                                                    // file. The CONTENT value is the schema-validated
                                                    // XML string or, when the pattern has no schema, the
                                                    // raw entry bytes.
                                                    command.CommandText = (string)item["PROCEDURE"];
                                                    command.CommandType = CommandType.StoredProcedure;
                                                    command.CommandTimeout = PriteTra.Server.Configuration.LongCommandTimeout;
                                                    IDbDataParameter parameter = Parser.Current.CreateParameter("x", item["CONTENT"]);
                                                    // For dialects other than MSSQL2000, the content is
                                                    // typed as XML. Three nullable InputOutput text
                                                    // parameters, all starting as DBNull, are also added
                                                    // ahead of it, giving the order replaced_filename,
                                                    // mCod, identificationResult, then x.
                                                    if (Parser.Current.DialectName != "MSSQL2000")
                                                    {
                                                        parameter.DbType = DbType.Xml;
                                                        command.Parameters.Add(new NpgsqlParameter("replaced_filename", NpgsqlDbType.Text)
                                                        {
                                                            Direction = ParameterDirection.InputOutput,
                                                            IsNullable = true,
                                                            Value = DBNull.Value
                                                        });
                                                        command.Parameters.Add(new NpgsqlParameter("mCod", NpgsqlDbType.Text)
                                                        {
                                                            Direction = ParameterDirection.InputOutput,
                                                            IsNullable = true,
                                                            Value = DBNull.Value
                                                        });
                                                        command.Parameters.Add(new NpgsqlParameter("identificationResult", NpgsqlDbType.Text)
                                                        {
                                                            Direction = ParameterDirection.InputOutput,
                                                            IsNullable = true,
                                                            Value = DBNull.Value
                                                        });
                                                    }

                                                    command.Parameters.Add(parameter);

                                                    // Only the first row is read. Column 0 is the new
                                                    // file name, column 1 the patient XML, and column 2
                                                    // the mCod value. With no row, nothing is written,
                                                    // and processOutput keeps any earlier value.
                                                    using (IDataReader dataReader = command.ExecuteReader())
                                                    {
                                                        if (dataReader.Read())
                                                        {
                                                            var NewFilename = dataReader.GetValue(0) as string;
                                                            var pacientXml = dataReader.GetValue(1) as string;
                                                            var mCod = dataReader.GetValue(2) as string;

                                                            // The patient XML is packed as NewFilename.xml
                                                            // inside NewFilename.zip. For example, a returned
                                                            // name 'R1' gives 'R1.zip' holding 'R1.xml'. The
                                                            // same zip content is stored on the identification
                                                            // record and returned in the result.
                                                            var zip = new FileZip { Name = NewFilename + ".zip" };
                                                            var file = new File { Name = NewFilename + ".xml", Content = Encoding.UTF8.GetBytes(pacientXml) };
                                                            zip.Files.Add(file);

                                                            identification.ContentOut.Value = zip.GetContent();
                                                            identification.DateTimeOut.Value = DateTime.Now;
                                                            identification.CODE_MO.Value = mCod;

                                                            var result = new ISZL.Entities.QueueResult();
                                                            result.ZipName = NewFilename + ".zip";
                                                            result.Files.Add(NewFilename + ".zip", new ISZL.Entities.SingleResult(zip.GetContent(), false));
                                                            result.Success = true;

                                                            // Each entry that yields a row replaces
                                                            // processOutput for this process, so with several
                                                            // entries the last one wins.
                                                            processOutput[process] = result;
                                                        }
                                                    }
                                                }

                                                // Commit runs after the reader and command are
                                                // disposed. An exception before this point leaves
                                                // the transaction uncommitted when its using block
                                                // disposes it.
                                                transaction.Commit();
                                            }
                                        }
                                    }

                                    process.SetProcesStatus(100, "Готово...");
                                }
                                catch (Exception innerException)
                                {
                                    // The exception is wrapped and rethrown to the outer catch,
                                    // which records it on syncObject.
                                    throw new Exception("Ошибка => ", innerException);
                                }

                                break;
                            }
                        // Modes 24 and 25 follow the same steps. LoadFiles checks the archive,
                        // then each entry is loaded by a LoadXlsFileProcess into the table named
                        // by PackageType, which LoadFiles sets from the matched pattern's type
                        // attribute. A child stored procedure then processes the loaded rows.
                        case 24:
                            {
                                // The status text starts with the string form of the load mode.
                                process.SetProcesStatus(10, importObject.LoadMode.ToString(null, null) + ". Проведение ФЛК контроля...");
                                if (FLKProcessing(process, processOutput, syncObject, LoadFiles(integrationFile, out var loadFiles)))
                                {
                                    process.StopProcessing = true;
                                    return;
                                }

                                process.SetProcesStatus(30, "Загрузка файла...");
                                foreach (Dictionary<string, object> loadFile in loadFiles)
                                {
                                    string xml = null;
                                    string filename = (string)loadFile["FILENAME"];
                                    try
                                    {
                                        // The procedure receives the current date and time, the
                                        // current user's id (null when there is no user), the
                                        // message log id, and the entry's uppercased file name.
                                        Hashtable parameters = new Hashtable();
                                        parameters["CurrentDateTime"] = LocalConfiguration.GetDateTime();
                                        parameters["UserID"] = LocalConfiguration.CurrentUser?.UserId?.Value;
                                        parameters["IntegrationMessage"] = ((INTEGRATION_MESSAGE_LOG)folderLog).IntegrationMessageLogID.Value;
                                        parameters["FileName"] = filename;
                                        // CONTENT becomes the process object. SkipRows is the
                                        // pattern's skipRows attribute as a string, or null when
                                        // the attribute is absent.
                                        Process loadXlsProcess = new Process("LoadXlsFileProcess", loadFile["CONTENT"]);
                                        loadXlsProcess.SetParameterValue("TableName", integrationFile.PackageType.Value);
                                        loadXlsProcess.SetParameterValue("SkipRows", loadFile["SKIP_ROWS"]);
                                        // The handler reads column 1 of the first result row into
                                        // xml. The closure captures xml, so the value is visible
                                        // after Run returns.
                                        loadXlsProcess.Add(ExecStoredProcedureProcess.Create((string)loadFile["PROCEDURE"], null, parameters, new ExecStoredProcedureProcess.ResultHandler(delegate (Process p, ProcessOutput po, IDataReader reader)
                                        {
                                            if (reader.Read())
                                            {
                                                xml = reader.GetValue(1) as string;
                                            }

                                            return ExecStoredProcedureProcess.Next.Continue;
                                        })));
                                        loadXlsProcess.Run();
                                    }
                                    catch (Exception exception)
                                    {
                                        // Any failure while building or running the load becomes
                                        // one code 500 error under the FLK name, with the
                                        // exception attached. The process then stops without
                                        // syncObject.Success.
                                        Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>> loadErrors = new Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>> { {
                                                flkFileName,
                                                new List<SynchronizationHolder.XmlError> { new SynchronizationHolder.XmlError
                                                {
                                            CODE = 500,
                                            COMMENT = "При обработке файла " + filename + " произошла непредвиденная ошибка: " + exception.Message
                                                } }
                                            } };
                                        FLKProcessing(process, processOutput, syncObject, loadErrors, exception);
                                        process.StopProcessing = true;
                                        return;
                                    }

                                    // A non-empty xml from the procedure is treated as an error
                                    // report, and each ERR child of its root becomes an error with
                                    // CODE and COMMENT. A missing or non-numeric CODE makes
                                    // int.Parse throw, and that exception reaches the outer catch.
                                    if (!string.IsNullOrEmpty(xml))
                                    {
                                        Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>> resultErrors = new Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>>();
                                        XDocument xDocument = XDocument.Parse(xml);
                                        resultErrors[flkFileName] = (from e in xDocument.Root.Elements("ERR")
                                                                     select new SynchronizationHolder.XmlError
                                                                     {
                                                                         CODE = int.Parse(e.Element("CODE")?.Value),
                                                                         COMMENT = e.Element("COMMENT")?.Value
                                                                     }).ToList();
                                        // A report with no ERR elements still yields one key with
                                        // an empty list. load_errors.Count is then 1, so
                                        // FLKProcessing writes an FLK file and returns true, and
                                        // the process stops.
                                        FLKProcessing(process, processOutput, syncObject, resultErrors);
                                        process.StopProcessing = true;
                                        return;
                                    }

                                    // Status 100 is set after each entry, not once after the loop.
                                    process.SetProcesStatus(100, "Готово...");
                                }

                                break;
                            }
                        // Same steps as mode 24; only the procedure handler is written as a
                        // lambda.
                        case 25:
                            {
                                process.SetProcesStatus(10, importObject.LoadMode.ToString(null, null) + ". Проведение ФЛК контроля...");

                                List<Dictionary<string, object>> loadFiles;
                                if (FLKProcessing(process, processOutput, syncObject, LoadFiles(integrationFile, out loadFiles)))
                                {
                                    process.StopProcessing = true;
                                    return;
                                }

                                process.SetProcesStatus(30, "Загрузка файла...");
                                foreach (Dictionary<string, object> loadFile in loadFiles)
                                {
                                    string filename = (string)loadFile["FILENAME"];
                                    string xml = null;
                                    try
                                    {
                                        var parameters = new Hashtable();
                                        parameters["CurrentDateTime"] = LocalConfiguration.GetDateTime();
                                        parameters["UserID"] = LocalConfiguration.CurrentUser?.UserId?.Value;
                                        parameters["IntegrationMessage"] = ((INTEGRATION_MESSAGE_LOG)folderLog).IntegrationMessageLogID.Value;
                                        parameters["FileName"] = filename;

                                        var loadXlsProcess = new Process("LoadXlsFileProcess", loadFile["CONTENT"]);
                                        loadXlsProcess.SetParameterValue("TableName", integrationFile.PackageType.Value);
                                        loadXlsProcess.SetParameterValue("SkipRows", loadFile["SKIP_ROWS"]);
                                        loadXlsProcess.Add(ExecStoredProcedureProcess.Create((string)loadFile["PROCEDURE"], null, parameters, (p, po, reader) =>
                                        {
                                            if (reader.Read())
                                            {
                                                xml = reader.GetValue(1) as string;
                                            }

                                            return ExecStoredProcedureProcess.Next.Continue;
                                        }));
                                        loadXlsProcess.Run();
                                    }
                                    catch (Exception exception)
                                    {
                                        Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>> loadErrors = new Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>> { {
                                                flkFileName,
                                                new List<SynchronizationHolder.XmlError> { new SynchronizationHolder.XmlError
                                                {
                                            CODE = 500,
                                            COMMENT = "При обработке файла " + filename + " произошла непредвиденная ошибка: " + exception.Message
                                                } }
                                            } };
                                        FLKProcessing(process, processOutput, syncObject, loadErrors, exception);
                                        process.StopProcessing = true;
                                        return;
                                    }

                                    if (!string.IsNullOrEmpty(xml))
                                    {
                                        Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>> resultErrors = new Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>>();
                                        XDocument xDocument = XDocument.Parse(xml);
                                        resultErrors[flkFileName] = (from e in xDocument.Root.Elements("ERR")
                                                                     select new SynchronizationHolder.XmlError
                                                                     {
                                                                         CODE = int.Parse(e.Element("CODE")?.Value),
                                                                         COMMENT = e.Element("COMMENT")?.Value
                                                                     }).ToList();
                                        FLKProcessing(process, processOutput, syncObject, resultErrors);
                                        process.StopProcessing = true;
                                        return;
                                    }

                                    process.SetProcesStatus(100, "Готово...");
                                }

                                break;
                            }
                        default:
                            try
                            {
                                // One Guid serves as FileID for every entry of the package and
                                // also names the stored copy of the package.
                                Guid guid = Guid.NewGuid();
                                string entityName = string.Empty;
                                // Chooses the entity whose object description index becomes the
                                // stored copy's extension. A mode with no case here leaves
                                // entityName empty, and then no copy is written.
                                switch (importObject.LoadMode.Value)
                                {
                                    case 0:
                                        entityName = "ISZL.DISP_DIRECT_FILE";
                                        break;
                                    case 1:
                                        entityName = "ISZL.DISP_DIRECT_INFO_FILE";
                                        break;
                                    case 2:
                                        entityName = "ISZL.DISP_DIRECT_INTERVIEW_FILE";
                                        break;
                                    case 4:
                                        entityName = "ISZL.DISP_DIRECT_FACT_FILE";
                                        break;
                                    case 6:
                                        entityName = "ISZL.DN_INFO_FILE";
                                        break;
                                    case 7:
                                        entityName = "ISZL.DN_FACT_FILE";
                                        break;
                                    case 8:
                                        entityName = "ISZL.DN_FILE";
                                        break;
                                }

                                process.SetProcesStatus(10, importObject.LoadMode.ToString(null, null) + ". Проведение ФЛК контроля...");
                                
                                if (FLKProcessing(process, processOutput, syncObject, LoadFiles(integrationFile, out var loadFiles)))
                                {
                                    process.StopProcessing = true;
                                    return;
                                }

                                process.SetProcesStatus(30, "Загрузка файла...");
                                foreach (Dictionary<string, object> loadFile in loadFiles)
                                {
                                    // Parameters are passed as a Hashtable of ready-made
                                    // IDbDataParameter objects keyed by parameter name, unlike the
                                    // spreadsheet paths, which pass raw values.
                                    IDbDataParameter fileIdParameter = Parser.Current.CreateParameter("FileID", guid);
                                    // Worker is the current worker's primary key only when both a
                                    // current user and a current worker exist; otherwise it is
                                    // DBNull. Its type is set to Guid either way.
                                    IDbDataParameter workerParameter = Parser.Current.CreateParameter("Worker", (LocalConfiguration.CurrentUser != null && LocalConfiguration.CurrentWorker != null) ? LocalConfiguration.CurrentWorker.PrimaryKey : ((object)DBNull.Value));
                                    workerParameter.DbType = DbType.Guid;
                                    IDbDataParameter contentParameter = Parser.Current.CreateParameter("x", loadFile["CONTENT"]);
                                    contentParameter.DbType = DbType.Xml;
                                    Hashtable parameters = new Hashtable();
                                    parameters.Add(fileIdParameter.ParameterName, fileIdParameter);
                                    parameters.Add(workerParameter.ParameterName, workerParameter);
                                    parameters.Add(contentParameter.ParameterName, contentParameter);
                                    // Res and Err are added as DBNull-valued parameters, and only
                                    // for dialects other than MSSQL2000.
                                    if (Parser.Current.DialectName != "MSSQL2000")
                                    {
                                        IDbDataParameter resParameter = Parser.Current.CreateParameter("Res", DBNull.Value);
                                        IDbDataParameter errParameter = Parser.Current.CreateParameter("Err", DBNull.Value);
                                        parameters.Add(resParameter.ParameterName, resParameter);
                                        parameters.Add(errParameter.ParameterName, errParameter);
                                    }

                                    string xml = null;
                                    string filename = (string)loadFile["FILENAME"];
                                    try
                                    {
                                        // Runs the procedure directly, without a spreadsheet load.
                                        // As in modes 24 and 25, the handler keeps column 1 of the
                                        // first row as the error report.
                                        ExecStoredProcedureProcess.Create((string)loadFile["PROCEDURE"], null, parameters, new ExecStoredProcedureProcess.ResultHandler(delegate (Process p, ProcessOutput po, IDataReader reader)
                                        {
                                            if (reader.Read())
                                            {
                                                xml = reader.GetValue(1) as string;
                                            }

                                            return ExecStoredProcedureProcess.Next.Continue;
                                        })).Run();
                                    }
                                    catch (Exception exception)
                                    {
                                        Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>> loadErrors = new Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>> { {
                                                flkFileName,
                                                new List<SynchronizationHolder.XmlError> { new SynchronizationHolder.XmlError
                                                {
                                            CODE = 500,
                                            COMMENT = "При обработке файла " + filename + " произошла непредвиденная ошибка: " + exception.Message
                                                } }
                                            } };
                                        FLKProcessing(process, processOutput, syncObject, loadErrors, exception);
                                        process.StopProcessing = true;
                                        return;
                                    }

                                    if (!string.IsNullOrEmpty(xml))
                                    {
                                        Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>> resultErrors = new Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>>();
                                        XDocument xDocument = XDocument.Parse(xml);
                                        resultErrors[flkFileName] = (from e in xDocument.Root.Elements("ERR")
                                                                     select new SynchronizationHolder.XmlError
                                                                     {
                                                                         CODE = int.Parse(e.Element("CODE")?.Value),
                                                                         COMMENT = e.Element("COMMENT")?.Value
                                                                     }).ToList();
                                        FLKProcessing(process, processOutput, syncObject, resultErrors);
                                        process.StopProcessing = true;
                                        return;
                                    }

                                    // After an entry loads without an error report, the whole
                                    // uploaded package is written to the file storage folder, not
                                    // the single entry. The file is named '<guid>.<index>', and
                                    // the folder is created on first use.
                                    if (!string.IsNullOrEmpty(entityName))
                                    {
                                        if (!Directory.Exists(BaseConfiguration.FileStorageFolder))
                                        {
                                            Directory.CreateDirectory(BaseConfiguration.FileStorageFolder);
                                        }

                                        string path = Path.Combine(BaseConfiguration.FileStorageFolder, $"{guid}.{BaseObject.GetObjectDescription(entityName).Index}");
                                        System.IO.File.WriteAllBytes(path, importObject.Content.Value);
                                    }
                                }

                                // Reached only when every entry loaded without an error report and
                                // without an exception.
                                ISZL.Entities.QueueResult queueResult = new ISZL.Entities.QueueResult();
                                queueResult.Success = true;

                                processOutput[process] = queueResult;
                                process.SetProcesStatus(100, "Готово...");
                            }
                            catch (Exception innerException)
                            {
                                throw new Exception("Ошибка => ", innerException);
                            }

                            break;
                    }

                    // Reached only by paths that end their case with break; every early return
                    // above skips it.
                    syncObject.Success();
                }
                catch (Exception ex)
                {
                    // The exception is recorded on syncObject with no loader errors and is not
                    // rethrown here, so Prepare returns normally.
                    SynchronizationHolder.CreateISZLError(syncObject, null, ex);
                }
            }
        }

        /// <summary>
        /// Holds one error bag per managed thread id. LoadFiles puts a new bag for the current
        /// thread before validating each matched entry, ValidationCallBack adds to it, and
        /// LoadFiles reads it back.
        /// </summary>
        public static ConcurrentDictionary<int, ConcurrentBag<SynchronizationHolder.XmlError>> validationErrorsDict =
            new ConcurrentDictionary<int, ConcurrentBag<SynchronizationHolder.XmlError>>();

        /// <summary>
        /// Each LoadFiles call waits on the key 'FLK' on entry and sets it in finally. The pairing
        /// therefore also holds on early returns and exceptions.
        /// </summary>
        private static readonly Locker<string> FLKlocker = new Locker<string>();


        /// <summary>
        /// Checks an uploaded archive against the settings file. For entries that pass, it fills
        /// load_files with one dictionary per entry holding CONTENT, PROCEDURE, SKIP_ROWS and
        /// FILENAME. It returns null when all checks pass; otherwise it returns a dictionary whose
        /// single key, the FLK file name, maps to the errors found. It can also overwrite
        /// loggedFile.PackageType.
        /// </summary>
        internal static Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>>
            LoadFiles(INTEGRATION_FILE loggedFile, out List<Dictionary<string, object>> load_files)
        {
            FLKlocker.Wait("FLK");
            try
            {
                string filename = loggedFile.Name.Value;
                string flkFileName = "FLK_" + Path.GetFileNameWithoutExtension(filename) + ".XML";
                byte[] archiveContent = (byte[])loggedFile.Content.Value;
                load_files = new List<Dictionary<string, object>>();
                // A null result from UnzipRun is reported as error 902. load_files is already an
                // empty list at that point.
                Dictionary<string, byte[]> archiveFiles = SupportProcess.UnzipRun(archiveContent);
                if (archiveFiles == null)
                {
                    // Не удается распаковать файл! Убедитесь что это корректный zip-архив
                    return new Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>>
                    {
                        {
                            flkFileName,
                            new List<SynchronizationHolder.XmlError>
                            {
                                new SynchronizationHolder.XmlError
                                {
                                    CODE = 902,
                                    COMMENT = "Не удается распаковать файл! Убедитесь что это корректный zip-архив."
                                }
                            }
                        }
                    };
                }

                // The settings file name comes from the SettingsFileName app setting and is
                // resolved under the "Import Settings" folder (fileNameSettings.xml when it is unset, as in
                // ImportDataProcess.FilenameSettingsPath).
                string xmlFileNameWithPath = GetXmlFileNameWithPath(ConfigurationManager.AppSettings["SettingsFileName"] ?? "fileNameSettings.xml");
                // The settings document is loaded on every call. A missing or malformed settings
                // file throws out of LoadFiles, and the finally block still runs.
                var xDocument = XDocument.Load(xmlFileNameWithPath);
                // Stays '1.0' when no entry has a readable VERSION element.
                var fileVersion = "1.0";
                // An archive with no entries fails with error 902 before any pattern is tried.
                if (archiveFiles.Count() == 0)
                {
                    return new Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>>
                    {
                        {
                            flkFileName,
                            new List<SynchronizationHolder.XmlError>
                            {
                                new SynchronizationHolder.XmlError
                                {
                                    CODE = 902,
                                    COMMENT = "Не верное количество файлов в архиве!"
                                }
                            }
                        }
                    };
                }


                // Попытка определить текущую версию файла
                using (MemoryStream memoryStream = new MemoryStream(archiveFiles.Values.First()))
                {
                    var files = new List<string>();
                    // Collects the text of the first VERSION element at any depth in each entry
                    // that parses as XML; entries that fail to parse are logged and skipped.
                    // Sorting and reversing leave the greatest string by the default comparison
                    // first, so versions '1.0' and '2.1' give fileVersion '2.1'.
                    foreach (var content in archiveFiles.Values)
                    {
                        using MemoryStream memoryStream2 = new MemoryStream
                            (content);

                        try
                        {
                            XmlDocument xmlDocumentTest = new XmlDocument();
                            xmlDocumentTest.Load(memoryStream2);
                            XmlNode xmlNode = xmlDocumentTest.SelectSingleNode("//VERSION");
                            if (xmlNode != null)
                            {
                                files.Add(xmlNode.InnerText);
                            }

                        }
                        catch
                        {
                            TraceWrapper.WriteLine("Не удалось прочитаю версию файла", nameof(LoadFiles), LogLevel.Information);
                        }
                        finally
                        {
                            if (files.Count > 0)
                            {
                                files.Sort();
                                files.Reverse();
                                fileVersion = files[0];
                            }
                        }
                    }
                }

                Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>> validationErrors =
                    new Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>>();

                load_files = new List<Dictionary<string, object>>(archiveFiles.Count());
                // Set once a folder pattern matches. If none matches, the unknown-type error 902
                // is returned below.
                var flagTypeDiscretely = false;


                // Walks the folder patterns in document order. A pattern applies when it has no
                // version attribute or its version equals fileVersion, and when its regex matches
                // the uppercased archive name, ignoring case. Only the first such pattern is used,
                // because of the break at the end of its block.
                foreach (var vl in xDocument.Element("settings").Element("verificationFolderPatterns").Elements())
                {
                    var verVersion = vl.Attribute("version");
                    // Тип файла
                    var fileTypeAttribute = vl.Attribute("type");

                    if ((verVersion == null
                        || verVersion.Value == fileVersion) &&
                        Regex.IsMatch(filename.ToUpper(), vl.Attribute("pattern").Value, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant))
                    {
                        // The matched pattern's type is written to the file's PackageType, or null
                        // when the attribute is absent. The spreadsheet paths use this value as
                        // the table name.
                        loggedFile.PackageType.Value = fileTypeAttribute?.Value;

                        flagTypeDiscretely = true;
                        IEnumerable<XElement> patternEnumerable = vl.Elements();

                        XAttribute strictFilesCountAttribute = vl.Attribute("strictFilesCount");

                        bool strictFilesCountValue;
                        // strictFilesCount defaults to true when it is missing or not a valid
                        // bool. With it on, an archive with more entries than the pattern has
                        // child patterns fails: 2 child patterns and 3 entries give error 902.
                        // Fewer entries than child patterns pass this check.
                        if (!bool.TryParse(strictFilesCountAttribute?.Value, out strictFilesCountValue))
                        {
                            strictFilesCountValue = true;
                        }

                        if (strictFilesCountValue && patternEnumerable.Count() < archiveFiles.Count())
                        {
                            return new Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>>
                            {
                                {
                                    flkFileName,
                                    new List<SynchronizationHolder.XmlError>
                                    {
                                        new SynchronizationHolder.XmlError
                                        {
                                            CODE = 902,
                                            COMMENT = "Не верное количество файлов в архиве!"
                                        }
                                    }
                                }
                            };
                        }

                        // Counts every child-pattern and entry pair that matches. Each entry is
                        // tested against every child pattern, so an entry matching two child
                        // patterns counts twice and is added twice to load_files.
                        int matchedFilesCount = 0;
                        foreach (XElement pattern2 in patternEnumerable)
                        {
                            foreach (KeyValuePair<string, byte[]> fileContent in archiveFiles)
                            {
                                // Entry names lose any folder part and are uppercased, both for
                                // matching and for the FILENAME value stored later.
                                string fileContentKey = Path.GetFileName(fileContent.Key).ToUpper();

                                if (Regex.IsMatch(fileContentKey, pattern2.Attribute("pattern").Value, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant))
                                {
                                    // A new bag for this thread replaces the previous one. Errors
                                    // from the previous entry, already merged into
                                    // validationErrors, are therefore not counted again.
                                    validationErrorsDict[Thread.CurrentThread.ManagedThreadId] = new ConcurrentBag<SynchronizationHolder.XmlError>();
                                    XAttribute schemaPath = pattern2.Attribute("schema");
                                    var flagSchemeValue = string.Empty;
                                    // проверка правильности XML-файла согласно схеме
                                    if (schemaPath != null)
                                    {
                                        // Resolved in the same Import Settings folder as the
                                        // settings file.
                                        flagSchemeValue = GetXmlFileNameWithPath(schemaPath.Value);
                                    }

                                    string validatedXml = null;
                                    //проводим валидацию структуры XML-документа используя полученную схему и пишем ошибки в XmlError
                                    if (!(string.IsNullOrEmpty(flagSchemeValue)))
                                    {
                                        XDocument fileDocument;
                                        using (MemoryStream memoryStream2 = new MemoryStream(fileContent.Value))
                                        {
                                            fileDocument = XDocument.Load(memoryStream2);
                                        }

                                        XmlSchemaSet xmlSchemaSet = new XmlSchemaSet();
                                        xmlSchemaSet.Add(null, flagSchemeValue);
                                        // Validate reports schema errors through
                                        // ValidationCallBack instead of throwing. A malformed
                                        // entry instead makes XDocument.Load throw out of
                                        // LoadFiles.
                                        fileDocument.Validate(xmlSchemaSet, ValidationCallBack);
                                        // FILENAME is looked up as a child of the root's first
                                        // node. When it is present and non-empty, it must equal
                                        // the entry name without extension, taken from the
                                        // uppercased name. For example, entry 'p1.xml' becomes
                                        // 'P1', so FILENAME 'P1' passes and 'p1' gives error 902.
                                        string declaredFileName = fileDocument.Root.FirstNode?.XPathSelectElement("FILENAME")?.Value;
                                        if (!string.IsNullOrEmpty(declaredFileName) && !Path.GetFileNameWithoutExtension(fileContentKey).Equals(declaredFileName))
                                        {
                                            SynchronizationHolder.XmlError xmlError = default(SynchronizationHolder.XmlError);
                                            xmlError.CODE = 902;
                                            xmlError.COMMENT = "Наименование архива не совпадает с атрибутом FILENAME";
                                            validationErrorsDict[Thread.CurrentThread.ManagedThreadId].Add(xmlError);
                                        }

                                        if (validationErrorsDict.TryGetValue(Thread.CurrentThread.ManagedThreadId, out var threadErrors) && threadErrors.Count > 0)
                                        {
                                            // This entry's errors are appended to any already
                                            // stored under the FLK name. The first time, the
                                            // thread's bag itself is stored.
                                            validationErrors[flkFileName] = validationErrors.TryGetValue(flkFileName, out var earlierErrors) ? earlierErrors.Concat(threadErrors).ToList() : (IEnumerable<SynchronizationHolder.XmlError>)threadErrors;
                                        }

                                        // The validated document is serialized back to a string
                                        // and passed on as CONTENT in place of the original bytes.
                                        validatedXml = fileDocument.ToString();
                                    }

                                    // Once any error exists, later entries are still validated but
                                    // no longer added to load_files. Matched entries still count
                                    // toward matchedFilesCount.
                                    if (validationErrors.Count == 0)
                                    {
                                        Dictionary<string, object> loadFile = new Dictionary<string, object>();
                                        loadFile["CONTENT"] = validatedXml ?? (object)fileContent.Value;
                                        loadFile["PROCEDURE"] = pattern2.Attribute("procedure")?.Value;
                                        loadFile["SKIP_ROWS"] = pattern2.Attribute("skipRows")?.Value;
                                        loadFile["FILENAME"] = fileContentKey;
                                        load_files.Add(loadFile);
                                    }

                                    matchedFilesCount++;
                                }
                            }
                        }

                        // Any difference between the match count and the entry count fails with
                        // error 902. For example, 3 entries of which one matches no child pattern
                        // give 2 matches.
                        if (matchedFilesCount != archiveFiles.Count())
                        {
                            return new Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>>
                            {
                                {
                                    flkFileName,
                                    new List<SynchronizationHolder.XmlError>
                                    {
                                        new SynchronizationHolder.XmlError
                                        {
                                            CODE = 902,
                                            COMMENT = "В архиве присутствует посторонний файл! Вероятно ошибка в наименовании."
                                        }
                                    }
                                }
                            };
                        }
                        break;
                    }
                }
                // No folder pattern matched the archive name with a fitting version.
                if (!flagTypeDiscretely)
                {
                    return new Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>>
                    {
                        {
                            flkFileName,
                            new List<SynchronizationHolder.XmlError>
                            {
                                new SynchronizationHolder.XmlError
                                {
                                    CODE = 902,
                                    COMMENT = "Не известный тип файла! Вероятно ошибка в наименовании."
                                }
                            }
                        }
                    };
                }

                // Validation errors are returned only after every child pattern and entry has been
                // checked, so one report holds the errors of all entries.
                if (validationErrors.Count > 0)
                {
                    return validationErrors;
                }
            }
            finally
            {
                FLKlocker.Set("FLK");
            }

            // Null means no errors, which FLKProcessing treats as nothing to report.
            return null;
        }

        /// <summary>
        /// Maps loader names to their loader types.
        /// </summary>
        public static readonly Dictionary<string, Type> Loaders = new Dictionary<string, Type> {
            { "ISZLLoader", typeof (ISZLLoader)},
            { "SchetLoader", typeof (SchetLoader)}
        };

        /// <summary>
        /// Returns false and does nothing for null or empty input. Otherwise it builds one FLK XML
        /// per key and returns them in a QueueResult, and saves them as a zip integration file
        /// linked to the message log. It also records all errors on the sync object together with
        /// the optional exception, then returns true so callers stop the process.
        /// </summary>
        public bool FLKProcessing(Process process, ProcessOutput processOutput, SyncObject so,
            Dictionary<string, IEnumerable<SynchronizationHolder.XmlError>> load_errors, Exception ex = null)
        {
            if (load_errors == null || load_errors.Count == 0)
            {
                return false;
            }

            ISZL.Entities.QueueResult queueResult = new ISZL.Entities.QueueResult();
            queueResult.PartOfPath = string.Empty;
            // Named after the first key: 'FLK_PACK01.XML' gives 'FLK_PACK01.zip'. PartOfPath is
            // set to empty.
            queueResult.ZipName = Path.GetFileNameWithoutExtension(load_errors.Keys.First()) + ".zip";
            var flkZip = new FileZip();
            foreach (string key in load_errors.Keys)
            {
                // FNAME is 'FLK_' plus the key without its extension, and FNAME_I is the key
                // without its extension. Each error becomes one PR element carrying its code and
                // record fields.
                XDocument flkDocument = new XDocument(
                    new XElement("FLK_P",
                        new XElement("FNAME", string.Format("FLK_{0}", Path.GetFileNameWithoutExtension(key))),
                        new XElement("FNAME_I", Path.GetFileNameWithoutExtension(key)),
                        from x in load_errors[key]
                        select new XElement("PR",
                            new XElement("OSHIB", x.CODE),
                            new XElement("ID_PAC", x.ID_PAC),
                            new XElement("NPOLIS", x.NPOLIS),
                            new XElement("ENP", x.ENP),
                            new XElement("N_ZAP", x.N_ZAP),
                            new XElement("COMMENT", x.COMMENT))
                    ));

                // Removes every element whose text is empty, so unset fields disappear. For
                // example, an error without ID_PAC loses that element, while OSHIB, always a
                // number, stays.
                flkDocument.Descendants().Where(e => string.IsNullOrEmpty(e.Value)).Remove();
                flkDocument.Declaration = new XDeclaration("1.0", "utf-8", null);
                // The declaration is written by hand because XDocument.ToString leaves it out.
                string flkXml = flkDocument.Declaration.ToString() + Environment.NewLine + flkDocument.ToString();
                var bytes = Encoding.UTF8.GetBytes(flkXml);
                // Each FLK file is added to the result under its key, and the same bytes go into
                // the FLK zip under the same name.
                ISZL.Entities.SingleResult singleResult = new ISZL.Entities.SingleResult(bytes, true);
                queueResult.Files.Add(key, singleResult);
                flkZip.Files.Add(new File { Name = key, Content = singleResult.File });
            }

            // The zip is saved as a new integration file named FLK.ZIP, in the message log's
            // apartment.
            INTEGRATION_FILE flkFile = INTEGRATION_FILE.GetInstance(true, ((BaseObject)so.MessageLogItem).Apartment);

            ((FILE)flkFile).Name.Value = "FLK.ZIP";
            ((FILE)flkFile).Content.Value = flkZip.GetContent();
            ((BaseObject)flkFile).Save();

            // Links the FLK zip to the message log as its output, both by id and by the
            // output-file attribute.
            so.MessageLogItem.OutputMessageID.Value = ((FILE)flkFile).FileID.Value;

            ((BaseObject)so.MessageLogItem).SetAttribute(INTEGRATION_FOLDER_LOG.sipOutputFile, flkFile);
            //Сохраняем Ошибку
            SynchronizationHolder.CreateISZLError(so,
                load_errors.Values.SelectMany((IEnumerable<SynchronizationHolder.XmlError> v) => v)
                    .Select(v => new StringLoaderError(v)), ex);

            // The FLK result replaces any earlier output for this process.
            processOutput[process] = queueResult;
            return true;
        }

        /// <summary>
        /// Builds the path from the executing assembly's folder. For an assembly in folder D,
        /// 'a.xsd' resolves to D, separator, 'Import Settings', separator, 'a.xsd'.
        /// </summary>
        public static string GetXmlFileNameWithPath(string fileName) =>
            Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar +
            "Import Settings" + Path.DirectorySeparatorChar + fileName;

        /// <summary>
        /// Only errors are recorded, and warnings are ignored. The sender is the element being
        /// validated, or an attribute whose owning element is used, so its ID_PAC, NPOLIS, ENP and
        /// N_ZAP children are copied onto the error to
        /// identify the record.
        /// </summary>
        private static void ValidationCallBack(object sender, ValidationEventArgs e)
        {
            if (e.Severity == XmlSeverityType.Error)
            {
                // An attribute's Parent is its element. The fields below are read from direct
                // children of that element only.
                XElement element = sender as XElement ?? ((XObject)sender).Parent;
                SynchronizationHolder.XmlError xmlError = default(SynchronizationHolder.XmlError);
                // Schema errors always get code 902, with the validator's message as the comment.
                xmlError.CODE = 902;
                xmlError.COMMENT = e.Message;
                XElement idPacElement = element.XPathSelectElement("ID_PAC");
                // Empty or missing fields stay unset, and FLKProcessing later drops them from the
                // FLK XML.
                if (!string.IsNullOrEmpty(idPacElement?.Value))
                {
                    xmlError.ID_PAC = idPacElement.Value;
                }

                XElement npolisElement = element.XPathSelectElement("NPOLIS");
                if (!string.IsNullOrEmpty(npolisElement?.Value))
                {
                    xmlError.NPOLIS = npolisElement.Value;
                }

                XElement enpElement = element.XPathSelectElement("ENP");
                if (!string.IsNullOrEmpty(enpElement?.Value))
                {
                    xmlError.ENP = enpElement.Value;
                }

                XElement nZapElement = element.XPathSelectElement("N_ZAP");
                if (!string.IsNullOrEmpty(nZapElement?.Value))
                {
                    xmlError.N_ZAP = nZapElement.Value;
                }

                // Needs a bag for this thread. LoadFiles creates one before calling Validate;
                // without it, the ConcurrentDictionary indexer would throw KeyNotFoundException.
                validationErrorsDict[Thread.CurrentThread.ManagedThreadId].Add(xmlError);
            }
        }
    }
}
