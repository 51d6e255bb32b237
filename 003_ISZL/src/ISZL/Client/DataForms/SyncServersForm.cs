using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.SYNC_SERVERS (a synchronisation server); the client modules open it for the entity.
    /// </summary>
    public class SyncServersForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Сервер синхронизации";
    }
}
