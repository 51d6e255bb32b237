using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.SMO_ACT (an expertise act of an SMO, with its items); the client modules open it for the entity.
    /// </summary>
    public class SmoActForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Акт экспертизы";

        protected override IEnumerable<KeyValuePair<string, StepString>> ChildLists => new[]
        {
            Tab("Позиции акта", SMO_ACT.sicSmoActItems),
        };
    }
}
