using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.DIVISION (a division of a medical organisation or branch); the client modules open it for the entity.
    /// </summary>
    public class DivisionForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Отделение";
    }
}
