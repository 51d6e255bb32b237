using System.Collections.Generic;
using System.Linq;
using PriteTra.Common;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// Finds a division by a bed profile: offers the divisions that have beds of the profile (their amounts of
    /// beds, ISZL.AMOUNT_BED); the chosen DIVISION is the result.
    /// </summary>
    public class FindDivisionOnStructureBedForm : ISZLChoiceForm
    {
        private readonly V020_STRUCTURE_BED structureBed;

        public FindDivisionOnStructureBedForm(V020_STRUCTURE_BED structureBed)
        {
            this.structureBed = structureBed;
            Text = "Выбор отделения по профилю коек";
        }

        protected override IEnumerable<BaseObject> Candidates()
        {
            if (structureBed == null)
                return Enumerable.Empty<BaseObject>();
            var query = new Query(AMOUNT_BED.Name, new Criterion(new Path(AMOUNT_BED.sipV020StructureBed), new BaseObjectOperand(structureBed)));
            return query.Run().Cast<AMOUNT_BED>()
                .Select(a => (BaseObject)a.GetAttribute(new Path(AMOUNT_BED.sipDivisionObj)))
                .Where(d => d != null)
                .GroupBy(d => d.PrimaryKey).Select(g => g.First())
                .ToList();
        }
    }
}
