using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.ONK_TREATMEN_CASE (the contraindications and refusals of an oncology treatment case); the main window registers it for the entity.
    /// </summary>
    public class OnkTreatmenProtsForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Противопоказания и отказы";

        protected override IEnumerable<StepString> Fields => new[]
        {
            ONK_TREATMEN_CASE.siaDS1,
            ONK_TREATMEN_CASE.siaDATE_1,
            ONK_TREATMEN_CASE.siaDATE_2,
        };

        protected override IEnumerable<KeyValuePair<string, StepString>> ChildLists => new[]
        {
            Tab("Противопоказания и отказы", ONK_TREATMEN_CASE.sicOnkProts),
        };
    }
}
