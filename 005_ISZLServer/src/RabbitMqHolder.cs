/*
 * Bridges the application and a RabbitMQ broker in both directions. For outgoing messages, a
 * background thread runs only when the Features parameter lists it. It periodically queries stored
 * RABBIT_SEND_OBJECT records in state 0 or 2, publishes each one and saves their new states
 * through one group process. For incoming messages, OnLoad parses the AMPQ app setting into one
 * QueueFactoryDef per queue, and OnStart turns each into a polling QueueFactory or a push-based
 * ConsumerQueueFactory that runs a named process per message and then acks or rejects it. Prepare
 * turns a received message into a saved RABBIT_RECEIVE_OBJECT.
 */
using System;
using RabbitMQ.Client;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using System.Configuration;
using System.Collections.Generic;
using PriteTra.Threading;
using ISZL.Entities;
using VCLib.Common;
using VCLib.Entities.Holders;
using System.Text;
using System.Linq;
using VCLib.Common.Logging;
using ICSharpCode.SharpZipLib.Zip;
using RabbitMQ.Client.Events;

namespace ISZL.Server
{
	public sealed class RabbitMQHolder : CachedDataHolder<String, QueueFactoryDef>
	{
		#region Constructor
		public RabbitMQHolder() : base()
		{
			Description = "Холдер взаимодействия с AMPQ Rabbit";
			// The static CurrentHolder is what the send thread reads its parameters from, so the
			// most recently constructed holder is the one used.
			CurrentHolder = this;
			innerHashtable = new Dictionary<string, QueueFactoryDef>();
		}
		#endregion

		#region SendRabbitSendObject
		/// <summary>
		/// Background sender: each pass publishes up to SentObjectsCount pending records, then
		/// sleeps for Configuration.RabbitSendObjectTimeSpan minutes.
		/// </summary>
		private class RabbitSendObjectThread : SafeLoopThread
		{
			public RabbitSendObjectThread() : base("RabbitSendObjectThread") { }

			protected override bool Loop(out TimeSpan timeout)
			{
				// State 0 is a record not yet sent and state 2 is one whose publish failed, so
				// failed records are picked up again on every pass until they reach state 1.
				Criteria cc = new Criteria(ConditionType.Or);
				cc.Add(new Criterion(RABBIT_SEND_OBJECT.sichState, new ConstOperand(0)));
				cc.Add(new Criterion(RABBIT_SEND_OBJECT.sichState, new ConstOperand(2)));
				// Defaults to 100 records per pass when the SentObjectsCount parameter is not set.
				int top = CurrentHolder.CI.GetParameterValueInt("SentObjectsCount", 100);
				RabbitMQHolder.SendRabbitSendObject(cc, top);
				timeout = TimeSpan.FromMinutes(Configuration.RabbitSendObjectTimeSpan);
				return true;
			}
		}

		/// <summary>
		/// Publishes one record over a connection and channel opened just for it. Publish failures
		/// are caught here and mark the record with state 2. Failures before publishing, such as an
		/// unknown encoding name or no configured connection factory, propagate to the caller.
		/// </summary>
		private static void rabbitSend(RABBIT_SEND_OBJECT rso)
		{
			Encoding encoding = Encoding.UTF8;
			if (!rso.ContentEncoding.IsNull)
			{
				// Encoding.GetEncoding throws for a name it does not know, which aborts this
				// record before anything is sent.
				encoding = Encoding.GetEncoding(rso.ContentEncoding.Value);
			}
			byte[] body = encoding.GetBytes(rso.Content.Value);

			var cnn_factory = Configuration.AMPQConnectionFactory;
			if (cnn_factory == null)
			{
				throw new Exception("RabbitSendObjectThread: не указан AMPQConnectionString");
			}
			using (var connection = cnn_factory.CreateConnection())
			{
				using (var channel = connection.CreateModel())
				{

					var properties = channel.CreateBasicProperties();
					// Seconds since the Unix epoch, truncated by the long cast; for example, 90.7
					// seconds becomes 90.
					properties.Timestamp = new AmqpTimestamp((long)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, 0))).TotalSeconds);
					// Persistent sets delivery mode 2, so the broker writes the message to disk in
					// durable queues.
					properties.Persistent = true;
					// Falls back to the record's primary key when no explicit message id is
					// stored.
					properties.MessageId = rso.MessageID.Value ?? rso.PrimaryKeyAsString;
					properties.AppId = "Cyrizo.ISZL";
					properties.ContentType = "Xml";
					properties.Headers = null;
					properties.Type = rso.Type.Value;
					// The user id header is set to the connection's own user name; the broker
					// checks this header against the authenticated user.
					properties.UserId = cnn_factory.UserName;
					if (!rso.CorrelationId.IsNull)
					{
						properties.CorrelationId = rso.CorrelationId.Value;
					}
					properties.ContentEncoding = encoding.WebName.ToString();

