/*
 * Exposes POST endpoints for the call-center operator workspace that act on appeals. Each action
 * reads request context placed in HttpContext.Items, loads or builds an appeal object and hands it
 * to a named process that changes and saves it. Two actions depend on whether the
 * CallCenterAdminClientModule is registered: ReturnForRevision refuses the request without it, and
 * ChangeHowAppeal passes the answer on as a flag. The constructor resolves two components, and the
 * actions then read them.
 */
using PriteTra.Common;
using PriteTra.Expression;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json.Linq;
using System;
using System.Threading;
using ZENDEZO.Entities;
using ZENDEZO.Entities.Common;
using ZENDEZO.Entities.Processes;
using ZENDEZO.Processes;
using ZENDEZO.Server.API.Models;
using VCLib.Common;
using VCLib.Common.Holders.ClientModules;
using VCLib.Server.ProcessTaskExtensions;
using VCLib.WebApi.API.Common;
using VCLib.WebApi.API.Controllers;
using VCLib.WebApi.API.Models;
using VCLib.WebApi.Holders;
using VCLib.WebApi.Holders.Dto;
using VCLib.WebApi.Providers;
using VCLib.WebApi.Scoped.Holders;
using VCLib.WebApi.Services;

namespace ZENDEZO.Server.API.Controllers
{
  /// <summary>
  /// Контроллер рабочего места операциониста callcenter
  /// </summary>
  [Route("api/callcenter/[action]")]
  [ApiController]
  public class CallCenterApiController : BaseApiController
  {
    /// <summary>
    /// Resolved once per controller instance; the prolong action passes its
    /// ProcessStatusListenersHolder to RunProcessAsync.
    /// </summary>
    private readonly ComponentInfo _processStatusListener;
    /// <summary>
    /// Queried by the revision and change-how actions to find out whether the admin client module
    /// is registered.
    /// </summary>
    private readonly ComponentInfo _clientModuleHolder;

    /// <summary>
    /// Конструктор
    /// </summary>
    public CallCenterApiController
    (
      WebAppNameProvider appNameProvider,
      EntitiesWebAliasHolder entitiesWebAliasHolder,
      DtoModelHolder dtoModelHolder,
      WebApiHolder webApiHolder,
      IComponentProvider provider
    )
      : base(appNameProvider, entitiesWebAliasHolder, dtoModelHolder, webApiHolder)
    {
      // Each lookup uses the holder type's static Key, so the holders must be registered with the
      // component provider under those keys.
      _processStatusListener = provider.GetComponentInfo(ProcessStatusListenersHolder.Key);
      _clientModuleHolder = provider.GetComponentInfo(ClientModulesHolder.Key);
    }

    /// <summary>
    /// Продлить обращения
    /// </summary>
    /// <param name="entity">Сущность</param>
    /// <param name="prolongAppealParams">Список идентификаторов обращений</param>
    /// <param name="token">Токен отмены потока</param>
    [TypeFilter(typeof(WebAliasAccessFilter), Arguments = new object[] { 4, "ZENDEZO.APPEAL_TO_CALL_CENTER" })]
    [ActionName("prolong-data-plan")]
    [HttpPost("{entity}")]
    public IActionResult ProlongDataPlan(string entity, [FromBody] ProlongAppealParams prolongAppealParams, CancellationToken token)
    {
      // The alias is read from HttpContext.Items; if nothing was stored there the cast gives null
      // and the next line throws a NullReferenceException.
      EntitiesWebAlias.Alias webAlias = (EntitiesWebAlias.Alias)HttpContext.Items["EntitiesWebAlias"];
      // AppealGuid is nullable here; the next call reads .Value, which throws
      // InvalidOperationException if the body omitted it, as does a missing IsWriting.
      BaseObject appealCallCenter = BaseObject.GetInstance(webAlias.Entity, prolongAppealParams.AppealGuid);

      // The task from RunProcessAsync is not awaited, so the response is sent without waiting for
      // the prolongation, and its outcome is not in the response.
      ProlongAppealProcess
        .Create(appealCallCenter, prolongAppealParams.AppealGuid.Value, prolongAppealParams.IsWriting.Value)
        .RunProcessAsync(token, _processStatusListener.Get<ProcessStatusListenersHolder>());

      // A 200 here only means the process was started.
      return Ok();
    }

