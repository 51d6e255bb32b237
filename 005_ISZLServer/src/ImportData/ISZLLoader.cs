/*
 * Loads the XML files of an unpacked package into the database by running each file's stored
 * procedure, and turns XSD and database-level FLK failures into save-file jobs. ValidationCallBack
 * records XSD failures in LoaderErrors. LoadToDb queues the jobs the procedure returns and stops
 * at the first file that produced FLK output. AddFlkFiles turns the collected non-message errors
 * into one FLK file job. SaveFileJobs and LoaderErrors are the state these methods share.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using PriteTra.Expression;
using PriteTra.Parsing;
using PriteTra.Processes;
using ISZL.Entities;
using ISZL.ImportData.SaveFileJobs;
using ISZL.Processes;
using ISZL.Server.ImportData.LoadSchemes;
using ISZL.Server.ImportData.ResultHandlers;
using ISZL.Server.ImportData.SaveFileJobs;
using ZENDEZO.Entities;
using VCLib.Common;
using VCLib.Diagnostics;
using VCLib.Entities;
using VCLib.Processes;

namespace ISZL.Server.ImportData
{
    public class ISZLLoader : Loader
    {
        public ISZLLoader(LoadPackage loadPackage, LoadScheme loadScheme)
            : base(loadPackage, loadScheme)
        {
        }

        public override void AddFlkFiles()
        {
            if (HasErrors)
            {
                // Message errors, such as the generic one LoadToDb adds, are left out, so that
                // notice never goes into an FLK file.
                var xmlLoaderErrors = LoaderErrors.Where(x => !(x is IntegrationMsgLoaderError)).ToList();
                if (xmlLoaderErrors?.Count > 0)
                {
                    // The first remaining error decides the format for the whole list: string
                    // errors give a plain FLK job, XSD errors give an XML one, and any other type
                    // gives no job. Example: package PKG.ZIP gives FLK_PKG.xml.
                    if (xmlLoaderErrors[0] is ISZL.ImportData.SaveFileJobs.StringLoaderError)
                        SaveFileJobs.Add(new ISZL.Server.ImportData.SaveFileJobs.ZlPlainFlkSaveFileJob("FLK_" + _loadPackage.NameNoExtension + ".xml", _loadPackage.Name, xmlLoaderErrors, "utf-8"));
                    else if (xmlLoaderErrors[0] is ISZL.ImportData.SaveFileJobs.XsdLoaderError)
                        SaveFileJobs.Add(new ISZL.Server.ImportData.SaveFileJobs.ZlXmlFlkSaveFileJob("FLK_" + _loadPackage.NameNoExtension + ".xml", _loadPackage.Name, xmlLoaderErrors, "utf-8"));
                }
            }
        }
        /// <summary>
        /// Основной алгоритм припарки импортируемых данных:
        /// 1) Из XML в файловую базу данных
        /// 2) Запись ошибок на ФЛК и результата загрузки в Out-папку
        /// </summary>
        public override bool LoadToDb()
        {
            // Schemes that are not XML, or that have no package item, are skipped; if none
            // qualify, the method returns true.
            foreach (var fileLoadScheme in LoadScheme.FileLoadSchemes)
            {
                // Обработка только из XML-файлов
                if (fileLoadScheme is XMLFileLoadScheme XMLFileLoadScheme && fileLoadScheme.loadPackageItem is LoadPackageItem)
                {
                    // Параметры для запуска хранимки
                    var fileID = Guid.NewGuid();
                    // A new FileID is generated for each file, so two loads of the same file never
                    // share an identifier.
                    var paramFileID = Parser.Current.CreateParameter("FileID", fileID);
                    // Worker is the current worker's primary key only when both a current user and
                    // a current worker are set; otherwise it is DBNull. The type is set to Guid
                    // explicitly, since DBNull carries no type of its own.
                    var paramWorker = Parser.Current.CreateParameter("Worker",
                        ISZL.Entities.LocalConfiguration.CurrentUser != null && ISZL.Entities.LocalConfiguration.CurrentWorker != null
                        ? (object)ISZL.Entities.LocalConfiguration.CurrentWorker.PrimaryKey : DBNull.Value);
                    paramWorker.DbType = DbType.Guid;
                    // The whole file is passed as XML text; XDoc parses the file's bytes on first
                    // access and keeps the result.
                    var paramSingleXml = Parser.Current.CreateParameter("x", (fileLoadScheme.loadPackageItem as XMLLoadPackageItem).XDoc.ToString());
                    paramSingleXml.DbType = DbType.Xml;
                    var paramPackageName = Parser.Current.CreateParameter("PackageName", _loadPackage.NameNoExtension); paramPackageName.DbType = DbType.String;
                    var paramFileName = Parser.Current.CreateParameter("FileName", System.IO.Path.GetFileNameWithoutExtension(fileLoadScheme.loadPackageItem.Name)); paramFileName.DbType = DbType.String;

                    var paramParameters = new System.Collections.Hashtable();
                    paramParameters.Add(paramFileID.ParameterName, paramFileID);
                    paramParameters.Add(paramWorker.ParameterName, paramWorker);
                    paramParameters.Add(paramSingleXml.ParameterName, paramSingleXml);
                    paramParameters.Add(paramPackageName.ParameterName, paramPackageName);
                    paramParameters.Add(paramFileName.ParameterName, paramFileName);


                    // Добавление предварительно вычитанных элементов в хранимку
                    if (fileLoadScheme.loadPackageItem is XMLLoadPackageItem)
                    {
                        // Each preread element becomes an extra string parameter named by its key,
                        // in the sorted key order of PrereadElements.
                        foreach (var prereadElement in ((XMLLoadPackageItem)fileLoadScheme.loadPackageItem).PrereadElements)
                        {
                            var paramPrereadElement = Parser.Current.CreateParameter(prereadElement.Key, prereadElement.Value);
                            paramPrereadElement.DbType = DbType.String;
                            // Hashtable.Add throws ArgumentException on a repeated key, so a
                            // preread key that gives an existing parameter name stops the load.
                            paramParameters.Add(paramPrereadElement.ParameterName, paramPrereadElement);
                        }
                    }

                    // The run result is read below under the keys SaveFilesScheme and
                    // SingleXmlFlkJob; each as-cast gives null when the value is not of the
                    // expected type.
                    var resultHandlers = new ExecStoredProcedureProcess.ResultHandler[]
                    {
                        CommonResultHandlers.SaveFilesResultHandler,
                        CommonResultHandlers.SingleXmlResultHandler,
                    };

                    var createResult = ExecStoredProcedureProcess
                        .Create(XMLFileLoadScheme.StoredProcedure, null, paramParameters, resultHandlers)
                        .Run();


                    // Обработка результата применения хранимки
                    var outParameterSaveFileResults = createResult["SaveFilesScheme"] as SqlSaveFilesScheme;
                    var hasFlkErrors = false;
                    if (outParameterSaveFileResults != null)
                    {
                        foreach (SaveFileJob result in outParameterSaveFileResults.SaveFileJobList)
                        {
                            SaveFileJobs.Add(result);
                            // Every returned job is queued, but only jobs aimed at the OUT or LOG
                            // directory count as FLK errors; the errors of each job are copied
                            // into LoaderErrors.
                            if (result.TargetDirectory == ISZL.Server.ImportData.SaveFileJobs.TargetDirectory.OUT ||
                                result.TargetDirectory == ISZL.Server.ImportData.SaveFileJobs.TargetDirectory.LOG)
                                hasFlkErrors = true;

                            CopyErrorsFromJobToLoader(result);
                        }
                    }


                    // Обработка результата применения хранимки
                    var outSaveFileXmlJob = createResult["SingleXmlFlkJob"] as ISZL.Server.ImportData.SaveFileJobs.XmlSaveFileJob;
                    // A single-XML FLK job always counts as an FLK error.
                    if (outSaveFileXmlJob != null)
                    {
                        SaveFileJobs.Add(outSaveFileXmlJob);
                        hasFlkErrors = true;

                        CopyErrorsFromJobToLoader(outSaveFileXmlJob);
                    }



                    if (hasFlkErrors)
                    {
                        // The generic message is added only when no errors were copied from the
                        // jobs, so a failed file always leaves at least one loader error.
                        if (LoaderErrors.Count == 0)
                            LoaderErrors.Add(new IntegrationMsgLoaderError("ФЛК на уровне БД. Ошибки можно просмотреть в исходящем пакете."));
                        // Returning here ends the loop, so files after the first failing one are
                        // not sent to the database.
                        return false;
                    }
                }
            }
            return true;
        }
        public override void ValidationCallBack(object sender, FileLoadScheme fileLoadScheme, ValidationEventArgs e)
        {
            // Only errors are recorded; validation warnings are ignored.
            if (e.Severity == XmlSeverityType.Error)
            {
                // For an attribute sender, the element that owns the attribute is used.
                XElement el = sender as XElement ?? ((XObject)sender).Parent;
                // Every XSD failure gets code 902. XName.ToString puts any namespace in braces
                // before the local name, so a namespaced element's full name is stored.
                var loaderError = new XsdLoaderError(
                    e.Message, //Т.к. VS постоянно меняет файл для этой схемы (типо кэширует, хотя и так в release работает), используется реальный message из валидации
                    902,
                    el.Name.ToString(),
                    fileLoadScheme);

                // For each tag, the value comes from the failing element itself when its name
                // matches ignoring case. Otherwise it comes from a child found by the relative
                // XPath, and a missing child gives a null value.
                var tags = new string[] { "ID_ZAP" }; // Если будет еще какой-нибудь, то добавляем сюда
                foreach (var tag in tags)
                {
                    if (string.Equals(tag, el.Name.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        loaderError.AddTag(tag, el.Value);
                    }
                    else
                    {
                        XElement tagElement = el.XPathSelectElement(tag);
                        loaderError.AddTag(tag, tagElement?.Value);
                    }
                }
                // These are the entries AddFlkFiles picks up as XsdLoaderError when choosing the
                // XML FLK format.
                LoaderErrors.Add(loaderError);
            }
        }

    }
}
