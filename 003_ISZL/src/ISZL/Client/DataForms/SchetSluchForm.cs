using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.SCHET_SLUCH (a case of medical care of an invoice record); the client modules open it for the entity.
    /// </summary>
    public class SchetSluchForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Случай оказания медицинской помощи";
    }
}
