using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.ONK_TREATMENT (a treatment of an oncology treatment case, with its medicines); the main window registers it for the entity.
    /// </summary>
    public class OnkTreatmentForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Услуга лечения (онкология)";

        protected override IEnumerable<KeyValuePair<string, StepString>> ChildLists => new[]
        {
            Tab("Лекарственные препараты", ONK_TREATMENT.sicOnkLekPrs),
        };
    }
}
