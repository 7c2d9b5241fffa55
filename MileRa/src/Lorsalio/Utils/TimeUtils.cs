using System;
using Lorsalio.Localisation;
using MileRa;

namespace Lorsalio.Utils
{
    /// <summary>
    /// These types represent the relationship between our time across our servers and data.
    /// Using the core DateTime object alone can be dangerous due to timezone differences.
    /// </summary>
    public static class TimeUtils
    {
        public const int MsPerSecond = 1000;
        public const int SecondsPerMinute = 60;
        public const int MinutesPerHour = 60;
        public const int HoursPerDay = 24;

        /// <summary>
        /// Days are taken as exactly 24 hours: 3600 seconds per hour, 86400 per day.
        /// </summary>
        public const int SecondsPerHour = SecondsPerMinute * MinutesPerHour;
        public const int SecondsPerDay = SecondsPerHour * HoursPerDay;

        public const int MsPerHour = MsPerSecond * SecondsPerHour;

        public static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        // - Get UTC (standardised to server time) times from millisecond times -

        public static DateTime FromUnixTime(this long unixTime)
        {
            // Input is milliseconds since the epoch, not seconds, so 1000 maps to 00:00:01 UTC.
            // Results outside DateTime's range throw.
            return Epoch.AddMilliseconds(unixTime);
        }

        public static DateTime FromUnixTime(this ulong unixTime)
        {
            // The ulong is converted to double, so values above 2^53 can lose whole milliseconds.
            return Epoch.AddMilliseconds(unixTime);
        }

        // - Create server time millisecond times from UTC -

        public static long ToUnixTime(this DateTime date)
        {
            // Subtraction ignores DateTimeKind, so the argument must already be UTC. A Local time
            // comes out shifted by its offset.
            return System.Convert.ToInt64((date - Epoch).TotalMilliseconds);
        }

        // - IN RANGE TESTING -

        /// <summary>
        /// Take our start and end times, which are received as milliseconds, and determine if those times are within the current time range.
        /// </summary>
        public static bool IsActiveOnServer(long unixStartTime, long unixEndTime)
        {
            DateTime startDate = FromUnixTime(unixStartTime);
            DateTime endDate = FromUnixTime(unixEndTime);

            return IsActiveOnServer(startDate, endDate);
        }

        /// <summary>
        /// Take our start and end times, which are represented in UTC (server time), and determine if those times are within the current time range.
        /// </summary>
        public static bool IsActiveOnServer(DateTime startTime, DateTime endTime)
        {
            // Start is inclusive and end exclusive. With start 0 and end 1000 the epoch itself is
            // active but 1000 ms is not, and an end at or before start is never active.
            return ServerTime.CurrentTime >= startTime && ServerTime.CurrentTime < endTime;
        }
    }
}
