/*
 * Runs the stages of importing one matched package and gathers its errors and output files. A
 * Loader receives the package and its LoadScheme, whose file schemes already point at their
 * matched items. PreRead, ValidateByXsd and LoadToDb walk those file schemes, adding to
 * LoaderErrors and SaveFileJobs. AddFlkFiles turns collected errors into an FLK file job, and
 * GetOutputFile zips all jobs into one archive. QueueResult carries file jobs into a packed queue
 * result.
 */
using PriteTra.Common;
using PriteTra.Parsing;
using PriteTra.Processes;
using PriteTra.Threading;
using ISZL.Entities;
using ISZL.ImportData;
using ISZL.ImportData.SaveFileJobs;
using ISZL.Processes;
using ISZL.Server.ImportData.LoadSchemes;
using ISZL.Server.ImportData.ResultHandlers;
using ISZL.Server.ImportData.SaveFileJobs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using VCLib.Common;
using VCLib.Common.Logging;

namespace ISZL.Server.ImportData
{
	public abstract class Loader
	{
		/// <summary>
		/// Static, so every Loader instance uses the same object, always with the key "FLK".
		/// </summary>
		static readonly Locker<string> FLKlocker = new Locker<string>();
		public Process ProgressIndicationProcess;
		/// <summary>
		/// Does nothing when no ProgressIndicationProcess is attached.
		/// </summary>
		protected void SetProcesStatus(int percent, string status)
		{
			if (ProgressIndicationProcess != null)
			{
				ProgressIndicationProcess.SetProcesStatus(percent, status);
			}
		}
        public List<LoaderError> LoaderErrors { get; protected set; } = new List<LoaderError>();
        public List<SaveFileJob> SaveFileJobs { get; } = new List<SaveFileJob>();
        protected LoadPackage _loadPackage;
        /// <summary>
        /// Leaves LoadScheme null. PreRead, ValidateByXsd and LoadToDb read
        /// LoadScheme.FileLoadSchemes, so it must be set before they run.
        /// </summary>
        public Loader(LoadPackage loadPackage)
        {
            _loadPackage = loadPackage;
        }

        public Loader(LoadPackage loadPackage, LoadScheme loadScheme) : this(loadPackage)
        {
            LoadScheme = loadScheme;
        }
        public LoadScheme LoadScheme { get; protected set; }

        /// <summary>
        /// For a package with NameNoExtension "abc", this gives "FLK_abc.xml".
        /// </summary>
        public string ExceptionFlkFileName => $"FLK_{_loadPackage.NameNoExtension}.xml";

        public string FlkFileName => $"FLK_{_loadPackage.NameNoExtension}.xml";

        public bool HasErrors => LoaderErrors.Count > 0;
        public virtual bool PreLoad()
        {
            return true;
        }

        /// <summary>
        /// Fills PrereadElements on each matched XML item from its scheme's preread XPaths. Returns
        /// false if any error exists, including errors added before this call.
        /// </summary>
        public virtual bool PreRead()
        {
            foreach (FileLoadScheme file in LoadScheme.FileLoadSchemes)
            {
                if (HasErrors) break;
                if (file.loadPackageItem is LoadPackageItem) //item's founded
                {
                    if (file is XMLFileLoadScheme xsdfllsitem)
                    {
                        // Preread runs only for schemes with an XSD path, so preread settings on a
                        // scheme without a schema are not applied.
                        if (xsdfllsitem.XsdSchemePath != null)
                        {
                            if (!File.Exists(xsdfllsitem.XsdSchemePath))                            
                            {
                                LoaderErrors.Add(new StringLoaderError($"Не найдена XSD-схема {xsdfllsitem.XsdSchemePath} для валидации файла {file.loadPackageItem.Name}", file));
                                return false;
                            }
                            var x = file.loadPackageItem as XMLLoadPackageItem;
                            if (xsdfllsitem.xPathPrereadSettings != null && xsdfllsitem.xPathPrereadSettings.Count > 0)
                            {
                                foreach (var re in xsdfllsitem.xPathPrereadSettings)
                                {
                                    var str = x.XDoc.XPathSelectElement(re.XPath)?.Value;
                                    // Missing or empty values are not stored. A later setting with
                                    // the same Name overwrites an earlier one.
                                    if (!String.IsNullOrEmpty(str)) x.PrereadElements[re.Name] = str;
                                }
                            }
                        }
                    }
                }                
            }
            if (HasErrors) return false;
            return true;
        }

