// Stand-in for the platform (not in the repository): threading helpers. Locker: Wait(key) takes the key,
// waiting while another thread holds it; Set(key) gives it back. SafeLoopThread: a background thread that
// calls Loop until it returns false or Stop is called, sleeping the timeout Loop gives between calls, and
// writes an exception of Loop to the trace without ending.
using System;
using System.Collections.Generic;
using System.Threading;
using VCLib.Common;

namespace PriteTra.Threading
{
    public class Locker<T>
    {
        private readonly HashSet<T> held = new HashSet<T>();

        public void Wait(T key)
        {
            lock (held)
            {
                while (held.Contains(key))
                    Monitor.Wait(held);
                held.Add(key);
            }
        }

        public void Set(T key)
        {
            lock (held)
            {
                held.Remove(key);
                Monitor.PulseAll(held);
            }
        }
    }

    public abstract class SafeLoopThread
    {
        private readonly string name;
        private readonly ManualResetEvent stopped = new ManualResetEvent(false);
        private Thread thread;

        protected SafeLoopThread(string name)
        {
            this.name = name;
        }

        /// <summary>One round of work; false ends the thread, timeout is the pause before the next round.</summary>
        protected abstract bool Loop(out TimeSpan timeout);

        public void Start()
        {
            stopped.Reset();
            thread = new Thread(Run) { IsBackground = true, Name = name };
            thread.Start();
        }

        /// <summary>Between Start and Stop.</summary>
        protected bool Started => thread != null && !stopped.WaitOne(0);

        /// <summary>Stops the thread; false when it did not end within the timeout.</summary>
        protected bool TryStop(TimeSpan timeout)
        {
            stopped.Set();
            return thread == null || thread == Thread.CurrentThread || thread.Join(timeout);
        }

        public void Stop()
        {
            stopped.Set();
            if (thread != null && thread != Thread.CurrentThread)
                thread.Join(TimeSpan.FromSeconds(30));
        }

        private void Run()
        {
            while (!stopped.WaitOne(0))
            {
                TimeSpan timeout;
                try
                {
                    if (!Loop(out timeout))
                        return;
                }
                catch (Exception e)
                {
                    TraceWrapper.WriteLine(name + ": " + e);
                    timeout = TimeSpan.FromSeconds(1);
                }
                if (stopped.WaitOne(timeout))
                    return;
            }
        }
    }
}