    /// <summary>
    /// Принять в работу обращение
    /// </summary>
    /// <param name="entity">Сущность</param>
    /// <param name="appealId">Id обращения</param>
    [TypeFilter(typeof(WebAliasAccessFilter), Arguments = new object[] { 4, "ZENDEZO.APPEAL_TO_CALL_CENTER" })]
    [ActionName("accept-to-work")]
    [HttpPost("{entity}")]
    public IActionResult AcceptToWork(string entity, Guid appealId)
    {
      EntitiesWebAlias.Alias webAlias = (EntitiesWebAlias.Alias)HttpContext.Items["EntitiesWebAlias"];
      // A hard cast, so an alias whose entity is not APPEAL_TO_CALL_CENTER fails with
      // InvalidCastException instead of a null.
      APPEAL_TO_CALL_CENTER appealCallCenter = (APPEAL_TO_CALL_CENTER)BaseObject.GetInstance(webAlias.Entity, appealId);

      // Runs synchronously, so any exception from the process reaches the client instead of Ok.
      ChangeAppealStatusProcess.Run(appealCallCenter);

      return Ok();
    }

    /// <summary>
    /// Вернуть обращение
    /// </summary>
    /// <param name="entity">Сущность</param>
    /// <param name="returnForRevision">Вернуть обращение</param>
    [TypeFilter(typeof(WebAliasAccessFilter), Arguments = new object[] { 4, "ZENDEZO.APPEAL_TO_CALL_CENTER" })]
    [ActionName("return-for-revision")]
    [HttpPost("{entity}")]
    public IActionResult ReturnForRevision(string entity, [FromBody] ReturnForRevision returnForRevision)
    {
      // Returns 403 before anything changes when the admin client module is not registered.
      if(!_clientModuleHolder.Get<ClientModulesHolder>().TryGetModule(new ComponentKey("ZENDEZO", "CallCenterAdminClientModule"), out ModuleInfo _))
        return Forbid();
      
      // The handler keyed on the MoveAppealBack process reads a list of appeal Guids and a comment
      // parameter, and it does nothing for an empty list.
      MoveAppealBackProcess.Run(returnForRevision.AppealsId, returnForRevision.Comment);

      return Ok();
    }

    /// <summary>
    /// Поменять способ обращения
    /// </summary>
    /// <param name="entity">Сущность</param>
    /// <param name="alias">Наименование запроса</param>
    [TypeFilter(typeof(WebAliasAccessFilter), Arguments = new object[] { 4, "ZENDEZO.APPEAL_TO_CALL_CENTER" })]
    [ActionName("change-how-appeal")]
    [HttpPost("{entity}/{alias}")]
    public IActionResult ChangeHowAppeal(string entity, string alias, [FromBody] ChangedAppealParam changedAppealParam, [FromServices] JsonTransformationService transformationService)
    {
      // The alias is read in the same way as in the other actions.
      EntitiesWebAlias.Alias webAlias = (EntitiesWebAlias.Alias)HttpContext.Items["EntitiesWebAlias"];
      // The DTO model, also taken from HttpContext.Items, drives both the JSON-to-entity
      // conversion and the shape of the reply.
      DtoModel dtoModel = (DtoModel)HttpContext.Items["DTO"];

      // Here the admin check does not block the call; its result only changes how the appeal is
      // rewritten.
      bool isAdminClientModule = _clientModuleHolder
        .Get<ClientModulesHolder>()
        .TryGetModule(new ComponentKey("ZENDEZO", "CallCenterAdminClientModule"), out _);

      PathsCollection requiredAttributes = dtoModel.GetRequiredAttributes();

      // The posted JSON object is paired with the DTO model so it can be mapped onto entity
      // attributes.
      JsonTransformationState state = new JsonTransformationState(dtoModel, changedAppealParam.changedappeal);
      // No objects are marked for deletion; the `as` cast leaves cc null if the conversion
      // produces another type.
      APPEAL_TO_CALL_CENTER cc = transformationService.ConvertToBaseObject(state, Array.Empty<DeleteObject>()) as APPEAL_TO_CALL_CENTER;
      
      // The process returns the updated appeal, which replaces the converted one.
      cc = AppealToCallCenterHowChangesProcess.Run(cc, isAdminClientModule);

      // Only the attribute paths requested in the body are serialized, and the string is parsed
      // back into a JObject so the reply is a JSON object.
      return Ok(JObject.Parse(dtoModel.GetDtoResult(cc, changedAppealParam.paths)));
    }
  }
}
