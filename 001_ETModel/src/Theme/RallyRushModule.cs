/*
 * Holds the shared working data of the 拉力赛竞猜 theme. ThemeModule creates a RallyRushData through
 * the CreateData override, and GetWorking casts the base result to that type. RallyRushData stores
 * round seeds and each player's bet array, keyed by the guid's decimal string, and each setter
 * marks the data dirty.
 */
namespace ETModel
{
    /// <summary>
    /// 拉力赛竞猜（RallyRush）模块：工作数据记每轮的比赛种子和每个玩家的投注（玩家 guid → int[6]）。
    /// </summary>
    public class RallyRushModule : ThemeModule
    {
        public RallyRushModule(string type) : base(type)
        {
        }

        protected override ThemeModuleData CreateData(int id, long startTime, DData db)
        {
            return new RallyRushData(id, startTime, db);
        }

        public new RallyRushData GetWorking(int id)
        {
            // The as-cast yields null when the base returns null or an object of another type.
            return base.GetWorking(id) as RallyRushData;
        }
    }

    public class RallyRushData : ThemeModuleData
    {
        public RallyRushData(int themeId, long startTime, DData db) : base(themeId, startTime, db)
        {
        }

        public int[] Seeds
        {
            get { return DB.QueryIntArray("seeds"); }
            set { DB.Set("seeds", value); IsDirty = true; }
        }

        public int[] GetIntArray(long guid)
        {
            return DB.QueryData("bets", true).QueryIntArray(guid.ToString());
        }

        public void Set(long guid, int[] betting)
        {
            DB.QueryData("bets", true).Set(guid.ToString(), betting);
            IsDirty = true;
        }
    }
}
