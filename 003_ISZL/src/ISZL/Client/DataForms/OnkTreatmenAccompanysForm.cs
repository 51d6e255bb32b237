using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.ONK_TREATMEN_CASE (the accompanying diseases of an oncology treatment case); the main window registers it for the entity.
    /// </summary>
    public class OnkTreatmenAccompanysForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Сопутствующие заболевания";

        protected override IEnumerable<StepString> Fields => new[]
        {
            ONK_TREATMEN_CASE.siaDS1,
            ONK_TREATMEN_CASE.siaDATE_1,
            ONK_TREATMEN_CASE.siaDATE_2,
        };

        protected override IEnumerable<KeyValuePair<string, StepString>> ChildLists => new[]
        {
            Tab("Сопутствующие заболевания", ONK_TREATMEN_CASE.sicOnkAccompanyingDiseasess),
        };
    }
}
