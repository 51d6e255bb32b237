using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.V020_STRUCTURE_BED (a bed profile (V020)); the client modules open it for the entity.
    /// </summary>
    public class V020StructureBedForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Профиль койки";
    }
}
