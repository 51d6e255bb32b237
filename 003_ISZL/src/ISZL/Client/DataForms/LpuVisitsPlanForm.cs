using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.LPU_VISITS_PLAN (a plan of visits of a medical organisation); the client modules open it for the entity.
    /// </summary>
    public class LpuVisitsPlanForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "План посещений МО";
    }
}
