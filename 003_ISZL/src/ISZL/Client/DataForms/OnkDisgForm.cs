using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.ONK_DISG (a diagnostic block of an oncology treatment case); the main window registers it for the entity.
    /// </summary>
    public class OnkDisgForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Диагностический блок";
    }
}
