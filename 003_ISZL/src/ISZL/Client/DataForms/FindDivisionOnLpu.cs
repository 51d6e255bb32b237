using System;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Common;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// Finds the beds of a medical organisation: offers its amounts of beds (ISZL.AMOUNT_BED of its divisions and
    /// of its branches' divisions) that have begun by the date; the chosen AMOUNT_BED is the result.
    /// </summary>
    public class FindDivisionOnLpu : ISZLChoiceForm
    {
        private readonly DateTime? date;
        private readonly F003_MO mo;

        public FindDivisionOnLpu(DateTime? date, F003_MO mo)
        {
            this.date = date;
            this.mo = mo;
            Text = "Выбор отделения МО";
        }

        protected override IEnumerable<BaseObject> Candidates()
        {
            if (mo == null)
                return Enumerable.Empty<BaseObject>();
            var moCriteria = new Criteria(ConditionType.Or);
            moCriteria.Add(new Criterion(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.sipBranch, BRANCH.sipF003Mo), new BaseObjectOperand(mo)));
            moCriteria.Add(new Criterion(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.sipF003Mo), new BaseObjectOperand(mo)));
            var condition = new Criteria { moCriteria };
            if (date.HasValue)
                condition.Add(new Criterion(new Path(AMOUNT_BED.siaDATE_BEGIN), date.Value, CriterionOperator.LessOrEqual));
            return new Query(AMOUNT_BED.Name, condition).Run().Cast<BaseObject>().ToList();
        }
    }
}
