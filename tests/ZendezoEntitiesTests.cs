/*
 * Tests that build the application server's starters with seed data and a signed-in user, then
 * check saving and querying appeal types and appeals, the rules for closing and validating an
 * appeal, and the holder and process that list types and ways. ZendezoSetup.Start clears static
 * scope and request-user state, copies the app settings, adds the base, ZENDEZO and ISZL schema
 * starters in that order, starts them and signs in. Every test calls Start first and creates its
 * own rows, naming them with a new Guid so queries by name see only that test's data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Holders;
using PriteTra.Description;
using PriteTra.Expression;
using VCLib.Common;
using VCLib.Exceptions;
using Xunit;
using ZENDEZO.Entities;
using ZENDEZO.Entities.Common;
using ZENDEZO.Entities.Holders;
using ZENDEZO.Processes;

// The ISZL entity types, whose appeal and users are the concrete ones the ZENDEZO schema works on (ISZL's
// own server starter is not in the build yet).
public class IszlEntitiesStarter : SchemaStarter
{
    public IszlEntitiesStarter(Starter starter) : base(starter) { }
    public override string Name => "ISZL";
    /// <summary>
    /// Runs before the starter starts, so the ISZL entity types are registered when queries run;
    /// AppealIsFoundThroughItsLinkedType relies on this to get the ISZL subclass back.
    /// </summary>
    public override void BeforeStart() => ISZL.Entities.SchemaEntities.RegisterObjectTypes(starter);
}

static class ZendezoSetup
{
    // The application server's starters as the server program runs them (the base schema's, ZENDEZO's
    // SchemaServerStarter) with the ISZL entities and the seed data, signed in as the given seeded user.
    public static Starter Start(string login = "operator") => Start(login, typeof(IszlEntitiesStarter));

    // The base schema's and ZENDEZO's server starters, then the ISZL starter of the given type.
    public static Starter Start(string login, Type iszlStarter)
    {
        // Both are static, so without this reset a scope or request user left by an earlier test
        // would carry into the new starter.
        Starter.Scope = null;
        ParametersHolder.RequestUser = null;
        // The seed file sits beside the test binaries; the default login and the theme read by key
        // in Appeal are looked up after this data is loaded.
        var starter = new Starter { DataFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SeedData.xml") };
        foreach (var key in System.Configuration.ConfigurationManager.AppSettings.AllKeys)
            starter.Settings[key] = System.Configuration.ConfigurationManager.AppSettings[key];
        starter.AddSchemaStarter(new VCLib.Server.SchemaServerStarter(starter));
        starter.AddSchemaStarter(new ZENDEZO.Server.SchemaServerStarter(starter));
        // The given type needs a public constructor taking a Starter and must derive from
        // SchemaStarter, or the creation or the cast throws.
        starter.AddSchemaStarter((SchemaStarter)Activator.CreateInstance(iszlStarter, starter));
        starter.Start();
        // Comes after Start, because the login is looked up through the started schema.
        SignIn(login);
        return starter;
    }

    /// <summary>
    /// Sets the user on the current parameters holder, not on RequestUser, which Start cleared.
    /// </summary>
    public static void SignIn(string login) => ParametersHolder.CurrentHolder.User = VCLib.Entities.BASE_USERS.FindByLogin(login);

    // After the client shell started: signs the seeded user in and starts ISZL's main window for the user.
    public static ISZL.Client.MainForm MainOf(string login)
    {
        SignIn(login);
        var main = new ISZL.Client.MainForm();
        main.Start();
        return main;
    }

    /// <summary>
    /// themeBits is a bit mask: each set bit lists the type under that theme, so 5 (1 | 4) puts it
    /// under 1 and 4.
    /// </summary>
    public static APPEAL_TYPE SaveType(string name, int themeBits)
    {
        var type = APPEAL_TYPE.GetInstance();
        type.Name.Value = name;
        type.IsActive.Value = true;
        type.ThemeBitChoice.Value = themeBits;
        type.Save();
        return type;
    }

    // A new appeal of the type with the seeded theme and the applicant and insured named, as the ISZL appeal requires.
    public static APPEAL_TO_CALL_CENTER Appeal(APPEAL_TYPE type)
    {
        var appeal = APPEAL_TO_CALL_CENTER.GetInstance();
        appeal.AppealType = type;
        // The theme is read from the seed data by key, not created.
        appeal.Theme = APPEAL_THEME.GetInstance(new Guid("0d000000-0000-0000-0000-000000000001"));
        appeal.PersonInfoZ.FAM.Value = "Смирнов";
        appeal.PersonInfoIn.FAM.Value = "Смирнов";
        return appeal;
    }
}

/// <summary>
/// Tests in this collection run one at a time, since each resets the static Starter state.
/// </summary>
[CollectionDefinition("Zendezo", DisableParallelization = true)]
public class ZendezoCollection { }

[Collection("Zendezo")]
public class ZendezoStoreTests
{
    [Fact]
    public void SavedTypeIsReadBackByKeyAndFoundByQuery()
    {
        ZendezoSetup.Start();
        var name = "Жалоба " + Guid.NewGuid();
        var saved = ZendezoSetup.SaveType(name, 5);

        var read = APPEAL_TYPE.GetInstance(saved.AppealTypeID.Value);
        Assert.False(read.IsNew);
        Assert.Equal(name, read.Name.Value);
        Assert.Equal(5, read.ThemeBitChoice.Value);

        // Matches rows whose name equals the constant; the Guid suffix makes exactly one match
        // expected.
        var found = new Query(APPEAL_TYPE._Entity, new Criterion(APPEAL_TYPE.siaName, new ConstOperand(name))).Run();
        Assert.Equal(saved.AppealTypeID.Value, ((APPEAL_TYPE)Assert.Single(found)).AppealTypeID.Value);

        read.Delete();
        // The same query after Delete shows the row is gone from the store.
        Assert.Empty(new Query(APPEAL_TYPE._Entity, new Criterion(APPEAL_TYPE.siaName, new ConstOperand(name))).Run());
    }

    [Fact]
    public void AppealIsFoundThroughItsLinkedType()
    {
        ZendezoSetup.Start();
        var name = "Консультация " + Guid.NewGuid();
        var appeal = ZendezoSetup.Appeal(ZendezoSetup.SaveType(name, 1));
        appeal.Text.Value = "Вопрос о полисе";
        appeal.Save();

        // The Path follows the appeal's type link and compares that type's name, so the appeal is
        // found by a field of the linked row.
        var byType = new Query(APPEAL_TO_CALL_CENTER._Entity,
            new Criterion(new Path(APPEAL_TO_CALL_CENTER.sipAppealType, APPEAL_TYPE.siaName), new ConstOperand(name))).Run();
        var found = (APPEAL_TO_CALL_CENTER)Assert.Single(byType);
        Assert.IsType<ISZL.Entities.APPEAL_TO_CALL_CENTER>(found);
        Assert.Equal("Вопрос о полисе", found.Text.Value);
        Assert.Equal(name, found.AppealType.Name.Value);
    }
}

[Collection("Zendezo")]
public class ZendezoAppealRulesTests
{
    [Fact]
    public void ClosedAppealNeedsTextResultAndChoices()
    {
        ZendezoSetup.Start();
        var appeal = ZendezoSetup.Appeal(ZendezoSetup.SaveType("Жалоба " + Guid.NewGuid(), 2));
        appeal.Status.Value = APPEAL_TO_CALL_CENTER._Status._15;

        var errors = appeal.Validate(new ValidationContext());
        // With status _15 and nothing filled in, four errors are expected; setting text, result,
        // result choice and Zh_d below clears all of them.
        Assert.Equal(4, errors.Count);
        Assert.NotNull(errors[appeal, APPEAL_TO_CALL_CENTER.siaText]);
        Assert.NotNull(errors[appeal, APPEAL_TO_CALL_CENTER.sichZh_d]);

        appeal.Text.Value = "Текст";
        appeal.Result.Value = "Дан ответ";
        appeal.ResultChoice.Value = APPEAL_TO_CALL_CENTER._ResultChoice._1;
        appeal.Zh_d.Value = APPEAL_TO_CALL_CENTER._Zh_d._1;
        Assert.Equal(0, appeal.Validate(new ValidationContext()).Count);
    }

    /// <summary>
    /// The status comes from the lowest set theme bit: 2 and 10 (8 | 2) both give 10, and 4 and 16
    /// both give 7. Bit 8 alone depends on the result choice: 3 gives 8, 1 gives 9.
    /// </summary>
    [Theory]
    [InlineData(1, 0, 6)]
    [InlineData(2, 0, 10)]
    [InlineData(10, 0, 10)]
    [InlineData(4, 0, 7)]
    [InlineData(8, 3, 8)]
    [InlineData(8, 1, 9)]
    [InlineData(16, 0, 7)]
    [InlineData(64, 0, 6)]
    public void ClosingStatusFollowsLowestThemeBit(int themeBits, int resultChoice, int status)
    {
        ZendezoSetup.Start();
        var appeal = ZendezoSetup.Appeal(ZendezoSetup.SaveType("Вид " + Guid.NewGuid(), themeBits));
        appeal.ResultChoice.Value = resultChoice;
        appeal.SetCloseStatus();
        Assert.Equal(status, appeal.Status.Value);
    }

    [Fact]
    public void ClosingWithoutTypeOrRedirectingUnknownWayIsRefused()
    {
        ZendezoSetup.Start();
        // An appeal with no type cannot be closed.
        Assert.Throws<ClientInformationException>(() => ZendezoSetup.Appeal(null).SetCloseStatus());
        Assert.Equal(APPEAL_TO_CALL_CENTER._Status._2, APPEAL_TO_CALL_CENTER.AppealStatusStatusByRedirectType(0));
        Assert.Equal(APPEAL_TO_CALL_CENTER._Status._5, APPEAL_TO_CALL_CENTER.AppealStatusStatusByRedirectType(3));
        // Assert.Throws matches the exact type, so this expects a plain Exception for redirect
        // type 4, not a subclass.
        Assert.Throws<Exception>(() => APPEAL_TO_CALL_CENTER.AppealStatusStatusByRedirectType(4));
    }

    [Fact]
    public void NewAppealStartsOpenAndWritingDependsOnHow()
    {
        ZendezoSetup.Start();
        var appeal = ZendezoSetup.Appeal(null);
        // A new appeal starts at status 1, not deleted, and with How unset it is not a writing.
        Assert.Equal(1, appeal.Status.Value);
        Assert.False(appeal.Deleted.Value);
        Assert.False(appeal.IsWriting);
        foreach (var how in new[] { 1, 2, 4 })
        {
            appeal.How.Value = how;
            Assert.True(appeal.IsWriting);
        }
        // Of the values tried, 1, 2 and 4 count as writing and 3 does not.
        appeal.How.Value = 3;
        Assert.False(appeal.IsWriting);
    }

    [Fact]
    public void RequiredAttributesDependOnContext()
    {
        ZendezoSetup.Start();
        var appeal = ZendezoSetup.Appeal(null);

        // The required set depends on the context: plain validation asks for the linked type's
        // theme bits.
        var validation = appeal.GetRequiredAttributes(new ValidationContext());
        Assert.True(validation.Contains(new Path(APPEAL_TO_CALL_CENTER.sipAppealType, APPEAL_TYPE.sichThemeBitChoice)));

        // The copy-on-redirect context wants the applicant's ENP but not MOID.
        var copy = appeal.GetRequiredAttributes(new CopyFieldsContext { Context = APPEAL_TO_CALL_CENTER.SendCopyOnRedirectContext });
        Assert.True(copy.Contains(new Path(APPEAL_TO_CALL_CENTER.silPersonInfoZ, PERSON_INFO.siaENP)));
        Assert.False(copy.Contains(new Path(APPEAL_TO_CALL_CENTER.silPersonInfoZ, PERSON_INFO.siaMOID)));
    }

    [Fact]
    public void StatusHistoryEntriesAreNumberedInOrder()
    {
        ZendezoSetup.Start();
        var first = APPEAL_STATUSES.GetInstance();
        var second = APPEAL_STATUSES.GetInstance();
        Assert.Equal(APPEAL_STATUSES._Status._1, first.Status.Value);
        // Instances created one after another get increasing StatusOrder values.
        Assert.True(second.StatusOrder.Value > first.StatusOrder.Value);
    }

    [Fact]
    public void PersonInfoProvidesNameAndBirthday()
    {
        ZendezoSetup.Start();
        var appeal = ZendezoSetup.Appeal(null);
        // Creates the insured record and sets it on the appeal, so the same object is returned and
        // assigned.
        var person = appeal.GetOrCreatePersonInfoIn<PERSON_INFO_IN>();
        Assert.Same(person, appeal.PersonInfoIn);
        person.FAM.Value = "Иванов";
        person.IM.Value = "Пётр";
        var info = (Insured.Common.IProvidePersonInfo)person;
        Assert.Equal("Иванов", info.LastName);
        // Birthday stays null until DR is set.
        Assert.Null(info.Birthday);
        person.DR.Value = new DateTime(1980, 5, 1);
        Assert.Equal(new DateTime(1980, 5, 1), info.Birthday);
    }
}

[Collection("Zendezo")]
public class ZendezoHolderTests
{
    [Fact]
    public void AppealTypeHolderListsTypesUnderEachThemeBit()
    {
        ZendezoSetup.Start();
        Starter.CurrentStarter.TryGetComponentInfo(AppealTypeHolder.Key, out var info);
        // The holder is the component registered under AppealTypeHolder.Key in the running
        // starter.
        var holder = (AppealTypeHolder)info.Component;
        // Saved after the holder loaded: the save notification reloads it.
        var both = ZendezoSetup.SaveType("Вид 1+4 " + Guid.NewGuid(), 1 | 4);
        var second = ZendezoSetup.SaveType("Вид 2 " + Guid.NewGuid(), 2);

        // A bit with no entry yields an empty list, so DoesNotContain also holds for bits no type
        // uses, such as 8.
        Func<int, List<Guid>> under = bit => holder.TryGetValue(bit, out var list) ? list.Select(t => t.AppealTypeID.Value).ToList() : new List<Guid>();
        Assert.Contains(both.AppealTypeID.Value, under(1));
        Assert.Contains(both.AppealTypeID.Value, under(4));
        Assert.DoesNotContain(both.AppealTypeID.Value, under(2));
        Assert.Contains(second.AppealTypeID.Value, under(2));
        Assert.DoesNotContain(second.AppealTypeID.Value, under(8));
    }

    [Fact]
    public void AppealWaysOfVendorZeroComeFromTheHolderProcess()
    {
        ZendezoSetup.Start();
        // A fresh code isolates these two ways from any others in the store.
        var code = Guid.NewGuid().ToString("N");
        foreach (var vendor in new[] { 0, 1 })
        {
            var way = APPEAL_WAY.GetInstance();
            way.Code.Value = code;
            way.Name.Value = "Телефон";
            way.VendorID.Value = vendor;
            way.Save();
        }

        // Both ways share the code, but only the vendor 0 one is expected back from the process.
        var ways = AppealWayProcess.TryGetByVendorIdProcessRun().Where(w => w.Code.Value == code).ToList();
        Assert.Equal(0, Assert.Single(ways).VendorID.Value);
    }
}
