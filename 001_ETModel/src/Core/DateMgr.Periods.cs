using System;

namespace ETModel
{
    public sealed partial class DateMgr
    {
        /// <summary>
        /// The time a number of units after time (months by the calendar of the game's time zone).
        /// </summary>
        public long GetOffsetTime(long time, int count, TimeUnitType unit)
        {
            switch (unit)
            {
                case TimeUnitType.Second: return time + count;
                case TimeUnitType.Minute: return time + count * 60L;
                case TimeUnitType.Hour: return time + count * (long)SECONDS_OF_HOUR;
                case TimeUnitType.Week: return time + count * 7L * SECONDS_OF_DAY;
                case TimeUnitType.Month:
                    DateTime local = ToLocal(time).AddMonths(count);
                    return new DateTimeOffset(local.Ticks, TimeSpan.FromSeconds(m_ZoneOffset)).ToUnixTimeSeconds();
                default: return time + count * (long)SECONDS_OF_DAY;
            }
        }

        /// <summary>
        /// How many whole periods of interval units lie between the start of the count of that unit
        /// (1970-01-01, the week of it for weeks, in the game's time zone) and time.
        /// </summary>
        public int GetPeriods(long time, int interval, TimeUnitType unit)
        {
            long units;
            switch (unit)
            {
                case TimeUnitType.Second: units = time; break;
                case TimeUnitType.Minute: units = (long)Math.Floor(time / 60.0); break;
                case TimeUnitType.Hour: units = (long)Math.Floor(time / (double)SECONDS_OF_HOUR); break;
                case TimeUnitType.Week: units = GetLocalWeek(time); break;
                case TimeUnitType.Month:
                    DateTime local = ToLocal(time);
                    units = (local.Year - 1970) * 12 + local.Month - 1;
                    break;
                default: units = GetLocalDay(time); break;
            }
            return (int)Math.Floor(units / (double)Math.Max(interval, 1));
        }
    }
}
