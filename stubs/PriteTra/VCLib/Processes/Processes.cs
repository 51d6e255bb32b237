// Stand-in for the platform (not in the repository): processes of the base schema.
using System;
using PriteTra.Data;
using VCLib.Common;

namespace VCLib.Processes
{
    /// <summary>Reads a server setting; on the server a handler of "ServerConfigurationProcess" answers.</summary>
    public static class ServerConfigurationProcess
    {
        public const string Name = "ServerConfigurationProcess";

        public static object Run(string key)
        {
            var process = new Process(Name, key);
            return process.Run()[process];
        }
    }

    /// <summary>The next number of a sequence named by an entity and an attribute, above every stored value.</summary>
    public static class CommonGenerateNumberProcess
    {
        public static int Run(string entity, string attribute)
        {
            return checked((int)DataStore.NextNumber(entity, attribute));
        }
    }
}

namespace VCLib.Processes
{
    /// <summary>
    /// Runs a process under a named lock: while one run holds the key, another with the same key fails with
    /// the given message. The output for the starter is the target's output for the target.
    /// </summary>
    public class ProcessLockerStarterProcess : Process
    {
        private static readonly System.Collections.Generic.HashSet<string> held = new System.Collections.Generic.HashSet<string>();

        private ProcessLockerStarterProcess(Process target, string lockKey, string message, TimeSpan period)
            : base("ProcessLockerStarterProcess", target)
        {
            LockKey = lockKey;
            Message = message;
            Period = period;
        }

        public string LockKey { get; }
        public string Message { get; }
        public TimeSpan Period { get; }

        public static Process Create(Process target, object lockKey, string message, TimeSpan period)
        {
            return new ProcessLockerStarterProcess(target, target.Name + ":" + lockKey, message, period);
        }

        protected override bool RunBuiltIn(ProcessOutput output)
        {
            lock (held)
                if (!held.Add(LockKey))
                    throw new VCLib.Exceptions.ClientInformationException(Message);
            try
            {
                var target = (Process)Object;
                output[this] = target.Run()[target];
            }
            finally
            {
                lock (held)
                    held.Remove(LockKey);
            }
            return true;
        }
    }
}
