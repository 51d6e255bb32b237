/*
 * Checks ISZL entities against a server-side starter that IszlSetup.Start builds, which every test
 * here calls before touching an entity. IszlSetup.Worker gives an unsaved WORKER that the tests
 * save and read back, query, or validate, with the SNILS checksum and format rules and the context
 * that makes SNILS required. A last test reads MKB's derived code attributes.
 */
using System;
using System.Linq;
using ISZL.Entities;
using ISZL.Entities.Common_Classes;
using PriteTra;
using PriteTra.Common;
using PriteTra.Expression;
using Xunit;

static class IszlSetup
{
    // A server-side starter with the ZENDEZO entities and the ISZL entities over them, as the ISZL server registers them.
    public static Starter Start()
    {
        var starter = new Starter();
        ZENDEZO.Entities.SchemaEntities.RegisterObjectTypes(starter);
        ISZL.Entities.SchemaEntities.RegisterObjectTypes(starter);
        starter.Start();
        return starter;
    }

    /// <summary>
    /// Builds a new, unsaved worker with a fixed first name; the SNILS is taken as given, null
    /// included, and nothing is validated here.
    /// </summary>
    public static WORKER Worker(string lastName, string snils)
    {
        var worker = WORKER.GetInstance();
        worker.LastName.Value = lastName;
        worker.FirstName.Value = "Анна";
        worker.Snils.Value = snils;
        return worker;
    }
}

[Collection("Zendezo")]
public class IszlStoreTests
{
    [Fact]
    public void SavedWorkerIsReadBackByKeyAndFoundByQuery()
    {
        IszlSetup.Start();
        // The Guid suffix makes the surname unique, so the query below matches this worker alone,
        // not rows other tests left in the shared store.
        var lastName = "Иванова " + Guid.NewGuid();
        var saved = IszlSetup.Worker(lastName, "112-233-445 95");
        saved.Save();

        // Read again by key: IsNew false shows the worker came from the store, not from a new
        // instance.
        var read = WORKER.GetInstance(saved.WorkerID.Value);
        Assert.False(read.IsNew);
        Assert.Equal(lastName, read.LastName.Value);
        Assert.Equal("112-233-445 95", read.Snils.Value);

        var found = new Query(WORKER._Entity, new Criterion(WORKER.siaLastName, new ConstOperand(lastName))).Run();
        // Assert.Single fails if the surname matched no worker or more than one.
        Assert.Equal(saved.WorkerID.Value, ((WORKER)Assert.Single(found)).WorkerID.Value);
    }
}

[Collection("Zendezo")]
public class IszlRulesTests
{
    [Fact]
    public void SnilsWithRightChecksumPassesAndWrongOnesAreRefused()
    {
        IszlSetup.Start();
        var good = IszlSetup.Worker("Петрова", "112-233-445 95");
        Assert.Equal(0, good.Validate(new ValidationContext()).Count);

        // Differs from the good SNILS only in its last two digits: the format passes and the
        // checksum is refused.
        var badSum = IszlSetup.Worker("Петрова", "112-233-445 96");
        Assert.Contains("контрольная сумма", badSum.Validate(new ValidationContext())[badSum, WORKER.siaSnils]);
        // Save validates first, so a refused SNILS stops the save with ValidateException.
        Assert.Throws<ValidateException>(() => badSum.Save());

        var badFormat = IszlSetup.Worker("Петрова", "11223344595");
        // Eleven digits without the dashes and space: the SNILS rule alone, called directly,
        // reports the format.
        var errors = SnilsValidation.Validate(badFormat, WORKER.siaSnils, badFormat.Snils);
        Assert.Contains("формат", errors[badFormat, WORKER.siaSnils]);
    }

    [Fact]
    public void SnilsIsRequiredOnlyWhenValidating()
    {
        IszlSetup.Start();
        var worker = IszlSetup.Worker("Сидорова", null);
        // The same worker has SNILS among its required attributes under a ValidationContext, but
        // not under a RequiredAttributeContext.
        Assert.Contains(new Path(WORKER.siaSnils), worker.GetRequiredAttributes(new ValidationContext()));
        Assert.DoesNotContain(new Path(WORKER.siaSnils), worker.GetRequiredAttributes(new RequiredAttributeContext()));
    }

    [Fact]
    public void MkbCodesAreShownAsRangeOrSingleCode()
    {
        IszlSetup.Start();
        var range = MKB.GetInstance();
        range.MCBCode.Value = "A00";
        range.EndCode.Value = "A09";
        range.Name.Value = "Кишечные инфекции";
        // With an end code the full code is "start-end", and the code with name adds the name
        // after a space.
        Assert.Equal("A00-A09", range.GetAttribute(MKB.siaFullCode));
        Assert.Equal("A00-A09 Кишечные инфекции", range.GetAttribute(MKB.siaCodeWithName));

        // Without an end code, both show the start code alone.
        range.EndCode.Value = null;
        Assert.Equal("A00", range.GetAttribute(MKB.siaFullCode));
        Assert.Equal("A00 Кишечные инфекции", range.GetAttribute(MKB.siaCodeWithName));
    }
}
