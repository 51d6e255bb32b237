/*
 * Server-side tests of ISZL's save and delete handlers, its named processes, its expression lexem
 * and its holder overrides, run against the seeded store. Every test calls IszlServerSetup.Start
 * first, then edits an entity, saves or deletes it, or runs a process through IszlSeed.Run. Most
 * of them read the row back by its key before asserting, so the check covers what was stored
 * rather than the object still held in memory. A refusal is checked by its exception type and by
 * its exact message to the user. Process results are taken as the first value of the output and
 * cast to the type the process is expected to yield.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ISZL.Entities;
using ISZL.Expression;
using ISZL.Processes;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Parsing;
using VCLib.Common;
using VCLib.Exceptions;
using VCLib.Processes;
using Xunit;

/// <summary>
/// Keys of the seeded rows and a shortcut for running a named process.
/// </summary>
static class IszlSeed
{
    /// <summary>
    /// The number is written as twelve decimal digits in the last group, so Id(14) gives
    /// 30000000-0000-0000-0000-000000000014. The digits read the same as the number, but the Guid
    /// parses them as hex.
    /// </summary>
    public static Guid Id(int n) => new Guid("30000000-0000-0000-0000-" + n.ToString("D12"));
    public static readonly Guid Branch = Id(2), Division = Id(3), CancelHosp = Id(9), DictPlan = Id(11), Insured = Id(14);

    /// <summary>
    /// Sets the parameters in the order they are given, then runs the process and hands back its
    /// whole output. Callers pick the value they need out of output.Values.
    /// </summary>
    public static ProcessOutput Run(string name, object obj = null, params (string, object)[] parameters)
    {
        var process = new Process(name, obj);
        foreach (var (key, value) in parameters)
            process.SetParameterValue(key, value);
        return process.Run();
    }
}

/// <summary>
/// xUnit runs the tests of one collection one after another. These tests share the store and its
/// seeded rows, so they must not run in parallel.
/// </summary>
[Collection("Zendezo")]
public class IszlHandlerNotifyTests
{
    [Fact]
    public void NewDivisionTakesItsBranchCodeAndMo()
    {
        IszlServerSetup.Start();
        var division = DIVISION.GetInstance();
        division.NAME.Value = "Терапия";
        division.Branch = BRANCH.GetInstance(IszlSeed.Branch);
        division.Save();

        // The division is read back by its new key, so the branch code and MO below are the ones
        // the save handler stored.
        var saved = DIVISION.GetInstance(division.DivisionID.Value);
        Assert.Equal("4600011", saved.BR_CODE.Value);
        Assert.Equal("460001", saved.F003Mo.MCOD.Value);
    }

    [Fact]
    public void OnlyAPlanWithoutASelectionIsDeletedAndCancellationsNever()
    {
        IszlServerSetup.Start();
        // The seeded plan has a selection, so its delete is refused.
        var plan = Assert.Throws<ClientInformationException>(() => DICT_PLAN_PM.GetInstance(IszlSeed.DictPlan).Delete());
        Assert.Equal("Удаление запрещено из-за существующего отбора для данного плана профилактических мероприятий.", plan.Message);
        // The plan can still be read, with its seeded year, which shows the refused delete removed
        // nothing.
        Assert.Equal(1200, DICT_PLAN_PM.GetInstance(IszlSeed.DictPlan).PlanYear.Value);
        // Id(21) has no selection and is deleted without an error. The query below then lists the
        // seeded plan alone.
        DICT_PLAN_PM.GetInstance(IszlSeed.Id(21)).Delete();
        Assert.Equal(new[] { IszlSeed.DictPlan }, new Query("ISZL.DICT_PLAN_PM").Run().Cast<DICT_PLAN_PM>().Select(p => p.DictPlanPmID.Value));

        // A cancelled hospitalisation is refused with its own message and is not checked against
        // anything else.
        var cancel = Assert.Throws<ClientInformationException>(() => BaseObject.GetInstance("ISZL.CANCEL_HOSPITALIZATION", IszlSeed.CancelHosp).Delete());
        Assert.Equal("Удаление запрещено!", cancel.Message);
    }

    [Fact]
    public void HospitalizationTimeJoinsItsDateAndARepeatedCardIsRefused()
    {
        IszlServerSetup.Start();
        // Builds an unsaved admission with the same patient, date and time each time it is called.
        // Only the card number varies, so the second call with "101" repeats the first card.
        HOSPITALIZATION New(string card)
        {
            var h = HOSPITALIZATION.GetInstance();
            h.DivisionObj = DIVISION.GetInstance(IszlSeed.Division);
            h.LpuMain = F003_MO.GetInstance("460001");
            h.MED_CARD_NUMBER.Value = card;
            h.LAST_NAME.Value = "Смирнова"; h.FIRST_NAME.Value = "Анна"; h.BIRTHDAY.Value = new DateTime(1980, 5, 6); h.SEX.Value = 2;
            h.HOSPITALIZATION_DATE.Value = new DateTime(2026, 3, 2);
            // Only the time of day counts here. The stored value, asserted below, is the admission
            // date with 14:30 joined to it.
            h.HOSPITALIZATION_TIME.Value = new DateTime(2000, 1, 1, 14, 30, 0);
            return h;
        }
        var first = New("101");
        first.Save();

        var saved = HOSPITALIZATION.GetInstance(first.HospitalizationID.Value);
        Assert.Equal(new DateTime(2026, 3, 2, 14, 30, 0), saved.HOSPITALIZATION_TIME.Value);
        Assert.False(saved.CreateDateTime.IsNull);

        // The same card number is refused on a new row.
        var again = Assert.Throws<ClientInformationException>(() => New("101").Save());
        Assert.Equal("Существует история болезни с таким номером", again.Message);

        // A stored admission whose card number is edited to one of the year's is refused too.
        var second = New("102");
        second.Save();
        var edited = HOSPITALIZATION.GetInstance(second.HospitalizationID.Value);
        edited.MED_CARD_NUMBER.Value = "101";
        // The edited row is refused with the same message.
        Assert.Equal(again.Message, Assert.Throws<ClientInformationException>(() => edited.Save()).Message);
    }

    [Fact]
    public void ReferralGetsItsCreateDateAndCannotPrecedeThePlannedDate()
    {
        IszlServerSetup.Start();
        var referral = HOSPITALIZATION_REFERRAL.GetInstance();
        referral.REFERRAL_NUMBER.Value = "N-1";
        referral.DIVISION_TO.Value = "01"; referral.DOC_CODE.Value = "1"; referral.V020_STRUCTURE_BED.Value = 5;
        referral.REFERRAL_DATE.Value = new DateTime(2026, 3, 1);
        referral.PLANNED_DATE.Value = new DateTime(2026, 3, 10);
        referral.Save();
        var saved = HOSPITALIZATION_REFERRAL.GetInstance(referral.HospitalizationReferralID.Value);
        Assert.False(saved.CreateDate.IsNull);
        // The registry number is the region's prefix joined to the referral number. The
        // doctor's-job tests check the same "46-" form.
        Assert.Equal("46-N-1", saved.RegRefNumber.Value); // the region's template (seed data)

        // 1 February is before the referral date of 1 March, so the save is refused.
        saved.PLANNED_DATE.Value = new DateTime(2026, 2, 1);
        var late = Assert.Throws<ClientInformationException>(() => saved.Save());
        Assert.Equal("Дата направления не может быть больше плановой даты госпитализации!", late.Message);
    }

    [Fact]
    public void WebFormsFillTheStoredCodesOfTheirLinks()
    {
        IszlServerSetup.Start();
        var hospitalization = HOSPITALIZATION.GetInstance();
        hospitalization.LpuMain = F003_MO.GetInstance("460001");
        hospitalization.V006MedicalTerms = V006_MEDICAL_TERMS.GetInstance(1);
        // InitObject copies the codes of the linked MO and medical terms into the stored code
        // fields. No bed profile was linked, so that code stays null.
        WebObjectProcess.InitObject(hospitalization).Run();
        Assert.Equal("460001", hospitalization.MO.Value);
        Assert.Equal(1, hospitalization.USL_OK.Value);
        Assert.True(hospitalization.V020_STRUCTURE_BED.IsNull);

        var appeal = (ISZL.Entities.APPEAL_TO_CALL_CENTER)ZendezoSeed.Read(ZendezoSeed.Appeal);
        appeal.ComplaintOrganization = (ORGANIZATION)BaseObject.GetInstance("ISZL.MO", IszlSeed.Id(1));
        // CreateObject fills the stored organisation key from the complaint organisation's link.
        WebObjectProcess.CreateObject(appeal).Run();
        Assert.Equal(IszlSeed.Id(1), appeal.ComplaintOrganizationID.Value);
    }

    [Fact]
    public void WebCreatedApplicantIsFilledFromItsInsured()
    {
        IszlServerSetup.Start();
        var person = PERSON_INFO_Z.GetInstance();
        person.Insured = INSURED.GetInstance(IszlSeed.Insured);

        // No name or birth date was set on the applicant. Everything asserted below comes from the
        // linked insured.
        var output = WebObjectProcess.CreateObject(person).Run();

        // The output carries the same instance that was passed in, not a copy read back.
        Assert.Same(person, output.Values.OfType<PERSON_INFO_Z>().First());
        Assert.Equal("Смирнова", person.FAM.Value);
        Assert.Equal("Анна", person.IM.Value);
        Assert.Equal(new DateTime(1980, 5, 6), person.DR.Value);
        Assert.Equal("4650000000000014", person.ENP.Value);
    }
}

[Collection("Zendezo")]
public class IszlHandlerProcessTests
{
    [Fact]
    public void BedsOfAnMoAreFoundByItsCode()
    {
        IszlServerSetup.Start();
        // The process yields a List<AMOUNT_BED> as its first output value. An MO code with no beds
        // gives an empty list, not null.
        var beds = (List<AMOUNT_BED>)IszlSeed.Run("FindAmountBedByMo", null, ("MoCodeParam", "460001")).Values.Cast<object>().First();
        Assert.Equal(new[] { IszlSeed.Id(4) }, beds.Select(b => b.AmountBedID.Value));
        Assert.Equal("Хирургические", beds[0].V020StructureBed.K_PRNAME.Value);

        var none = (List<AMOUNT_BED>)IszlSeed.Run("FindAmountBedByMo", null, ("MoCodeParam", "999999")).Values.Cast<object>().First();
        Assert.Empty(none);
    }

    [Fact]
    public void SavedApplicantIsLinkedToTheMatchingInsuredOrToANewOne()
    {
        IszlServerSetup.Start();
        // Saves an applicant with the given surname and fixed first name, patronymic and birth
        // date. It then reads the applicant back so that the insured link set on save is visible.
        PERSON_INFO_Z Save(string fam)
        {
            var person = PERSON_INFO_Z.GetInstance();
            person.FAM.Value = fam; person.IM.Value = "Анна"; person.OT.Value = "Петровна"; person.DR.Value = new DateTime(1980, 5, 6);
            person.Save();
            return PERSON_INFO_Z.GetInstance(person.PersonInfoID.Value);
        }
        // "Смирнова" with this birth date matches the seeded insured.
        Assert.Equal(IszlSeed.Insured, Save("Смирнова").Insured.InsuredID.Value);

        var created = Save("Кузнецова").Insured;
        Assert.NotEqual(IszlSeed.Insured, created.InsuredID.Value);
        Assert.Equal("Кузнецова", created.LastName.Value);
        Assert.True(created.AutoGenerated.Value);
    }

    [Fact]
    public void PolicyRecordIsCreatedForTheMatchingInsuredOrRefusedWithoutAPolicy()
    {
        IszlServerSetup.Start();
        var dummy = (INSURED_POLICY_RECORD_DUMMY)BaseObject.GetInstance("ISZL.INSURED_POLICY_RECORD_DUMMY", true);
        dummy.FAM.Value = "Смирнова"; dummy.IM.Value = "Анна"; dummy.OT.Value = "Петровна"; dummy.DR.Value = new DateTime(1980, 5, 6);
        dummy.DATE_BEGIN.Value = new DateTime(2026, 1, 1);
        dummy.SMO = (F002_SMO)BaseObject.GetInstance("ISZL.F002_SMO", "46001");
        dummy.VPOLIS = (F008_OMS_TYPE)BaseObject.GetInstance("ISZL.F008_OMS_TYPE", 3);
        // The dummy is saved before the process runs. It is read back afterwards by its key,
        // because the process writes its result to the stored row.
        dummy.Save();
        ProvideInsuredPolicyRecordProcess.Create(dummy).Run();
        var refused = (INSURED_POLICY_RECORD_DUMMY)BaseObject.GetInstance("ISZL.INSURED_POLICY_RECORD_DUMMY", dummy.PrimaryKey);
        // With no policy number the process records this error text on the dummy and links no
        // record.
        Assert.Equal("Недостаточно информации для создания или поиска полиса застрахованного", refused.ERROR.Value);
        Assert.Null(refused.InsuredPolicyRecord);

        // With the number added, the same process finds the matching insured and builds his policy
        // record from the dummy's policy type and start date.
        refused.NPOLIS.Value = "4650000000000014";
        refused.Save();
        ProvideInsuredPolicyRecordProcess.Create(refused).Run();
        var record = ((INSURED_POLICY_RECORD_DUMMY)BaseObject.GetInstance("ISZL.INSURED_POLICY_RECORD_DUMMY", dummy.PrimaryKey)).InsuredPolicyRecord;
        Assert.Equal(IszlSeed.Insured, record.Insured.InsuredID.Value);
        Assert.Equal("4650000000000014", record.Policy.Number.Value);
        Assert.Equal(3, record.Policy.OmsType.IDDOC.Value);
        Assert.Equal(new DateTime(2026, 1, 1), record.DateBegin.Value);
    }

    [Fact]
    public void KsgV024LinksAreAddedForTheMissingPairsOnly()
    {
        IszlServerSetup.Start();
        Guid[] ksg = { IszlSeed.Id(17), IszlSeed.Id(18) };
        // Two KSG keys and two V024 codes make four pairs.
        IszlSeed.Run("GenerateKsgV024Links", null, ("KSG", ksg), ("V024", new[] { "rb1", "rb2" }));
        // Each link is turned into "1" or "2" for its KSG followed by its V024 code, then sorted.
        // The comparison then ignores the order of the rows, and a duplicated pair would show up
        // as an extra entry.
        var pairs = new Query("ISZL.KSG_V024_LINK").Run().Cast<KSG_V024_LINK>()
            .Select(l => l.Ksg.KsgID.Value == ksg[0] ? "1" + l.V024DoprKr.IDDKK.Value : "2" + l.V024DoprKr.IDDKK.Value).OrderBy(p => p);
        Assert.Equal(new[] { "1rb1", "1rb2", "2rb1", "2rb2" }, pairs);
    }

    [Fact]
    public void PlannedDatesNameTheDivisionsMoOrAreRefusedWithoutASchedule()
    {
        IszlServerSetup.Start();
        var division = DIVISION.GetInstance(IszlSeed.Division);
        var output = IszlSeed.Run("GetPlannedDate", null, ("Division", division), ("StructureBed", V020_STRUCTURE_BED.GetInstance(5)));
        // The process returns its dates as a serialised DataObject in a byte array, read here with
        // the unspecified XML version.
        var dates = VCLib.SDProcessing.DataObject.Deserialize((byte[])output.Values.Cast<object>().First(), VCLib.SDProcessing.DataObject.XmlVersion.Unspecified);
        Assert.Equal("ГБУЗ Областная больница", dates.GetString("LPU"));
        Assert.Equal("Хирургия", dates.GetString("DIVISION"));

        // Assert.Throws matches the exact type, so the refusal must be a plain Exception, not a
        // derived one. Bed profile 6 has no schedule for this division.
        var refused = Assert.Throws<Exception>(() => IszlSeed.Run("GetPlannedDate", null, ("Division", division), ("StructureBed", V020_STRUCTURE_BED.GetInstance(6))));
        Assert.Equal("По выбранному отделению и профилю не указано расписание!", refused.Message);
    }

    [Fact]
    public void FormedSelectionTakesTheMoOfItsBranch()
    {
        IszlServerSetup.Start();
        var selection = (SELECTION)IszlSeed.Run("DispDirectFormationProcess", null, ("BranchIdParameter", (Guid?)IszlSeed.Branch),
            ("V016DisptIdParameter", (Guid?)IszlSeed.Id(10)), ("YearParameter", (int?)2026)).Values.Cast<object>().First();
        // The formed selection is new, and its MO is taken from the branch passed in.
        Assert.True(selection.IsNew);
        Assert.Equal(IszlSeed.Id(1), ((ORGANIZATION)selection.MO).OrganizationID.Value);
        Assert.Equal(IszlSeed.Branch, selection.Branch.BranchID.Value);
        Assert.Equal("ДВ4", selection.V016Dispt.IDDT.Value);
        Assert.Equal(2026, selection.Year.Value);
    }

    [Fact]
    public void PlannedCheckUpsAreGeneratedForTheInsuredOfThePlansGroups()
    {
        IszlServerSetup.Start();
        var plan = DICT_PLAN_PM.GetInstance(IszlSeed.Id(21));
        var selection = SELECTION.GetInstance();
        selection.Year.Value = 2027;
        selection.V016Dispt = V016_DISPT.GetInstance(IszlSeed.Id(10));
        selection.MO = (MO)BaseObject.GetInstance("ISZL.MO", IszlSeed.Id(1));
        // The process's first output value is a client message process. The text of its
        // ClientMessageBoxInfo reports the created and updated counts.
        var message = (Process)IszlSeed.Run("DispDirectGenerationProcess", null, ("SelectionParameter", selection), ("DictPlanPmParameter", plan)).Values.Cast<object>().First();

        Assert.EndsWith("Создано: 1, Актуализировано: 0.", ((ClientMessageBoxInfo)message.Object).Text);
        // Exactly one link exists, joining the selection to a check-up of the seeded insured. The
        // year and surname of that check-up are copied from the selection and the insured.
        var link = new Query("ISZL.DISP_DIRECT_LINK").Run().Cast<DISP_DIRECT_LINK>().Single();
        Assert.Equal(selection.SelectionID.Value, link.Selection.SelectionID.Value);
        Assert.Equal(IszlSeed.Insured, link.DispDirect.Insured.InsuredID.Value);
        Assert.Equal(2027, link.DispDirect.YEAR.Value);
        Assert.Equal("Смирнова", link.DispDirect.FAM.Value);
    }

    [Fact]
    public void OverwrittenOncologyCasesAreDeleted()
    {
        IszlServerSetup.Start();
        // The process deletes the overwritten cases, and only Id(16) is left.
        IszlSeed.Run("DeleteOnkOverwrittenCases");
        var left = new Query("ISZL.ONK_COMPLETE_TREATMEN_CASE").Run().Cast<ONK_COMPLETE_TREATMEN_CASE>().Select(c => c.OnkCompleteTreatmenCaseID.Value);
        Assert.Equal(new[] { IszlSeed.Id(16) }, left);
    }
}

[Collection("Zendezo")]
public class IszlHandlerHolderTests
{
    [Fact]
    public void IsInMkbNamedRangeChecksACodeAgainstTheSeededRange()
    {
        IszlServerSetup.Start();
        // The lexem type must be registered with the parser, so expressions can name it.
        Assert.True(Parser.TryGetLexemParser(typeof(IsInMkbNamedRange), out _));
        var lexem = new IsInMkbNamedRange(new Path(MKB.siaMCBCode), "Модуль ССЗ");
        // The lexem reads the MKB code along the path and checks it against the ranges named
        // "Модуль ССЗ".
        Assert.Equal(true, lexem.Evaluate(MKB.GetInstance(IszlSeed.Id(6)), new Hashtable()));
        Assert.Equal(false, lexem.Evaluate(MKB.GetInstance(IszlSeed.Id(7)), new Hashtable()));

        var asthma = MKB_NAMED_RANGE.GetInstance();
        asthma.Name.Value = "Модуль ССЗ";
        asthma.MkbFrom.Value = "J45";
        asthma.Save();
        // A range saved with only its start gets the same code as its end.
        Assert.Equal("J45", MKB_NAMED_RANGE.GetInstance(asthma.MkbNamedRangeID.Value).MkbTo.Value);
        // The same lexem instance now accepts Id(7). The ranges are therefore read when the lexem
        // is evaluated, not when it is built.
        Assert.Equal(true, lexem.Evaluate(MKB.GetInstance(IszlSeed.Id(7)), new Hashtable()));
    }

    [Fact]
    public void DictPlanIsFoundForTheSelectionsYearKindAndMo()
    {
        IszlServerSetup.Start();
        var selection = SELECTION.GetInstance();
        selection.Year.Value = 2026;
        selection.V016Dispt = V016_DISPT.GetInstance(IszlSeed.Id(10));
        selection.MO = (MO)BaseObject.GetInstance("ISZL.MO", IszlSeed.Id(1));
        // The plan is found by the selection's year, kind and MO. With 2025 no plan matches, and
        // the first output value is null.
        var plan = (DICT_PLAN_PM)IszlSeed.Run("GetDictPlanProcess", null, ("SelectionParameter", selection)).Values.Cast<object>().First();
        Assert.Equal(IszlSeed.DictPlan, plan.DictPlanPmID.Value);

        selection.Year.Value = 2025;
        Assert.Null(IszlSeed.Run("GetDictPlanProcess", null, ("SelectionParameter", selection)).Values.Cast<object>().First());
    }

    [Fact]
    public void IszlOverridesRunAndNumberANewAppealWithTheFundCode()
    {
        var starter = IszlServerSetup.Start();
        // The starter's components registered under these keys are ISZL's own holder types.
        Assert.IsType<ISZL.Server.UsersHolder>(starter.GetComponentInfo(new ComponentKey("VCLib", "UsersHolder")).Component);
        Assert.IsType<ISZL.Server.ParametersHolder>(starter.GetComponentInfo(new ComponentKey("VCLib", "ParametersHolder")).Component);
        Assert.IsType<ISZL.Server.TempFileHolder>(starter.GetComponentInfo(VCLib.Server.Holders.TempFileHolder.Key).Component);

        var appeal = ZendezoSetup.Appeal(ZENDEZO.Entities.APPEAL_TYPE.GetInstance(new Guid("0b000000-0000-0000-0000-000000000001")));
        appeal.Save();
        var saved = ZendezoSeed.Read(appeal.AppealToCallCenterID.Value);
        // The appeal number is "46", the creation date as yyMMdd, then one or more digits, joined
        // by underscores.
        Assert.Matches($"^46_{saved.DateTimeCreate.Value:yyMMdd}_[0-9]+$", saved.Number.Value);
    }

    [Fact]
    public void ViolationCasesStillOpenTakeTheNewState()
    {
        IszlServerSetup.Start();
        // The process runs on an empty Criteria. Id(23) takes the new state 2, while Id(24) keeps
        // state 1.
        var process = new Process("ChangeViolationCasesStatus", new Criteria());
        process.SetParameterValue("CaseState", 2);
        process.Run();
        Assert.Equal(2, ((VIOLATION_CASE)BaseObject.GetInstance("ISZL.ONK_VIOLATION_CASE", IszlSeed.Id(23))).CaseState.Value);
        Assert.Equal(1, ((VIOLATION_CASE)BaseObject.GetInstance("ISZL.ONK_VIOLATION_CASE", IszlSeed.Id(24))).CaseState.Value);
    }
}
