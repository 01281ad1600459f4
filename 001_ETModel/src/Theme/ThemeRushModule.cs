/*
 * Specialises the theme module so its entries are ThemeRushData. Each entry adds one progress
 * counter per theme period, and setting it marks the entry dirty for the next save.
 */
namespace ETModel
{
    /// <summary>
    /// 全服冲榜（ThemeRush）模块：工作数据记全服进度。
    /// </summary>
    public class ThemeRushModule : ThemeModule
    {
        public ThemeRushModule(string type) : base(type)
        {
        }

        protected override ThemeModuleData CreateData(int id, long startTime, DData db)
        {
            return new ThemeRushData(id, startTime, db);
        }

        public new ThemeRushData GetWorking(int id)
        {
            // The cast yields null both for a missing id and for an entry of another type.
            return base.GetWorking(id) as ThemeRushData;
        }

        /// <summary>
        /// 活动这一期的全服进度；别的期为 0。
        /// </summary>
        public int GetProgress(Theme theme)
        {
            // Looks up the entry by the theme's ID and StartTime, so a theme in a new period reads
            // 0 until Start creates its entry.
            return (Get(theme.ID, theme.StartTime) as ThemeRushData)?.ProgValue ?? 0;
        }
    }

    public class ThemeRushData : ThemeModuleData
    {
        public ThemeRushData(int themeId, long startTime, DData db) : base(themeId, startTime, db)
        {
        }

        public int ProgValue
        {
            get { return DB.QueryInt("pv"); }
            set { DB.SetInt("pv", value); IsDirty = true; }
        }
    }
}
