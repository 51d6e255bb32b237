/*
 * Builds the two person-search queries that back the insured search box from the parsed search
 * input. The record query, returned first, looks for policy records and keeps only the
 * latest-starting matching record per insured. The insured query, second, searches insured persons
 * directly. Both read the same keys from ExtractSearchData: name, birth date or birth year, and
 * policy number, with SNILS used by the record query only. Each query can be extended through the
 * public criteria and attribute properties. Either query becomes null when a birth year is out of
 * range.
 */
using PriteTra.Expression;
using Query = PriteTra.Common.Query;
using QueryValue = PriteTra.Common.QueryValue;
using ISZL.Entities;
using ZENDEZO.Client.CustomControls;
using ZENDEZO.Entities;
using VCLib.Entities;

namespace ISZL.Client.CustomControls
{
    public class SearchInsuredTextBox : SearchPersonTextBox
    {
        /// <summary>
        /// Extra conditions the host can attach. InsuredCriteria is appended to the insured query
        /// and RecordsCriteria to the record criteria. The attribute collections are added to each
        /// query's returned attributes.
        /// </summary>
        public Criteria? InsuredCriteria { get; set; }
        public Criteria? RecordsCriteria { get; set; }
        public PathsCollection? InsuredAttributes { get; set; }
        public PathsCollection? RecordsAttributes { get; set; }

        /// <summary>
        /// Extracts the search data once and hands the same dictionary to both builders, so the
        /// record query and the insured query always describe the same input.
        /// </summary>
        protected override IEnumerable<Query>? CreateQueries()
        {
            var data = ExtractSearchData();
            return new Query[] { CreateRecordQuery(data), CreateInsuredQuery(data) };

        }
        /// <summary>
        /// Returns null when a year was given but lies outside the accepted ranges, and otherwise
        /// returns an INSURED query. Every present field adds an AND condition; name uses Like.
        /// </summary>
        private Query? CreateInsuredQuery(IDictionary<string, object?> data)
        {
            var FIO = (string?)data["fio"];
            var polNumber = (string?)data["policyNumber"];
            var year = (int?)data["year"];
            var date = (DateTime?)data["date"];

            var insuredCriteria = new Criteria();
            //ФИО
            if (FIO is not null)
                insuredCriteria.Add(
                //на NULL, по идее, проверять не надо, т.к. искомое значение заведомо не пустое
                    new Criterion(new Path(INSURED.siaFIO), new ConstOperand(FIO), CriterionOperator.Like)
                    );
            //Дата рождения
            if (date is not null)
            {
                // Drops the time part and matches the half-open day [dt, dt+1). This catches
                // birthdays stored with any time of day, for example 1980-05-03 matches from
                // 1980-05-03 00:00 up to, but not including, 1980-05-04 00:00.
                var dt = date.Value;
                dt = new DateTime(dt.Year, dt.Month, dt.Day);
                DateTime next = dt.AddDays(1);
                insuredCriteria.Add(
                    //>=
                    new Criterion(new Path(INSURED.siaBirthday), new ConstOperand(dt), CriterionOperator.Ge)
                    );
                insuredCriteria.Add(
                    //<
                    new Criterion(new Path(INSURED.siaBirthday), new ConstOperand(next), CriterionOperator.Lt)
                    );
            }
            else if (year is not null)
            {
                // The year is used only when no full date was given. Accepted values are 0–99 (a
                // short year) or 1801 to the current year; any other value aborts the whole query.
                if (year is >= 0 and <= 99 || year > 1800 && year <= DateTime.Today.Year)
                {
                    DateTime from, to;

                    // The day-month-year string is parsed with the invariant culture. A short year
                    // is expanded by that culture's two-digit-year rule, so from.Year may differ
                    // from the raw input.
                    from = DateTime.Parse("01-01-" + year.ToString(),
                        System.Globalization.CultureInfo.InvariantCulture);
                    // The end is built from the expanded from.Year, not from the raw input, so the
                    // one-year range stays consistent after a short year is expanded.
                    to = DateTime.Parse("01-01-" + (from.Year + 1).ToString(),
                        System.Globalization.CultureInfo.InvariantCulture);

                    var top = new Criteria(ConditionType.Or);
                    var crit = new Criteria(ConditionType.And);
                    //основной период
                    crit.Add(
                        new Criterion(new Path(INSURED.siaBirthday), new ConstOperand(from), CriterionOperator.Ge)
                    );
                    crit.Add(
                        new Criterion(new Path(INSURED.siaBirthday), new ConstOperand(to), CriterionOperator.Lt)
                    );
                    top.Add(crit);
                    //век назад
                    if (year is >= 0 and <= 99)
                    {
                        // For a short year, a second range one century earlier is ORed in. If "25"
                        // expanded to 2025, the ranges are [2025, 2026) or [1925, 1926).
                        crit = new Criteria(ConditionType.And);
                        crit.Add(
                        new Criterion(new Path(INSURED.siaBirthday), new ConstOperand(from.AddYears(-100)), CriterionOperator.Ge)
                        );
                        crit.Add(
                            new Criterion(new Path(INSURED.siaBirthday), new ConstOperand(to.AddYears(-100)), CriterionOperator.Lt)
                        );
                        top.Add(crit);
                    }

                    insuredCriteria.Add(top);
                }
                else
                {
                    // Without a valid year the search cannot be narrowed as the user meant, so no
                    // query is produced.
                    return null;
                }
            }
            if (!string.IsNullOrEmpty(polNumber))
            {
                insuredCriteria.Add(
                    //==
                    new Criterion(new Path(INSURED.siaENP), new ConstOperand(polNumber))
                );
            }
            // Appended as a nested group, so it is ANDed with the generated conditions.
            if(InsuredCriteria != null)
            {
                insuredCriteria.Add(InsuredCriteria);
            }
            // Fetching at most two rows is enough to tell exactly one match apart from several.
            // Reads are uncommitted.
            var query = new Query("ISZL.INSURED", insuredCriteria)
            {
                IsolationLevel = System.Data.IsolationLevel.ReadUncommitted,
                Top = 2,
            };
            if (InsuredAttributes != null)
            {
                query.ReturnAttributes.Add(InsuredAttributes);
            }
            return query;

        }

