using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Xml;
using PriteTra.Common;
using RabbitMQ.Client;

// The ISZL server's packets go through RabbitMQ: a private node (Debian's rabbitmq-server, started by the server program's
// rabbitmq/start with its definitions) is started for the test run in a temporary folder, on 127.0.0.1 at free ports
// (AMQP, distribution, epmd), and stopped and removed as soon as this test process is gone. It boots while the first tests run.
static class TestBroker
{
	static int port;

	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void Start()
	{
		int pid = Process.GetCurrentProcess().Id;
		string dir = Path.Combine(Path.GetTempPath(), "iszl-rabbitmq-" + pid);
		string start = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rabbitmq", "start");
		int epmd = FreePort();
		port = FreePort();
		// The watcher stops the node (its pid file) and its epmd when this test process ends.
		Process.Start(new ProcessStartInfo("sh", string.Format("-c \"sh {0} {1} {2} {3} {4} >/dev/null 2>&1 & while kill -0 {5} 2>/dev/null; do sleep 1; done; "
			+ "kill $(cat {1}/pid) 2>/dev/null; while kill -0 $! 2>/dev/null; do sleep 0.2; done; epmd -port {4} -kill >/dev/null 2>&1; rm -rf {1}\"",
			start, dir, port, FreePort(), epmd, pid)) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
	}

	public static string Url => "amqp://iszl:iszl@127.0.0.1:" + port + "/";

	public static IConnection Connect() => new ConnectionFactory { Uri = new Uri(Url) }.CreateConnection();

	// Gives the ISZL server the broker as the server program's App.config does (the AMPQ queue and the ISZL.Server
	// section's AMPQConnectionString) with its queues emptied, the send thread's interval shortened to 1.2 s; disposing takes it away and stops the
	// starter that used it.
	public static IDisposable Use()
	{
		for (int i = 0; ; i++)
		{
			try
			{
				using (var connection = Connect())
				using (var channel = connection.CreateModel())
				{
					// The queues start empty (the messages of earlier tests go).
					foreach (var queue in new[] { "iszl", "mo-queue", "iszl-errors" })
						channel.QueuePurge(queue);
					break;
				}
			}
			catch (Exception) when (i < 300)
			{
				Thread.Sleep(200);
			}
		}
		AppSettings().Remove("AMPQ");
		AppSettings().Add("AMPQ", "queue=iszl;server=127.0.0.1:" + port + ";user=iszl;password=iszl;process=RabbitReceivePacketProcess;errorexchange=iszl-errors");
		SendTo(Url, "0.02");
		return new Used();
	}

	// The ISZL.Server section with the broker's address (one where none listens: the broker down) and the send interval.
	public static void SendTo(string url, string minutes = "0.02")
	{
		var section = new XmlDocument();
		section.LoadXml("<ISZL.Server AMPQConnectionString=\"" + url + "\" RabbitSendObjectTimeSpan=\"" + minutes + "\" />");
		new ISZL.Server.Configuration().Create(null, null, section.DocumentElement);
	}

	public static int FreePort()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int free = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return free;
	}

	// Mono's ConfigurationManager hands out copies of the appSettings: the settings of its loaded configuration are changed.
	static KeyValueConfigurationCollection AppSettings()
	{
		var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		return ((System.Configuration.Configuration)system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system)).AppSettings.Settings;
	}

	sealed class Used : IDisposable
	{
		public void Dispose()
		{
			Starter.CurrentStarter?.Stop();
			AppSettings().Remove("AMPQ");
			SendTo(Url, "1");
		}
	}
}
