using System;
using System.Globalization;

namespace ETModel
{
    /// <summary>
    /// Game time in unix seconds. Days and weeks are counted in the game's own time zone (UTC+8:
    /// 1745164800 is 2025-04-21 0:00 there, as ETHotfix.Config.cs counts its weeks from it); a week
    /// starts on Monday.
    /// </summary>
    public sealed partial class DateMgr
    {
        public const int SECONDS_OF_HOUR = 3600;

        public const int SECONDS_OF_DAY = 86400;

        public const int DAY_SECOND = SECONDS_OF_DAY;

        public const int OneDaySec = SECONDS_OF_DAY;

        public static readonly DateMgr Game = new DateMgr(8 * SECONDS_OF_HOUR);

        private readonly int m_ZoneOffset;

        public DateMgr(int zoneOffsetSeconds)
        {
            m_ZoneOffset = zoneOffsetSeconds;
        }

        public int Now => (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        public string NowStdFormat => GetTimeDesc(Now, "yyyy-MM-dd HH:mm:ss");

        public string NowFormat => GetTimeDesc(Now, "yyyyMMddHHmmss");

        public long GetMillisecond() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        /// <summary>
        /// Days since 1970-01-01 in the game's time zone.
        /// </summary>
        public int GetLocalDay(long time) => (int)Math.Floor((time + m_ZoneOffset) / (double)SECONDS_OF_DAY);

        public int GetLocalDay() => GetLocalDay(Now);

        /// <summary>
        /// Weeks (Monday to Sunday) since the week of 1970-01-01, a Thursday.
        /// </summary>
        public int GetLocalWeek(long time) => (int)Math.Floor((GetLocalDay(time) + 3) / 7.0);

        /// <summary>
        /// 0 for Monday up to 6 for Sunday.
        /// </summary>
        public int GetDayOfWeek(long time) => GetLocalDay(time) + 3 - GetLocalWeek(time) * 7;

        public int GetDayStartTime(long time) => GetLocalDay(time) * SECONDS_OF_DAY - m_ZoneOffset;

        public int GetDayStartTime() => GetDayStartTime(Now);

        public int GetWeekStartTime(long time) => GetDayStartTime(time) - GetDayOfWeek(time) * SECONDS_OF_DAY;

        public int GetWeekStartTime() => GetWeekStartTime(Now);

        public int GetDaySpan(long from, long to) => GetLocalDay(to) - GetLocalDay(from);

        public bool IsSameDay(long a, long b) => GetLocalDay(a) == GetLocalDay(b);

        public bool IsSameMonth(long a, long b)
        {
            DateTime x = ToLocal(a), y = ToLocal(b);
            return x.Year == y.Year && x.Month == y.Month;
        }

        /// <summary>
        /// The unix time of a time written in the game's time zone.
        /// </summary>
        public long GetTime(string text, string format)
        {
            DateTime local = DateTime.ParseExact(text, format, CultureInfo.InvariantCulture);
            return new DateTimeOffset(local.Ticks, TimeSpan.FromSeconds(m_ZoneOffset)).ToUnixTimeSeconds();
        }

        public string GetTimeDesc(long time, string format) => ToLocal(time).ToString(format, CultureInfo.InvariantCulture);

        private DateTime ToLocal(long time) => DateTimeOffset.FromUnixTimeSeconds(time).ToOffset(TimeSpan.FromSeconds(m_ZoneOffset)).DateTime;
    }
}
