using System;
using System.Globalization;

using Ditty.Common;

namespace Ditty.Utils.UserFriendlyConverters
{
    /// <summary>
    /// Short forms of counts and times for the user to read ("1.2K", "5 minutes ago").
    /// </summary>
    public static class UserFriendlyConverter
    {
        static readonly string[] MonthStringIds =
        {
            "month_january", "month_february", "month_march", "month_april", "month_may", "month_june",
            "month_july", "month_august", "month_september", "month_october", "month_november", "month_december"
        };

        /// <summary>
        /// The count as shown in the app: 999, 1.2K, 12K, 3.4M.
        /// </summary>
        public static string Number(int number)
        {
            if (Math.Abs(number) < 1000)
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            if (Math.Abs(number) < 1000000)
            {
                return Shorten(number / 1000.0) + "K";
            }
            return Shorten(number / 1000000.0) + "M";
        }

        /// <summary>
        /// How long ago the time was: a moment, minutes, hours, days or weeks ago, and past four weeks the date.
        /// </summary>
        public static string Time(DateTime dateTime)
        {
            var elapsed = DateTime.UtcNow - dateTime.ToUniversalTime();

            if (elapsed.TotalMinutes < 1)
            {
                return GetString("moment_ago");
            }
            if (elapsed.TotalHours < 1)
            {
                return Ago((int)elapsed.TotalMinutes, "minute_ago", "minutes_ago");
            }
            if (elapsed.TotalDays < 1)
            {
                return Ago((int)elapsed.TotalHours, "hour_ago", "hours_ago");
            }
            if (elapsed.TotalDays < 7)
            {
                return Ago((int)elapsed.TotalDays, "day_ago", "days_ago");
            }
            if (elapsed.TotalDays < 28)
            {
                return Ago((int)(elapsed.TotalDays / 7), "week_ago", "weeks_ago");
            }

            var localTime = dateTime.ToLocalTime();
            var date = GetString(MonthStringIds[localTime.Month - 1]) + " " + localTime.Day.ToString(CultureInfo.InvariantCulture);
            if (localTime.Year != DateTime.Now.Year)
            {
                date += ", " + localTime.Year.ToString(CultureInfo.InvariantCulture);
            }
            return date;
        }

        // One decimal below 10 (1.2K), none above (12K).
        static string Shorten(double value)
        {
            var rounded = Math.Abs(value) < 10 ? Math.Floor(value * 10) / 10 : Math.Floor(value);
            return rounded.ToString("0.#", CultureInfo.InvariantCulture);
        }

        static string Ago(int count, string singularId, string pluralId)
        {
            return count.ToString(CultureInfo.InvariantCulture) + " " + GetString(count == 1 ? singularId : pluralId);
        }

        static string GetString(string id)
        {
            return Locator.StringService.GetString(id);
        }
    }
}
