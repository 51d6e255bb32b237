using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.Common.Holders;
using VCLib.Common;
using Xunit;
using ZENDEZO.Processes;

static class IszlServerSetup
{
    // The application server's starters as the server program's App.config names them: the base schema's,
    // ZENDEZO's and ISZL's SchemaServerStarter, on the seed data, signed in as the given seeded user.
    public static Starter Start(string login = "operator") => ZendezoSetup.Start(login, typeof(ISZL.Server.SchemaServerStarter));
}

[Collection("Zendezo")]
public class IszlServerOverrideTests
{
    [Fact]
    public void SmoOperatorTakesAFundAppealForItsSmo()
    {
        IszlServerSetup.Start("smo");
        ChangeAppealStatusProcess.Run(ZendezoSeed.Read(ZendezoSeed.Appeal));

        var taken = (APPEAL_TO_CALL_CENTER)ZendezoSeed.Read(ZendezoSeed.Appeal);
        Assert.Equal((int)ZENDEZO.Entities.Enums.APPEAL_STATUS.PROCESSED, taken.Status.Value);
        Assert.Equal(2, taken.Otv_t.Value);
        Assert.IsType<SMO>(taken.Organization);
    }
}
