using System.Collections.Generic;
using System.Linq;

using VCLib.Common;
using VCLib.Common.Logging;
using VCLib.Expressions;
using VCLib.Tools;

using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Expression.Operator;
using PriteTra.Processes.LowLevel;
using ISZL.Entities;
using System;
using System.Data;
using Insured.Common;

namespace ISZL.Server.Handlers.InsuredProviders
{
    /// <summary>
    /// Определяет обработчик обработки процесса ProvideInsuredProcess
    /// </summary>
    internal class ProvideInsuredProcessHandler : BaseHandler
    {
        /// <summary>
        /// Adds the outer ProvideInsuredProcess and the kernel process it schedules to the base
        /// keys, so this handler receives both names.
        /// </summary>
        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> processKeys = base.GetProcessKeys();
            processKeys.Add(new ProcessKey("ProvideInsuredProcess", null));
            processKeys.Add(new ProcessKey("KernelProvideInsuredProcess", null));
            return processKeys;
        }

        /// <summary>
        /// Both process names need a transaction. Only the outer process queues further work: a
        /// KernelProvideInsuredProcess added to the process returned by
        /// GetTransactionProcess(true), which Execute later handles.
        /// </summary>
        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                case "KernelProvideInsuredProcess":
                    process.NeedTransaction = true;
                    break;
                case "ProvideInsuredProcess":
                    process.NeedTransaction = true;
                    BaseObject procObject = process.Object as BaseObject;
                    if (procObject != null)
                    {
                        // The kernel process does not get the caller's object; it gets an instance
                        // obtained by data name and primary key. Its dependency is KERNEL_INSERT
                        // when the object is new and KERNEL_UPDATE otherwise, which ties it to how
                        // the object itself is being written.
                        Process q = process
                            .GetTransactionProcess(true)
                            .Add(new Process("KernelProvideInsuredProcess", BaseObject.GetInstance(procObject.DataName, procObject.PrimaryKey)));
                        if (procObject.IsNew)
                        {
                            q.SetDependencyOn("KERNEL_INSERT", procObject);
                        }
                        else
                        {
                            q.SetDependencyOn("KERNEL_UPDATE", procObject);
                        }
                    }
                    else
                    {
                        // A process object that is not a BaseObject has no key to depend on, so it
                        // is passed through unchanged with no dependency. Execute then throws
                        // NotImplementedException for it, since it requires a BaseObject.
                        Process q = new Process("KernelProvideInsuredProcess", process.Object);
                        process.GetTransactionProcess(true).Add(q);
                    }
                    break;
            }
        }

        /// <summary>
        /// Only KernelProvideInsuredProcess does work here. The outer ProvideInsuredProcess falls
        /// to default because its work was queued in Prepare.
        /// </summary>
        public override void Execute(Process process, ProcessOutput processOutput)
        {
            const string thisFuncName = "ProvideInsuredProcess";
            switch (process.Name)
            {
                case "KernelProvideInsuredProcess":
                    {
                        // The object must expose name, birthday, gender and policy data through
                        // IProvideInsuredInfo, and must also be a BaseObject so it can be fetched
                        // and updated. If either is missing, NotImplementedException is thrown.
                        IProvideInsuredInfo obj = process.Object as IProvideInsuredInfo;
                        if (obj == null)
                        {
                            throw new NotImplementedException($"Для объекта {process.Object} не реализовано получение информации о застрахованном");
                        }
                        BaseObject tr = process.Object as BaseObject;
                        if (tr != null)
                        {
                            // Loads the attributes the object requires for OmsInfoContext before
                            // the search reads names and policy data from it. The read uses
                            // ReadUncommitted isolation.
                            tr.FetchAttributes = tr.GetRequiredAttributes(new OmsInfoContext());
                            tr.Fetch(false, IsolationLevel.ReadUncommitted);

                            //Формируем условия поиска застрахованного
                            List<PreparedSearch> searches = new List<PreparedSearch>();

                            //Добавляем только застрахованного
                            LexemList selector = new LexemList();
                            // Each search returns only the insured id column, which the loop below
                            // reads as resRowRaw[0] and casts to Guid.
                            selector.Add(new Path(INSURED.siaInsuredID));

                            // Searches on the insured table run first. The policy number is
                            // matched against ENP, and the series value and path are passed as
                            // null because this table is searched without a series.
                            searches.AddRange(PreparedSearchGenerator.PrepareLooseSearches("ISZL.INSURED"
                                , selector
                                , new OrderBy(INSURED.siaDateDeath, false)  //Мягкий поиск. В первую очередь ищем живого застрахованного.
                                , obj.LastName, obj.FirstName, obj.Patronymic, new Path(INSURED.siaFIO)
                                , obj.Birthday, new Path(INSURED.siaBirthday)
                                , null, null
                                , obj.PolicyNumber, new Path(INSURED.siaENP)));

                            //Добавляем данные из страхового полиса

                            selector = new LexemList();
                            // On policy records the id is reached through the record's insured
                            // link, so every search yields INSURED ids.
                            selector.Add(new Path(INSURED_POLICY_RECORD.sipInsured, INSURED.siaInsuredID));

                            // Policy records are ordered by policy begin date with the flag true,
                            // then by the linked insured's death date.
                            searches.AddRange(PreparedSearchGenerator.PrepareLooseSearches("ISZL.INSURED_POLICY_RECORD"
                                , selector
                                , new OrderBy(INSURED_POLICY_RECORD.siaDateBegin, true)
                                    .Add(new Path(INSURED_POLICY_RECORD.sipInsured, INSURED.siaDateDeath), false) //Мягкий поиск. В первую очередь ищем живого застрахованного.
                                , obj.LastName, obj.FirstName, obj.Patronymic, new Path(INSURED_POLICY_RECORD.siaFIO)
                                , obj.Birthday, new Path(INSURED_POLICY_RECORD.siaBirthday)
                                , obj.PolicySeries, new Path(INSURED_POLICY_RECORD.sipPolicy, POLICY.siaSeries)
                                , obj.PolicyNumber, new Path(INSURED_POLICY_RECORD.sipPolicy, POLICY.siaNumber)));

                            INSURED insured = null;
                            // The loop stops at the first search that yields any id, so the set is
                            // empty whenever a search starts. Its count is therefore the number of
                            // distinct insured found by that one search. Example: two policy
                            // records of the same person return rows A and A, the set holds one
                            // id, and that person counts as a unique match.
                            HashSet<Guid> foundInsuredIds = new HashSet<Guid>();
                            foreach (PreparedSearch search in searches)
                            {
                                QueryValueResult searchResult = search.Run();
                                foreach (object[] resRowRaw in (List<object[]>)searchResult)
                                {
                                    foundInsuredIds.Add((Guid)resRowRaw[0]);
                                }
                                // Exactly one distinct id: that INSURED is loaded through the
                                // object's apartment and no further search runs.
                                if (foundInsuredIds.Count == 1)
                                {
                                    insured = (INSURED)tr.Apartment.GetInstance("ISZL.INSURED", foundInsuredIds.First());
                                    break;
                                }
                                else
                                {
                                    // Several distinct ids: the duplicates are logged and the loop
                                    // still stops, taking the first id the set enumerates instead
                                    // of trying later searches.
                                    if (foundInsuredIds.Count > 1)
                                    {
                                        TraceWrapper.WriteLine($"При подборе застрахованного найдены дубликаты ({searchResult[0, 0]}, {searchResult[1, 0]}), запрос: {search}", thisFuncName, LogLevel.Information);
                                        insured = (INSURED)tr.Apartment.GetInstance("ISZL.INSURED", foundInsuredIds.First());
                                        break;
                                    }
                                }
                            }
                            if (insured == null)
                            {
                                insured = (INSURED)tr.Apartment.GetInstance("ISZL.INSURED", true);
                                insured.LastName.Value = obj.LastName;
                                insured.FirstName.Value = obj.FirstName;
                                insured.Patronymic.Value = obj.Patronymic;
                                insured.ENP.Value = obj.PolicyNumber;
                                insured.AutoGenerated.Value = true;
                                // Birthday and gender are copied only when present. The gender
                                // value serves as the key of a V005_SEX instance.
                                if (obj.Birthday != null)
                                    insured.Birthday.Value = obj.Birthday.Value;
                                if (obj.Gender != null)
                                    insured.V005Sex = (V005_SEX)tr.Apartment.GetInstance("ISZL.V005_SEX", obj.Gender.Value);
                                KernelInsertProcess.Create(insured).Run();
                                TraceWrapper.WriteLine($"Застрахованный не найден, будет создан новый объект с идентификатором {insured.InsuredID.Value}", thisFuncName, LogLevel.Information);
                            }

                            // The insured is set on the object and its id is returned in the
                            // process output under the key Insured. After that,
                            // KernelUpdateProcess saves the object with the new link.
                            obj.Insured = insured;
                            processOutput["Insured"] = insured.InsuredID.Value;

                            KernelUpdateProcess.Create(tr).Run();

                            TraceWrapper.WriteLine($"В объект {tr.KernelId} установлен застрахованный {insured.InsuredID.Value}", thisFuncName, LogLevel.Information);
                        }
                        else
                        {
                            // Reached when the object implements IProvideInsuredInfo but is not a
                            // BaseObject, so it could be neither fetched nor updated.
                            throw new NotImplementedException($"Для объекта {process.Object} не реализовано получение информации о застрахованном");
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }

    #region Предопределённые критерии поиска застрахованного
    /// <summary>
    /// Поиск по дате рождения, серии и номеру ОМС-полиса
    /// </summary>
    internal class DR_SPOL_NPOL_PreparedSearch : PreparedSearch
    {
        /// <summary>
        /// Needs birth date and policy number together with their paths. Series is optional and
        /// adds a condition only when both the value and its path are given. If a required input is
        /// missing, IsValid is not set and Condition gets nothing.
        /// </summary>
        public DR_SPOL_NPOL_PreparedSearch(string entityName, LexemList returnValueLexem, OrderBy orderBy
            , DateTime? birthDate, Path birthDatePath
            , string seriesString, Path seriesPath
            , string policyString, Path policyPath)
            : base(entityName, returnValueLexem, orderBy)
        {
            if (birthDatePath != null && birthDate != null
                && policyPath != null && !string.IsNullOrEmpty(policyString))
            {
                IsValid = true;
                // Conditions are added in a fixed order: birth date, then optional series, then
                // policy number.
                Condition.Add(new Criterion(birthDatePath, new ConstOperand(birthDate.Value)));
                if(seriesPath != null && !string.IsNullOrEmpty(seriesString))
                    Condition.Add(new Criterion(seriesPath, new ConstOperand(seriesString)));
                Condition.Add(new Criterion(policyPath, new ConstOperand(policyString)));
            }
        }
    }

    /// <summary>
    /// Поиск по фио и дате рождения
    /// </summary>
    internal class FIO_DR_PreparedSearch : PreparedSearch
    {
        /// <summary>
        /// Needs last name, first name, the name path and birth date. The patronymic is passed to
        /// FioCriterion as given, even when null or empty.
        /// </summary>
        public FIO_DR_PreparedSearch(string entityName, LexemList returnValueLexem, OrderBy orderBy
            , string lastNameString, string firstNameString, string fatherNameString, Path fioPath
            , DateTime? birthDate, Path birthDatePath)
            : base(entityName, returnValueLexem, orderBy)
        {
            if (!string.IsNullOrEmpty(lastNameString) && !string.IsNullOrEmpty(firstNameString)
                && fioPath != null
                && birthDatePath != null && birthDate != null)
            {
                IsValid = true;
                Condition.Add(FioCriterion(lastNameString, firstNameString, fatherNameString, fioPath));
                Condition.Add(new Criterion(birthDatePath, new ConstOperand(birthDate.Value)));
            }
        }
    }

    /// <summary>
    /// По фио, дате рождения, серии и номеру ОМС-полиса
    /// </summary>
    internal class FIO_DR_SPOL_NPOL_PreparedSearch : PreparedSearch
    {
        /// <summary>
        /// Strictest combination: needs both names, birth date and policy number, each with its
        /// path. Series is again optional.
        /// </summary>
        public FIO_DR_SPOL_NPOL_PreparedSearch(string entityName, LexemList returnValueLexem, OrderBy orderBy
            , string lastNameString, string firstNameString, string fatherNameString, Path fioPath
            , DateTime? birthDate, Path birthDatePath
            , string seriesString, Path seriesPath
            , string policyString, Path policyPath)
            : base(entityName, returnValueLexem, orderBy)
        {
            if (!string.IsNullOrEmpty(lastNameString) && !string.IsNullOrEmpty(firstNameString)
                && fioPath != null
                && birthDatePath != null && birthDate != null
                && policyPath != null && !string.IsNullOrEmpty(policyString))
            {
                IsValid = true;
                Condition.Add(FioCriterion(lastNameString, firstNameString, fatherNameString, fioPath));
                Condition.Add(new Criterion(birthDatePath, new ConstOperand(birthDate.Value)));
                if(seriesPath != null && !string.IsNullOrEmpty(seriesString))
                    Condition.Add(new Criterion(seriesPath, new ConstOperand(seriesString)));
                Condition.Add(new Criterion(policyPath, new ConstOperand(policyString)));
            }
        }
    }

    /// <summary>
    /// По фамилии, имени и дате рождения
    /// </summary>
    internal class FI_DR_PreparedSearch : PreparedSearch
    {
        /// <summary>
        /// Like the full-name search, but passes null for the patronymic, so only last and first
        /// names feed FioCriterion.
        /// </summary>
        public FI_DR_PreparedSearch(string entityName, LexemList returnValueLexem, OrderBy orderBy
            , string lastNameString, string firstNameString, Path fioPath
            , DateTime? birthDate, Path birthDatePath)
            : base(entityName, returnValueLexem, orderBy)
        {
            if (!string.IsNullOrEmpty(lastNameString) && !string.IsNullOrEmpty(firstNameString)
                && fioPath != null
                && birthDatePath != null && birthDate != null)
            {
                IsValid = true;
                Condition.Add(FioCriterion(lastNameString, firstNameString, null, fioPath));
                Condition.Add(new Criterion(birthDatePath, new ConstOperand(birthDate.Value)));
            }
        }
    }

    /// <summary>
    /// По фамилии, имени, серии и номеру ОМС-полиса
    /// </summary>
    internal class FI_SPOL_NPOL_PreparedSearch : PreparedSearch
    {
        /// <summary>
        /// Uses names and policy number instead of birth date, so it can build conditions when no
        /// birthday is supplied. Series is optional.
        /// </summary>
        public FI_SPOL_NPOL_PreparedSearch(string entityName, LexemList returnValueLexem, OrderBy orderBy
            , string lastNameString, string firstNameString, Path fioPath
            , string seriesString, Path seriesPath
            , string policyString, Path policyPath)
            : base(entityName, returnValueLexem, orderBy)
        {
            if (!string.IsNullOrEmpty(lastNameString) && !string.IsNullOrEmpty(firstNameString)
                && fioPath != null
                && policyPath != null && !string.IsNullOrEmpty(policyString))
            {
                IsValid = true;
                Condition.Add(FioCriterion(lastNameString, firstNameString, null, fioPath));
                if(seriesPath != null && !string.IsNullOrEmpty(seriesString))
                    Condition.Add(new Criterion(seriesPath, new ConstOperand(seriesString)));
                Condition.Add(new Criterion(policyPath, new ConstOperand(policyString)));
            }
        }
    }

    /// <summary>
    /// По фамилии и дате рождения
    /// </summary>
    internal class F_DR_PreparedSearch : PreparedSearch
    {
        /// <summary>
        /// Only last name and birth date are required; first name and patronymic are passed to
        /// FioCriterion as null.
        /// </summary>
        public F_DR_PreparedSearch(string entityName, LexemList returnValueLexem, OrderBy orderBy
            , string lastNameString, Path fioPath
            , DateTime? birthDate, Path birthDatePath)
            : base(entityName, returnValueLexem, orderBy)
        {
            if (!string.IsNullOrEmpty(lastNameString)
                && fioPath != null
                && birthDatePath != null && birthDate != null)
            {
                IsValid = true;
                Condition.Add(FioCriterion(lastNameString, null, null, fioPath));
                Condition.Add(new Criterion(birthDatePath, new ConstOperand(birthDate.Value)));
            }
        }
    }

    /// <summary>
    /// По фамилии, дате рождения, серии и номеру ОМС-полиса
    /// </summary>
    internal class F_DR_SPOL_NPOL_PreparedSearch : PreparedSearch
    {
        /// <summary>
        /// Needs last name, birth date and policy number. First name and patronymic are passed as
        /// null, and series is optional.
        /// </summary>
        public F_DR_SPOL_NPOL_PreparedSearch(string entityName, LexemList returnValueLexem, OrderBy orderBy
            , string lastNameString, Path fioPath
            , DateTime? birthDate, Path birthDatePath
            , string seriesString, Path seriesPath
            , string policyString, Path policyPath)
            : base(entityName, returnValueLexem, orderBy)
        {
            if (!string.IsNullOrEmpty(lastNameString)
                && fioPath != null
                && birthDatePath != null && birthDate != null
                && policyPath != null && !string.IsNullOrEmpty(policyString))
            {
                IsValid = true;
                Condition.Add(FioCriterion(lastNameString, null, null, fioPath));
                Condition.Add(new Criterion(birthDatePath, new ConstOperand(birthDate.Value)));
                if(seriesPath != null && !string.IsNullOrEmpty(seriesString))
                    Condition.Add(new Criterion(seriesPath, new ConstOperand(seriesString)));
                Condition.Add(new Criterion(policyPath, new ConstOperand(policyString)));
            }
        }
    }
    #endregion
}
