using ISZL.Entities;
using System.IO;

namespace ISZL.Client.Extensions;

/// <summary>
/// Предоставляет информацию по запросу на клиенте
/// </summary>
internal class ClientQueueResult : QueueResult
{
  /// <summary>
  /// Конструктор
  /// </summary>
  /// <param name="reader">Поток получения</param>
  public ClientQueueResult(BinaryReader reader) : base(reader) { }
}
