using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.DIVISION_LINK_STRUCTURE_BED (the link of a division with a bed profile); the client modules open it for the entity.
    /// </summary>
    public class DivisionLinkStructureBedForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Профиль коек отделения";
    }
}