        /// <summary>
        /// Validates each matched XML item against its scheme's XSD. Errors are recorded through
        /// ValidationCallBack rather than thrown.
        /// </summary>
        public virtual bool ValidateByXsd()
        {
            // Wait comes before validation and Set sits in finally, so Set runs even if schema
            // loading or validation throws.
            FLKlocker.Wait("FLK");
			try
			{
				foreach (FileLoadScheme file in LoadScheme.FileLoadSchemes)
				{
					// Checked before each file, so errors from an earlier file or stage stop
					// validation of the rest.
					if (HasErrors) break;
					if (file.loadPackageItem is LoadPackageItem) //item's founded
					{
						if (file is XMLFileLoadScheme xmlFile)
						{
							if (xmlFile.XsdSchemePath != null)
							{
								if (!File.Exists(xmlFile.XsdSchemePath))
								{
									LoaderErrors.Add(new StringLoaderError($"Не найдена XSD-схема {xmlFile.XsdSchemePath} для валидации файла {file.loadPackageItem.Name}", file));
									return false;
								}
								var x = file.loadPackageItem as XMLLoadPackageItem;
								var schemaSet = new XmlSchemaSet();
								schemaSet.XmlResolver = new XmlUrlResolver();
								schemaSet.Add(null, xmlFile.XsdSchemePath);
								// The lambda captures the current file scheme so each error
								// records which file it came from.
								x.XDoc.Validate(schemaSet, (s, e) => ValidationCallBack(s, file, e));
							}
						}
					}
				}
			}
			finally
			{
				FLKlocker.Set("FLK");
			}
			if (HasErrors) 
			{
				// A summary error is appended after the per-element XSD errors, so LoaderErrors
				// then holds both.
				LoaderErrors.Add(new IntegrationMsgLoaderError("ФЛК при валидации по XSD. Ошибки можно просмотреть в исходящем пакете."));
				return false;
			}
            return true;
        }
        /// <summary>
        /// Sends each matched XML file's document to its scheme's stored procedure and collects the
        /// file jobs it returns. Returns false as soon as a procedure yields a single-XML FLK job,
        /// so later files are not loaded.
        /// </summary>
        public virtual bool LoadToDb()
        {
            foreach (FileLoadScheme file in LoadScheme.FileLoadSchemes)
            {
                if (file is XMLFileLoadScheme xmlFile && file.loadPackageItem is LoadPackageItem)
                {
                    // Each file gets a fresh FileID for this call.
                    Guid fileId = Guid.NewGuid();
                    IDbDataParameter FileID = Parser.Current.CreateParameter("FileID", fileId);
                    // Worker is DBNull when either the current user or the current worker is
                    // missing.
                    IDbDataParameter WorkerParameter = Parser.Current.CreateParameter("Worker", LocalConfiguration.CurrentUser == null || LocalConfiguration.CurrentWorker == null ? DBNull.Value : LocalConfiguration.CurrentWorker.PrimaryKey);
                    WorkerParameter.DbType = DbType.Guid;
                    // The whole document is passed as XML text in parameter "x".
                    IDbDataParameter x = Parser.Current.CreateParameter("x", (file.loadPackageItem as XMLLoadPackageItem).XDoc.ToString());
                    x.DbType = DbType.Xml;
                    Hashtable parameters = new Hashtable();
                    parameters.Add(FileID.ParameterName, FileID);
                    parameters.Add(WorkerParameter.ParameterName, WorkerParameter);
                    parameters.Add(x.ParameterName, x);

                    // SaveFilesResultHandler runs before SingleXmlResultHandler. They share the
                    // ReaderWasRead flag to pass an unconsumed row from one to the next.
                    var resultHandlers = new ExecStoredProcedureProcess.ResultHandler[] { CommonResultHandlers.SaveFilesResultHandler, CommonResultHandlers.SingleXmlResultHandler };
                    var spProcess = ExecStoredProcedureProcess.Create(xmlFile.StoredProcedure, null, parameters, resultHandlers);
                    var output = spProcess.Run();
                    if (output["SaveFilesScheme"] is SqlSaveFilesScheme saveFilesScheme)
                    {
                        foreach (var sfj in saveFilesScheme.SaveFileJobList)
                        {
                            SaveFileJobs.Add(sfj);
                        }
                    }
                    if (output["SingleXmlFlkJob"] is XmlSaveFileJob singleXmlFlkJob)
                    {
                        SaveFileJobs.Add(singleXmlFlkJob);
                        // The FLK job is kept in SaveFileJobs so it reaches the output archive
                        // even though loading stops.
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Turns the error nodes of an XML file job into loader errors, one per node, using the
        /// node's inner text. Other job types, or an empty ErrorXPath, add nothing.
        /// </summary>
        protected virtual void CopyErrorsFromJobToLoader(SaveFileJob saveFileJob)
        {
            if (saveFileJob is XmlSaveFileJob xmlsaveFileJob)
            {
                if(!String.IsNullOrEmpty(xmlsaveFileJob.ErrorXPath))
                {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    using (MemoryStream ms = new MemoryStream(xmlsaveFileJob.GetContent()))
                    {
                        doc.Load(ms);
                        System.Xml.XmlNodeList errorNodes = doc.SelectNodes(xmlsaveFileJob.ErrorXPath);
                        foreach (XmlNode node in errorNodes)
                        {
                            LoaderErrors.Add(new IntegrationMsgLoaderError(node.InnerText));
                        }
                    }
                }
            }
        }

        public virtual void AddFlkFiles()
        {
            // An FLK file is added only when LoaderErrors is non-empty, so a clean load produces
            // none.
            if (HasErrors)
                SaveFileJobs.Add(new FlkSaveFileJob(ExceptionFlkFileName, _loadPackage.Name, LoaderErrors, "utf-8"));
        }
        /// <summary>
        /// Returns null when there are no jobs. Otherwise, each job becomes one zip entry named by
        /// its Filename.
        /// </summary>
        public virtual byte[] GetOutputFile()
        {
            if (SaveFileJobs.Count > 0)
            {

                try
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // leaveOpen is true so the archive can be disposed first, which writes its
                        // closing records into ms. Only then is ms read by ToArray.
                        using (var archive = new System.IO.Compression.ZipArchive(ms, ZipArchiveMode.Create, true))
                        {
                            foreach (var saveFileJob in SaveFileJobs)
                            {
                                var zipArchiveEntry = archive.CreateEntry(saveFileJob.Filename, CompressionLevel.Optimal);
                                using (var fileStream = zipArchiveEntry.Open())
                                {
                                    var b = saveFileJob.GetContent();
                                    fileStream.Write(b, 0, b.Length);
                                }
                            }
                        }
                        return ms.ToArray();
                    }
                }
                catch (Exception ex)
                {
                    // The error is recorded before rethrowing, so LoaderErrors reflects the
                    // failure even though the caller still gets the exception.
                    LoaderErrors.Add(new IntegrationMsgLoaderError(ex, "Исключение при создании файла исходящего пакета"));
                    throw;
                }
            }
            return null;
        }

		/// <summary>
		/// Only Error severity is recorded; warnings are ignored.
		/// </summary>
		public virtual void ValidationCallBack(object sender, FileLoadScheme fileLoadScheme, ValidationEventArgs e)
        {
            if (e.Severity == XmlSeverityType.Error)
            {
				// For an attribute sender, the element that owns the attribute is used.
				XElement senderXElem = sender as XElement ?? (sender as XAttribute)?.Parent;
				XsdLoaderError error = new XsdLoaderError($"{e.Message}", 902 /*FLK errorcode*/, fileLoadScheme);
				// For each tag, the text of the matching child of the offending element is
				// attached to the error. A missing element gives a null value.
				string[] mandatoryTags = new string[] { "ID_PAC", "NPOLIS", "ENP", "N_ZAP" };
				foreach (var tag in mandatoryTags)
				{
					var element = senderXElem?.XPathSelectElement(tag);
					error.AddTag(tag, element?.Value);
				}
                LoaderErrors.Add(error);
            }
        }
    }
	/// <summary>
	/// A queue result that also carries the loader's file jobs.
	/// </summary>
	class QueueResult : ISZL.Entities.QueueResult
	{
		public List<ISZL.Server.ImportData.SaveFileJobs.SaveFileJob> SaveFileJobs = new List<ISZL.Server.ImportData.SaveFileJobs.SaveFileJob>();
		public QueueResult()
		{

		}
		public QueueResult(BinaryReader reader) : base(reader)
		{

		}
		/// <summary>
		/// Jobs are copied into Files before base.Pack, so they are included in what the base
		/// writes. The flag marks jobs targeted at the FLK directory.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			foreach (ISZL.Server.ImportData.SaveFileJobs.SaveFileJob jobsFile in SaveFileJobs)
			{
				Files.Add(jobsFile.Filename, new ISZL.Entities.SingleResult(jobsFile.GetContent(), jobsFile.TargetDirectory== TargetDirectory.FLK));
			}
			base.Pack(writer);
		}
	}
}
