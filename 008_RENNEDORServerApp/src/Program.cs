/*
 * Runs the application server as a hosted service inside a generic host. Configuration comes from
 * the App.config appSettings and then the command-line arguments. When the process runs as a
 * Windows service, RENNEDORServiceLifetime takes over the host's lifetime.
 */
using System.Linq;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Hosting.WindowsServices;
using VCLib.Server;

namespace RENNEDOR.ServerApp
{
    /// <summary>
    /// The application server program: a generic host running the application server with the settings of
    /// App.config (command-line arguments such as --WebApiPort 5081 override them).
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            CreateHostBuilder(args).Build().Run();
        }

        private static System.Collections.Specialized.NameValueCollection AppSettings => System.Configuration.ConfigurationManager.AppSettings;

        public static IHostBuilder CreateHostBuilder(string[] args)
        {
            // The command line is added after appSettings, so for the same key its value wins.
            return new HostBuilder()
                .ConfigureAppConfiguration(config => config
                    .AddInMemoryCollection(AppSettings.AllKeys.ToDictionary(k => k, k => AppSettings[k]))
                    .AddCommandLine(args))
                .UseConsoleLifetime()
                .ConfigureServices(services =>
                {
                    services.AddHostedService<ApplicationServer>();
                    // This registration comes after UseConsoleLifetime's, so it is the
                    // IHostLifetime the host resolves.
                    if (WindowsServiceHelpers.IsWindowsService())
                        services.AddSingleton<IHostLifetime, RENNEDORServiceLifetime>();
                });
        }
    }
}
