/*
 * Tests run the call-centre server logic in this process and check what is stored. ZendezoSeed
 * holds the seeded appeal's key and reads an appeal and its ordered status history back. Each
 * handler test calls ZendezoSetup.Start, then runs a process or saves an entity. It reads the
 * result again, or checks which ClientInformationException message refused the change.
 * ServerProgram starts the whole server host on a loopback port with the schema starters and the
 * seed file, and the program test posts authenticated HTTP requests to its call-centre API.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using PriteTra.Common;
using VCLib.Entities;
using VCLib.Exceptions;
using VCLib.WebApi.Holders;
using Xunit;
using ZENDEZO.Entities;
using ZENDEZO.Entities.Enums;
using APPEAL_STATUS = ZENDEZO.Entities.Enums.APPEAL_STATUS;
using ZENDEZO.Entities.Processes;
using ZENDEZO.Processes;

static class ZendezoSeed
{
    /// <summary>
    /// Key of the seeded appeal that most tests here change and then read back.
    /// </summary>
    public static readonly Guid Appeal = new Guid("0c000000-0000-0000-0000-000000000001");

    /// <summary>
    /// Tests call Read again after each change and compare against that fresh instance, not the
    /// object they edited.
    /// </summary>
    public static APPEAL_TO_CALL_CENTER Read(Guid id) => APPEAL_TO_CALL_CENTER.GetInstance(id);

    /// <summary>
    /// Status rows are ordered by StatusOrder and reduced to their status numbers, so Last is the
    /// row with the highest order.
    /// </summary>
    public static List<int> History(Guid id) =>
        Read(id).AppealStatusess.Cast<APPEAL_STATUSES>().OrderBy(s => s.StatusOrder.Value).Select(s => s.Status.Value).ToList();
}

[Collection("Zendezo")]
public class ZendezoServerHandlerTests
{
    [Fact]
    public void NewAppealTakesTheDirectWayOrIsRefusedWithoutOne()
    {
        ZendezoSetup.Start();
        // A new appeal defaults to the way with VendorID 0 named Напрямую от заявителя, and Otv_t
        // is 1.
        var appeal = APPEAL_TO_CALL_CENTER.GetInstance();
        Assert.Equal(0, appeal.Way.VendorID.Value);
        Assert.Equal("Напрямую от заявителя", appeal.Way.Name.Value);
        Assert.Equal(1, appeal.Otv_t.Value);

        // After the way with key 1 is deleted, creating an appeal is refused with a message naming
        // the missing direct way.
        APPEAL_WAY.GetInstance(1).Delete();
        var refused = Assert.Throws<ClientInformationException>(() => APPEAL_TO_CALL_CENTER.GetInstance());
        Assert.Contains("(Напрямую от заявителя) нет настроенного источника поступления", refused.Message);
    }

    [Fact]
    public void TakingIntoWorkNeedsARedirectedStatus()
    {
        ZendezoSetup.Start();
        // Run takes the seeded appeal into work as the signed-in user, operator here; it stores
        // PROCESSED and adds that status to the history.
        ChangeAppealStatusProcess.Run(ZendezoSeed.Read(ZendezoSeed.Appeal));

        var taken = ZendezoSeed.Read(ZendezoSeed.Appeal);
        Assert.Equal((int)APPEAL_STATUS.PROCESSED, taken.Status.Value);
        Assert.Equal("operator", taken.ResponsibleUser.Login.Value);
        Assert.Equal((int)APPEAL_STATUS.PROCESSED, ZendezoSeed.History(ZendezoSeed.Appeal).Last());

        // A second run on the appeal, now PROCESSED, is refused with this message even though the
        // same user asks.
        var again = Assert.Throws<ClientInformationException>(() => ChangeAppealStatusProcess.Run(taken));
        Assert.Equal("Обращение принято в работу другим пользователем", again.Message);
    }

    // A start keeps what users saved: the seed is written only where its rows are not stored yet.
    [Fact]
    public void TheAppealTakenIntoWorkStaysSoThroughTheNextStart()
    {
        ZendezoSetup.Start();
        ChangeAppealStatusProcess.Run(ZendezoSeed.Read(ZendezoSeed.Appeal));
        var history = ZendezoSeed.History(ZendezoSeed.Appeal);

        // The second Start must leave the status, the responsible user and the whole history as
        // they were after the run.
        ZendezoSetup.Start();
        var kept = ZendezoSeed.Read(ZendezoSeed.Appeal);
        Assert.Equal((int)APPEAL_STATUS.PROCESSED, kept.Status.Value);
        Assert.Equal("operator", kept.ResponsibleUser.Login.Value);
        Assert.Equal(history, ZendezoSeed.History(ZendezoSeed.Appeal));
    }

    [Fact]
    public void MovedBackAppealReturnsToItsResponsibleUser()
    {
        ZendezoSetup.Start();
        ChangeAppealStatusProcess.Run(ZendezoSeed.Read(ZendezoSeed.Appeal));
        // Admin moves the appeal back, so the move is made by a user other than the one who took
        // it into work.
        ZendezoSetup.SignIn("admin");

        // The process takes a list of keys and a comment; the comment goes to Comments, DateClose
        // stays empty, and the appeal returns to PROCESSED with operator as ChangedUser.
        MoveAppealBackProcess.Run(new List<Guid> { ZendezoSeed.Appeal }, "Уточнить ответ");

        var moved = ZendezoSeed.Read(ZendezoSeed.Appeal);
        Assert.Equal("Уточнить ответ", moved.Comments.Value);
        Assert.True(moved.DateClose.IsNull);
        Assert.Equal((int)APPEAL_STATUS.PROCESSED, moved.Status.Value);
        Assert.Equal("operator", moved.ChangedUser.Login.Value);
        var history = ZendezoSeed.History(ZendezoSeed.Appeal);
        // The last two history entries must be WRITE_DIRECT then PROCESSED.
        Assert.Equal(new[] { (int)APPEAL_STATUS.WRITE_DIRECT, (int)APPEAL_STATUS.PROCESSED }, history.Skip(history.Count - 2));
    }

    /// <summary>
    /// Days expected from DataPlan to DataPlan2: 1 when not written, 19 when written to the boss,
    /// and 29 when written otherwise; for (true, false) the check is DataPlan + 29 days ==
    /// DataPlan2.
    /// </summary>
    [Theory]
    [InlineData(false, false, 1)]
    [InlineData(true, true, 19)]
    [InlineData(true, false, 29)]
    public void ProlongingMovesTheSecondPlanDate(bool isWriting, bool toBoss, int days)
    {
        ZendezoSetup.Start();
        var appeal = ZendezoSeed.Read(ZendezoSeed.Appeal);
        appeal.AddressedToBoss.Value = toBoss;
        // AddressedToBoss is saved first, because the process gets a freshly read appeal.
        appeal.Save();

        ProlongAppealProcess.Create(ZendezoSeed.Read(ZendezoSeed.Appeal), ZendezoSeed.Appeal, isWriting).Run();

        var prolonged = ZendezoSeed.Read(ZendezoSeed.Appeal);
        Assert.Equal(prolonged.DataPlan.Value.AddDays(days), prolonged.DataPlan2.Value);
    }

    [Fact]
    public void MatchingApplicantIsCopiedToTheInsuredOnSave()
    {
        ZendezoSetup.Start();
        var appeal = ZendezoSetup.Appeal(APPEAL_TYPE.GetInstance(new Guid("0b000000-0000-0000-0000-000000000001")));
        appeal.Matches.Value = true;
        // With Matches set and the applicant's surname empty, the save is refused and Matches is
        // turned back to false.
        appeal.PersonInfoZ.FAM.IsNull = true;
        var refused = Assert.Throws<ClientInformationException>(() => appeal.Save());
        Assert.StartsWith("Необходимо заполнить либо полис заявителя", refused.Message);
        Assert.False(appeal.Matches.Value);

        appeal.Matches.Value = true;
        appeal.PersonInfoZ.FAM.Value = "Сидоров";
        appeal.PersonInfoZ.IM.Value = "Олег";
        appeal.PersonInfoZ.DR.Value = new DateTime(1975, 3, 4);
        appeal.Save();

        // After a save with Matches true, the applicant's surname and birth date are found on
        // PersonInfoIn too.
        var saved = ZendezoSeed.Read(appeal.AppealToCallCenterID.Value);
        Assert.Equal("Сидоров", saved.PersonInfoIn.FAM.Value);
        Assert.Equal(new DateTime(1975, 3, 4), saved.PersonInfoIn.DR.Value);

        saved.Matches.Value = false;
        // With Matches turned off, the change process returns an appeal whose insured surname is
        // cleared.
        var cleared = (APPEAL_TO_CALL_CENTER)AppealToCallCenterMatchesChangesProcess.Run(saved);
        Assert.True(cleared.PersonInfoIn.FAM.IsNull);
    }

    [Fact]
    public void ChangingHowClearsTheWrittenReplyFields()
    {
        ZendezoSetup.Start();
        var appeal = ZendezoSeed.Read(ZendezoSeed.Appeal);
        // DateClose and NumberWriting are stored first, so the change process has written-reply
        // fields to clear.
        appeal.DateClose.Value = new DateTime(2026, 1, 5);
        appeal.NumberWriting.Value = "П-1";
        appeal.Save();

        appeal = ZendezoSeed.Read(ZendezoSeed.Appeal);
        appeal.How.Value = 0;
        // How 0 with false clears CallbackPlatform, DateClose and NumberWriting; How 3 with true
        // keeps DateClose.
        var changed = AppealToCallCenterHowChangesProcess.Run(appeal, false);
        Assert.False(changed.CallbackPlatform.Value);
        Assert.True(changed.DateClose.IsNull);
        Assert.True(changed.NumberWriting.IsNull);

        appeal = ZendezoSeed.Read(ZendezoSeed.Appeal);
        appeal.How.Value = 3;
        Assert.False(AppealToCallCenterHowChangesProcess.Run(appeal, true).DateClose.IsNull);
    }

    [Fact]
    public void OnlyACallCentreAdminReopensAClosedAppealInAWebScope()
    {
        var root = ZendezoSetup.Start();
        // Start returns the root, and its WebApiHolder opens the user scopes used below.
        var web = root.GetComponentInfo(WebApiHolder.Key).Get<WebApiHolder>();
        var appeal = ZendezoSeed.Read(ZendezoSeed.Appeal);
        appeal.Status.Value = (int)APPEAL_STATUS.CLOSED;
        appeal.Save();

        appeal = ZendezoSeed.Read(ZendezoSeed.Appeal);
        appeal.Status.Value = (int)APPEAL_STATUS.OPEN;
        // Without a web scope, reopening a closed appeal fails because the user's role is unknown.
        Assert.Equal("Недостаточно сведений о роли пользователя!", Assert.Throws<ClientInformationException>(() => appeal.Save()).Message);

        // In operator's scope the reopening is refused; in admin's scope it is saved.
        web.BeginScope(BASE_USERS.FindByLogin("operator"));
        appeal = ZendezoSeed.Read(ZendezoSeed.Appeal);
        appeal.Status.Value = (int)APPEAL_STATUS.OPEN;
        Assert.StartsWith("Открыть обращение может только Администратор КЦ!", Assert.Throws<ClientInformationException>(() => appeal.Save()).Message);

        web.BeginScope(BASE_USERS.FindByLogin("admin"));
        appeal = ZendezoSeed.Read(ZendezoSeed.Appeal);
        appeal.Status.Value = (int)APPEAL_STATUS.OPEN;
        appeal.Save();
        Assert.Equal((int)APPEAL_STATUS.OPEN, ZendezoSeed.Read(ZendezoSeed.Appeal).Status.Value);
        // The scope is reset so the next test does not start inside admin's scope.
        Starter.Scope = null;
    }

    [Fact]
    public void AClosedAppealIsNotEditedFurther()
    {
        ZendezoSetup.Start();
        var appeal = ZendezoSeed.Read(ZendezoSeed.Appeal);
        appeal.Status.Value = (int)APPEAL_STATUS.CLOSED;
        appeal.Save();
        // Saving with CLOSED fills DateClose.
        Assert.NotNull(ZendezoSeed.Read(ZendezoSeed.Appeal).DateClose.Value);

        appeal = ZendezoSeed.Read(ZendezoSeed.Appeal);
        appeal.Text.Value = "Правка";
        // Once closed, any further edit is refused on save.
        Assert.Equal("Обращение закрыто, редактирование запрещено", Assert.Throws<ClientInformationException>(() => appeal.Save()).Message);
    }
}

static class ServerProgram
{
    // The server program, started in this process with the schema starters of its App.config, on a free port.
    public static Microsoft.Extensions.Hosting.IHost Start(out int port)
    {
        // Port 0 makes the system pick a free loopback port, and the listener is stopped so the
        // host can bind it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        // The schema starters are given as type-and-assembly pairs separated by a semicolon,
        // followed by the seed file and the port.
        var host = RENNEDOR.ServerApp.Program.CreateHostBuilder(new[]
        {
            "--SchemaStarters", "ZENDEZO.Server.SchemaServerStarter, ZENDEZO.Server;ISZL.Server.SchemaServerStarter, ISZL.Server",
            "--SeedData", "SeedData.xml", "--WebApiPort", port.ToString()
        }).Build();
        // Waiting on StartAsync means the API is listening before the caller posts.
        host.StartAsync().Wait();
        return host;
    }
}

[Collection("Zendezo")]
public class ZendezoServerProgramTests
{
    [Fact]
    public void CallCenterApiAnswersOnLoopbackForAllowedUsersOnly()
    {
        var host = ServerProgram.Start(out var port);
        try
        {
            using (var client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:" + port + "/api/callcenter/") })
            {
                // post sends JSON with Basic authorization built from the login and an empty
                // password, blocks on Result and returns only the status code.
                Func<string, string, string, HttpStatusCode> post = (login, action, json) =>
                {
                    var request = new HttpRequestMessage(HttpMethod.Post, action) { Content = new StringContent(json, Encoding.UTF8, "application/json") };
                    request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(login + ":")));
                    return client.SendAsync(request).Result.StatusCode;
                };

                // Operator may take the seeded appeal into work, and the store then shows
                // PROCESSED.
                Assert.Equal(HttpStatusCode.OK, post("operator", "accept-to-work/appeals?appealId=" + ZendezoSeed.Appeal, "{}"));
                Assert.Equal((int)APPEAL_STATUS.PROCESSED, ZendezoSeed.Read(ZendezoSeed.Appeal).Status.Value);

                // The smo login is forbidden, and so is operator on the appeal-types route and on
                // return-for-revision; an unknown login gets Unauthorized rather than Forbidden.
                Assert.Equal(HttpStatusCode.Forbidden, post("smo", "accept-to-work/appeals?appealId=" + ZendezoSeed.Appeal, "{}"));
                Assert.Equal(HttpStatusCode.Forbidden, post("operator", "accept-to-work/appeal-types?appealId=" + ZendezoSeed.Appeal, "{}"));
                Assert.Equal(HttpStatusCode.Forbidden, post("operator", "return-for-revision/appeals", "{\"AppealsId\":[\"" + ZendezoSeed.Appeal + "\"]}"));
                Assert.Equal(HttpStatusCode.Unauthorized, post("nobody", "accept-to-work/appeals?appealId=" + ZendezoSeed.Appeal, "{}"));

                // Admin returns the appeal for revision with a comment, which is stored in
                // Comments.
                Assert.Equal(HttpStatusCode.OK, post("admin", "return-for-revision/appeals", "{\"AppealsId\":[\"" + ZendezoSeed.Appeal + "\"],\"Comment\":\"Доработать\"}"));
                Assert.Equal("Доработать", ZendezoSeed.Read(ZendezoSeed.Appeal).Comments.Value);
            }
        }
        finally
        {
            // The host is stopped in finally, so it ends even when an assertion fails.
            host.StopAsync().Wait();
        }
    }
}
