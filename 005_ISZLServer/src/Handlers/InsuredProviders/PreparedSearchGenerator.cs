/*
 * Builds lists of insured-person searches from the person and policy data a caller knows.
 * PrepareLooseSearches makes seven PreparedSearch subclasses in a fixed order and returns only
 * those whose constructors set IsValid. TryPrepareStrictSearch makes one StrictPreparedSearch and
 * returns it alone, or an empty list. Each constructor checks its own required values and paths
 * and fills the base Condition only when all are present. A caller then runs a search with Run.
 */
using System;
using System.Collections.Generic;

using PriteTra.Common;
using PriteTra.Expression;

namespace ISZL.Server.Handlers.InsuredProviders
{
    /// <summary>
    /// Готовит наборы поисков застрахованного по известным данным.
    /// </summary>
    internal static class PreparedSearchGenerator
    {
        /// <summary>
        /// Мягкий поиск: поиски от самого строгого к самому свободному, только те, для которых
        /// хватает данных. Пути, переданные как null, в поиске не участвуют.
        /// </summary>
        public static List<PreparedSearch> PrepareLooseSearches(string entityName, LexemList returnValueLexem, OrderBy orderBy
            , string lastNameString, string firstNameString, string fatherNameString, Path fioPath
            , DateTime? birthDate, Path birthDatePath
            , string seriesString, Path seriesPath
            , string policyString, Path policyPath)
        {
            // The order in this initializer is the order of the returned list, because FindAll
            // keeps it.
            List<PreparedSearch> searches = new List<PreparedSearch>
            {
                new FIO_DR_SPOL_NPOL_PreparedSearch(entityName, returnValueLexem, orderBy, lastNameString, firstNameString, fatherNameString, fioPath, birthDate, birthDatePath, seriesString, seriesPath, policyString, policyPath),
                new FIO_DR_PreparedSearch(entityName, returnValueLexem, orderBy, lastNameString, firstNameString, fatherNameString, fioPath, birthDate, birthDatePath),
                new DR_SPOL_NPOL_PreparedSearch(entityName, returnValueLexem, orderBy, birthDate, birthDatePath, seriesString, seriesPath, policyString, policyPath),
                new FI_SPOL_NPOL_PreparedSearch(entityName, returnValueLexem, orderBy, lastNameString, firstNameString, fioPath, seriesString, seriesPath, policyString, policyPath),
                new F_DR_SPOL_NPOL_PreparedSearch(entityName, returnValueLexem, orderBy, lastNameString, fioPath, birthDate, birthDatePath, seriesString, seriesPath, policyString, policyPath),
                new FI_DR_PreparedSearch(entityName, returnValueLexem, orderBy, lastNameString, firstNameString, fioPath, birthDate, birthDatePath),
                new F_DR_PreparedSearch(entityName, returnValueLexem, orderBy, lastNameString, fioPath, birthDate, birthDatePath)
            };
            // FindAll gives a new list. When no search has enough data it is empty, not null.
            return searches.FindAll(s => s.IsValid);
        }

        /// <summary>
        /// Строгий поиск полиса: ФИО, дата рождения, серия (если есть), номер и даты полиса
        /// совпадают. Пустой список, если данных не хватает.
        /// </summary>
        public static List<PreparedSearch> TryPrepareStrictSearch(string entityName, LexemList returnValueLexem, OrderBy orderBy
            , string lastNameString, string firstNameString, string fatherNameString, Path fioPath
            , DateTime? birthDate, Path birthDatePath
            , string seriesString, Path seriesPath
            , string policyString, Path policyPath
            , DateTime? dateBegin, Path dateBeginPath
            , DateTime? dateEnd, Path dateEndPath
            , DateTime? dateStop, Path dateStopPath)
        {
            // Validity and the condition are settled in the constructor, so there is nothing to
            // call before IsValid is read.
            StrictPreparedSearch search = new StrictPreparedSearch(entityName, returnValueLexem, orderBy
                , lastNameString, firstNameString, fatherNameString, fioPath
                , birthDate, birthDatePath, seriesString, seriesPath, policyString, policyPath
                , dateBegin, dateBeginPath, dateEnd, dateEndPath, dateStop, dateStopPath);
            List<PreparedSearch> result = new List<PreparedSearch>();
            // A search without enough data is dropped, so both public methods return a list that
            // may be empty but is never null.
            if (search.IsValid)
                result.Add(search);
            return result;
        }

        /// <summary>
        /// По фио, дате рождения, серии и номеру полиса и его датам
        /// </summary>
        private class StrictPreparedSearch : PreparedSearch
        {
            public StrictPreparedSearch(string entityName, LexemList returnValueLexem, OrderBy orderBy
                , string lastNameString, string firstNameString, string fatherNameString, Path fioPath
                , DateTime? birthDate, Path birthDatePath
                , string seriesString, Path seriesPath
                , string policyString, Path policyPath
                , DateTime? dateBegin, Path dateBeginPath
                , DateTime? dateEnd, Path dateEndPath
                , DateTime? dateStop, Path dateStopPath)
                : base(entityName, returnValueLexem, orderBy)
            {
                // The required values are last name, first name, birth date, policy number and
                // policy begin date, each with its path. Patronymic, series, end date and stop
                // date are optional. If any required part is missing, IsValid stays false and
                // Condition stays empty.
                if (!string.IsNullOrEmpty(lastNameString) && !string.IsNullOrEmpty(firstNameString) && fioPath != null
                    && birthDate != null && birthDatePath != null
                    && !string.IsNullOrEmpty(policyString) && policyPath != null
                    && dateBegin != null && dateBeginPath != null)
                {
                    IsValid = true;
                    // Name parts are trimmed. With a patronymic, the whole "Last First Patronymic"
                    // string must match. Without one, for example "Ivanov" and "Ivan", it matches
                    // "Ivanov Ivan" exactly or LIKE "Ivanov Ivan %".
                    Condition.Add(FioCriterion(lastNameString, firstNameString, fatherNameString, fioPath));
                    Condition.Add(new Criterion(birthDatePath, new ConstOperand(birthDate.Value)));
                    // Series is compared only when both its path and a non-empty value are given.
                    // Otherwise policies of any series can match.
                    if (seriesPath != null && !string.IsNullOrEmpty(seriesString))
                        Condition.Add(new Criterion(seriesPath, new ConstOperand(seriesString)));
                    Condition.Add(new Criterion(policyPath, new ConstOperand(policyString)));
                    Condition.Add(new Criterion(dateBeginPath, new ConstOperand(dateBegin.Value)));
                    // These two criteria are added whenever their paths are given. The passed
                    // value is used as it is, null included.
                    if (dateEndPath != null)
                        Condition.Add(new Criterion(dateEndPath, new ConstOperand(dateEnd)));
                    if (dateStopPath != null)
                        Condition.Add(new Criterion(dateStopPath, new ConstOperand(dateStop)));
                }
            }
        }
    }
}
