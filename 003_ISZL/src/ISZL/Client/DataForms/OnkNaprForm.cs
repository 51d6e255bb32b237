using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.ONK_NAPR (a referral of an oncology treatment case); the main window registers it for the entity.
    /// </summary>
    public class OnkNaprForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Направление (онкология)";
    }
}
