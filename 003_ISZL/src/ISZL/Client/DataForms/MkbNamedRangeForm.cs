using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.MKB_NAMED_RANGE (a named range of MKB codes (its name and the codes it runs from and to)); the main window registers it for the entity.
    /// </summary>
    public class MkbNamedRangeForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Именованный диапазон МКБ";

        protected override IEnumerable<StepString> Fields => new[]
        {
            MKB_NAMED_RANGE.siaName,
            MKB_NAMED_RANGE.siaMkbFrom,
            MKB_NAMED_RANGE.siaMkbTo,
        };
    }
}
