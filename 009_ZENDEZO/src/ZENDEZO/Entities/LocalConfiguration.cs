/*
 * Supplies the current date and user. On the server it uses the local clock; on a client it
 * fetches the server time and then advances that value by the elapsed tick count under a lock.
 */
using System;
using PriteTra.Common;
using VCLib.Processes;
using PriteTra.Common.Holders;

namespace ZENDEZO.Entities
{
    public static class LocalConfiguration
    {
        public static DateTime GetDateTime()
        {
            if (Starter.CurrentStarter.IsServerSide)
            {
                return DateTime.Now;
            }
            else
            {
                lock (lockObj)
                {
                    var tick = (uint)Environment.TickCount;

                    // Refetches on first use, when the unsigned tick count has wrapped below the
                    // stored one, or when adding the elapsed time (milliseconds times 10000 ticks)
                    // would land on another day of the month. Example: _tick 1000 and tick 6000
                    // add 5000 ms.
                    if (_tick == 0 || _tick > tick || _date.Day != new DateTime(_date.Ticks + (tick - _tick) * 10000).Day)
                    {
                        _date = (DateTime)ServerConfigurationProcess.Run("GetDateTime");
                    }
                    else
                    {
                        _date = _date.AddMilliseconds(tick - _tick);
                    }

                    _tick = tick;

                    return _date;
                }
            }
        }

        public static USERS CurrentUser => (USERS)ParametersHolder.CurrentHolder.GetCurrentUser();

        private static object obj = new object();
        private static object lockObj = new object();

        private static DateTime _date;
        private static long _tick;
    }
}
