using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using ISZL.Entities;
using ISZL.Processes;
using ISZL.Server;
using Newtonsoft.Json.Linq;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Expression;
using VCLib.Exceptions;
using VCLib.Common;
using ServerConfigurationProcess = VCLib.Processes.ServerConfigurationProcess;
using Xunit;

static class IszlSyncSeed
{
    public static Guid Id(int n) => new Guid("20000000-0000-0000-0000-0000000000" + n.ToString("00"));

    public static INTEGRATION_MESSAGE_LOG Log(int n) =>
        (INTEGRATION_MESSAGE_LOG)new Query("ISZL.INTEGRATION_MESSAGE_LOG", new Criterion(INTEGRATION_MESSAGE_LOG.siaIntegrationMessageLogID, new ConstOperand(Id(n)))).Run().FirstOrDefault();

    public static List<BaseObject> Rows(string entity, StepString attribute, object value) =>
        new Query(entity, new Criterion(attribute, new ConstOperand(value))).Run().Cast<BaseObject>().ToList();
}

[Collection("Zendezo")]
public class IszlSyncHolderTests
{
    [Fact]
    public void SavingATrackedEntityRestampsOnlyItsCaches()
    {
        var starter = IszlServerSetup.Start("admin");
        var versions = starter.GetComponentInfo(VersionHolder.Key).Get<VersionHolder>();
        versions.AddCache("Organizations", new List<string> { "ISZL.SMO" });
        versions.AddCache("Servers", new List<string> { "ISZL.SYNC_SERVERS" });
        versions.Stop();
        versions.Start();

        Assert.False(versions.GetCacheUpdateList(DateTime.UtcNow.Ticks.ToString("X8"), out var version, out var stale));
        var smo = BaseObject.GetInstance("ISZL.SMO", new Guid("0f000000-0000-0000-0000-000000000002"));
        ((PriteTra.Common.Fields.StringField)smo.Fields["Name"]).Value = "СМО-2";
        smo.Save();

        Assert.True(versions.GetCacheUpdateList(version, out _, out stale));
        Assert.Equal(new[] { "Organizations" }, stale);
        Assert.True(versions.GetCacheUpdateList("FFFFFFFFFFFFFFFF", out _, out stale));
        Assert.Equal(new[] { "Organizations", "Servers" }, stale.OrderBy(s => s));
    }

    [Fact]
    public void DeletingFromOneLogRecordNarrowsTheFilterToIt()
    {
        IszlServerSetup.Start("admin");
        var delete = SyncErrorsDeletingProcess.Create();
        delete.Object = IszlSyncSeed.Log(23);
        delete.SetParameterValue("UIListActiveFilter", new Criterion(INTEGRATION_MESSAGE_LOG.sichMessageState, new ConstOperand(2)));
        delete.Run();

        Assert.Null(IszlSyncSeed.Log(23));
        Assert.NotNull(IszlSyncSeed.Log(21));
        Assert.Equal("Удаление объектов из базы", delete.StatusText);
    }

    [Fact]
    public void SyncErrorProcessesRefuseWithoutAFilterOrMatches()
    {
        IszlServerSetup.Start("admin");
        Func<Process, string> message = p => ((ClientMessageBoxInfo)((Process)p.Run()[p]).Object).Text;

        Assert.StartsWith("Не установлен фильтр для поиска ошибок.", message(SyncErrorsDeletingProcess.Create()));
        var none = TryHandleSyncMessageProcess.Create();
        none.SetParameterValue("UIListActiveFilter", new Criterion(INTEGRATION_MESSAGE_LOG.sichMessageState, new ConstOperand(9)));
        Assert.StartsWith("Не найдено записей для обработки.", message(none));
    }

