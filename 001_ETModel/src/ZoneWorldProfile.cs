/*
 * Server object stored under data key "p2" that holds zone-wide flags, daily boss values and two
 * zone start times under inner keys "p1" to "p6". All of them are written through compare-set
 * helpers with a default of 0 or false. The day counters turn a start time into a 1-based day
 * number for a given moment. ZoneWorldKeys repeats the same inner key strings as constants, so a
 * key changed in one place must be changed in the other.
 */
namespace ETModel
{
    public class ZoneWorldProfile : AServerObject
    {
        public override string DataKey => "p2";

        /// <summary>
        /// 神域解锁
        /// </summary>
        public bool IsGodVisible => HasGodRegion || HasGodHost;

        /// <summary>
        /// 神域解锁
        /// </summary>
        public bool HasGodRegion
        {
            get => GetBoolean("p1", false);
            set => CompareSetBoolean("p1", value, false);
        }

        /// <summary>
        /// 神主祝福解锁
        /// </summary>
        public bool HasGodHost
        {
            get => GetBoolean("p2", false);
            set => CompareSetBoolean("p2", value, false);
        }

        public long DailyBossDamage
        {
            get => GetLong("p3", 0);
            set => CompareSetLong("p3", value, 0);
        }

        public int DailyBossTargetId
        {
            get => GetInt("p4", 0);
            set => CompareSetInt("p4", value, 0);
        }


        public long ZoneFirstTime
        {
            get => GetLong("p5", 0);
            set => CompareSetLong("p5", value, 0);
        }

        public long ZoneLastTime
        {
            get => GetLong("p6", 0);
            set => CompareSetLong("p6", value, 0);
        }


        /// <summary>
        /// 开服天数
        /// </summary>
        public int ZoneFirstDays => GetZoneFirstDays(-1);

        /// <summary>
        /// 最后开服天数
        /// </summary>
        public int ZoneLastDays => GetZoneLastDays(-1);

        /// <summary>
        /// A negative time means today; any other value is first moved to the start of its day.
        /// Returns 0 when no start time is stored or the day begins before it, otherwise whole days
        /// since the start plus one. Example: with ZoneFirstTime T and a query on the day starting
        /// at T + 172800, the result is (172800 / 86400) + 1 = 3.
        /// </summary>
        public int GetZoneFirstDays(long time = -1)
        {
            if (time < 0)
            {
                time = DateMgr.Game.GetDayStartTime();
            }
            else
            {
                time = DateMgr.Game.GetDayStartTime(time);
            }
            long openTime = ZoneFirstTime;
            if (openTime == 0 || time < openTime)
            {
                return 0;
            }
            return (int)((time - openTime) / 86400L) + 1;
        }

        /// <summary>
        /// Counts days the same way as GetZoneFirstDays, but measured from ZoneLastTime.
        /// </summary>
        public int GetZoneLastDays(long time = -1)
        {
            if (time < 0)
            {
                time = DateMgr.Game.GetDayStartTime();
            }
            else
            {
                time = DateMgr.Game.GetDayStartTime(time);
            }
            long openTime = ZoneLastTime;
            if (openTime == 0 || time < openTime)
            {
                return 0;
            }
            return (int)((time - openTime) / 86400L) + 1;
        }

        public ZoneWorldProfile(DDomain domain, DData db = null, bool isReplica = false) : base(domain, db, isReplica)
        {
        }
    }

    public class ZoneWorldKeys
    {
        /// <summary>
        /// 神域解锁
        /// </summary>
        public const string HasGodRegion = "p1";

        /// <summary>
        /// 神主祝福解锁
        /// </summary>
        public const string HasGodHost = "p2";

        public const string DailyBossDamage = "p3";

        public const string DailyBossTargetId = "p4";

        public const string ZoneFirstTime = "p5";

        public const string ZoneLastTime = "p6";
    }
}
