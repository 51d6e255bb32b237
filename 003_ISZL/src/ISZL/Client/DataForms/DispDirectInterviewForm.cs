using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.DISP_DIRECT_INTERVIEW (an interview of an insured person about a dispensary check-up direction); the main window registers it for the entity.
    /// </summary>
    public class DispDirectInterviewForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Опрос по диспансеризации";
    }
}
