using System;
using System.Collections.Generic;

namespace Belsavel.Core
{
    /// <summary>
    /// Clock helpers. Times are unix seconds. Now is the server's clock: the local clock plus
    /// timeSkew, which the request layer sets from the server time of each login response.
    /// </summary>
    public static class TimeUtils
    {
        public const int SecondsInDay = 86400;

        /// <summary>
        /// Server time minus local time, in seconds.
        /// </summary>
        public static long timeSkew;

        public static long UnixTime
        {
            get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
        }

        public static long UnixTimeInMS
        {
            get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
        }

        public static long Now
        {
            get { return UnixTime + timeSkew; }
        }

        /// <summary>
        /// Start (00:00 UTC) of the day holding the timestamp.
        /// </summary>
        public static long UTCDateTimestamp(long timestamp)
        {
            long offset = timestamp % SecondsInDay;
            if (offset < 0)
            {
                offset += SecondsInDay;
            }
            return timestamp - offset;
        }

        /// <summary>
        /// "HH:MM:SS" with the hours uncapped, e.g. 3725 gives "01:02:05".
        /// </summary>
        public static string FormatInHMS(long seconds)
        {
            seconds = Math.Max(0, seconds);
            return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds / 60 % 60, seconds % 60);
        }

        /// <summary>
        /// Whole days ("1 day", "3 days") from one day up, otherwise "HH:MM:SS".
        /// </summary>
        public static string FormatDayOrHMSString(long seconds)
        {
            long days = seconds / SecondsInDay;
            return days >= 1 ? Plural(days, "day") : FormatInHMS(seconds);
        }

        /// <summary>
        /// "DD:HH:MM:SS", e.g. 90061 gives "01:01:01:01".
        /// </summary>
        public static string FormatTwoDigitDHMSString(long seconds)
        {
            seconds = Math.Max(0, seconds);
            return string.Format("{0:D2}:{1:D2}:{2:D2}:{3:D2}", seconds / SecondsInDay, seconds / 3600 % 24, seconds / 60 % 60, seconds % 60);
        }

        /// <summary>
        /// "DDd HHh" from one day up, otherwise "HH:MM:SS".
        /// </summary>
        public static string FormatTwoDigitDHOrHMSString(long seconds)
        {
            seconds = Math.Max(0, seconds);
            if (seconds < SecondsInDay)
            {
                return FormatInHMS(seconds);
            }
            return string.Format("{0:D2}d {1:D2}h", seconds / SecondsInDay, seconds / 3600 % 24);
        }

        /// <summary>
        /// Countdown in total hours, "HH:MM:SS", held between 00:00:00 and 99:59:59.
        /// </summary>
        public static string FormatTwoDigitDHMSCappedCountdownString(long seconds)
        {
            return FormatInHMS(Math.Min(seconds, 100L * 3600 - 1));
        }

        /// <summary>
        /// Spelled-out units, largest first, zero units left out: 9000 gives "2 hours 30 minutes".
        /// </summary>
        public static string FormatLongTimeString(long seconds)
        {
            var parts = new List<string>();
            foreach (var unit in Units(seconds))
            {
                parts.Add(Plural(unit.Value, unit.Key));
            }
            return string.Join(" ", parts);
        }

        /// <summary>
        /// Abbreviated units, largest first, zero units left out: 9000 gives "2h 30m".
        /// </summary>
        public static string FormatShortTimeString(long seconds)
        {
            var parts = new List<string>();
            foreach (var unit in Units(seconds))
            {
                parts.Add(unit.Value + unit.Key.Substring(0, 1));
            }
            return string.Join(" ", parts);
        }

        private static IEnumerable<KeyValuePair<string, long>> Units(long seconds)
        {
            seconds = Math.Max(0, seconds);
            var units = new[] { new KeyValuePair<string, long>("day", SecondsInDay), new KeyValuePair<string, long>("hour", 3600),
                new KeyValuePair<string, long>("minute", 60), new KeyValuePair<string, long>("second", 1) };
            bool any = false;
            foreach (var unit in units)
            {
                long count = seconds / unit.Value;
                seconds %= unit.Value;
                if (count > 0 || (!any && unit.Value == 1 && seconds == 0))
                {
                    any = true;
                    yield return new KeyValuePair<string, long>(unit.Key, count);
                }
            }
        }

        private static string Plural(long count, string unit)
        {
            return count + " " + unit + (count == 1 ? "" : "s");
        }
    }
}
