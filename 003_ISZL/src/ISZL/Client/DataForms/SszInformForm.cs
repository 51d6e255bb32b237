using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.SSZ_INFORM (an informing of an insured person); the client modules open it for the entity.
    /// </summary>
    public class SszInformForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Информирование";
    }
}
