/*
 * Registers the ISZL schema with the server host through the starter's life-cycle hooks.
 * BeforeStart registers entity types and serializer names for custom types. Start reads the
 * ISZL.Server configuration section, puts this schema's types under existing VCLib and ZENDEZO
 * keys, and adds the schema's holders, handlers, web initializers and web API parts. AfterStart
 * reads the integration queues from the database and starts the folder queues that are not
 * disabled, using the RobotFolderHolder that Start adds. The stop hooks do nothing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Parsing;
using PriteTra.Processes;
using ISZL.Entities;
using ISZL.Processes;
using ISZL.Server;
using ISZL.Server.Handlers;
using VCLib.Common;
using VCLib.Diagnostics;
using VCLib.Diagnostics.Configuration;
using VCLib.Entities;
using VCLib.Expressions;
using VCLib.Processes;
using VCLib.SDProcessing;
using VCLib.Server;
using System.Diagnostics.CodeAnalysis;
using ZENDEZO.Server.Handlers;

namespace ISZL.Server
{
    /// <summary>
    /// Стартер схемы сервера ISZL
    /// </summary>
    public class SchemaServerStarter : SchemaStarter
    {
        /// <summary>Имя схемы</summary>
        public new const string SchemaName = "ISZL";

        /// <summary>
        /// Конструктор класса стартера
        /// </summary>
        /// <param name="starter">Стартер, осуществляющий проинициализирующий</param>
        public SchemaServerStarter(Starter starter) : base(starter)
        { }

        /// <summary>
        /// Имя схемы
        /// </summary>
        public override string Name
        {
            // Component keys built below with Name therefore all carry the ISZL constant as their
            // schema part.
            get { return SchemaName; }
        }

        /// <summary>
        /// Действия до старта схемы
        /// </summary>
        public override void BeforeStart()
        {
            // регистрация типов 
            SchemaEntities.RegisterObjectTypes(starter);

            // IsInMkbNamedRange is registered by its class name for both binary serialization and
            // XML lexem serialization, matching the lexem parser registered at the end of Start.
            BinarySerializer.RegisterType<ISZL.Expression.IsInMkbNamedRange>(nameof(ISZL.Expression.IsInMkbNamedRange));
            XmlHRSerializer.RegisterType("lexem", nameof(ISZL.Expression.IsInMkbNamedRange), typeof(ISZL.Expression.IsInMkbNamedRange));
            // SingleResult and QueueResult from the entities namespace are registered under their
            // class names.
            BinarySerializer.RegisterType<ISZL.Entities.SingleResult>(nameof(ISZL.Entities.SingleResult));
            BinarySerializer.RegisterType<ISZL.Entities.QueueResult>(nameof(ISZL.Entities.QueueResult));
            // This QueueResult shares its class name with the entity one registered above, so it
            // gets the separate name ClientQueueResult to keep the two apart.
            BinarySerializer.RegisterType<ISZL.Server.ImportData.QueueResult>("ClientQueueResult");
        }

        /// <summary>
        /// Действия при старте схемы
        /// </summary>
        public override void Start()
        {
            // Читаем конфигурацию
            ConfigurationManager.GetSection("ISZL.Server");

            #region Переопределение стандартных компонентов
            // Переопределяем стандартные компоненты
            starter.OverrideComponent(new ComponentKey("VCLib", "UsersHolder"), typeof(UsersHolder));
            // Each line in this region reuses a key defined by a base layer, so this schema's type
            // is registered under a key other code already resolves.
            starter.OverrideComponent(new ComponentKey("VCLib", "ParametersHolder"), typeof(ParametersHolder));
            starter.OverrideComponent(VCLib.Server.Holders.TempFileHolder.Key, typeof(TempFileHolder));
            // For the appeal save holder and the call-center handlers, the ZENDEZO keys are kept,
            // while the types come from this schema's Holders and Handlers namespaces.
            starter.OverrideComponent(ZENDEZO.Server.Holders.AppealSaveHolder.Key, typeof(Holders.AppealSaveHolder));
            starter.OverrideComponent(ZENDEZO.Server.Handlers.AppealToCallCenterMatchesChangesNotifyHandler.Key, typeof(Handlers.AppealToCallCenterMatchesChangesNotifyHandler));

            // Pairs with the notify handler above: both call-center match handlers are taken over
            // under their ZENDEZO keys.
            starter.OverrideComponent(ZENDEZO.Server.Handlers.AppealToCallCenterMatchesChangesHandler.Key, typeof(Handlers.AppealToCallCenterMatchesChangesHandler));

            
            #endregion

            // Холдер версий
            starter.AddComponent(VersionHolder.Key, typeof(VersionHolder));

            // SaveNotifyHandler переопределяется из-за дополнительных действий
            starter.AddComponent(new ComponentKey(Name, "SaveNotifyHandler"), typeof(SaveNotifyHandler));
            // DeleteNotifyHandler переопределяется из-за дополнительных действий
            starter.AddComponent(new ComponentKey(Name, "DeleteNotifyHandler"), typeof(DeleteNotifyHandler));
            // ProvideOmsInfoObjectInitializeProcessHandler расширяется
            starter.AddComponent(new ComponentKey(Name, "ProvideOmsInfoObjectInitializeProcessHandler"), typeof(Handlers.ProvideOmsInfoObjectInitializeProcessHandler));
            // ServerConfigurationHandler переопределяется из-за дополнительных действий
            starter.AddComponent(new ComponentKey(Name, "ServerConfigurationHandler"), typeof(ServerConfigurationHandler));
            //WebServices
            #region
            starter.AddComponent(new ComponentKey(Name, "HospitalizationReferralInitializer"), typeof(Handlers.Web.HospitalizationReferralInitializer));
            // Web initializers are added under keys that pair the schema name with the
            // initializer's name; the types come from Handlers.Web in this namespace.
            starter.AddComponent(new ComponentKey(Name, "RecommendationInitializer"), typeof(Handlers.Web.RecommendationInitializer));
            starter.AddComponent(new ComponentKey(Name, "HospitalizationInitializer"), typeof(Handlers.Web.HospitalizationInitializer));
            starter.AddComponent(new ComponentKey(Name, "VmpReferralInitializer"), typeof(Handlers.Web.VmpReferralInitializer));
            #endregion
            // Person info initializers sit outside the region above but are registered the same
            // way.
            starter.AddComponent(new ComponentKey(Name, "PersonInfoZInitializer"), typeof(Handlers.Web.PersonInfoZInitializer));
            starter.AddComponent(new ComponentKey(Name, "PersonInfoInInitializer"), typeof(Handlers.Web.PersonInfoInInitializer));
          
            // Added under a schema-named key next to the save and delete notify handlers above.
            starter.AddComponent(new ComponentKey(Name, "HospitalizationSaveNotifyHandler"), typeof(Handlers.HospitalizationSaveNotifyHandler));
            
            // Для отложенного вычисления LNP
            starter.OverrideComponent(ZENDEZO.Server.ChangeAppealStatusProcessHandler.Key, typeof(Handlers.ChangeAppealStatusProcessHandler));

            // регистрация StateDiagramHolder
            if (ISZL.Server.Configuration.StateDiagramEnabled) // конфигурационный параметр
                starter.AddComponent(StateDiagramHolder.Key, typeof(StateDiagramHolder));

            // регистрация ReferralProcessHandler
            starter.AddComponent(new ComponentKey(Name, "ReferralProcessHandler"), typeof(ReferralProcessHandler));

            // ФЛК Объемов коек
            starter.AddComponent(new ComponentKey(Name, "AmountBedProcessHandler"), typeof(ISZL.Server.Handlers.AmountBedProcessHandler));

            // MEK/MES
            starter.AddComponent(new ComponentKey(Name, "OnkTreatmentCasesHandler"), typeof(OnkTreatmentCasesHandler));

            // Страхование
            starter.AddComponent(new ComponentKey(Name, "ProvideInsuredProcessHandler"), typeof(ISZL.Server.Handlers.InsuredProviders.ProvideInsuredProcessHandler));
            // The insured provider handler is named in full from its InsuredProviders namespace;
            // the policy record handler resolves through the using directives.
            starter.AddComponent(new ComponentKey(Name, "ProvidePolicyRecordProcessHandler"), typeof(ProvidePolicyRecordProcessHandler));

            // Статистика ФДКО
            starter.AddComponent(new ComponentKey(Name, "HospitalizationRefferalSaveNotifyHandler"), typeof(HospitalizationRefferalSaveNotifyHandler));

            // These three holders are added under their own static keys rather than schema-named
            // ones.
            starter.AddComponent(RabbitMQHolder.Key, typeof(RabbitMQHolder));
            starter.AddComponent(SynchronizationHolder.Key, typeof(SynchronizationHolder));
            starter.AddComponent(SyncServersHolder.Key, typeof(SyncServersHolder));

            // Очереди
            starter.AddComponent(RobotFolderHolder.Key, typeof(RobotFolderHolder));
            // With the folder holder on the line above, this completes the queue holders;
            // AfterStart relies on RobotFolderHolder.CurrentHolder existing by then.
            starter.AddComponent(RabbitReceivePacketHolder.Key, typeof(RabbitReceivePacketHolder));

            // Кэш планов ПМ по прикрепленным МУ
            starter.AddComponent(ISZL.Server.Holders.DictPlanPMHolder.Key, typeof(ISZL.Server.Holders.DictPlanPMHolder));
            // ФЛК формы 47-ЭКМП
            starter.AddComponent(ISZL.Server.Holders.ViolationSettingsHolder.Key, typeof(ISZL.Server.Holders.ViolationSettingsHolder));

            // МЭСы в инкасации
            starter.AddComponent(new ComponentKey(Name, "DispListProcessHandler"), typeof(DispListProcessHandler));

            // ImportData
            starter.AddComponent(new ComponentKey(Name, "ImportDataProcessHandler"), typeof(ImportDataProcessHandler));

            // ImportXmlIntoSqlTableProcessHandler
            starter.AddComponent(new ComponentKey(Name, "ImportXmlIntoSqlTableProcessHandler"), typeof(Handlers.ImportXmlIntoSqlTableProcessHandler));

            // SupportProcessHandler
            starter.AddComponent(new ComponentKey(Name, "SupportProcessHandler"), typeof(SupportProcessHandler));

            // PairKsgV024Linker
            starter.AddComponent(new ComponentKey(Name, "KsgV024LinksProcessHandler"), typeof(KsgV024LinksProcessHandler));

            // обработчик для процессов из прямой загрузки
            starter.AddComponent(new ComponentKey(Name, "DirectLoadPorcessesHandler"), typeof(DirectLoadPorcessesHandler));

            // Кэш именованных интервалов МКБ
            starter.AddComponent(MkbNamedRangeHolder.Key, typeof(MkbNamedRangeHolder));
            // Generation and formation handlers use schema-named keys; the formation one comes
            // from this schema's Handlers namespace.
            starter.AddComponent(new ComponentKey(Name, "DispDirectGenerationHandler"), typeof(DispDirectGenerationHandler));

            starter.AddComponent(new ComponentKey(Name, "DispDirectFormationProcessHandler"), typeof(Handlers.DispDirectFormationProcessHandler));

            //------------Web services------------//
            starter.AddComponent(new ComponentKey(Name, "DispDirectIdentInitializer"), typeof(Handlers.Web.DispDirectIdentInitializer));
            // All web service initializers in this block come from Handlers.Web and are keyed by
            // schema name plus type name.
            starter.AddComponent(new ComponentKey(Name, "AppealToCallCenterInitializer"), typeof(Handlers.Web.AppealToCallCenterInitializer));
            starter.AddComponent(new ComponentKey(Name, "DispDirectFactListLoadInitializer"),typeof(Handlers.Web.DispDirectFactListLoadInitializer));
            starter.AddComponent(new ComponentKey(Name, "DispDirectListInitializer"), typeof(Handlers.Web.DispDirectListInitializer));
            starter.AddComponent(new ComponentKey(Name, "DispDirectInfoListLoadInitializer"), typeof(Handlers.Web.DispDirectInfoListLoadInitializer));
            starter.AddComponent(new ComponentKey(Name, "DispDirectInterviewListLoadInitializer"), typeof(Handlers.Web.DispDirectInterviewListLoadInitializer));

            // The Dn initializers follow the same key pattern as the block above.
            starter.AddComponent(new ComponentKey(Name, "DnFactLoadInitializer"), typeof(Handlers.Web.DnFactLoadInitializer));
            starter.AddComponent(new ComponentKey(Name, "DnInfoLoadInitializer"), typeof(Handlers.Web.DnInfoLoadInitializer));
            starter.AddComponent(new ComponentKey(Name, "DnListLoadInitializer"), typeof(Handlers.Web.DnListLoadInitializer));
            ////////////////WEB API/////////////////////
            starter.AddComponent(ISZL.Entities.Holders.PackageTypeHolder.Key, typeof(ISZL.Entities.Holders.PackageTypeHolder));
            // MsgService is registered straight with the current web service holder rather than
            // through the starter, using its full type name and the short name MsgService.
            VCLib.Server.Holders.WebServiceHolder.CurrentHolder.AddService("ISZL.Server.Services.MsgService", "MsgService", typeof(Services.MsgService));

            // The VCLib web API holder key gets this schema's WebApiHolder, which adds this
            // assembly's controllers to MVC.
            starter.OverrideComponent(new ComponentKey("VCLib", "WebApiHolder"), typeof(Server.WebApiHolder));

            // регистрация парсинга выражений
            Parser.RegisterLexemParser(typeof(ISZL.Expression.IsInMkbNamedRange), new CompilableLexemParser());
        }

        /// <summary>
        /// Действия после старта схемы
        /// </summary>
        public override void AfterStart()
        {
            // Besides all queue attributes, the query loads, for folder queues, the subfolder flag
            // and all folder attributes, plus all queue responses and the entity type's name.
            var q = new Query("ISZL.INTEGRATION_QUEUE");
            q.ReturnAttributes.Add(new StepAll());
            q.ReturnAttributes.Add(new Path(
                new StepAs("ISZL.FOLDER_QUEUE"),
                FOLDER_QUEUE.siaCreateSubfolders));
            q.ReturnAttributes.Add(new Path(
                new StepAs("ISZL.FOLDER_QUEUE"),
                new StepAll()));
            q.ReturnAttributes.Add(new Path(
                INTEGRATION_QUEUE.sicQueueResponses,
                new StepAll()));
            q.ReturnAttributes.Add(new Path(
                INTEGRATION_QUEUE.sipEntityType,
                ENTITIES.siaEntName));
            // Runs once at start; folder queues come back as FOLDER_QUEUE instances.
            var result = q.Run();

            foreach (INTEGRATION_QUEUE item in result)
            {
                // Disabled queues are skipped; of the rest, only folder queues are started, and
                // other queue kinds are left untouched.
                if (item.State.Value == (int)State._0_Disabled)
                { }
                else if (item is FOLDER_QUEUE)
                {
                    var folder = (FOLDER_QUEUE)item;
                    // Starts the queue through the RobotFolderHolder registered in Start.
                    RobotFolderHolder.CurrentHolder.StartQueue(folder);
                }
            }

        }

        /// <summary>
        /// Действия перед остановкой схемы
        /// </summary>
        public override void BeforeStop()
        {
        }

        /// <summary>
        /// Действия при остановке схемы
        /// </summary>
        public override void Stop()
        {
        }
        /// <summary>
        /// Parses text such as "a=1; B = 2;;c" into a=1, b=2, c=empty. Entries are split on
        /// semicolons with empty ones dropped, keys are trimmed and lower-cased, values are
        /// trimmed, and settings must not be null.
        /// </summary>
        private Dictionary<string, string> GetSettings(string settings)
        {
            var result = new Dictionary<string, string>();

            var divides = settings.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var divide in divides)
            {
                var parameters = divide.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                // A repeated key keeps its last value, and text after a second '=' is dropped.
                // Because empty pieces are removed, "=5" gives key "5" with an empty value.
                result[parameters[0].Trim().ToLower()] = parameters.Length > 1 ? parameters[1].Trim() : string.Empty;
            }
            return result;
        }
    }
}
