using System;
using System.Collections.Generic;
using PriteTra.Common;
using ISZL.Entities;

namespace ISZL.Server.Handlers.DispDirectGeneration
{
    /// <summary>
    /// Shared part of the generation rows: the birthday and the sex of the insured person decide
    /// the gender and age group of the plan whose quota the row fills. The age is taken on the
    /// last day of the plan year, as the plan groups count full years reached in that year.
    /// </summary>
    public abstract class DictPlanValidatorBase<T> : IDictPlanValidator<T>
        where T : DictPlanValidatorBase<T>
    {
        private DispDirectState? state;

        /// <summary>Birthday of the insured person, when known.</summary>
        public DateTime? Birthday { get; protected set; }

        /// <summary>Key of the sex (V005) of the insured person, when known.</summary>
        public object SexKey { get; protected set; }

        /// <summary>The plan group the row was counted in, after a Valid check.</summary>
        public DICT_PLAN_PM_GROUP Group { get; private set; }

        /// <summary>Whether the row carries an exclusion reason (it is kept but not counted).</summary>
        protected virtual bool IsExcluded => false;

        public DispDirectState IsValid(Dictionary<DICT_PLAN_PM_GROUP, int> dictPlanPmGroupsWithCounts, T item)
        {
            // The answer is kept, so a second call for the same row takes no second place.
            if (item.state.HasValue)
                return item.state.Value;
            item.state = item.Check(dictPlanPmGroupsWithCounts);
            return item.state.Value;
        }

        private DispDirectState Check(Dictionary<DICT_PLAN_PM_GROUP, int> dictPlanPmGroupsWithCounts)
        {
            if (IsExcluded)
                return DispDirectState.Excluded;
            foreach (var kvp in dictPlanPmGroupsWithCounts)
            {
                DICT_PLAN_PM_GROUP group = kvp.Key;
                if (kvp.Value <= 0 || !Fits(group))
                    continue;
                dictPlanPmGroupsWithCounts[group] = kvp.Value - 1;
                Group = group;
                return DispDirectState.Valid;
            }
            return DispDirectState.NotSuitable;
        }

        private bool Fits(DICT_PLAN_PM_GROUP group)
        {
            GENDER_AGE_GROUP gag = group.GenderAgeGroup;
            if (gag == null)
                return true;
            if (gag.V005Sex != null && !Equals(KeyOf(gag.V005Sex), SexKey))
                return false;
            if (!Birthday.HasValue || group.DictPlanPm == null)
                return false;
            int year = group.DictPlanPm.Year.Value;
            int age = year - Birthday.Value.Year;
            return age >= gag.AgeFrom.Value && age <= gag.AgeTo.Value;
        }

        /// <summary>The key of a link value read by a query: the object's primary key or the key itself.</summary>
        protected static object KeyOf(object linkValue)
        {
            return linkValue is BaseObject bo ? bo.PrimaryKey : linkValue;
        }

        protected static DateTime? AsDate(object value)
        {
            return value is DateTime d ? d : (DateTime?)null;
        }
    }
}
