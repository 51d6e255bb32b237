using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.F003_MO (a medical organisation (the register F003)); the client modules open it for the entity.
    /// </summary>
    public class LpuMainForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Медицинская организация";
    }
}
