/*
 * After web object creation for a fixed list of ISZL entities, imports an uploaded file when the
 * creating process carries a PackageType parameter. Initialize must run before Notify, because it
 * resolves the package type holder component. Notify checks the file id and name parameters and
 * looks up the package type. It saves the file as an INTEGRATION_FILE through a SaveProcess
 * flagged FromWebApi, re-reads it, and fills a PROCESS_IMPORT_OBJECT worker for ImportDataProcess.
 * The import runs asynchronously with the status listeners when a connected user and the listeners
 * component are available, and synchronously otherwise.
 */
using PriteTra.Common;
using System;
using System.Collections.Generic;
using PriteTra.Processes;
using VCLib.Common;
using ProcessKey = PriteTra.Common.ProcessKey;
using ISZL.Entities;
using VCLib.Entities;
using PriteTra.Common.Fields;
using VCLib.Exceptions;
using PriteTra.Expression;
using VCLib.Extensions.BaseObject;
using VCLib.Server;
using VCLib.Server.ProcessTaskExtensions;
using PriteTra.Authentication;
using PriteTra.Description;
using VCLib.WebApi.Scoped.Holders;
using VCLib.SDProcessing;
using ISZL.Entities.Holders;
using ISZL.Processes;

namespace ISZL.Server.Handlers.Web
{
    public class IntegrationFileInitializer : BaseHandler
    {
        /// <summary>
        /// Names of the parameters read from the creating process in Notify.
        /// </summary>
        protected const string IntegrationFileId = "IntegrationFileId";
        protected const string IntegrationFileName = "IntegrationFileName";
        protected const string PackageType = "PackageType";

        /// <summary>
        /// Set in Initialize; null until it has run.
        /// </summary>
        private VCLib.Common.ComponentInfo _packageTypeHolder;

        public override void Initialize(VCLib.Common.ComponentInfo info)
        {
            _packageTypeHolder = info.Provider.GetComponentInfo(PackageTypeHolder.Key);
            base.Initialize(info);
        }

        /// <summary>
        /// Registers WebCreateObjectProcess for 24 entities; each one goes through the same upload
        /// path in Notify.
        /// </summary>
        public override List<ProcessKey> GetNotifyKeys()
        {
            var allKeys = base.GetNotifyKeys();
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.DISP_DIRECT_FACT"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.DISP_DIRECT_IDENT"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.DISP_DIRECT_INFO"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.DISP_DIRECT_INTERVIEW"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.DISP_DIRECT"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.DN_FACT"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.DN_INFO"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.DN_ITEM"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.AMOUNT_BED"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.BRANCH"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.DIVISION"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.CANCEL_HOSPITALIZATION"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.CANCEL_HOSPITALIZATION_REFERRAL"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.DISP_DIRECT_GIS"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.FREE_BEDS_INFORMATION"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.HOSPITALIZATION"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.HOSPITALIZATION_REFERRAL"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.INSURED"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.MOTION_IN_HOSPITAL"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.MO_ATTACHMENT"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.ONK_CANCREGISTER"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.RECOMMENDATION"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.SCHET"));
            allKeys.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.SMO_ACT"));
            return allKeys;
        }

        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            switch (stage)
            {
                case NotifyStage.After:
                    string packageType = process.GetParameter(PackageType) as string;
                    // Creation without a package type is not an upload; this early return also
                    // skips base.Notify.
                    if (string.IsNullOrEmpty(packageType))
                        return;
                    Guid integrationFileId;
                    // The file id must parse as a Guid; when it is absent or malformed, the client
                    // gets ClientInformationException.
                    if (!U.GuidTryParse((string)process.GetParameter(IntegrationFileId), out integrationFileId))
                        throw new ClientInformationException("Не передан файл для загрузки");
                    // A missing name is only traced, because the file name falls back to the id
                    // string below.
                    if (string.IsNullOrEmpty(process.GetParameter(IntegrationFileName) as string))
                        TraceWrapper.WriteLine("Не передано имя файла для загрузки");
                    PACKAGE_TYPE pkg;
                    try
                    {
                        // A lookup failure is rethrown with the entity's DataName for context,
                        // keeping the original exception as the inner one.
                        pkg = _packageTypeHolder.Get<PackageTypeHolder>().GetPackageType(packageType);
                    }
                    catch (Exception exc)
                    {
                        throw new Exception($"Не удалось получить тип пакета загрузки для сущности {((BaseObject)process.Object).DataName}",
                            exc);
                    }
                    
                    INTEGRATION_FILE file = INTEGRATION_FILE.GetInstance();
                    file.Name.Value = process.GetParameter(IntegrationFileName) as string
                                      ?? (string)process.GetParameter(IntegrationFileId);
                    // Content holds the 16 bytes of the uploaded file's id; the platform's save from the web
                    // API (FromWebApi) puts the uploaded file's content in their place.
                    file.Content.Value = integrationFileId.ToByteArray();
                    Process saveProcess = SaveProcess.Create(file);
                    saveProcess.SetParameterValue("FromWebApi", true);
                    saveProcess.Run();
                    // Re-reads the saved file with the FILE.siaName path loaded, so the worker
                    // below copies the content the save stored rather than the id bytes set above.
                    file = file.GetTheSame<INTEGRATION_FILE>(new PathsCollection(FILE.siaName));

                    PROCESS_IMPORT_OBJECT worker =
                        (PROCESS_IMPORT_OBJECT)file.Apartment.GetInstance("ISZL.PROCESS_IMPORT_OBJECT");
                    worker.LoadFrom.Value = 0;
                    // The load mode comes from the package type, so the same file type can be
                    // imported differently per package.
                    worker.LoadMode.Value = pkg.LoadMode.Value;
                    worker.Filename.Value = file.Name?.Value;
                    worker.Content.Value = file.Content.Value;
                    Process loadFileProcess = ImportDataProcess.Create(worker, file, pkg);

                    var connectedUser = System.Threading.Thread.CurrentPrincipal as ConnectedUser;
                    // Async only when the principal is a ConnectedUser and the starter exposes the
                    // listeners component; comparing with true also covers a null CurrentStarter.
                    if (connectedUser != null &&
                        PriteTra.Common.Starter.CurrentStarter?.TryGetComponentInfo(ProcessStatusListenersHolder.Key,
                            out VCLib.Common.ComponentInfo processStatusListener) == true)
                    {
                        loadFileProcess.SetIndicationMode(true, true, true, "Загрузка файла");
                        // No cancellation token, and the call is not awaited, so Notify returns
                        // while the import continues.
                        loadFileProcess.RunProcessAsync(null, processStatusListener.Get<ProcessStatusListenersHolder>());
                    }
                    else
                    {
                        loadFileProcess.Run();
                    }

                    break;
            }
            // Runs for other stages and after a successful upload start, but not after the early
            // return without a package type.
            base.Notify(stage, process, processOutput);
        }
    }
}
