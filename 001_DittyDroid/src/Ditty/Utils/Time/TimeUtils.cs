using System;

namespace Ditty.Utils.Time
{
    public static class TimeUtils
    {
        /// <summary>
        /// The current time in UTC, the same on every device whatever its time zone or culture.
        /// </summary>
        public static DateTime GetUTCNowInvariant()
        {
            return DateTime.UtcNow;
        }
    }
}
