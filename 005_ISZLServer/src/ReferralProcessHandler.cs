/*
 * Answers four named server processes for hospital referrals: a planned-date header, a free-bed
 * calendar, saving a referral, and a 30-day referral count calendar. The handler advertises these
 * names through GetProcessKeys, and Prepare then branches on process.Name, reads that process's
 * parameters, runs entity queries and writes one result into processOutput for the process. Three
 * branches return a DataObject serialized to bytes, with header strings and a DATES list. The save
 * branch returns the referral object itself. That branch shares one static lock keyed by the
 * sending organisation's MCOD code, so saves with the same code run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Common;
using PriteTra.Entities;
using VCLib.Expressions;
using VCLib.Common;
using VCLib.SDProcessing;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Server
{
    /// <summary>
    /// Processes are chosen by their string name, so each name registered in GetProcessKeys needs a
    /// matching branch in Prepare, or the call yields no output for it.
    /// </summary>
    class ReferralProcessHandler : PriteTra.Common.BaseHandler
    {
        #region Ограничители

        /// <summary>
        /// Static, so it is shared by every handler instance in the process; it holds one lock per
        /// key string and is used only by the SaveReferral branch.
        /// </summary>
        private static readonly PriteTra.Threading.Locker<string> PIX_Locker = new PriteTra.Threading.Locker<string>();

        #endregion
        #region BaseHandler

        /// <summary>
        /// Extends the base key list rather than replacing it, so processes the base handler
        /// registers stay available.
        /// </summary>
        public override List<ProcessKey> GetProcessKeys()
        {
            var pks = base.GetProcessKeys();
            pks.Add(new ProcessKey("GetPlannedDate"));
            pks.Add(new ProcessKey("GetFreeBeds"));
            // Only this key carries an entity class name, the same one the SaveReferral branch
            // expects process.Object to be.
            pks.Add(new ProcessKey("SaveReferral", "ISZL.HOSPITALIZATION_REFERRAL"));
            pks.Add(new ProcessKey("GetHospitalisationDateProcess"));
            return pks;
        }

        /// <summary>
        /// Dispatches on the process name; a name that matches no branch falls through with no
        /// output written here beyond what base.Prepare does.
        /// </summary>
        public override void Prepare(VCLib.Common.Process process, VCLib.Common.ProcessOutput processOutput)
        {
            base.Prepare(process, processOutput);
            if (process.Name == "GetPlannedDate")
            {
                // Both parameters are cast directly, so a value of another type throws
                // InvalidCastException; bed is later dereferenced for PrimaryKey, so StructureBed
                // must be supplied.
                DIVISION d = (DIVISION)process.GetParameterValue("Division");
                V020_STRUCTURE_BED bed = (V020_STRUCTURE_BED)process.GetParameterValue("StructureBed");
                QueryValue qv = new QueryValue();
                qv.EntityName = HOSPITALIZATION_REFERRAL.MetaClassName;
                Criteria c = new Criteria();
                c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.silCancelHospitalizationReferral), new BaseObjectOperand(CANCEL_HOSPITALIZATION_REFERRAL.MetaClassName)));
                c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipDivisionTo), new BaseObjectOperand(d)));
                c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipV020StructureBed), new BaseObjectOperand(bed)));
                // These two criteria bound PLANNED_DATE to today through today plus 30 days, both
                // ends inclusive, taking the date from LocalConfiguration rather than the machine
                // clock.
                c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaPLANNED_DATE), new ConstOperand(LocalConfiguration.GetDateTime().Date), CriterionOperator.GreateOrEquals));
                c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaPLANNED_DATE), new DateAdd(new LexemList { new ConstOperand(VCLib.SDProcessing.DatePartEnum.Day), new ConstOperand(30), new ConstOperand(LocalConfiguration.GetDateTime().Date) }), CriterionOperator.LessOrEquals));
                qv.Condition = c;
                // Grouping and selecting by PLANNED_DATE together with Count gives one row per
                // date: the date in column 0 and the number of matching referrals in column 1.
                qv.AddLexemToGroupBy(HOSPITALIZATION_REFERRAL.siaPLANNED_DATE);
                qv.AddLexemToOrderBy(HOSPITALIZATION_REFERRAL.siaPLANNED_DATE);
                qv.Value = new LexemList(HOSPITALIZATION_REFERRAL.siaPLANNED_DATE, new Count());
                QueryValueResult qvr = qv.Run();
                //
                Query q = new Query("ISZL.AMOUNT_BED");
                // Looks for a bed-amount record of this division and bed profile that is in force
                // today: begun on or before today and either open-ended or ending today or later.
                c = new Criteria();
                c.Add(new Criterion(new Path(AMOUNT_BED.sipDivisionObj), new BaseObjectOperand(d)));
                c.Add(new Criterion(new Path(AMOUNT_BED.siaV020_STRUCTURE_BED), new ConstOperand(bed.PrimaryKey)));
                c.Add(new Criterion(new Path(AMOUNT_BED.siaDATE_BEGIN), new ConstOperand(LocalConfiguration.GetDateTime().Date), CriterionOperator.LessOrEquals));
                // The Or group is added as one nested criterion, so a record is accepted when
                // either DATE_END test holds, while the other conditions are still all required.
                Criteria crDateEndNull = new Criteria(ConditionType.Or);
                crDateEndNull.Add(new Criterion(new Path(AMOUNT_BED.siaDATE_END), new ConstOperand(LocalConfiguration.GetDateTime().Date), CriterionOperator.GreateOrEquals));
                crDateEndNull.Add(new Criterion(new Path(AMOUNT_BED.siaDATE_END), new ConstOperand(null)));
                c.Add(crDateEndNull);
                q.Condition = c;
                // With Top set to 1 the count can only be 0 or 1, so the check below separates "a
                // schedule record exists" from "none exists".
                q.Top = 1;
                q.ReturnAttributes = new PathsCollection();
                q.ReturnAttributes.Add(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.siaNAME));
                q.ReturnAttributes.Add(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.sipBranch, BRANCH.sipF003Mo, F003_MO.siaNAM_MOK));
                q.ReturnAttributes.Add(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.sipF003Mo, F003_MO.siaNAM_MOK));
                var queryResult = q.Run();
                //
                if (queryResult.Count == 1)
                {
                    // The organisation name comes from the division's branch organisation first,
                    // then the division's own organisation, then an empty string; the same
                    // fallback chain is used in the other branches.
                    AMOUNT_BED ab = (AMOUNT_BED)queryResult[0];
                    DataObject doResult = DataObject.GetNewInstance("LIST_PLANNED_DATES");
                    doResult.SetString("LPU", ab.DivisionObj.Branch?.F003Mo?.NAM_MOK?.Value ?? ab.DivisionObj.F003Mo?.NAM_MOK?.Value ?? string.Empty);
                    doResult.SetString("DIVISION", ab.DivisionObj.NAME.Value);
                    var list = doResult.SetList("DATES");
                    processOutput[process] = DataObject.SerializeToByteArray(doResult);

                }
                else
                {
                    // With no record in force for this division and bed profile, the process fails
                    // instead of returning an empty header.
                    throw new Exception("По выбранному отделению и профилю не указано расписание!");
                }

            }
            else if (process.Name == "GetFreeBeds")
            {
                // Lpu, Branch and Division are compared as codes against referral and division
                // attributes, so they must hold the same code values stored there.
                var strLpu = process.GetParameterValue<string>("Lpu");
                var strBranch = process.GetParameterValue<string>("Branch");
                var strDivision = process.GetParameterValue<string>("Division");
                var Bed = process.GetParameterValue<V020_STRUCTURE_BED>("StructureBed");
                // StructureBedId is used only when no StructureBed object is given; it is matched
                // against IDK_PR and the first hit is taken.
                if (Bed == null)
                {
                    int idStructureBed;
                    // Failing both parameters is an error, so the rest of this branch can rely on
                    // Bed being set.
                    if (!process.TryGetParameterValue<int>("StructureBedId", out idStructureBed))
                        throw new ArgumentNullException("Не задан ни один из параметров 'StructureBed' и 'StructureBedId'!");
                    Query queryBed = new Query(V020_STRUCTURE_BED.MetaClassName);
                    queryBed.Top = 1;
                    queryBed.Condition = new Criteria { new Criterion(V020_STRUCTURE_BED.siaIDK_PR, new ConstOperand(idStructureBed)) };
                    var qrBeds = queryBed.Run();
                    // An id with no matching classifier raises an ArgumentException that names the
                    // id, e.g. "(42)".
                    if (qrBeds.Count <= 0)
                        throw new ArgumentException($"По заданному параметру 'StructureBedId' ({idStructureBed}) не удалось найти ни одного классификатора профиля койки!");
                    Bed = (V020_STRUCTURE_BED)qrBeds.First();
                }
                //
                QueryValue qv = new QueryValue();
                // Counts referrals per hospitalisation date for this organisation, division and
                // bed profile over today to today plus 30; these counts become BUSY_PLACE below.
                qv.EntityName = HOSPITALIZATION_REFERRAL.MetaClassName;
                Criteria c = new Criteria();
                c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.silCancelHospitalizationReferral), new BaseObjectOperand(CANCEL_HOSPITALIZATION_REFERRAL.MetaClassName)));
                c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipLpuMainTo), new ConstOperand(strLpu)));
                // An empty or null branch code adds no criterion, so referrals to all branches of
                // the organisation are counted.
                if (!string.IsNullOrEmpty(strBranch))
                {
                    c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaBRANCH_TO), new ConstOperand(strBranch)));
                }
                c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaDIVISION_TO), new ConstOperand(strDivision)));
                c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipV020StructureBed), new BaseObjectOperand(Bed)));
                c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaHospitalisationDate), new ConstOperand(LocalConfiguration.GetDateTime().Date), CriterionOperator.GreateOrEquals));
                c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaHospitalisationDate), new DateAdd(VCLib.SDProcessing.DatePartEnum.Day, new ConstOperand(30), new ConstOperand(LocalConfiguration.GetDateTime().Date)), CriterionOperator.LessOrEquals));
                qv.Condition = c;
                qv.AddLexemToGroupBy(HOSPITALIZATION_REFERRAL.siaHospitalisationDate);
                qv.AddLexemToOrderBy(HOSPITALIZATION_REFERRAL.siaHospitalisationDate);
                qv.Value = new LexemList(HOSPITALIZATION_REFERRAL.siaHospitalisationDate, new Count());
                QueryValueResult qvr = qv.Run();
                // The grouping makes each date appear once, so Add does not meet a duplicate key;
                // a date with no referrals is simply absent from the dictionary.
                Dictionary<DateTime, int> dates = new Dictionary<DateTime, int>();
                for (int i = 0; i < qvr.Count; i++)
                {
                    dates.Add((DateTime)qvr[i, 0], (int)qvr[i, 1]);
                }
                //
                Query queryFree = new Query("ISZL.FREE_BEDS_INFORMATION");
                // Selects announced free-bed rows for the same organisation, optional branch,
                // division and bed profile, reached through the bed-amount record and its
                // division.
                c = new Criteria();
                c.Add(new Criterion(new Path(FREE_BEDS_INFORMATION.sipAmountBed, AMOUNT_BED.sipDivisionObj, DIVISION.sipF003Mo), new ConstOperand(strLpu)));
                if (!string.IsNullOrEmpty(strBranch))
                {
                    c.Add(new Criterion(new Path(FREE_BEDS_INFORMATION.sipAmountBed, AMOUNT_BED.sipDivisionObj, DIVISION.siaBR_CODE), new ConstOperand(strBranch)));
                }
                c.Add(new Criterion(new Path(FREE_BEDS_INFORMATION.sipAmountBed, AMOUNT_BED.sipDivisionObj, DIVISION.siaCODE), new ConstOperand(strDivision)));
                c.Add(new Criterion(new Path(FREE_BEDS_INFORMATION.sipAmountBed, AMOUNT_BED.sipV020StructureBed), new BaseObjectOperand(Bed)));
                // Only a lower bound is set here, so announced dates later than today plus 30 are
                // returned too, but busy counts exist only up to that day and later dates show
                // BUSY_PLACE 0.
                c.Add(new Criterion(new Path(FREE_BEDS_INFORMATION.siaACTUAL_DATE), new ConstOperand(LocalConfiguration.GetDateTime().Date), CriterionOperator.GreateOrEquals));
                queryFree.Condition = c;
                queryFree.ReturnAttributes = new PathsCollection();
                queryFree.ReturnAttributes.Add(new Path(FREE_BEDS_INFORMATION.sipAmountBed, AMOUNT_BED.sipDivisionObj, DIVISION.siaNAME));
                queryFree.ReturnAttributes.Add(new Path(FREE_BEDS_INFORMATION.sipAmountBed, AMOUNT_BED.sipDivisionObj, DIVISION.sipBranch, BRANCH.sipF003Mo, F003_MO.siaNAM_MOK));
                queryFree.ReturnAttributes.Add(new Path(FREE_BEDS_INFORMATION.sipAmountBed, AMOUNT_BED.sipDivisionObj, DIVISION.sipF003Mo, F003_MO.siaNAM_MOK));
                queryFree.ReturnAttributes.Add(new Path(FREE_BEDS_INFORMATION.siaACTUAL_DATE));
                queryFree.ReturnAttributes.Add(new Path(FREE_BEDS_INFORMATION.siaAMOUNT));
                // Sorting by ACTUAL_DATE makes the DATES list chronological and makes qr[0] the
                // earliest announced date.
                queryFree.AddLexemToOrderBy(FREE_BEDS_INFORMATION.siaACTUAL_DATE);
                //
                var qr = queryFree.Run();
                //
                DataObject dOut = DataObject.GetNewInstance("FREE_BEDS");
                // With announced rows, the header names are read from the first row's division,
                // which every row shares because of the filter.
                if (qr.Count >= 1)
                {
                    var freeBeds = (FREE_BEDS_INFORMATION)qr[0];
                    dOut.SetString("LPU", freeBeds.AmountBed.DivisionObj.Branch?.F003Mo?.NAM_MOK?.Value ?? freeBeds.AmountBed.DivisionObj.F003Mo?.NAM_MOK?.Value ?? string.Empty);
                    dOut.SetString("DIVISION", freeBeds.AmountBed.DivisionObj.NAME.Value);
                    dOut.SetString("INFO", string.Empty);
                }
                else
                {
                    // Without announced rows, the header comes from a direct division lookup using
                    // the same codes, so the caller still gets names with an empty DATES list.
                    Criteria cd = new Criteria();
                    cd.Add(new Criterion(DIVISION.sipF003Mo, new ConstOperand(strLpu)));
                    if (!string.IsNullOrEmpty(strBranch))
                    {
                        cd.Add(new Criterion(DIVISION.siaBR_CODE, new ConstOperand(strBranch)));
                    }
                    cd.Add(new Criterion(DIVISION.siaCODE, new ConstOperand(strDivision)));
                    Query qd = new Query(DIVISION.MetaClassName, cd);
                    qd.Top = 1;
                    PathsCollection paths = new PathsCollection();
                    paths.Add(DIVISION.siaNAME);
                    paths.Add(new Path(DIVISION.sipBranch, BRANCH.sipF003Mo, F003_MO.siaNAM_MOK));
                    paths.Add(new Path(DIVISION.sipF003Mo, F003_MO.siaNAM_MOK));
                    qd.ReturnAttributes = paths;
                    // The division ordering first uses ACTIVE with the extra flag and then
                    // DivisionID, so with Top 1 the choice among several matching divisions is
                    // fixed rather than arbitrary.
                    qd.AddLexemToOrderBy(DIVISION.siaACTIVE, true);
                    qd.AddLexemToOrderBy(DIVISION.siaDivisionID);
                    //
                    var qrd = qd.Run();
                    //
                    dOut.SetString("LPU", string.Empty);
                    // Both names start empty, so when no division matches, the output still has
                    // the LPU and DIVISION keys.
                    dOut.SetString("DIVISION", string.Empty);
                    if (qrd.Count > 0)
                    {
                        var division = (DIVISION)qrd[0];
                        dOut.SetString("LPU", division.Branch?.F003Mo?.NAM_MOK?.Value ?? division.F003Mo?.NAM_MOK?.Value ?? string.Empty);
                        dOut.SetString("DIVISION", division.NAME.Value);
                    }
                    dOut.SetString("INFO", string.Empty);
                }
                // Days are emitted only for dates with an announcement, not for every day of the
                // range.
                DataObjectList list = dOut.SetList("DATES");
                if (qr.Count >= 1)
                {
                    var freeBeds = (FREE_BEDS_INFORMATION)qr[0];
                    // Each announced date gives one DAY entry with the date as dd.MM.yyyy, the
                    // announced AMOUNT and the BUSY_PLACE count of referrals on that date.
                    foreach (var query in qr)
                    {

                        FREE_BEDS_INFORMATION item = (FREE_BEDS_INFORMATION)query;
                        var DATE = list.Add("DAY");
                        DATE.SetString("DATE", item.ACTUAL_DATE.Value.ToString("dd.MM.yyyy"));
                        DATE.SetInt("AMOUNT", item.AMOUNT.Value);
                        // The lookup needs an exact DateTime match; e.g. if the dictionary holds
                        // 10.06 with 3 referrals, an announcement dated 10.06 gets BUSY_PLACE 3,
                        // and a date missing from it gets 0.
                        if (!dates.ContainsKey(item.ACTUAL_DATE.Value))
                        {
                            DATE.SetInt("BUSY_PLACE", 0);
                        }
                        else
                        {
                            DATE.SetInt("BUSY_PLACE", dates[item.ACTUAL_DATE.Value]);
                        }
                    }
                }
                processOutput[process] = DataObject.SerializeToByteArray(dOut);
            }
            else if (process.Name == "SaveReferral")
            {
                // A process object that is not a referral is skipped silently, with no output for
                // this process.
                HOSPITALIZATION_REFERRAL referral = process.Object as HOSPITALIZATION_REFERRAL;
                if (referral != null)
                {
                    // Loads every attribute the checks below read, including MCOD codes through
                    // the sending and receiving organisation links, before any lock is taken.
                    referral.FetchAttributes = new PathsCollection();
                    referral.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.siaDIVISION_TO));
                    referral.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.siaREFERRAL_NUMBER));
                    referral.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.siaREFERRAL_DATE));
                    referral.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.siaHospitalisationDate));
                    referral.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipLpuMainFrom, F003_MO.siaMCOD));
                    referral.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipLpuMainTo, F003_MO.siaMCOD));
                    referral.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.silCancelHospitalizationReferral));
                    referral.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sichANOTHER_REGION));
                    referral.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipBranchTo, BRANCH.sipF003Mo, F003_MO.siaMCOD));
                    referral.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipDivisionTo, DIVISION.sipF003Mo, F003_MO.siaMCOD));
                    referral.Fetch(false);
                    //
                    var lockerKey = referral.LpuMainFrom.MCOD.Value;
                    // Saves whose sending organisation has the same MCOD wait here for each other,
                    // so the capacity check and the save below are not interleaved between them;
                    // other codes proceed in parallel.
                    PIX_Locker.Wait(lockerKey);
                    // The finally block releases the key on every path, including the rethrow in
                    // catch, so a failed save never leaves the code locked.
                    try
                    {
                        #region Проверка на дату госпитализации и номер направления
                        // Both lookups and the capacity check run only when ANOTHER_REGION is 0;
                        // any other value goes straight to saving.
                        if (referral.ANOTHER_REGION.Value == 0)
                        {
                            // Finds a cancellation record with the same referral number, date and
                            // sending organisation code; only its ID is read.
                            QueryValue qcr = new QueryValue();
                            qcr.EntityName = CANCEL_HOSPITALIZATION_REFERRAL.MetaClassName;
                            qcr.Top = 1;
                            qcr.Value = CANCEL_HOSPITALIZATION_REFERRAL.siaCancelHospitalizationReferralID;
                            Criteria crcr = new Criteria();
                            crcr.Add(new Criterion(new Path(CANCEL_HOSPITALIZATION_REFERRAL.siaREFERRAL_NUMBER), new ConstOperand(referral.REFERRAL_NUMBER.Value)));
                            crcr.Add(new Criterion(new Path(CANCEL_HOSPITALIZATION_REFERRAL.siaDATE), new ConstOperand(referral.REFERRAL_DATE.Value)));
                            crcr.Add(new Criterion(new Path(CANCEL_HOSPITALIZATION_REFERRAL.sipBranchObj, BRANCH.sipF003Mo, F003_MO.siaMCOD), new ConstOperand(referral.LpuMainFrom.MCOD.Value)));
                            // This criterion on the cancellation's referral link is part of the
                            // match, alongside number, date and organisation code.
                            crcr.Add(new Criterion(new Path(CANCEL_HOSPITALIZATION_REFERRAL.sipHospitalizationReferral), new BaseObjectOperand("ISZL.HOSPITALIZATION_REFERRAL")));
                            qcr.Condition = crcr;
                            QueryValueResult qvrcr = qcr.Run();
                            // Top 1 caps the result at one row, so a found cancellation is
                            // attached to the referral through the apartment instance for that ID.
                            if (qvrcr.Count == 1)
                            {
                                referral.CancelHospitalizationReferral = (CANCEL_HOSPITALIZATION_REFERRAL)referral.Apartment.GetInstance(CANCEL_HOSPITALIZATION_REFERRAL.MetaClassName, qvrcr[0, 0]);
                            }

                            // Looks for a hospitalization matching the referral's sending
                            // organisation, number and date, and whose division's branch belongs
                            // to the receiving organisation.
                            Query qch = new Query(HOSPITALIZATION.MetaClassName);
                            qch.Top = 1;
                            qch.ReturnAttributes = new PathsCollection(HOSPITALIZATION.siaHOSPITALIZATION_DATE);
                            crcr = new Criteria();
                            crcr.Add(new Criterion(new Path(HOSPITALIZATION.sipReferralLpu, F003_MO.siaMCOD), new ConstOperand(referral.LpuMainFrom.MCOD.Value)));
                            crcr.Add(new Criterion(new Path(HOSPITALIZATION.siaREFERRAL_DATE), new ConstOperand(referral.REFERRAL_DATE.Value)));
                            crcr.Add(new Criterion(new Path(HOSPITALIZATION.siaREFERRAL_NUMBER), new ConstOperand(referral.REFERRAL_NUMBER.Value)));
                            crcr.Add(new Criterion(new Path(HOSPITALIZATION.sipDivisionObj, DIVISION.sipBranch, BRANCH.sipF003Mo, F003_MO.siaMCOD), new ConstOperand(referral.LpuMainTo.MCOD.Value)));
                            crcr.Add(new Criterion(new Path(HOSPITALIZATION.silHospitalizationReferral), new BaseObjectOperand("ISZL.HOSPITALIZATION_REFERRAL")));
                            qch.Condition = crcr;
                            var qrch = qch.Run();
                            // A matched hospitalization is linked to the referral, which makes the
                            // free-bed check below skip because it requires no linked
                            // hospitalization.
                            if (qrch.Count == 1)
                            {
                                HOSPITALIZATION hsp = (HOSPITALIZATION)qrch[0];
                                // An existing hospitalisation date on the referral is kept; the
                                // hospitalization's date is copied only when the referral has
                                // none.
                                if (referral.HospitalisationDate.IsNull)
                                {
                                    referral.HospitalisationDate.Value = hsp.HOSPITALIZATION_DATE.Value;
                                }
                                referral.Hospitalization = hsp;
                            }
                        }
                        #endregion

                        #region Проверка наличия свободных коек
                        // The capacity check applies only to same-region referrals that are new,
                        // so edits to saved referrals are never rejected for lack of beds.
                        if (referral.ANOTHER_REGION.Value == 0)
                        {
                            if (referral.IsNew)
                            {
                                // Replaces the fetch list with the bed profile, the
                                // hospitalization link and the target division's bed amounts with
                                // their free-bed announcements, which the loops below walk.
                                referral.FetchAttributes = new PathsCollection();
                                referral.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipV020StructureBed, V020_STRUCTURE_BED.siaIDK_PR));
                                referral.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipHospitalization));
                                referral.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipDivisionTo, DIVISION.sicAmountBeds, AMOUNT_BED.sicFreeBedsInformations, FREE_BEDS_INFORMATION.siaAMOUNT));
                                referral.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipDivisionTo, DIVISION.sicAmountBeds, AMOUNT_BED.sicFreeBedsInformations, FREE_BEDS_INFORMATION.siaACTUAL_DATE));
                                referral.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipDivisionTo, DIVISION.sicAmountBeds, AMOUNT_BED.sipV020StructureBed, V020_STRUCTURE_BED.siaIDK_PR));
                                referral.Fetch(false, true);
                                // The check needs a hospitalisation date, no linked
                                // hospitalization and a loaded target division; if any is missing,
                                // the referral is saved without a capacity check.
                                if (!referral.HospitalisationDate.IsNull &&
                                    referral.Hospitalization == null &&
                                    referral.GetAttribute(HOSPITALIZATION_REFERRAL.sipDivisionTo) is DIVISION division)
                                {
                                    //кол-во свободных мест на указанную дату из оповещения
                                    int notification = 0;
                                    // Finds the announced free-bed amount for the referral's bed
                                    // profile on its hospitalisation date; it stays 0 when no
                                    // announcement matches.
                                    foreach (AMOUNT_BED amountBed in division.AmountBeds)
                                    {
                                        // Only bed-amount records of the same bed profile as the
                                        // referral are considered.
                                        if (BaseObject.Equals(amountBed.V020StructureBed, referral.V020StructureBed))
                                        {
                                            foreach (BaseObject freeBedsInformation in amountBed.FreeBedsInformations)
                                            {
                                                var item = (FREE_BEDS_INFORMATION)freeBedsInformation;
                                                // Dates are compared exactly; the first matching
                                                // announcement in this record supplies the amount.
                                                if (item.ACTUAL_DATE.Value == referral.HospitalisationDate.Value)
                                                {
                                                    notification = item.AMOUNT.Value;
                                                    break;
                                                }
                                            }

                                            // A non-zero amount ends the search; a zero amount, or
                                            // no match, moves on to the next bed-amount record of
                                            // the same profile.
                                            if (notification != 0)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    //кол-во направлений на указанную дату для выбранной места к выбранному отделению
                                    QueryValue qv = new QueryValue();
                                    // Counts referrals to the same division code, bed profile and
                                    // hospitalisation date; the query selects IDs, so qr.Count is
                                    // the number of such referrals.
                                    qv.EntityName = HOSPITALIZATION_REFERRAL.MetaClassName;
                                    Criteria c = new Criteria();
                                    c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.silCancelHospitalizationReferral), new BaseObjectOperand(CANCEL_HOSPITALIZATION_REFERRAL.MetaClassName)));
                                    c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaDIVISION_TO), new ConstOperand(referral.DIVISION_TO.Value)));
                                    c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipV020StructureBed), new BaseObjectOperand(referral.V020StructureBed)));
                                    c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaHospitalisationDate), new ConstOperand(referral.HospitalisationDate.Value)));
                                    qv.Condition = c;
                                    qv.Value = HOSPITALIZATION_REFERRAL.siaHospitalizationReferralID;
                                    QueryValueResult qr = qv.Run();
                                    //
                                    if (qr.Count >= notification)
                                    {
                                        // The save is refused when existing referrals reach the
                                        // announced amount; e.g. 5 announced and 5 referrals
                                        // throws, 4 referrals passes, and with no announcement (0)
                                        // every new referral is refused.
                                        throw new Exception(string.Format("Нет свободных коек!", qr.Count, notification));
                                    }
                                }
                            }
                        }
                        #endregion
                        //
                        var process5 = PriteTra.Processes.SaveProcess.Create(referral);
                        // The save runs inside the lock, after the checks, so another save for the
                        // same sending code cannot change the count between check and write.
                        var processOutput5 = process5.Run();
                        //
                        processOutput.Merge(processOutput5);
                        // Merges the save process's outputs first, then maps this process to the
                        // referral object instead of serialized bytes.
                        processOutput[process] = referral;
                    }
                    catch (Exception ex)
                    {
                        // The error is written to the trace with its full text, then rethrown
                        // unchanged so the caller still sees the failure.
                        TraceWrapper.WriteLine(string.Format("Ошибка сохранения направления.{0}", ex.ToString()));
                        throw;
                    }
                    finally
                    {
                        // Releases the key taken by Wait above; every Wait on a key needs this
                        // matching Set, or later saves for that code would wait on it.
                        PIX_Locker.Set(lockerKey);
                    }
                }
            }
            else if (process.Name == "GetHospitalisationDateProcess")
            {
                // All four parameters are cast directly; the string codes are compared with
                // referral and division attributes in the same way as in the free-bed branch.
                var lpuForHospitalization = (string)process.GetParameterValue("LpuParameter");
                var branchForHospitalization = (string)process.GetParameterValue("BranchParameter");
                var divisionForHospitalization = (string)process.GetParameterValue("DivisionParameter");
                var v020ForHospitalization = (V020_STRUCTURE_BED)process.GetParameterValue("V020Parameter");
                // Gives per-date referral counts for today to today plus 30 (inclusive) for the
                // given organisation, optional branch, division and bed profile; column 0 is the
                // date and column 1 the count.
                QueryValue qv = new QueryValue();
                qv.EntityName = HOSPITALIZATION_REFERRAL.MetaClassName;
                Criteria c = new Criteria();
                c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.silCancelHospitalizationReferral), new BaseObjectOperand(CANCEL_HOSPITALIZATION_REFERRAL.MetaClassName)));
                c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipLpuMainTo), new ConstOperand(lpuForHospitalization)));
                if (!string.IsNullOrEmpty(branchForHospitalization))
                    c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaBRANCH_TO), new ConstOperand(branchForHospitalization)));
                c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaDIVISION_TO), new ConstOperand(divisionForHospitalization)));
                c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipV020StructureBed), new BaseObjectOperand(v020ForHospitalization)));
                c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaHospitalisationDate), new ConstOperand(LocalConfiguration.GetDateTime().Date), CriterionOperator.GreateOrEquals));
                c.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaHospitalisationDate), new DateAdd(new LexemList { new ConstOperand(VCLib.SDProcessing.DatePartEnum.Day), new ConstOperand(30), new ConstOperand(LocalConfiguration.GetDateTime().Date) }), CriterionOperator.LessOrEquals));
                qv.Condition = c;
                qv.AddLexemToGroupBy(HOSPITALIZATION_REFERRAL.siaHospitalisationDate);
                qv.AddLexemToOrderBy(HOSPITALIZATION_REFERRAL.siaHospitalisationDate);
                qv.Value = new LexemList(HOSPITALIZATION_REFERRAL.siaHospitalisationDate, new Count());
                QueryValueResult qvr = qv.Run();
                //
                Criteria cd = new Criteria();
                // The header lookup matches the division by organisation, optional branch and
                // division code, ordered by ACTIVE and DivisionID so that Top 1 picks a fixed row.
                cd.Add(new Criterion(DIVISION.sipF003Mo, new ConstOperand(lpuForHospitalization)));
                if (!string.IsNullOrEmpty(branchForHospitalization))
                {
                    cd.Add(new Criterion(DIVISION.siaBR_CODE, new ConstOperand(branchForHospitalization)));
                }
                cd.Add(new Criterion(DIVISION.siaCODE, new ConstOperand(divisionForHospitalization)));
                Query qd = new Query(DIVISION.MetaClassName, cd);
                qd.Top = 1;
                PathsCollection pathsDivision = new PathsCollection();
                pathsDivision.Add(DIVISION.siaNAME);
                pathsDivision.Add(new Path(DIVISION.sipBranch, BRANCH.sipF003Mo, F003_MO.siaNAM_MOK));
                pathsDivision.Add(new Path(DIVISION.sipF003Mo, F003_MO.siaNAM_MOK));
                qd.ReturnAttributes = pathsDivision;
                qd.AddLexemToOrderBy(DIVISION.siaACTIVE, true);
                qd.AddLexemToOrderBy(DIVISION.siaDivisionID);
                var qrd = qd.Run();
                //
                DataObject dOut = DataObject.GetNewInstance("LIST_HOSPITALISATION_REFERRAL");
                // Names start empty so the keys are present even when no division matches.
                dOut.SetString("LPU", string.Empty);
                dOut.SetString("DIVISION", string.Empty);
                if (qrd.Count > 0)
                {
                    var division = (DIVISION)qrd[0];
                    // Unlike the other branches, this chain has no final empty-string fallback, so
                    // an organisation name that is missing on both levels passes null to
                    // SetString.
                    dOut.SetString("LPU", division.Branch?.F003Mo?.NAM_MOK?.Value ?? division.F003Mo?.NAM_MOK?.Value);
                    dOut.SetString("DIVISION", division.NAME.Value);
                }
                // Unlike the free-bed branch, this list has a DAY entry for every day in the loop
                // range, whether or not any referral exists on it.
                DataObjectList list = dOut.SetList("DATES");
                DateTime now = LocalConfiguration.GetDateTime().Date;
                // Covers today through today plus 29 days, each built by adding i days to the
                // configured current date.
                for (int i = 0; i < 30; i++)
                {
                    DateTime curDate = LocalConfiguration.GetDateTime().Date;
                    curDate = curDate.Date.AddDays(i);
                    //
                    var day = list.Add("DAY");
                    // DayOfWeek counts Sunday as 0, so Sunday is moved to 7 to give Monday 1
                    // through Sunday 7 as the index into the DaysOfWeek enum holder.
                    int dow = (int)curDate.DayOfWeek;
                    // For example a Sunday gives dow 7, and its DATE reads as the dd.MM.yyyy date
                    // followed by that enum entry's short name in brackets.
                    if (dow == 0) dow = 7;
                    day.SetString("DATE", string.Format("{0}({1})", curDate.ToString("dd.MM.yyyy"), BaseEnumHolder.CurrentHolder["DaysOfWeek", dow].ShortName.Value));

                    // The grouped rows are searched linearly for this day's count; a day with no
                    // referrals keeps 0.
                    int numB = 0;
                    foreach (var item in qvr)
                    {
                        // The grouped date must equal the midnight value exactly to match, because
                        // curDate comes from Date.
                        if ((System.DateTime)item[0] == curDate)
                        {
                            numB = (int)item[1];
                            break;
                        }
                    }

                    day.SetInt("AMOUNT", numB);

                }
                // The whole calendar is serialized into bytes and becomes the single output of
                // this process.
                processOutput[process] = DataObject.SerializeToByteArray(dOut);
            }
        }
        #endregion

    }
}
