/*
 * Loads a bill-register package into the database as one transaction. A SCHET_FILE record holding
 * the package name and content is saved first. Import steps are then queued behind its insert:
 * either a bulk XML-to-table import plus the scheme's stored procedure, or one stored procedure
 * per XML file with the XML passed as a parameter. sp_SchetIdentify and sp_SchetSearch_PM_DN_facts
 * follow, and the parent process runs everything at the end. Progress status is set at
 * construction, validation and loading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PriteTra.Common;
using VCLib.Common;
using VCLib.Tools;
using VCLib.Processes;
using VCLib.Entities;
using ISZL.Entities;
using PriteTra.Parsing;
using PriteTra.Processes;
using ISZL.Processes;
using ISZL.Server.ImportData.LoadSchemes;

namespace ISZL.Server.ImportData.Loaders
{
    public class SchetLoader : Loader
    {

        #region Fields
        protected Process _parentProcess;
        protected Process _transactionProcess;
        protected Guid _schetFileId;
        /// <summary>
        /// The record created in LoadToDb, on whose KERNEL_INSERT every later step depends.
        /// </summary>
        protected SCHET_FILE schetFile;
        #endregion

        public SchetLoader(LoadPackage loadPackage, LoadScheme loadScheme)
            : base(loadPackage, loadScheme)
        {

            SetProcesStatus((int)Progress.StartedLoading, "Загрузка счет-реестра");
            // The parent process is created here but receives its save step and transaction only
            // in LoadToDb.
            _parentProcess = BlankProcess.Create();
        }


        #region Methods

        public override bool ValidateByXsd()
        {
            SetProcesStatus((int)Progress.Validating, "Проведение ФЛК контроля...");
            return base.ValidateByXsd();
        }

        public override bool LoadToDb()
        {

            schetFile = (SCHET_FILE)BaseObject.GetInstance("ISZL.SCHET_FILE", true);
            schetFile.Name.Value = this._loadPackage.Name;
            schetFile.Content.Value = this._loadPackage.Content;
            // The save process is added before GetTransactionProcess, so the file insert belongs
            // to the same parent as the steps queued below.
            _parentProcess.Add(SaveProcess.Create(schetFile));
            _transactionProcess = _parentProcess.GetTransactionProcess(true);

            // The FileID is read from the new, not-yet-saved instance and passed to every stored
            // procedure as "FileID".
            _schetFileId = schetFile.FileID.Value;

            SetProcesStatus((int)Progress.Loading, "Загрузка данных в БД");
            var processParameters = new Dictionary<string, object>
            {
                { "FileID", _schetFileId }
            };
            // Nothing has run yet, so a NotSupportedException thrown in the bulk branch leaves the
            // database untouched.
            if (LoadScheme.IsBulk)
            {
                var fileToSqlItems = new List<FileToSQLItem>();
                foreach (FileLoadScheme fileLoadScheme in LoadScheme.FileLoadSchemes)
                {
                    string schemeXmlPath = null;
                    if (fileLoadScheme is XMLFileLoadScheme xmlLoadScheme)
                    {
                        schemeXmlPath = xmlLoadScheme.XmlToDBSchemePath;
                    }
                    else
                    {
                        throw new NotSupportedException("Невозможно преобразовать файл для Bulk-импорта.");
                    }
                    // Each XML file becomes one item pointing at its package path and its
                    // XML-to-DB scheme, and all of them go into a single import process.
                    var fileToSqlItem = new XMLFileToSQLItem(fileLoadScheme.loadPackageItem.Path, null, schemeXmlPath);
                    fileToSqlItems.Add(fileToSqlItem);
                }
                var importXmlIntoSql = ImportXmlIntoSqlTableProcess.Create(fileToSqlItems, true);
                importXmlIntoSql.SetDependencyOn(@"KERNEL_INSERT", schetFile);
                _transactionProcess.Add(importXmlIntoSql);

                var bulkImportProcess = ExecStoredProcedureProcess.Create(LoadScheme.StoredProcedure, processParameters);
                bulkImportProcess.SetDependencyOn(@"KERNEL_INSERT", schetFile);
                _transactionProcess.Add(bulkImportProcess);
            }
            else
            {
                foreach (FileLoadScheme fileLoadScheme in LoadScheme.FileLoadSchemes)
                {
                    // Schemes that are not XML are skipped silently here, unlike the bulk branch,
                    // which throws on them.
                    if (fileLoadScheme is XMLFileLoadScheme xmlFileLoadScheme)
                    {
                        // Each file gets its own copy of the parameters. With two XML files
                        // sharing one dictionary, the second Add of the same "Xml" name would
                        // throw on the duplicate key.
                        var newProcessParameters = new Dictionary<string, object>(processParameters);
                        XMLLoadPackageItem xmlLp = fileLoadScheme.loadPackageItem as XMLLoadPackageItem;
                        IDbDataParameter parameter;
                        // Under the MSSQL2000 dialect the raw Content is sent as "Xml"; other
                        // dialects get the parsed document's text as "XmlText".
                        if (Parser.Current.DialectName == "MSSQL2000") parameter = Parser.Current.CreateParameter("Xml", xmlLp.Content);
                        else parameter = Parser.Current.CreateParameter("XmlText", xmlLp.XDoc.ToString());
                        newProcessParameters.Add(parameter.ParameterName, parameter);
                        var process = ExecStoredProcedureProcess.Create(xmlFileLoadScheme.StoredProcedure, newProcessParameters);
                        process.SetDependencyOn(@"KERNEL_INSERT", schetFile);
                        _transactionProcess.Add(process);
                    }
                }
            }
            // These two procedures are added after the import steps and get only the FileID
            // parameters.
            var schetIdentify = ExecStoredProcedureProcess.Create(@"sp_SchetIdentify", processParameters);
            schetIdentify.SetDependencyOn(@"KERNEL_INSERT", schetFile);
            _transactionProcess.Add(schetIdentify);

            var searchingFactsDN = ExecStoredProcedureProcess.Create("sp_SchetSearch_PM_DN_facts", processParameters);
            searchingFactsDN.SetDependencyOn(@"KERNEL_INSERT", schetFile);
            _transactionProcess.Add(searchingFactsDN);
            _parentProcess.Run();
            // The method returns true once Run finishes; any exception from the run propagates to
            // the caller instead.
            return true;
        }
        #endregion
    }
}
