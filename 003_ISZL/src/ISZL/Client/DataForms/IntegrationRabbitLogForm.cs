using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.INTEGRATION_RABBIT_LOG (a queue (RabbitMQ) exchange log entry: the received and the sent message); the main window registers it for the entity.
    /// </summary>
    public class IntegrationRabbitLogForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Журнал обмена через очередь";
    }
}