        /// <summary>
        /// Mirrors CreateInsuredQuery, but it filters INSURED_POLICY_RECORD through its sipInsured
        /// link and also handles SNILS and the local organization. It returns null under the same
        /// year rule.
        /// </summary>
        private Query? CreateRecordQuery(IDictionary<string, object?> data)
        {
            var FIO = (string?)data["fio"];
            var polNumber = (string?)data["policyNumber"];
            var snils = (string?)data["snils"];
            var year = (int?)data["year"];
            var date = (DateTime?)data["date"];

            Criteria recCriteria = new Criteria();
            if (FIO is not null)
                recCriteria.Add(
                //на NULL, по идее, проверять не надо, т.к. искомое значение заведомо не пустое
                    new Criterion(new Path(INSURED_POLICY_RECORD.siaFIO), new ConstOperand(FIO), CriterionOperator.Like)
                    );
            //Дата рождения
            if (date is not null)
            {
                var dt = date.Value;
                dt = new DateTime(dt.Year, dt.Month, dt.Day);
                DateTime next = dt.AddDays(1);
                recCriteria.Add(
                    //>=
                    new Criterion(new Path(INSURED_POLICY_RECORD.sipInsured,
                                            INSURED.siaBirthday),
                                        new ConstOperand(dt), CriterionOperator.Ge)
                    );
                recCriteria.Add(
                    //<
                    new Criterion(new Path(INSURED_POLICY_RECORD.sipInsured,
                                            INSURED.siaBirthday),
                                        new ConstOperand(next), CriterionOperator.Lt)
                    );
            }
            else if (year is not null)
            {
                if (year is >= 0 and <= 99 || year > 1800 && year <= DateTime.Today.Year)
                {
                    DateTime from, to;

                    from = DateTime.Parse("01-01-" + year.ToString(),
                        System.Globalization.CultureInfo.InvariantCulture);
                    to = DateTime.Parse("01-01-" + (from.Year + 1).ToString(),
                        System.Globalization.CultureInfo.InvariantCulture);
                    var top = new Criteria(ConditionType.Or);
                    var crit = new Criteria(ConditionType.And);
                    //основной период
                    crit.Add(
                        new Criterion(new Path(INSURED_POLICY_RECORD.sipInsured,
                                            INSURED.siaBirthday),
                                        new ConstOperand(from), CriterionOperator.Ge)
                    );
                    crit.Add(
                        new Criterion(new Path(INSURED_POLICY_RECORD.sipInsured,
                                            INSURED.siaBirthday),
                                        new ConstOperand(to), CriterionOperator.Lt)
                    );

                    top.Add(crit);
                    //век назад
                    if (year is >= 0 and <= 99)
                    {
                        crit = new Criteria(ConditionType.And);
                        crit.Add(
                        new Criterion(new Path(INSURED_POLICY_RECORD.sipInsured,
                                            INSURED.siaBirthday),
                                        new ConstOperand(from.AddYears(-100)), CriterionOperator.Ge)
                        );
                        crit.Add(
                            new Criterion(new Path(INSURED_POLICY_RECORD.sipInsured,
                                            INSURED.siaBirthday),
                                        new ConstOperand(to.AddYears(-100)), CriterionOperator.Lt)
                        );
                        top.Add(crit);
                    }

                    recCriteria.Add(top);
                }
                else
                {
                    return null;
                }
            }
            if (!string.IsNullOrEmpty(polNumber))
            {
                recCriteria.Add(new Criterion(new Path(
                                            INSURED_POLICY_RECORD.sipPolicy,
                                                POLICY.siaNumber),
                                        new ConstOperand(polNumber)));
            }
            // SNILS is matched either as typed or reformatted into the grouped form "123-456-789
            // 01" from "12345678901", so stored values in either layout are found. The
            // reformatting takes characters 0–2, 3–5 and 6–8, then the rest.
            if (!string.IsNullOrEmpty(snils))
            {
                var forSnils = new Criteria(ConditionType.Or);
                forSnils.Add(new Criterion(new Path(
                                        INSURED_POLICY_RECORD.sipInsured,
                                            INSURED.siaSNILS),
                                        new ConstOperand(snils)));
                forSnils.Add(new Criterion(new Path(
                                        INSURED_POLICY_RECORD.sipInsured,
                                            INSURED.siaSNILS),
                                        new ConstOperand(String.Format("{0}-{1}-{2} {3}", snils.Substring(0, 3), snils.Substring(3, 3), snils.Substring(6, 3), snils.Substring(9)))));
                recCriteria.Add(forSnils);
            }
            // When the local organization is an SMO, records are limited to that organization's
            // ID.
            if (LocalConfiguration.Organization is SMO)
                recCriteria.Add(new Criterion(INSURED_POLICY_RECORD.sipSmo,
                                                 new ConstOperand(((SMO)LocalConfiguration.Organization).OrganizationID.Value)));

            //в итоговом результате брать последнюю запись по дате начала
            Criteria deepCrit = new Criteria();
            // Correlated subquery: OwnerQueryLevel = 1 ties its sipInsured to the outer query's
            // row, so it only considers records of the same insured. It then applies the same
            // search conditions.
            deepCrit.Add(new Criterion(
                                INSURED_POLICY_RECORD.sipInsured,
                                new Path(INSURED_POLICY_RECORD.sipInsured){ OwnerQueryLevel=1}
                            )
                        );
            deepCrit.Add(recCriteria);
            var lexem = new QueryValue("ISZL.INSURED_POLICY_RECORD", deepCrit)
            {
                Top = 1,
                Value = INSURED_POLICY_RECORD.siaInsuredPolicyRecordID
            };
            // The newest siaDateBegin comes first, and the record ID is a tiebreak between equal
            // start dates. With Top = 1, the subquery yields a single record ID per insured.
            lexem.AddLexemToOrderBy(INSURED_POLICY_RECORD.siaDateBegin, true);//desc
            lexem.AddLexemToOrderBy(INSURED_POLICY_RECORD.siaInsuredPolicyRecordID);

            var mainCrit = new Criteria();
            // The outer row must be that latest record and must also meet the search conditions
            // itself. As a result, each insured contributes at most one record.
            mainCrit.Add(new Criterion(
                                new Path(INSURED_POLICY_RECORD.siaInsuredPolicyRecordID),
                                lexem));
            mainCrit.Add(recCriteria);

            if(RecordsCriteria != null)
            {
                recCriteria.Add(RecordsCriteria);
            }
            // The returned attributes always include sipInsured, and any RecordsAttributes are
            // added to them.
            var query = new Query("ISZL.INSURED_POLICY_RECORD", mainCrit)
            {
                IsolationLevel = System.Data.IsolationLevel.ReadUncommitted,
                Top = 2,
                ReturnAttributes = new PathsCollection(INSURED_POLICY_RECORD.sipInsured)
            };
            if (RecordsAttributes != null)
            {
                query.ReturnAttributes.Add(RecordsAttributes);
            }
            return query;
        }
    }
}