					try
					{
						// With a routing key, QueueName is treated as an exchange name. Without
						// one, the message goes to the default exchange with QueueName as the
						// routing key, which delivers it straight to the queue of that name.
						if (!String.IsNullOrEmpty(rso.RoutingKey.Value))
						{
							channel.BasicPublish(
								exchange: rso.QueueName.Value,
								routingKey: rso.RoutingKey.Value,
								mandatory: false,
								basicProperties: properties,
								body: body);
							rso.State.Value = 1;
							rso.SendDateTime.Value = LocalConfiguration.GetDateTime();
						}
						else
						{
							channel.BasicPublish(
							exchange: string.Empty,
							routingKey: rso.QueueName.Value,
							mandatory: false,
							basicProperties: properties,
							body: body);
							rso.State.Value = 1;
							rso.SendDateTime.Value = LocalConfiguration.GetDateTime();
						}
					}
					catch (Exception e)
					{
						TraceWrapper.WriteLine("RabbitSendObjectThread: " + e.ToString(), "RabbitMQHolder", LogLevel.Error);
						rso.State.Value = 2;
					}
				}
			}
		}

		/// <summary>
		/// Queries pending records ordered by SendOrder and limited to top, sends them one by one,
		/// and then persists all their updated states in a single group process. Security checks
		/// are bypassed for the whole call and restored in the finally block.
		/// </summary>
		public static void SendRabbitSendObject(Criteria cc, int top)
		{
			try
			{
				SecurityManager.BypassSecurity = true;

				Query query = new Query("ISZL.RABBIT_SEND_OBJECT");
				// A null criteria means no condition, so every record is selected regardless of
				// state.
				if (cc != null)
				{
					Criteria cr = new Criteria();
					cr.Add(cc);
					query.Condition = cr;
				}
				query.ReturnAttributes = new PathsCollection();
				query.ReturnAttributes.Add(new Path(RABBIT_SEND_OBJECT.siaContent));
				query.ReturnAttributes.Add(new Path(RABBIT_SEND_OBJECT.siaContentEncoding));
				query.ReturnAttributes.Add(new Path(RABBIT_SEND_OBJECT.siaMessageID));
				query.ReturnAttributes.Add(new Path(RABBIT_SEND_OBJECT.siaQueueName));
				query.ReturnAttributes.Add(new Path(RABBIT_SEND_OBJECT.siaType));
				query.ReturnAttributes.Add(new Path(RABBIT_SEND_OBJECT.sichState));
				query.ReturnAttributes.Add(new Path(RABBIT_SEND_OBJECT.siaUserID));
				query.ReturnAttributes.Add(new Path(RABBIT_SEND_OBJECT.siaQueueName));
				query.ReturnAttributes.Add(new Path(RABBIT_SEND_OBJECT.siaRoutingKey));
				query.ReturnAttributes.Add(new Path(RABBIT_SEND_OBJECT.siaCreateDateTime));
				query.ReturnAttributes.Add(new Path(RABBIT_SEND_OBJECT.siaCorrelationId));
				query.Top = top;
				query.AddLexemToOrderBy(RABBIT_SEND_OBJECT.siaSendOrder);
				QueryResult queryResult = query.Run();

				if (queryResult != null && queryResult.Count > 0)
				{
					List<Process> processes = new List<Process>();
					// For each record, the finally block queues an update even when rabbitSend
					// throws, so the failing record is saved too, with whatever state it had. The
					// break then leaves the remaining records for the next pass, which keeps the
					// SendOrder sequence.
					foreach (RABBIT_SEND_OBJECT rso in queryResult)
					{
						try
						{
							rabbitSend(rso);
						}
						catch (Exception e)
						{
							TraceWrapper.WriteLine("RabbitSendObjectThread: " + e.ToString(), "RabbitMQHolder", LogLevel.Error);
							break;
						}
						finally
						{
							processes.Add(PriteTra.Processes.LowLevel.KernelUpdateProcess.Create(rso));
						}
					}
					if (processes.Count > 0)
					{
						// State changes are written only here, after the loop, so records sent
						// before an unexpected error are still saved.
						PriteTra.Processes.GroupProcess.Create(processes).Run();
					}
				}
			}
			catch (Exception e)
			{
				TraceWrapper.WriteLine("RabbitSendObjectThread: " + e.ToString(), "RabbitMQHolder", LogLevel.Error);
			}
			finally
			{
				SecurityManager.BypassSecurity = false;
			}
		}
		#endregion SendRabbitSendObject

		#region CachedReestrHolder
		private void AddQueue(string queueName, string hostName, string userName, string password, string processName, string mode, string errorExchange)
		{
		}
		#endregion

		#region IDataHolder Members
		public static readonly ComponentKey Key = new ComponentKey("ISZL", "RabbitMQHolder");
		/// <summary>
		/// Declares a dependency on HolderSettingsHolder.
		/// </summary>
		public override IList<ComponentKey> GetReferences()
		{
			var references = base.GetReferences();
			references.Add(HolderSettingsHolder.Key);
			return references;
		}
		/// <summary>
		/// Registers the receive process name and "RabbitReceivePIOObject" as processes of this
		/// holder.
		/// </summary>
		public override List<ProcessKey> GetProcessKeys()
		{
			var processKeys = base.GetProcessKeys();
			processKeys.Add(new ProcessKey(RabbitReceiveObjectProcess));
			processKeys.Add(new ProcessKey("RabbitReceivePIOObject"));
			return processKeys;
		}

		/// <summary>
		/// Parses "key=value;key=value" text into a dictionary whose keys are trimmed and
		/// lower-cased and whose values are only trimmed. For example, " Queue = In ; User=u"
		/// yields queue→"In" and user→"u". A pair without "=" maps to an empty string, and a
		/// repeated key keeps its last value.
		/// </summary>
		private static Dictionary<string, string> GetSettings(string settings)
		{
			var result = new Dictionary<string, string>();
			string[] pairs = settings.Split(new String[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
			foreach (var pair in pairs)
			{
				var kv = pair.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
				result[kv[0].Trim().ToLower()] = kv.Length > 1 ? kv[1].Trim() : String.Empty;
			}
			return result;
		}

		/// <summary>
		/// Reads the AMPQ app setting, whose entries are separated by "|" and each parsed by
		/// GetSettings, and builds the queue table keyed by queue name.
		/// </summary>
		protected override void OnLoad(Dictionary<string, object> data)
		{
			base.OnLoad(data);

			string ampq = ConfigurationManager.AppSettings["AMPQ"];
			if (!String.IsNullOrEmpty(ampq))
			{
				var arr = ampq.Split(new String[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
				IDictionary<string, QueueFactoryDef> table = new Dictionary<string, QueueFactoryDef>(arr.Length);
				foreach (string str in arr)
				{
					var settings = GetSettings(str);
					// When no process is named, messages go to the "RabbitMQCommand" process.
					var proc = settings.ContainsKey("process") ? settings["process"] : "RabbitMQCommand";
					var errEx = settings.ContainsKey("errorexchange") ? settings["errorexchange"] : null;
					// The queue, server, user and password keys are required: a missing one throws
					// from the dictionary indexer, and a repeated queue name throws from
					// table.Add.
					var quName = settings["queue"];
					var mode = settings.ContainsKey("fetchmode") ? settings["fetchmode"] : null;

					table.Add(
						quName,
						new QueueFactoryDef()
						{
							queueName = quName,
							hostName = settings["server"],
							userName = settings["user"],
							password = settings["password"],
							processName = proc,
							mode = mode,
							errorExchange = errEx
						});
				}
				SetInnerHashtable(data, table);
			}
		}

		/// <summary>
		/// Drops the listener list and empties the queue table, so a later load starts from
		/// nothing.
		/// </summary>
		protected override void OnUnload()
		{
			base.OnUnload();
			factories = null;
			innerHashtable = new Dictionary<string, QueueFactoryDef>();
		}

		/// <summary>
		/// Reads the Features parameter, optionally starts the send thread, then creates and starts
		/// one listener per configured queue.
		/// </summary>
		protected override void OnStart(Dictionary<string, object> data)
		{
			base.OnStart(data);

			//Запуск потока отсылки MSG в Rabbit
			string features = CI.GetParameterValue("Features");
			bool sendObjectThread = false;
			if (features != null)
			{
				// Features must match exactly; for example, "SendObjectThread|ConsumerMode"
				// enables both the send thread and push consumers.
				foreach (string feature in features.Split('|'))
				{
					if (feature == "SendObjectThread")
					{
						sendObjectThread = true;
					}
					else if (feature == "ConsumerMode")
					{
						ConsumerMode = true;
					}
				}
			}
			// The send thread starts only when "SendObjectThread" is among the features.
			if (sendObjectThread)
			{
				RSOThread.Start();
			}

			// ConsumerMode must already be set at this point, because _CreateQueue reads it when
			// fetchmode is absent.
			factories = new List<IQueueFactory>(innerHashtable.Count);
			foreach (QueueFactoryDef queue in innerHashtable.Values)
			{
				try
				{
					var mesQueue = _CreateQueue(queue.queueName, queue.hostName, queue.userName, queue.password, queue.processName, queue.mode, queue.errorExchange);
					mesQueue.Start();
					factories.Add(mesQueue);
				}
				catch (Exception e)
				{
					// A queue that fails to create or start is logged and left out of factories,
					// so it is not stopped on OnStop either.
					TraceWrapper.WriteLine(String.Format("RabbitMQHolder [{0}]: Ошибка старта слушателя ({1}).", queue.queueName, e.ToString()));
				}
			}
		}

		/// <summary>
		/// Stops the send thread and then each listener, allowing each one 60 seconds, before the
		/// base stop.
		/// </summary>
		protected override void OnStop()
		{
			RSOThread.Stop();
			foreach (var queue in factories)
			{
				queue.Stop(TimeSpan.FromSeconds(60));
			}
			base.OnStop();
		}
		#endregion

		#region private
		private RabbitSendObjectThread RSOThread = new RabbitSendObjectThread();

		private bool ConsumerMode = false;
		private List<IQueueFactory> factories;

		/// <summary>
		/// Process name registered in GetProcessKeys and handled by Prepare.
		/// </summary>
		public const string RabbitReceiveObjectProcess = "RabbitReceiveObject";
		#endregion

		/// <summary>
		/// Common contract for the polling and push listeners, so OnStart and OnStop treat them
		/// alike.
		/// </summary>
		public interface IQueueFactory
		{
			string QueueName { get; }
			void Start();
			void Stop(TimeSpan timeout);
		}
		/// <summary>
		/// Polling listener: every Loop opens a connection, pulls messages with BasicGet until the
		/// queue is empty or a failure occurs, and then closes the connection. Automatic recovery
		/// is off because each pass reconnects anyway.
		/// </summary>
		private class QueueFactory : SafeLoopThread, IQueueFactory
		{
			public string QueueName { get; protected set; }
			protected string HostName;
			protected string UserName;
			protected string Password;
			protected string VirtualHost;
			protected string ProcessName;
			protected string ErrorExchange;
			protected ConnectionFactory ConnectionFactory;

			public QueueFactory(string hostName, string userName, string password, string virtualHost, string queueName, string processName, string errorExchange)
				: base("RabbitMQHolderThread")
			{
				HostName = hostName;
				UserName = userName;
				Password = password;
				VirtualHost = virtualHost;
				QueueName = queueName;
				ProcessName = processName;
				ErrorExchange = errorExchange;
				ConnectionFactory = new ConnectionFactory() { Endpoint = AmqpTcpEndpoint.Parse(hostName), UserName = userName, Password = password, AutomaticRecoveryEnabled = false };
			}

			/// <summary>
			/// The returned timeout is the pause before the next pass: 1 second normally, 60
			/// seconds after a connection error, or the process's loop_timeout after a message is
			/// requeued.
			/// </summary>
			protected override bool Loop(out TimeSpan timeout)
			{
				SecurityManager.BypassSecurity = true;
				try
				{
					timeout = TimeSpan.FromSeconds(1);
					using (var connection = ConnectionFactory.CreateConnection())
					{
						using (var channel = connection.CreateModel())
						{
							channel.ContinuationTimeout = TimeSpan.FromMinutes(30);
							while (Started)
							{
								// autoAck is false, so each message stays unacknowledged until it
								// is explicitly acked or rejected below.
								var e = channel.BasicGet(QueueName, false);
								if (e == null)
								{
									break;
								}
								try
								{
									var process = new Process(ProcessName, e);
									var processOutput = process.Run();
									// Only a boolean true stored under the process key counts as
									// success; a missing, false or non-boolean value leads to a
									// reject.
									var runResult = processOutput[process] is bool && (bool)processOutput[process];
									if (runResult)
									{
										try
										{
											channel.BasicAck(e.DeliveryTag, false);
										}
										catch (Exception ex)
										{
											TraceWrapper.WriteLine(String.Format("RabbitMQHolder [{0}]: BasicAckException ({1}).", QueueName, ex.ToString()));
											break;
										}
									}
									else
									{
										// A false return means the message went back to the queue.
										// Ending the pass here, instead of taking the next
										// message, avoids pulling the same message again at once;
										// the pass then waits for the process's loop_timeout if
										// one was given.
										if (!handleNackException(null, e, channel))
										{
											var timep = processOutput["loop_timeout"];
											if (timep is TimeSpan)
											{
												timeout = (TimeSpan)timep;
											}
											break;
										}
									}
								}
								catch (Exception ex)
								{
									// Any exception from the process ends the pass after the
									// reject, whatever the reject outcome was.
									handleNackException(ex, e, channel);
									break;
								}
							}
						}
					}
				}
				catch (Exception e)
				{
					TraceWrapper.WriteLine(String.Format("RabbitMQHolder [{0}]: Connection error ({1}).", QueueName, e));
					timeout = TimeSpan.FromSeconds(60);
				}
				finally
				{
					SecurityManager.BypassSecurity = false;
				}
				return true;
			}

			/// <summary>
			/// Rejects the message after optionally copying it to ErrorExchange, logs everything
			/// collected, and returns true only when the message was not requeued.
			/// </summary>
			private bool handleNackException(Exception ex, BasicGetResult e, IModel channel)
			{
				var builder = new StringBuilder();
				builder.AppendLine(String.Format("RabbitMQHolder: Message Nack. Queue=[{0}]. MessageType=[{1}].", QueueName, e.BasicProperties.Type));
				if (ex != null)
				{
					builder.AppendLine(String.Format("ProcessException: ({0}).", ex.ToString()));
				}
				// An empty or null error exchange means reject with requeue; otherwise the message
				// is copied to the error exchange and rejected without requeue; when that
				// publish fails it is rejected with requeue.
				var requeue = String.IsNullOrEmpty(ErrorExchange);
				if (!requeue)
				{
					builder.AppendLine(String.Format("BasicPublish MessageType [{0}] on Exchange [{1}]", e.BasicProperties.Type, ErrorExchange));
					try
					{
						e.BasicProperties.UserId = UserName;
						// The routing key on the error exchange is the message type, or an empty
						// string when there is none.
						channel.BasicPublish(ErrorExchange, e.BasicProperties.Type ?? String.Empty, e.BasicProperties, e.Body);
					}
					catch (Exception basicPublishEx)
					{
						builder.AppendLine(String.Format("BasicPublishException MessageType [{0}], on Exchange [{1}]: ({2})", e.BasicProperties.Type, ErrorExchange, basicPublishEx.ToString()));
						requeue = true;
					}
				}
				try
				{
					channel.BasicReject(e.DeliveryTag, requeue);
				}
				catch (Exception basicRejectEx)
				{
					builder.AppendLine(String.Format("BasicNackException on Queue [{0}]: ({1})", QueueName, basicRejectEx.ToString()));
				}
				TraceWrapper.WriteLine(builder.ToString());
				return !requeue;
			}

			/// <summary>
			/// TryStop's result only decides whether the timeout is logged; it does not throw.
			/// </summary>
			public virtual void Stop(TimeSpan ts)
			{
				if (!TryStop(ts))
				{
					TraceWrapper.WriteLine("RabbitMQHolder: OnStop. MessageReceiveThread exit timeout.");
				}
			}

			void IQueueFactory.Start()
			{
				Start();
			}
		}

		/// <summary>
		/// Chooses the listener type. When fetchmode is absent, the ConsumerMode feature decides
		/// between push and polling. Otherwise "consumer" gives push and "loop" gives polling,
		/// compared case-sensitively because only the keys were lower-cased. Any other value
		/// throws, which OnStart logs for that queue.
		/// </summary>
		private IQueueFactory _CreateQueue(string queueName, string hostName, string userName, string password, string processName, string mode, string errorExchange)
		{
			IQueueFactory result;
			if (mode == null)
			{
				if (ConsumerMode)
				{
					result = new ConsumerQueueFactory(
						hostName: hostName,
						userName: userName,
						password: password,
						virtualHost: null,
						queueName: queueName,
						processName: processName,
						errorExchange: errorExchange);
				}
				else
				{
					result = new QueueFactory(
						hostName: hostName,
						userName: userName,
						password: password,
						virtualHost: null,
						queueName: queueName,
						processName: processName,
						errorExchange: errorExchange);
				}
			}
			else
			{
				if (mode == "consumer")
				{
					result = new ConsumerQueueFactory(
						hostName: hostName,
						userName: userName,
						password: password,
						virtualHost: null,
						queueName: queueName,
						processName: processName,
						errorExchange: errorExchange);
				}
				else if (mode == "loop")
				{
					result = new QueueFactory(
						hostName: hostName,
						userName: userName,
						password: password,
						virtualHost: null,
						queueName: queueName,
						processName: processName,
						errorExchange: errorExchange);
				}
				else
				{
					throw new Exception(String.Format("Значение параметра FetchMode={0} указанно не верно, возможные значения rpc|consumer|loop.", mode));
				}
			}
			return result;
		}

		/// <summary>
		/// Handles only the RabbitReceiveObject process and leaves all others untouched. The
		/// process object must be the BasicGetResult built by either listener. The message
		/// properties are copied into a new RABBIT_RECEIVE_OBJECT, the body is decoded, the object
		/// is saved, and it is stored as this process's output.
		/// </summary>
		public override void Prepare(Process process, ProcessOutput processOutput)
		{
			if (process.Name == RabbitReceiveObjectProcess)
			{
				BasicGetResult e = (BasicGetResult)process.Object;

				RABBIT_RECEIVE_OBJECT rro = (RABBIT_RECEIVE_OBJECT)BaseObject.GetInstance("ISZL.RABBIT_RECEIVE_OBJECT", true);
				rro.AppId.Value = e.BasicProperties.AppId;
				rro.ClusterId.Value = e.BasicProperties.ClusterId;
				rro.ContentType.Value = e.BasicProperties.ContentType;
				rro.CorrelationId.Value = e.BasicProperties.CorrelationId;
				rro.DeliveryMode.Value = e.BasicProperties.DeliveryMode;
				rro.Expiration.Value = e.BasicProperties.Expiration;
				rro.Priority.Value = e.BasicProperties.Priority;
				rro.ReplyTo.Value = e.BasicProperties.ReplyTo;
				rro.Exchange.Value = e.Exchange;
				rro.RoutingKey.Value = e.RoutingKey;
				rro.DeliveryTag.Value = (long)e.DeliveryTag;
				rro.MessageCount.Value = (int)e.MessageCount;
				rro.Redelivered.Value = e.Redelivered;
				rro.Condition.Value = "";
				rro.Headers.Value = null;
				// An empty or missing type is stored as "Empty type".
				rro.Type.Value = String.IsNullOrEmpty(e.BasicProperties.Type) ? "Empty type" : e.BasicProperties.Type;
				rro.MessageID.Value = e.BasicProperties.MessageId;
				rro.UserID.Value = e.BasicProperties.UserId;
				rro.ReceiveDateTime.Value = LocalConfiguration.GetDateTime();
				rro.ServerName.Value = "";
				rro.ContentEncoding.Value = e.BasicProperties.ContentEncoding;
				Encoding encoding = Encoding.UTF8;
				// The body is decoded with the message's declared encoding, or with UTF-8 when
				// none is given; an unknown encoding name throws here.
				if (!rro.ContentEncoding.IsEmpty)
				{
					encoding = Encoding.GetEncoding(e.BasicProperties.ContentEncoding);
				}

				rro.Reply.Value = encoding.GetString(e.Body.ToArray());
				// Stored, so that the log's InputMessage finds it (also when the packet is handled again).
				rro.Save();

				processOutput[process] = rro;
			}
		}

		public static RabbitMQHolder CurrentHolder;

		/// <summary>
		/// Push listener: Start opens a connection and channel and registers this object with
		/// BasicConsume, after which the client library calls HandleBasicDeliver for each message.
		/// Results are acked or rejected in the same way as in the polling listener.
		/// </summary>
		private class ConsumerQueueFactory : IBasicConsumer, IQueueFactory
		{
			public string QueueName { get; protected set; }
			protected string HostName;
			protected string UserName;
			protected string Password;
			protected string VirtualHost;
			protected string ProcessName;
			protected string ErrorExchange;
			protected string ConsumerTag;
			protected bool IsRunning;
			protected ShutdownEventArgs ShutdownReason;
			public IModel Model { get; protected set; }

			protected readonly object m_eventLock = new object();
			public EventHandler<ConsumerEventArgs> m_consumerCancelled;
			/// <summary>
			/// Handlers are added and removed under m_eventLock, and OnCancel reads the delegate
			/// under the same lock.
			/// </summary>
			public event EventHandler<ConsumerEventArgs> ConsumerCancelled
			{
				add
				{
					lock (m_eventLock)
					{
						m_consumerCancelled += value;
					}
				}
				remove
				{
					lock (m_eventLock)
					{
						m_consumerCancelled -= value;
					}
				}
			}

			public ConsumerQueueFactory(string hostName, string userName, string password, string virtualHost, string queueName, string processName, string errorExchange)
			{
				HostName = hostName;
				UserName = userName;
				Password = password;
				VirtualHost = virtualHost;
				QueueName = queueName;
				ProcessName = processName;
				ErrorExchange = errorExchange;
			}

			public void Start()
			{
				var factory = new ConnectionFactory() { Endpoint = AmqpTcpEndpoint.Parse(HostName), UserName = UserName, Password = Password };
				var conn = factory.CreateConnection();
				var channel = conn.CreateModel();
				Model = channel;
				// autoAck is false, so every delivery must be acked or rejected in
				// HandleBasicDeliver.
				channel.BasicConsume(QueueName, false, this);
			}

			public void Stop(TimeSpan timeout)
			{
				((IDisposable)Model).Dispose();
			}


			public virtual void HandleBasicCancel(string consumerTag)
			{
				OnCancel();
			}

			public virtual void HandleBasicCancelOk(string consumerTag)
			{
				OnCancel();
			}

			public virtual void HandleBasicConsumeOk(string consumerTag)
			{
				ConsumerTag = consumerTag;
				IsRunning = true;
				TraceWrapper.WriteLine(String.Format("RabbitMQHolder [{0}]: BasicConsumeOk ({1}).", QueueName, consumerTag));
			}

			/// <summary>
			/// Wraps the delivery in a BasicGetResult, with a message count of 1, so that the
			/// process and Prepare receive the same object type as in the polling listener. Every
			/// exception is logged and none is rethrown to the client library.
			/// </summary>
			public virtual void HandleBasicDeliver(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string routingKey, IBasicProperties properties, System.ReadOnlyMemory<byte> body)
			{
				SecurityManager.BypassSecurity = true;
				try 
				{
					var channel = Model;
					var message = new BasicGetResult(deliveryTag, redelivered, exchange, routingKey, 1, properties, body);
					try
					{
						var process = new Process(ProcessName, message);
						var processOutput = process.Run();
						var runResult = processOutput[process] is bool && (bool)processOutput[process];
						try
						{
							if (runResult)
							{
								channel.BasicAck(message.DeliveryTag, false);
							}
							else
							{
								handleNackException(null, message, channel);
							}
						}
						catch (Exception ex)
						{
							// An exception thrown by an ack or reject is only logged, labelled by
							// which of the two was attempted.
							if (runResult)
							{
								TraceWrapper.WriteLine(String.Format("RabbitMQHolder [{0}]: BasicAckException ({1}).", QueueName, ex.ToString()));
							}
							else
							{
								TraceWrapper.WriteLine(String.Format("RabbitMQHolder [{0}]: BasicNackException ({1}).", QueueName, ex.ToString()));
							}
						}
					}
					catch (Exception e)
					{
						handleNackException(e, message, channel);
					}
				}
				catch (Exception ex)
				{
					TraceWrapper.WriteLine(String.Format("RabbitMQHolder [{0}]: HandleBasicDeliver ({1}).", QueueName, ex));
				}
				finally
				{
					SecurityManager.BypassSecurity = false;
				}
			}

			/// <summary>
			/// Records why the channel closed and notifies the cancellation handlers.
			/// </summary>
			public virtual void HandleModelShutdown(object model, ShutdownEventArgs reason)
			{
				ShutdownReason = reason;
				OnCancel();
				TraceWrapper.WriteLine(String.Format("RabbitMQHolder [{0}]: ModelShutdown ({1}).", QueueName, (reason)));
			}

			/// <summary>
			/// Marks the consumer as stopped, then copies the handler under the lock and invokes
			/// each subscriber outside it with the current consumer tag.
			/// </summary>
			protected virtual void OnCancel()
			{
				IsRunning = false;

				EventHandler<ConsumerEventArgs> handler;
				lock (m_eventLock)
				{
					handler = m_consumerCancelled;
				}
				if (handler != null)
				{
					Delegate[] handlers = handler.GetInvocationList();
					for (int i = 0; i < handlers.Length; i++)
					{
						((EventHandler<ConsumerEventArgs>)handlers[i])(this, new ConsumerEventArgs(new string[] { ConsumerTag }));
					}
				}
			}

			/// <summary>
			/// Same reject logic as the polling listener, without a return value, because a push
			/// consumer has no pass to end.
			/// </summary>
			private void handleNackException(Exception ex, BasicGetResult e, IModel channel)
			{
				var builder = new StringBuilder();
				builder.AppendLine(String.Format("RabbitMQHolder: Message Nack. Queue=[{0}]. MessageType=[{1}].", QueueName, e.BasicProperties.Type));
				if (ex != null)
				{
					builder.AppendLine(String.Format("ProcessException: ({0}).", ex.ToString()));
				}
				var requeue = String.IsNullOrEmpty(ErrorExchange);
				if (!requeue)
				{
					builder.AppendLine(String.Format("BasicPublish MessageType [{0}] on Exchange [{1}]", e.BasicProperties.Type, ErrorExchange));
					try
					{
						e.BasicProperties.UserId = UserName;
						channel.BasicPublish(ErrorExchange, e.BasicProperties.Type ?? String.Empty, e.BasicProperties, e.Body);
					}
					catch (Exception basicPublishEx)
					{
						builder.AppendLine(String.Format("BasicPublishException MessageType [{0}], on Exchange [{1}]: ({2})", e.BasicProperties.Type, ErrorExchange, basicPublishEx.ToString()));
						requeue = true;
					}
				}
				try
				{
					channel.BasicReject(e.DeliveryTag, requeue);
				}
				catch (Exception basicRejectEx)
				{
					builder.AppendLine(String.Format("BasicNackException on Queue [{0}]: ({1})", QueueName, basicRejectEx.ToString()));
				}
				TraceWrapper.WriteLine(builder.ToString());
			}
		}
	}
}
