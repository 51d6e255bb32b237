using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.INTEGRATION_ERROR (an integration error (shown beside the error list)); the client modules open it for the entity.
    /// </summary>
    public class IntegrationErrorViewForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Ошибка интеграции";
    }
}
