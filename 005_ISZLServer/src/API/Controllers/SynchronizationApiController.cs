/*
 * Starts background processes over integration message log entries that match a client filter. The
 * two actions are guarded by WebAliasAccessFilter with Execute or Delete access on
 * "ISZL.INTEGRATION_MESSAGE_LOG". They pass TryHandleSyncMessageProcess or
 * SyncErrorsDeletingProcess to RunSyncProcess. RunSyncProcess builds a Criteria from the alias and
 * DTO that the filter stored in HttpContext.Items, together with the request filter and context
 * code. It wraps the process type in SyncErrorsWithLockerProcess for the current user and starts
 * it asynchronously with the process status listeners. Each action answers 200 OK as soon as the
 * process is started.
 */
using System;
using System.Threading;
using PriteTra.Authentication;
using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;
using ISZL.Processes;
using Microsoft.AspNetCore.Mvc;
using VCLib.Common;
using VCLib.Server;
using VCLib.Server.ProcessTaskExtensions;
using VCLib.WebApi.API.Common;
using VCLib.WebApi.API.Controllers;
using VCLib.WebApi.API.Models;
using VCLib.WebApi.Holders;
using VCLib.WebApi.Holders.Dto;
using VCLib.WebApi.Providers;
using VCLib.WebApi.Scoped.Holders;

namespace ISZL.Server.API.Controllers
{
    [Route("api/synchronization/[action]")]
    [ApiController]
    public class SynchronizationApiController : BaseApiController
    {
        /// <summary>
        /// Component info resolved in the constructor; the listeners holder is taken from it each
        /// time a process starts.
        /// </summary>
        private readonly ComponentInfo _processStatusListener;
        
        public SynchronizationApiController(WebAppNameProvider appNameProvider, EntitiesWebAliasHolder entitiesWebAliasHolder,
            DtoModelHolder dtoModelHolder, WebApiHolder webApiHolder, IComponentProvider provider) : base(
            appNameProvider, entitiesWebAliasHolder, dtoModelHolder, webApiHolder)
        {
            _processStatusListener = provider.GetComponentInfo(ProcessStatusListenersHolder.Key);
        }
        
        
        /// <summary>
        /// Обработка кэш-сообщений, соответствующей фильтру
        /// </summary>
        /// <param name="entity">Псевдоним сущности</param>
        /// <param name="alias">Алиас к сущности</param>
        /// <param name="context">Код в алиасе</param>
        /// <param name="filter">Фильтры</param>
        /// <param name="cancellationToken">Токен отмены</param>
        [TypeFilter(typeof(WebAliasAccessFilter), Arguments = new object[] { WebAliasAccessFilter.Access.Execute,
            "ISZL.INTEGRATION_MESSAGE_LOG"})]
        [ActionName("tryHandleFilteredMessages")]
        [HttpPost("{entity}/{alias}")]
        public IActionResult TryHandleFilteredMessages(string entity, string alias, string context, [FromBody] FilterRequest filter, CancellationToken cancellationToken)
        {
            // The response carries no outcome of the process; it only confirms that the process
            // was started.
            RunSyncProcess(typeof(TryHandleSyncMessageProcess), filter, context, cancellationToken);
            return Ok();
        }
        
        
        /// <summary>
        /// Удаление кэш-сообщений, соответствующих фильтру
        /// </summary>
        /// <param name="entity">Псевдоним сущности</param>
        /// <param name="alias">Алиас к сущности</param>
        /// <param name="context">Код в алиасе</param>
        /// <param name="filter">Фильтры</param>
        /// <param name="cancellationToken">Токен отмены</param>
        [TypeFilter(typeof(WebAliasAccessFilter), Arguments = new object[] { WebAliasAccessFilter.Access.Delete,
            "ISZL.INTEGRATION_MESSAGE_LOG"})]
        [ActionName("tryDeleteFilteredMessages")]
        [HttpPost("{entity}/{alias}")]
        public IActionResult TryDeleteFilteredMessages(string entity, string alias, string context, [FromBody] FilterRequest filter, CancellationToken cancellationToken)
        {
            RunSyncProcess(typeof(SyncErrorsDeletingProcess), filter, context, cancellationToken);
            return Ok();
        }

        
        protected void RunSyncProcess(Type typeProcess, FilterRequest filter, string context, CancellationToken cancellationToken)
        {
            // Both items are expected to have been put into HttpContext.Items by the access filter
            // before the action runs; GetFilters combines them with the body filter and the
            // context code into the criteria's expression.
            var alias = (VCLib.WebApi.Holders.EntitiesWebAlias.Alias) HttpContext.Items["EntitiesWebAlias"];
            var dto = (DtoModel) HttpContext.Items["DTO"];
            var criteria = new Criteria(EntitiesWebAliasHolder.GetFilters(alias, dto, filter, context));

            // The user comes from the thread's current principal; when it is not a ConnectedUser,
            // userName is null and the process is created without a user id.
            var connectedUser = System.Threading.Thread.CurrentPrincipal as ConnectedUser;
            string userName = connectedUser?.Id.ToString();
            var processStatusListener = _processStatusListener.Get<ProcessStatusListenersHolder>();
            Process proc = null;
            proc = SyncErrorsWithLockerProcess.Create(typeProcess, userName, criteria);
            // The start is not awaited, so the action returns while the process may still be
            // running; the request's cancellation token is handed on to it.
            proc.RunProcessAsync(cancellationToken, processStatusListener);
        }
    }
}
