// Stand-in for the platform (not in the repository): the application server, run as the hosted service of
// the server program's generic host. From the program's settings it takes the schema server starters
// (SchemaStarters: ';'-separated type names), the seed data file (SeedData) and every other setting as a
// server parameter (WebApiPort among them); it registers the base schema's components, loads the seed data
// and starts the schemas, and stops them when the host stops.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using PriteTra.Common;
using VCLib.Common;
using VCLib.WebApi.Holders;
using VCLib.WebApi.Holders.Dto;
using VCLib.WebApi.Scoped.Holders;

namespace VCLib.Server
{
    public class ApplicationServer : IHostedService
    {
        private readonly IConfiguration configuration;

        public ApplicationServer(IConfiguration configuration)
        {
            this.configuration = configuration;
        }

        public Starter Starter { get; private set; }

        public Task StartAsync(CancellationToken cancellationToken)
        {
            var starter = new Starter();
            foreach (var setting in configuration.AsEnumerable().Where(s => s.Value != null))
                starter.Settings[setting.Key] = setting.Value;
            if (configuration["SeedData"] is string seed)
                starter.DataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, seed);
            starter.AddSchemaStarter(new SchemaServerStarter(starter));
            starter.AddSchemaStarters(configuration["SchemaStarters"]);
            starter.Start();
            Starter = starter;
            return Task.CompletedTask;
        }

        public Task StopAsync(CancellationToken cancellationToken)
        {
            Starter?.Stop();
            return Task.CompletedTask;
        }
    }

    /// <summary>The base schema's server components, registered before the schemas (which may override them).</summary>
    public class SchemaServerStarter : SchemaStarter
    {
        public SchemaServerStarter(Starter starter) : base(starter)
        {
        }

        public override string Name => "VCLib";

        /// <summary>Registers the base schema's own entities that the schemas' rows link to or query (entities, roles, user groups, users, plain feature settings: a module's flag, data form templates).</summary>
        public override void BeforeStart()
        {
            starter.RegisterObjectType("VCLib.ENTITIES", typeof(VCLib.Entities.ENTITIES));
            starter.RegisterObjectType("VCLib.ROLES", typeof(VCLib.Entities.ROLES));
            starter.RegisterObjectType("VCLib.IDENTITY", typeof(VCLib.Entities.IDENTITY));
            starter.RegisterObjectType("VCLib.BASE_FEATURE_SETTINGS", typeof(VCLib.Entities.BASE_FEATURE_SETTINGS));
            starter.RegisterObjectType("VCLib.DIVISIONS", typeof(VCLib.Entities.DIVISIONS));
            starter.RegisterObjectType("VCLib.USERS_GROUP", typeof(VCLib.Entities.USERS_GROUP));
            starter.RegisterObjectType("VCLib.BASE_USERS", typeof(VCLib.Entities.BASE_USERS));
            starter.RegisterObjectType("VCLib.DATAFORM_TEMPLATE", typeof(VCLib.Entities.DATAFORM_TEMPLATE));
        }

        public override void Start()
        {
            starter.AddComponent(EntitiesWebAliasHolder.Key, typeof(EntitiesWebAliasHolder));
            starter.AddComponent(DtoModelHolder.Key, typeof(DtoModelHolder));
            starter.AddComponent(ProcessStatusListenersHolder.Key, typeof(ProcessStatusListenersHolder));
            starter.AddComponent(WebApiHolder.Key, typeof(WebApiHolder));
            starter.AddComponent(new ComponentKey("VCLib", "ParametersHolder"), typeof(PriteTra.Server.Holders.ParametersHolder));
            starter.AddComponent(PriteTra.Server.Holders.UsersHolder.Key, typeof(PriteTra.Server.Holders.UsersHolder));
            starter.AddComponent(VCLib.Server.Holders.TempFileHolder.Key, typeof(VCLib.Server.Holders.TempFileHolder));
            starter.AddComponent(new ComponentKey("VCLib", "WebApiFileSaveHandler"), typeof(VCLib.Server.Holders.WebApiFileSaveHandler));
            starter.AddComponent(VCLib.Reports.ReportHandler.Key, typeof(VCLib.Reports.ReportHandler));
        }
    }
}

namespace VCLib.WebApi.Scoped.Holders
{
    /// <summary>The state of the processes started in the background from the web API, by process.</summary>
    public class ProcessStatusListenersHolder : HolderBase
    {
        public static readonly ComponentKey Key = new ComponentKey("VCLib", "ProcessStatusListenersHolder");
        private readonly ConcurrentDictionary<Process, string> statuses = new ConcurrentDictionary<Process, string>();

        /// <summary>"Running", "Completed", or "Failed: " and the error's message.</summary>
        public string GetStatus(Process process) => statuses.TryGetValue(process, out var status) ? status : null;

        internal void SetStatus(Process process, string status) => statuses[process] = status;
    }
}

namespace VCLib.Server.ProcessTaskExtensions
{
    public static class ProcessTaskExtensions
    {
        /// <summary>Runs the process in the background with no cancellation token (null).</summary>
        public static Task RunProcessAsync(this Process process, object noToken, ProcessStatusListenersHolder listeners)
        {
            return process.RunProcessAsync(CancellationToken.None, listeners);
        }

        /// <summary>Runs the process in the background, its state kept by the listeners holder.</summary>
        public static Task RunProcessAsync(this Process process, CancellationToken token, ProcessStatusListenersHolder listeners)
        {
            listeners.SetStatus(process, "Running");
            return Task.Run(() =>
            {
                try
                {
                    process.Run();
                    listeners.SetStatus(process, "Completed");
                }
                catch (Exception e)
                {
                    listeners.SetStatus(process, "Failed: " + e.Message);
                }
            }, token);
        }
    }
}

namespace VCLib.Server.Logging
{
    internal static class NamespaceMarker
    {
    }
}
