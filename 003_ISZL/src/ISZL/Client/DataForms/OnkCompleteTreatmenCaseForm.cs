using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.ONK_COMPLETE_TREATMEN_CASE (a completed oncology treatment case, with its treatment cases and sanctions); the main window registers it for the entity.
    /// </summary>
    public class OnkCompleteTreatmenCaseForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Законченный случай лечения (онкология)";

        protected override IEnumerable<KeyValuePair<string, StepString>> ChildLists => new[]
        {
            Tab("Случаи лечения", ONK_COMPLETE_TREATMEN_CASE.sicOnkTreatmenCases),
            Tab("Санкции", ONK_COMPLETE_TREATMEN_CASE.sicOnkSanks),
        };
    }
}
