using System;
using System.Linq;
using System.Text;
using System.Threading;
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.Expression;
using RabbitMQ.Client;
using Xunit;

// The ISZL server's packet exchange through the test run's broker (TestBroker): RabbitMQHolder sends the stored
// RABBIT_SEND_OBJECT records and takes the MOs' packets from its queue to RabbitReceivePacketHolder, which answers them on
// the queue of the sender's synchronisation server (the seeded "mo-queue" of AppID MO-APP).
[Collection("Zendezo")]
public class IszlRabbitTests
{
    // The first message on the queue with the message id (others are taken off and left aside), null after 20 s.
    public static BasicGetResult Take(IModel channel, string queue, string messageId)
    {
        for (int i = 0; i < 200; i++, Thread.Sleep(100))
            for (BasicGetResult got; (got = channel.BasicGet(queue, true)) != null;)
                if (got.BasicProperties.MessageId == messageId)
                    return got;
        return null;
    }

    private static RABBIT_SEND_OBJECT Record(string queue, string routingKey, string encoding)
    {
        var record = (RABBIT_SEND_OBJECT)BaseObject.GetInstance("ISZL.RABBIT_SEND_OBJECT", true);
        record.QueueName.Value = queue;
        record.RoutingKey.Value = routingKey;
        record.ContentEncoding.Value = encoding;
        record.MessageID.Value = Guid.NewGuid().ToString();
        record.Type.Value = "ANSWER";
        record.Content.Value = "<ANSWER>Ответ</ANSWER>";
        record.Save();
        return record;
    }

    private static int State(RABBIT_SEND_OBJECT record) => ((RABBIT_SEND_OBJECT)BaseObject.GetInstance("ISZL.RABBIT_SEND_OBJECT", record.PrimaryKey)).State.Value;

    // An MO's system publishes a packet to the server's queue "iszl".
    private static string Publish(IModel channel, string type, string body, string encoding = "utf-8")
    {
        var properties = channel.CreateBasicProperties();
        properties.AppId = "MO-APP";
        properties.Type = type;
        properties.MessageId = Guid.NewGuid().ToString();
        properties.ContentEncoding = encoding;
        channel.BasicPublish("", "iszl", properties, Encoding.UTF8.GetBytes(body));
        return properties.MessageId;
    }

    private static string Packet(string number, string reason = "<REASON>1</REASON>") =>
        "<CANCEL_HOSPITALISATION_REFERRAL><ORG>460001</ORG><REFERRAL_NUMBER>" + number + "</REFERRAL_NUMBER><DATE_CANCEL>2026-02-03</DATE_CANCEL>"
        + reason + "<CANCEL_SOURCE>3</CANCEL_SOURCE></CANCEL_HOSPITALISATION_REFERRAL>";

    [Fact]
    public void Saved_records_are_published_with_their_properties_and_sent_once_the_broker_is_up()
    {
        using (TestBroker.Use())
        using (var connection = TestBroker.Connect())
        using (var channel = connection.CreateModel())
        {
            channel.QueueBind("mo-queue", "amq.direct", "mo-queue");
            TestBroker.SendTo("amqp://iszl:iszl@127.0.0.1:" + TestBroker.FreePort() + "/");
            IszlServerSetup.Start("admin");
            var plain = Record("mo-queue", null, "utf-16");
            var routed = Record("amq.direct", "mo-queue", null);

            // The broker down: the records stay to be sent.
            Thread.Sleep(3000);
            Assert.Equal(new[] { 0, 0 }, new[] { State(plain), State(routed) });

            TestBroker.SendTo(TestBroker.Url);
            var message = Take(channel, "mo-queue", plain.MessageID.Value);
            Assert.Equal(new object[] { "ANSWER", "utf-16" }, new object[] { message.BasicProperties.Type, message.BasicProperties.ContentEncoding });
            Assert.Equal("<ANSWER>Ответ</ANSWER>", Encoding.Unicode.GetString(message.Body.ToArray()));
            message = Take(channel, "mo-queue", routed.MessageID.Value);
            Assert.Equal(new object[] { "ANSWER", "utf-8" }, new object[] { message.BasicProperties.Type, message.BasicProperties.ContentEncoding });
            Assert.Equal("<ANSWER>Ответ</ANSWER>", Encoding.UTF8.GetString(message.Body.ToArray()));
            Assert.Equal(new[] { 1, 1 }, new[] { State(plain), State(routed) });
        }
    }

    [Fact]
    public void A_packet_from_an_MO_is_stored_checked_loaded_and_answered_on_its_senders_queue()
    {
        using (TestBroker.Use())
        using (var connection = TestBroker.Connect())
        using (var channel = connection.CreateModel())
        {
            IszlServerSetup.Start("admin");
            var id = Publish(channel, "CANCEL_HOSPITALISATION_REFERRAL", Packet("46-1"));

            var answer = Take(channel, "mo-queue", id);
            Assert.Contains("<ANSWER>OK</ANSWER>", Encoding.UTF8.GetString(answer.Body.ToArray()));
            var received = (RABBIT_RECEIVE_OBJECT)new Query("ISZL.RABBIT_RECEIVE_OBJECT", new Criterion(RABBIT_RECEIVE_OBJECT.siaMessageID, new ConstOperand(id))).Run().Cast<BaseObject>().Single();
            Assert.Equal("CANCEL_HOSPITALISATION_REFERRAL", received.Type.Value);
            var cancel = HOSPITALIZATION_REFERRAL.GetInstance(new Guid("5b000000-0000-0000-0000-000000000021")).CancelHospitalizationReferral;
            Assert.Equal(new object[] { "46-1", 1, 3, new DateTime(2026, 2, 3) }, new object[] { cancel.REFERRAL_NUMBER.Value, cancel.REASON.Value, cancel.CANCEL_SOURCE.Value, cancel.DATE_CANCEL.Value });
        }
    }

    [Fact]
    public void Unknown_and_invalid_packets_are_answered_with_their_errors_and_a_failed_message_goes_to_the_error_exchange()
    {
        using (TestBroker.Use())
        using (var connection = TestBroker.Connect())
        using (var channel = connection.CreateModel())
        {
            IszlServerSetup.Start("admin");
            var unknown = Publish(channel, "NO_SUCH_PACKET", "<PACKET/>");
            var invalid = Publish(channel, "CANCEL_HOSPITALISATION_REFERRAL", Packet("46-1", "<REASON>one</REASON>"));
            var failed = Publish(channel, "CANCEL_HOSPITALISATION_REFERRAL", Packet("46-1"), "no-such-encoding");

            Assert.Contains("<OSHIB>400</OSHIB>", Encoding.UTF8.GetString(Take(channel, "mo-queue", unknown).Body.ToArray()));
            Assert.Contains("<OSHIB>902</OSHIB>", Encoding.UTF8.GetString(Take(channel, "mo-queue", invalid).Body.ToArray()));
            Assert.Equal(Packet("46-1"), Encoding.UTF8.GetString(Take(channel, "iszl-errors", failed).Body.ToArray()));
            Assert.Null(HOSPITALIZATION_REFERRAL.GetInstance(new Guid("5b000000-0000-0000-0000-000000000021")).CancelHospitalizationReferral);
        }
    }
}
