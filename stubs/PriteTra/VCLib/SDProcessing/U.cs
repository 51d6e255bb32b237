// Stand-in for the platform (not in the repository): date helpers of the structured-data processing.
using System;

namespace VCLib.SDProcessing
{
    public enum DatePartEnum { Year, Month, Day, Hour, Minute, Second, d = Day }

    public static class U
    {
        /// <summary>Guid.TryParse that takes null (false).</summary>
        public static bool GuidTryParse(string text, out Guid value)
        {
            return Guid.TryParse(text, out value);
        }

        /// <summary>Whole date parts from one moment to another (negative when the second is earlier).</summary>
        public static long GetDateTimeDiff(DatePartEnum part, DateTime from, DateTime to)
        {
            switch (part)
            {
                case DatePartEnum.Year: return to.Year - from.Year;
                case DatePartEnum.Month: return (to.Year - from.Year) * 12 + to.Month - from.Month;
                case DatePartEnum.Day: return (long)(to - from).TotalDays;
                case DatePartEnum.Hour: return (long)(to - from).TotalHours;
                case DatePartEnum.Minute: return (long)(to - from).TotalMinutes;
                default: return (long)(to - from).TotalSeconds;
            }
        }
    }
}
