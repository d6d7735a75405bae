using System;
using System.Globalization;

namespace wechatSaver
{
    /// <summary>
    /// Unix-seconds conversions and current-time strings. Every wall-clock value is Beijing time
    /// (UTC+8, China has no daylight saving), whatever the machine's time zone, so file names and
    /// dates match the publishing times WeChat shows.
    /// </summary>
    public class TimeHelper
    {
        private static readonly TimeSpan beijingOffset = TimeSpan.FromHours(8);

        /// <summary>
        /// "1578182400" gives 2020-01-05 08:00:00 (Beijing). Text that is not an integer throws.
        /// </summary>
        public static DateTime ConvertStringToDateTime(string timeStamp)
        {
            long seconds = long.Parse(timeStamp.Trim());
            return DateTimeOffset.FromUnixTimeSeconds(seconds).ToOffset(beijingOffset).DateTime;
        }

        /// <summary>
        /// "yyyy-MM-dd HH:mm:ss", e.g. "2020-01-05 08:00:00"; callers cut the date with
        /// Substring(0, 10).
        /// </summary>
        public static string ConvertStringToDateTime_human(string timeStamp)
        {
            return ConvertStringToDateTime(timeStamp).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// "yyyyMMdd_HHmmss", e.g. "20200105_080000": the date is characters 0-7 (Substring(4, 2) is
        /// the month, Substring(6, 2) the day) and the hour characters 9-10 (Substring(9, 2)).
        /// </summary>
        public static string ConvertStringToDateTime_fixwidth(string timeStamp)
        {
            return ConvertStringToDateTime(timeStamp).ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Seconds since 1970-01-01 UTC, as text.
        /// </summary>
        public static string GetNowStamp()
        {
            return GetNowStampInt().ToString();
        }

        public static int GetNowStampInt()
        {
            return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        /// <summary>
        /// Now as "yyyy-MM-dd HH:mm:ss".
        /// </summary>
        public static string GetNowTimeString_human()
        {
            return DateTimeOffset.UtcNow.ToOffset(beijingOffset).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Now as "yyyyMMddHHmmss", for use inside file names.
        /// </summary>
        public static string GetNowTimeString_pc()
        {
            return DateTimeOffset.UtcNow.ToOffset(beijingOffset).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
        }
    }
}
