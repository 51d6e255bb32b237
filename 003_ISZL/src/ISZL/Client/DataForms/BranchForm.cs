using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.BRANCH (a branch of a medical organisation); the client modules open it for the entity.
    /// </summary>
    public class BranchForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Филиал";
    }
}
