/*
 * Extends the Windows service lifetime, passing environment, application lifetime, logging and
 * host options to the base class while keeping the injected hosted service.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Hosting.WindowsServices;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using VCLib.Server.Logging;

namespace RENNEDOR.ServerApp
{
    public class RENNEDORServiceLifetime : WindowsServiceLifetime
    {
        private readonly IHostedService _service;

        public RENNEDORServiceLifetime(IHostedService service, IHostEnvironment environment, IHostApplicationLifetime applicationLifetime, ILoggerFactory loggerFactory, IOptions<HostOptions> optionsAccessor)
            : base(environment, applicationLifetime, loggerFactory, optionsAccessor)
        {
            // As the field is readonly, this is its only assignment.
            _service = service;
        }
    }
}
