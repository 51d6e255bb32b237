using System;

namespace ISZL.Server
{
	/// <summary>
	/// One queue definition of the "AMPQ" setting, as RabbitMQHolder reads it: the queue, its
	/// broker (host or host:port) and account, the process that gets each message, the fetch mode ("consumer",
	/// "loop" or null for the holder's default) and the exchange that takes rejected messages
	/// (null: they are requeued).
	/// </summary>
	public sealed class QueueFactoryDef
	{
		public string queueName;
		public string hostName;
		public string userName;
		public string password;
		public string processName;
		public string mode;
		public string errorExchange;
	}
}