    [Fact]
    public void AnUnknownPacketIsAnsweredOnTheQueueOfItsSendersServer()
    {
        var starter = IszlServerSetup.Start("admin");
        Assert.True(starter.GetComponentInfo(RabbitMQHolder.Key).Get<RabbitMQHolder>().IsLoaded);
        Assert.True(((HolderBase)starter.GetComponentInfo(new ComponentKey("ISZL", "RabbitReceivePacketHolder")).Component).IsLoaded);

        var handle = TryHandleSyncMessageProcess.Create();
        handle.Object = IszlSyncSeed.Log(21);
        handle.Run();

        var answer = (RABBIT_SEND_OBJECT)IszlSyncSeed.Rows("ISZL.RABBIT_SEND_OBJECT", new StepString("QueueName"), "mo-queue").Single();
        Assert.Equal("msg-11", answer.MessageID.Value);
        Assert.Contains("<OSHIB>400</OSHIB>", answer.Content.Value);
        Assert.Contains("Не известный тип пакета UNKNOWN_PACKET", answer.Content.Value);
        var log = IszlSyncSeed.Log(21);
        Assert.Equal(2, log.MessageState.Value);
        Assert.Equal(answer.RabbitSendObjectID.Value, log.OutputMessageID.Value);
    }

    [Fact]
    public void ServerConfigurationAnswersTheClockTheRegionalFundAndSettings()
    {
        IszlServerSetup.Start("admin");
        Assert.InRange((DateTime)ServerConfigurationProcess.Run("GetDateTime"), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        Assert.Equal(new Guid("0f000000-0000-0000-0000-000000000001"), ((FOND)ServerConfigurationProcess.Run("TFomsRegional")).PrimaryKey);
        Assert.Equal("false", ServerConfigurationProcess.Run("Territorial"));

        var twin = BaseObject.GetInstance("ISZL.FOND", true);
        ((PriteTra.Common.Fields.StringField)twin.Fields["Code"]).Value = "46";
        ((PriteTra.Common.Fields.StringField)twin.Fields["Name"]).Value = "ТФОМС-2";
        twin.Save();
        try
        {
            var refused = Assert.Throws<ClientInformationException>(() => ServerConfigurationProcess.Run("TFomsRegional"));
            Assert.Equal("В базе найдено более одного объекта FOND с кодом 46", refused.Message);
        }
        finally
        {
            twin.Delete();
        }
    }
}

[Collection("Zendezo")]
public class IszlSyncProgramTests
{
    [Fact]
    public void UploadsAndSyncActionsAnswerOnLoopback()
    {
        var host = ServerProgram.Start(out var port);
        try
        {
            using (var client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:" + port + "/api/") })
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes("admin:")));
                foreach (var uploads in new[] { "info/get/uploads", "info/get/uploads/sync-messages" })
                {
                    var types = JArray.Parse(client.GetStringAsync(uploads).Result);
                    Assert.Equal("SYNC_LOG", (string)types.Single()["packageType"]);
                    Assert.Equal("sync-messages", (string)types.Single()["entity"]);
                }

                Func<string, string, HttpStatusCode> post = (action, filter) => client.PostAsync("synchronization/" + action + "/sync-messages/sync-log",
                    new StringContent("{\"Filters\":[" + filter + "]}", Encoding.UTF8, "application/json")).Result.StatusCode;
                Func<Func<bool>, bool> eventually = done => Enumerable.Range(0, 100).Any(_ => done() || !Sleep());

                Assert.Equal(HttpStatusCode.OK, post("tryDeleteFilteredMessages", "{\"Attribute\":\"MessageState\",\"Value\":2}"));
                Assert.True(eventually(() => IszlSyncSeed.Log(21) == null && IszlSyncSeed.Log(23) == null));
                Assert.NotNull(IszlSyncSeed.Log(22));

                Assert.Equal(HttpStatusCode.OK, post("tryHandleFilteredMessages", "{\"Attribute\":\"IntegrationMessageLogID\",\"Value\":\"" + IszlSyncSeed.Id(22) + "\"}"));
                Assert.True(eventually(() => IszlSyncSeed.Log(22).MessageState.Value == 2));
                Assert.Contains(400, IszlSyncSeed.Rows("ISZL.INTEGRATION_ERROR", new StepString("IntegrationMessageLog"), IszlSyncSeed.Id(22))
                    .Cast<INTEGRATION_ERROR>().Select(e => e.Code.Value));
            }
        }
        finally
        {
            host.StopAsync().Wait();
        }
    }

    private static bool Sleep()
    {
        Thread.Sleep(100);
        return true;
    }
}
