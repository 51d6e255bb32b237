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
    /// of its branches' divisions) that have begun by the date, with the division's name and code, its branch and the
    /// bed profile, which the referral takes from it; the chosen AMOUNT_BED is the result.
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

        protected override IEnumerable<KeyValuePair<string, Func<BaseObject, string>>> Columns() => new[]
        {
            Column("Отделение", AMOUNT_BED.sipDivisionObj, BaseObject.SSDisplayName),
            Column("Код отделения", AMOUNT_BED.sipDivisionObj, DIVISION.siaCODE),
            Column("Филиал", AMOUNT_BED.sipDivisionObj, DIVISION.sipBranch, BaseObject.SSDisplayName),
            Column("Профиль коек", AMOUNT_BED.sipV020StructureBed, BaseObject.SSDisplayName),
        };

        private static KeyValuePair<string, Func<BaseObject, string>> Column(string header, params ILexem[] path) =>
            new KeyValuePair<string, Func<BaseObject, string>>(header, obj => obj.GetAttributeAsString(new Path(path)));
    }
}
