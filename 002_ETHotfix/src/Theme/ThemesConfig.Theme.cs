/*
 * Reads a theme row's schedule columns and derives its start, end and step times. These drive
 * IsOpening and the step lookups. The pool row, found by ThemeId, supplies the handler and entity
 * names, the rank type, the step length and the names of the sub-tables, which are fetched by name
 * from ConfigComponent.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 活动行的调度与子表：开始时间（StartTime，yyyyMMddHHmmss）、持续时长（Duration/DurationUnit，默认天），
    /// 开启条件（CondType/CondValue、CondType2/CondValue2，见 ActivityUnlock），以及按活动池（ThemeId →
    /// ThemePoolConfig）找到的调度器、实体类、子表和步长。
    /// </summary>
    public partial class ThemesConfig
    {
        public bool Disable => QueryBoolean("Disable");

        /// <summary>
        /// 开始时间（秒），0 为未配置。
        /// </summary>
        public long StartTime
        {
            get
            {
                string text = QueryString("StartTime");
                // An empty column gives 0, which makes IsWorking false.
                return string.IsNullOrEmpty(text) ? 0 : DateMgr.Game.GetTime(text, "yyyyMMddHHmmss");
            }
        }

        public int Duration => QueryInt("Duration");

        /// <summary>
        /// 任务表名（活动池的 Task）。
        /// </summary>
        public string Task => Pool?.Task;

        public TimeUnitType DurationUnit
        {
            get
            {
                TimeUnitType unit = QueryEnum<TimeUnitType>("DurationUnit");
                // A missing unit counts as days.
                return unit == TimeUnitType.None ? TimeUnitType.Day : unit;
            }
        }

        /// <summary>
        /// 结束时间（秒）：开始时间加持续时长；没有持续时长为 0（不结束）。
        /// </summary>
        public long EndTime => Duration > 0 ? StartTime + GetSeconds(DurationUnit, StartTime, Duration) : 0;

        /// <summary>
        /// 配置启用且有开始时间。
        /// </summary>
        public bool IsWorking => !Disable && StartTime > 0;

        /// <summary>
        /// 启用且现在在开始与结束时间之间。
        /// </summary>
        public bool IsOpening()
        {
            long now = DateMgr.Game.Now;
            // Start is inclusive and end exclusive. Example: Duration 3 in days opens at StartTime
            // and closes exactly three day units later.
            return IsWorking && now >= StartTime && now < EndTime;
        }

        public int CondType => QueryInt("CondType");

        public int CondValue => QueryInt("CondValue");

        public int CondType2 => QueryInt("CondType2");

        public int CondValue2 => QueryInt("CondValue2");

        /// <summary>
        /// 关联配置（如英雄编号）
        /// </summary>
        public int RefConfig => QueryInt("RefConfig");

        /// <summary>
        /// VIP 卡道具
        /// </summary>
        public int Card => QueryInt("Card");

        /// <summary>
        /// 每次挑战消耗的道具（0 为免费）
        /// </summary>
        public int GetCostItem()
        {
            return QueryInt("CostItem");
        }

        /// <summary>
        /// 周卡每日奖励邮件的内容（第 day 天）。
        /// </summary>
        public static string GetMailWeekCard(string name, int day)
        {
            return Mail.Localize("Mail_Activity_WeekCard", name, day);
        }

        /// <summary>
        /// 活动池行（按 ThemeId）。
        /// </summary>
        public ThemePoolConfig Pool => ThemePoolConfigCategory.Instance?.Get(ThemeId);

        /// <summary>
        /// 模块类型：活动实体类名。
        /// </summary>
        public string Type => GetEntityType() ?? nameof(ThemeCommon);

        /// <summary>
        /// Looked up again on every read, with no caching.
        /// </summary>
        public ThemeGroupConfig Group => ThemesConfigCategory.Instance.GetGroup(GroupId);

        public string GetHandlerType()
        {
            string name = Pool?.Handler;
            // An empty name becomes null, so callers test only null. Type uses the same rule to
            // fall back to ThemeCommon.
            return string.IsNullOrEmpty(name) ? null : name;
        }

        public string GetEntityType()
        {
            string name = Pool?.Entity;
            return string.IsNullOrEmpty(name) ? null : name;
        }

        public ThemeConfigCategory GetCategory()
        {
            // Same table as GetCategory<ThemeConfigCategory>().
            return GetTable<ThemeConfigCategory>(Pool?.Config);
        }

        public T GetCategory<T>() where T : ACategory
        {
            return GetTable<T>(Pool?.Config);
        }

        public T GetCategory2<T>() where T : ACategory
        {
            return GetTable<T>(Pool?.Config2);
        }

        public T GetCategory3<T>() where T : ACategory
        {
            return GetTable<T>(Pool?.Config3);
        }

        public T GetCategory4<T>() where T : ACategory
        {
            return GetTable<T>(Pool?.Config4);
        }

        public ThemeTaskConfigCategory GetTaskCategory()
        {
            return GetTable<ThemeTaskConfigCategory>(Pool?.Task);
        }

        private static T GetTable<T>(string name) where T : ACategory
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            // A missing name gives null, and so does a table of another type, through the `as`
            // cast.
            return ConfigComponent.Instance.GetCategory(name) as T;
        }

        /// <summary>
        /// 活动道具（Items 的第一个），没有为 0。
        /// </summary>
        public int GetItem()
        {
            int[] items = Items;
            // Null or empty Items give 0, the same as no item.
            return items != null && items.Length > 0 ? items[0] : 0;
        }

        /// <summary>
        /// 第二个活动道具（Items 的第二个），没有为 0。
        /// </summary>
        public int GetItem2()
        {
            int[] items = Items;
            return items != null && items.Length > 1 ? items[1] : 0;
        }

        /// <summary>
        /// 排行类型（活动池的 RankType）。
        /// </summary>
        public int RankType => Pool?.RankType ?? 0;

        public int[] GetItems()
        {
            // Never null: a missing Items gives the shared empty array.
            return Items ?? IConfig.s_IntArray;
        }

        /// <summary>
        /// 活动开启条件（两个都满足）。
        /// </summary>
        public bool IsUnlock(Role role)
        {
            // Both condition pairs must pass.
            return ActivityUnlock.IsUnlock(role, CondType, CondValue) && ActivityUnlock.IsUnlock(role, CondType2, CondValue2);
        }

        /// <summary>
        /// 步长（秒）：活动池的 Step/StepUnit，没有时为一天。
        /// </summary>
        public long StepSeconds
        {
            get
            {
                ThemePoolConfig pool = Pool;
                // A missing pool, or a Step of 0 or less, gives one day.
                if (pool == null || pool.Step <= 0)
                {
                    return DateMgr.SECONDS_OF_DAY;
                }
                // GetSeconds is called with time 0, so a month step is measured from time 0, not
                // from the theme's start. Example: Step 2 in hours is 2 times one hour's seconds.
                return pool.Step * GetSeconds(pool.StepUnit == TimeUnitType.None ? TimeUnitType.Day : pool.StepUnit);
            }
        }

        /// <summary>
        /// 活动当前阶段的开始时间。
        /// </summary>
        public long GetStepTime(Theme theme)
        {
            return GetStepTime(theme.StartTime, theme.Step);
        }

        /// <summary>
        /// 从 startTime 起第 step 阶段的开始时间。
        /// </summary>
        public long GetStepTime(long startTime, int step)
        {
            // step is promoted to long before multiplying. Example: step 0 gives startTime, and
            // step 2 gives startTime + 2 × StepSeconds.
            return startTime + step * StepSeconds;
        }

        /// <summary>
        /// 活动下一阶段的开始时间。
        /// </summary>
        public long GetNextStepTime(Theme theme)
        {
            // Equal to GetStepTime(theme.StartTime, theme.Step + 1).
            return theme.StartTime + (theme.Step + 1) * StepSeconds;
        }

        /// <summary>
        /// 活动当前阶段的结束时间（下一阶段的开始）。
        /// </summary>
        public long GetStepEndTime(Theme theme)
        {
            return GetNextStepTime(theme);
        }

        /// <summary>
        /// 从 time 起 count 个单位的秒数（月按日历：到之后第 count 个月的同日同时刻）。
        /// </summary>
        public static long GetSeconds(TimeUnitType unit, long time = 0, int count = 1)
        {
            // Subtracting time leaves only the span, so the length of a month depends on the time
            // it starts from.
            return DateMgr.Game.GetOffsetTime(time, count, unit) - time;
        }
    }
}
