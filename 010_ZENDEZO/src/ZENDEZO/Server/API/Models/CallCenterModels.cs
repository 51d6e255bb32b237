using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace ZENDEZO.Server.API.Models
{
  /// <summary>
  /// Параметры продления обращения
  /// </summary>
  public class ProlongAppealParams
  {
    /// <summary>
    /// Id обращения
    /// </summary>
    public Guid? AppealGuid { get; set; }

    /// <summary>
    /// Письменное обращение
    /// </summary>
    public bool? IsWriting { get; set; }
  }

  /// <summary>
  /// Возврат обращений на доработку
  /// </summary>
  public class ReturnForRevision
  {
    /// <summary>
    /// Id обращений
    /// </summary>
    public List<Guid> AppealsId { get; set; }

    /// <summary>
    /// Комментарий
    /// </summary>
    public string Comment { get; set; }
  }

  /// <summary>
  /// Изменённое обращение и пути атрибутов ответа
  /// </summary>
  public class ChangedAppealParam
  {
    /// <summary>
    /// Обращение в виде DTO
    /// </summary>
    public JObject changedappeal { get; set; }

    /// <summary>
    /// Пути атрибутов, возвращаемых в ответе
    /// </summary>
    public List<string> paths { get; set; }
  }
}
