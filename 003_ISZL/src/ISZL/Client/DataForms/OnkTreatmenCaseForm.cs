using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.ONK_TREATMEN_CASE (an oncology treatment case: its values, diagnostics, referrals and treatments); the main window registers it for the entity.
    /// </summary>
    public class OnkTreatmenCaseForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Случай лечения (онкология)";

        protected override IEnumerable<KeyValuePair<string, StepString>> ChildLists => new[]
        {
            Tab("Диагностика", ONK_TREATMEN_CASE.sicOnkDisgs),
            Tab("Направления", ONK_TREATMEN_CASE.sicOnkNaprs),
            Tab("Лечение", ONK_TREATMEN_CASE.sicOnkTreatments),
        };
    }
}
