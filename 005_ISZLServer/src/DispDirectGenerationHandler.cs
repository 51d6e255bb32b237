/*
 * Builds yearly plan-based directions for one selection in two phases that must run in order.
 * Prepare splits the plan's yearly total across its groups, reads the still-valid links of the
 * matching earlier selection, then tops up with insured persons not yet linked to it. It stores
 * the two row lists as the process data values "ddlRows" and "insuredRows". Execute reads those
 * values back, re-links each existing row to the current selection and inserts a new direction
 * plus link for each new insured person, reporting progress and a final message box. The static
 * attribute lists shape the columns every query returns, and GetConverter turns those rows into
 * row objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Entities;
using PriteTra.Expression;
using PriteTra.Processes.LowLevel;
using ISZL.Entities;
using ISZL.Server.Handlers.DispDirectGeneration;
using VCLib.Common;
using VCLib.Exceptions;
using VCLib.Extensions.Lexem;
using VCLib.Server;
using VCLib.Server.Processing;

namespace ISZL.Server
{
    public class DispDirectGenerationHandler : BaseHandler
    {
        /// <summary>
        /// Adds "DispDirectGenerationProcess" to the base keys so the server routes that process to
        /// this handler.
        /// </summary>
        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> keys = base.GetProcessKeys();
            keys.Add(new ProcessKey("DispDirectGenerationProcess", null));
            return keys;
        }

        /// <summary>
        /// Columns read for each new insured person; every returned row array is passed whole to
        /// the InsuredData constructor through GetConverter.
        /// </summary>
        private static readonly List<ILexem> insuredAttributes;
        /// <summary>
        /// Columns read for each existing link; GetActualDispDirectLinksQueryValue appends the
        /// exclusion Case as one more column after these three.
        /// </summary>
        private static readonly List<ILexem> ddlAttributes;

        /// <summary>
        /// Each group's quota is floor(PlanYear * PersentValue), and any rounding gap against
        /// countOfInsured goes to the first group. For example, if the shares give 3, 3 and 3
        /// against a target of 10, the first group becomes 4. Prepare passes planYear as the target
        /// and rejects plans with no groups first, because an empty group list with a nonzero
        /// target would make dic.First() throw.
        /// </summary>
        private static Dictionary<DICT_PLAN_PM_GROUP, int> GetDictPlanPmGroupsWithCounts(DICT_PLAN_PM dpp, int countOfInsured)
        {
            Dictionary<DICT_PLAN_PM_GROUP, int> dic = new Dictionary<DICT_PLAN_PM_GROUP, int>();
            foreach (DICT_PLAN_PM_GROUP ppg in dpp.DictPlanPmGroups)
            {
                int count = (int)Math.Floor((decimal)dpp.PlanYear.Value * ppg.PersentValue.Value);
                dic.Add(ppg, count);
            }
            int currCount = dic.Sum(x => x.Value);
            if (currCount != countOfInsured)
            {
                int diff = countOfInsured - currCount;
                var firstKvp = dic.First();
                dic[firstKvp.Key] = firstKvp.Value + diff;
            }
            return dic;
        }

        /// <summary>
        /// Matches year, MO organization id and V016 type, orders by selection date and time with
        /// the flag set to true, and takes only the top row. It returns that row's id, or null when
        /// no selection matches.
        /// </summary>
        public static Guid? GetActualSelectionId(Guid v016, Guid mo, int year)
        {
            QueryValue qv = new QueryValue();
            qv.Top = 1;
            qv.EntityName = "ISZL.SELECTION";
            qv.Value = new Path(SELECTION.siaSelectionID);
            qv.AddLexemToOrderBy(new Path(SELECTION.siaDateAndTimeOfSelection), true);
            qv.Condition = new Criteria
            {
                new Criterion(new Path(SELECTION.siaYear), new ConstOperand(year)),
                new Criterion(new Path(SELECTION.sipMO, ORGANIZATION.siaOrganizationID), new ConstOperand(mo)),
                new Criterion(new Path(SELECTION.sipV016Dispt, V016_DISPT.siaV016DisptID), new ConstOperand(v016))
            };
            QueryValueResult qvr = qv.Run();
            return qvr.Count > 0 ? (Guid?)qvr[0][0] : null;
        }

        /// <summary>
        /// Reads links of the given selection that have no exclusion reason and whose direction's
        /// insured person passes insuredFilter. The year, mo and branch values are pushed into a
        /// variable table so Compile can resolve those variables inside the filter and Case lexems.
        /// A null mo or branch is pushed as a null value.
        /// </summary>
        public QueryValue GetActualDispDirectLinksQueryValue(MO mo, BRANCH branch, int year, Criteria insuredFilter, Guid selectionId)
        {
            // The Case column gives each row the id of the exclusion reason whose record filter
            // matches it, or null.
            Lexem caseLexem = GetCaseForDispDirect();

            LexemList ddlAttributesWithCase = new LexemList();
            ddlAttributesWithCase.Add(new LexemList(ddlAttributes));
            ddlAttributesWithCase.Add(caseLexem);

            Hashtable ht = new Hashtable();
            VariableLexem varLexemYear = new VariableLexem("year");
            varLexemYear.PushValue(ht, Lexem.AsValue(year));
            VariableLexem varLexemMo = new VariableLexem("mo");
            varLexemMo.PushValue(ht, Lexem.AsValue(mo != null ? new BaseObjectOperand(mo) : null));
            VariableLexem varLexemBranch = new VariableLexem("branch");
            varLexemBranch.PushValue(ht, Lexem.AsValue(branch != null ? new BaseObjectOperand(branch) : null));

            QueryValue qv = new QueryValue();
            qv.EntityName = "ISZL.DISP_DIRECT_LINK";
            qv.Value = ddlAttributesWithCase;
            qv.Condition = new Criteria()
            {
                new Criterion(new Path(DISP_DIRECT_LINK.sipExclusionReason), new Null(), CriterionOperator.Equal),
                new CriterionExists
                {
                    EntityName = "ISZL.DISP_DIRECT",
                    Condition = new Criteria()
                    {
                        new Criterion(new Path(DISP_DIRECT_BASE.siaDispDirectID), new Path(DISP_DIRECT_LINK.sipDispDirect, DISP_DIRECT_BASE.siaDispDirectID){OwnerQueryLevel = 1}),
                        new CriterionExists
                        {
                            EntityName = "ISZL.INSURED",
                            Condition = new Criteria()
                            {
                                new Criterion(new Path(INSURED.siaInsuredID), new Path(DISP_DIRECT_BASE.sipInsured, INSURED.siaInsuredID){OwnerQueryLevel = 1}),
                                insuredFilter
                            }
                        }
                    }
                },
                new Criterion(new Path(DISP_DIRECT_LINK.sipSelection), new BaseObjectOperand("ISZL.SELECTION", selectionId))
            };
            // Compile binds the variable table into the query; without it, variable lexems in the
            // filters would have no values when the query runs.
            LexemProcessor.Compile(qv, null, ht);

            return qv;
        }

        /// <summary>
        /// Adds one If branch per active exclusion reason with a non-empty record filter, in
        /// Priority order, each yielding that reason's Id. The Else branch yields null for rows no
        /// reason matches. With no such reasons, the Case holds only the null Else branch.
        /// </summary>
        public static Lexem GetCaseForDispDirect()
        {
            var resultList = new List<ExclusionReasonData>();
            QueryResult qr = GetAllActiveExclusionReasons();
            foreach (BaseObject bo in qr)
            {
                EXCLUSION_REASON er = (EXCLUSION_REASON)bo;
                if (!String.IsNullOrEmpty(er.RecordSelectionFilter.Value))
                {
                    resultList.Add(new ExclusionReasonData(er));
                }
            }

            Case caseObject = new Case();
            foreach (var data in resultList)
            {
                caseObject.If(data.Lexem, new ConstOperand(data.Id));
            }
            caseObject.Else(new ConstOperand((ConstOperand)null));

            return caseObject;
        }

        /// <summary>
        /// Loads only the filter, priority and id of active reasons, sorted by Priority, which is
        /// the order the Case branches are added in.
        /// </summary>
        private static QueryResult GetAllActiveExclusionReasons()
        {
            Query q = new Query("ISZL.EXCLUSION_REASON");
            q.AddLexemToOrderBy(new Path(EXCLUSION_REASON.siaPriority));
            q.Condition = new Criteria()
            {
                new Criterion(new Path(EXCLUSION_REASON.siaIsActive), new ConstOperand(true))
            };
            q.ReturnAttributes.Add(EXCLUSION_REASON.siaRecordSelectionFilter);
            q.ReturnAttributes.Add(EXCLUSION_REASON.siaPriority);
            q.ReturnAttributes.Add(EXCLUSION_REASON.siaExclusionReasonID);
            QueryResult qr = q.Run();
            return qr;
        }

        /// <summary>
        /// NOT EXISTS over links of the selection whose direction's insured person equals the outer
        /// INSURED row. This keeps only insured people who are not yet linked to that selection.
        /// </summary>
        public static Criteria GetNewInsuredCriteria(Guid selectionId)
        {
            Criteria c = new Criteria();
            c.Add(new CriterionExists()
            {
                Not = true,
                EntityName = "ISZL.DISP_DIRECT_LINK",
                Condition = new Criteria()
                {
                    new Criterion(new Path(DISP_DIRECT_LINK.sipSelection, SELECTION.siaSelectionID), new ConstOperand(selectionId)),
                    new Criterion(new Path(DISP_DIRECT_LINK.sipDispDirect, DISP_DIRECT_BASE.sipInsured, INSURED.siaInsuredID), new Path(INSURED.siaInsuredID){OwnerQueryLevel = 1})
                }
            });
            return c;
        }

        /// <summary>
        /// Without a selection id the V016 filter alone defines the candidates. With one, people
        /// already linked to that selection are also left out.
        /// </summary>
        public static QueryValue GetNewInsuredQueryValue(MO mo, BRANCH branch, int year, Criteria v016Filter, Guid? selectionId)
        {
            Criteria c = new Criteria();
            Criteria osd = v016Filter;
            if (selectionId.HasValue)
                osd = osd.And(GetNewInsuredCriteria(selectionId.Value));

            Hashtable ht = new Hashtable();
            VariableLexem varLexemYear = new VariableLexem("year");
            varLexemYear.PushValue(ht, Lexem.AsValue(year));
            VariableLexem varLexemMo = new VariableLexem("mo");
            varLexemMo.PushValue(ht, Lexem.AsValue(mo != null ? new BaseObjectOperand(mo) : null));
            VariableLexem varLexemBranch = new VariableLexem("branch");
            varLexemBranch.PushValue(ht, Lexem.AsValue(branch != null ? new BaseObjectOperand(branch) : null));

            ILexem elf = GetExclusionReasonFilterForNewInsured();

            // The count uses only osd, without the exclusion filters, and that count later caps
            // the main query through Top.
            QueryValue qvCount = new QueryValue();
            qvCount.EntityName = "ISZL.INSURED";
            qvCount.Value = new Count();
            qvCount.Condition = osd;
            LexemProcessor.Compile(qvCount, null, ht);

            QueryValueResult qvr = qvCount.Run();
            // The main condition combines the candidate filter with the active exclusion filters
            // from GetExclusionReasonFilterForNewInsured.
            c.Add(osd);
            c.Add(elf);

            QueryValue qv = new QueryValue();
            // The cast needs the Count result to come back as a boxed int.
            qv.Top = (int)qvr[0][0];
            qv.EntityName = "ISZL.INSURED";
            qv.Condition = c;
            qv.Value = new LexemList(insuredAttributes);
            LexemProcessor.Compile(qv, null, ht);

            return qv;
        }


        /// <summary>
        /// Parses each active reason's non-empty SelectionExclusionFilter XML into one Criteria, in
        /// Priority order. With no such reasons the Criteria stays empty.
        /// </summary>
        public static Lexem GetExclusionReasonFilterForNewInsured()
        {
            Criteria c = new Criteria();

            Query q = new Query("ISZL.EXCLUSION_REASON");
            q.AddLexemToOrderBy(new Path(EXCLUSION_REASON.siaPriority));
            q.Condition = new Criteria()
            {
                new Criterion(new Path(EXCLUSION_REASON.siaIsActive), new ConstOperand(true))
            };
            q.ReturnAttributes.Add(EXCLUSION_REASON.siaSelectionExclusionFilter);
            q.ReturnAttributes.Add(EXCLUSION_REASON.siaPriority);
            q.ReturnAttributes.Add(EXCLUSION_REASON.siaExclusionReasonID);
            QueryResult qr = q.Run();
            foreach (BaseObject bo in qr)
            {
                EXCLUSION_REASON er = (EXCLUSION_REASON)bo;
                if (!String.IsNullOrEmpty(er.SelectionExclusionFilter.Value))
                {
                    c.Add((Lexem)LexemProcessor.ParseXml(er.SelectionExclusionFilter.Value));
                }
            }
            return c;
        }

        /// <summary>
        /// Streams rows through the converter and keeps rows whose IsValid gives Valid or Excluded,
        /// dropping all others. Only Valid rows count toward the limit, and iteration stops once
        /// count is reached. For example, with count 2 and rows Valid, Excluded, Invalid, Valid,
        /// the result holds three rows and resCount is 2. The limit is checked only after a row is
        /// handled, so with count 0 the first row can still be kept.
        /// </summary>
        private static List<T> GetActualList<T>(QueryValue qv, Func<object[], T> converter, Dictionary<DICT_PLAN_PM_GROUP, int> dictPlanPmGroupsWithCounts, int count, CancellationToken cancellationToken, out int resCount)
            where T: IDictPlanValidator<T>
        {
            int currentCount = 0;
            List<T> result = new List<T>();
            using (QueryValueIterator qvi = new QueryValueIterator(qv, true))
            {
                foreach (T ddi in qvi.Iterate<T>(converter))
                {
                    if (ddi.IsValid(dictPlanPmGroupsWithCounts, ddi) == DispDirectState.Valid)
                    {
                        result.Add(ddi);
                        currentCount++;
                    }
                    else if(ddi.IsValid(dictPlanPmGroupsWithCounts, ddi) == DispDirectState.Excluded)
                        result.Add(ddi);
                    if (currentCount >= count)
                    {
                        break;
                    }
                }
                // Cancellation is checked once, after iteration ends, not per row.
                cancellationToken.ThrowIfCancellationRequested();
            }
            resCount = currentCount;
            return result;
        }

        /// <summary>
        /// Wrapping row in a new one-element array passes the whole array as a single constructor
        /// argument instead of spreading its items as separate arguments. T therefore needs a
        /// public constructor taking object[].
        /// </summary>
        private static T GetConverter<T>(object[] row)
        {
            T info = (T)Activator.CreateInstance(typeof(T), new object[] { row });
            return info;
        }

        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            using (ProcessTokenProvider ptp = new ProcessTokenProvider(process))
            {
                CancellationToken cancellationToken = ptp.Token;
                process.SetProcesStatus(0, "Идёт процесс поиска актуального отбора...");
                SELECTION selection = process.GetParameterValue<SELECTION>("SelectionParameter");
                DICT_PLAN_PM dpp = process.GetParameterValue<DICT_PLAN_PM>("DictPlanPmParameter");

                int planYear = dpp.PlanYear.Value;
                int totalCount = 0;
                int currentCount = 0;
                // Plans without group rows are refused here, before GetDictPlanPmGroupsWithCounts
                // could fail on an empty group list.
                if (dpp.DictPlanPmGroups.Count == 0)
                {
                    throw new ClientInformationException("В плане отсутствует разбивка по половозрастным группам", "Создание направления");
                }

                //вычисл.кол-во
                Dictionary<DICT_PLAN_PM_GROUP, int> dictPlanPmGroupsWithCounts = GetDictPlanPmGroupsWithCounts(dpp, planYear);
                // The V016 type's XML filter is parsed into a Criteria and copied. It serves as
                // the insured filter for both reading phases.
                Criteria v016Filter = new Criteria((Criteria)LexemProcessor.ParseXml(selection.V016Dispt.Filter.Value));
                Guid? actualSelectionGuid = GetActualSelectionId(selection.V016Dispt.V016DisptID.Value, ((ORGANIZATION)selection.MO).OrganizationID.Value, selection.Year.Value);

                // read actual direction totals
                process.SetProcesStatus(0, "Идёт процесс поиска актуальных связей...");
                List<DispDirectInfo> ddis = new List<DispDirectInfo>();
                // totalCount is still zero here, so this branch runs whenever planYear is
                // positive.
                if (totalCount < planYear)
                {
                    if (actualSelectionGuid != null)
                    {
                        process.SetProcesStatus(0, "Идёт процесс чтения актуальных связей...");
                        QueryValue qv = GetActualDispDirectLinksQueryValue(selection.MO, selection.Branch, selection.Year.Value, v016Filter, actualSelectionGuid.Value);
                        // Reads at most planYear valid existing links, checked against the same
                        // group quotas the new-insured phase uses.
                        ddis = GetActualList(qv, GetConverter<DispDirectInfo>, dictPlanPmGroupsWithCounts, planYear, cancellationToken, out currentCount);
                        totalCount = currentCount;
                    }
                }


                // Execute casts this value back to List<DispDirectInfo>, so it is stored even when
                // empty.
                process.SetDataValue("ddlRows", ddis);

                // read new insured
                process.SetProcesStatus(0, "Идёт процесс поиска новых застрахованных...");
                List<InsuredData> ids = new List<InsuredData>();
                if (totalCount < planYear)
                {
                    process.SetProcesStatus(0, "Идёт процесс чтения новых застрахованных");
                    // Only the shortfall is read. For example, a plan of 100 with 70 valid links
                    // leaves 30 new people to find.
                    int toRead = planYear - totalCount;
                    QueryValue qv = GetNewInsuredQueryValue(selection.MO, selection.Branch, selection.Year.Value, v016Filter, actualSelectionGuid);
                    ids = GetActualList(qv, GetConverter<InsuredData>, dictPlanPmGroupsWithCounts, toRead, cancellationToken, out currentCount);
                }

                process.SetDataValue("insuredRows", ids);

                process.NeedTransaction = true;
            }
        }

        /// <summary>
        /// A non-positive max reports 100. Otherwise the result is capped at 100 and truncated, so
        /// 3 of 8 gives 37.
        /// </summary>
        private static int GetPercent(int current, int max)
        {
            if (max <= 0)
                return 100;
            return (int)Math.Min(100.0 * current / max, 100);
        }

        public override void Execute(Process process, ProcessOutput processOutput)
        {
            using (ProcessTokenProvider ptp = new ProcessTokenProvider(process))
            {
                CancellationToken cancellationToken = ptp.Token;


                DICT_PLAN_PM dpp = process.GetParameterValue<DICT_PLAN_PM>("DictPlanPmParameter");
                SELECTION selection = process.GetParameterValue<SELECTION>("SelectionParameter");
                // The selection is saved before any link that references it is inserted.
                selection.Save();
                List<DispDirectInfo> ddlRows = (List<DispDirectInfo>)process.GetDataValue("ddlRows");
                List<InsuredData> insuredRows = (List<InsuredData>)process.GetDataValue("insuredRows");

                // Progress counts both lists as one sequence, so the second loop continues
                // numbering from where the first stopped.
                int max = ddlRows.Count + insuredRows.Count;
                int currentCount = 0;
                int alreadyCreatedCount = 0;

                // actualization
                foreach (DispDirectInfo ddi in ddlRows)
                {
                    currentCount++;
                    process.SetProcesStatus(GetPercent(currentCount, max), $"Идёт процесс актуализации связок ({currentCount} / {max})...");

                    Guid ddId = ddi.DispDirectId;
                    DISP_DIRECT dd = ddi.DispDirect;
                    // Builds a link from the existing row to the current selection, which carries
                    // the row into the new selection.
                    DISP_DIRECT_LINK link = ddi.GetDispDirectLink(selection);

                    KernelInsertProcess.Create(link).Run();
                    alreadyCreatedCount++;

                    // Cancellation is checked after each insert, so rows inserted before it are
                    // not undone here.
                    cancellationToken.ThrowIfCancellationRequested();
                }

                //insertig direction and totals
                int count = 0;
                foreach (InsuredData id in insuredRows)
                {
                    currentCount++;
                    process.SetProcesStatus(GetPercent(currentCount, max), $"Идёт процесс создания связок ({currentCount} / {max})...");

                    // The new direction uses the selection's year and the plan's V016 type.
                    DISP_DIRECT dd = id.GetDispDirect(selection.Year.Value, dpp.V016Dispt);
                    DISP_DIRECT_LINK ddl = id.GetDispDirectLink(selection, dd);

                    // The direction is inserted before the link that refers to it.
                    KernelInsertProcess.Create(dd).Run();
                    KernelInsertProcess.Create(ddl).Run();
                    count++;

                    cancellationToken.ThrowIfCancellationRequested();
                }

                process.SetProcesStatus(GetPercent(currentCount, max), $"Процесс завершён ({currentCount} / {max})...");

                // Replaces this process's output entry with a client message box that reports
                // created and updated counts.
                processOutput[process] = new Process("GenerateMessageBoxOnClient", new ClientMessageBoxInfo
                {
                    Buttons = MessageBoxButtons.Ok,
                    Caption = "Операция завершена",
                    Icon = MessageBoxIcon.Information,
                    Text = $"Профмероприятия в соответствии с годовым планом были успешно созданы.\nСоздано: {count}, Актуализировано: {alreadyCreatedCount}."
                });
            }
        }

        /// <summary>
        /// Runs once before the class is first used. Both lists are shared by every call and every
        /// process, so they are only read after this point.
        /// </summary>
        static DispDirectGenerationHandler()
        {
            List<ILexem> insuredAttributesDef = new List<ILexem>();
            insuredAttributesDef.Add(new Path(INSURED.siaInsuredID));
            insuredAttributesDef.Add(new Path(INSURED.siaBirthday));
            insuredAttributesDef.Add(new Path(INSURED.siaLastName));
            insuredAttributesDef.Add(new Path(INSURED.siaFirstName));
            insuredAttributesDef.Add(new Path(INSURED.siaENP));
            insuredAttributesDef.Add(new Path(INSURED.siaPatronymic));
            insuredAttributesDef.Add(new Path(INSURED.sipV005Sex));
            insuredAttributesDef.Add(new Path(INSURED.sipActualMoAttachment));
            insuredAttributesDef.Add(new Path(INSURED.sipActualMoAttachment, MO_ATTACHMENT.sipMo));
            insuredAttributesDef.Add(new Path(INSURED.sipActualInsuredPolicyRecord));
            insuredAttributesDef.Add(new Path(INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo));
            insuredAttributesDef.Add(new Path(INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipPolicy, POLICY.siaNumber));
            insuredAttributesDef.Add(new Path(INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipPolicy, POLICY.siaSeries));
            insuredAttributesDef.Add(new Path(INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipPolicy, POLICY.sipOmsType, F008_OMS_TYPE.siaIDDOC));

            insuredAttributes = insuredAttributesDef;

            List<ILexem> ddlAttributesDef = new List<ILexem>();
            ddlAttributesDef.Add(new Path(DISP_DIRECT_LINK.sipDispDirect, DISP_DIRECT_BASE.siaDispDirectID));
            ddlAttributesDef.Add(new Path(DISP_DIRECT_LINK.sipDispDirect, DISP_DIRECT_BASE.sipInsured, INSURED.siaBirthday));
            ddlAttributesDef.Add(new Path(DISP_DIRECT_LINK.sipDispDirect, DISP_DIRECT_BASE.sipInsured, INSURED.sipV005Sex));

            ddlAttributes = ddlAttributesDef;
        }
    }
}
