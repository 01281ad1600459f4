namespace ETHotfix
{
    public partial class LevelHelper
    {
        /// <summary>
        /// Number of levels up to (chapter, level): all levels of the chapters before it plus the
        /// levels of its chapter up to level; current: (chapter, level) is the level being played
        /// (not passed yet), so it is not counted.
        /// </summary>
        public int GetTotalLevelCount(int chapter, int level, bool current)
        {
            return GetTotalLevelCount(chapter - 1) + level - (current ? 1 : 0);
        }

        /// <summary>
        /// Gold one explore step gives at a level (the level row's data "ExploreGold").
        /// </summary>
        public int GetExploreGold(int chapter, int level)
        {
            return GetExploreValue(chapter, level, "ExploreGold");
        }

        /// <summary>
        /// Player exp one explore step gives at a level (the level row's data "ExploreExp").
        /// </summary>
        public int GetExploreExp(int chapter, int level)
        {
            return GetExploreValue(chapter, level, "ExploreExp");
        }

        /// <summary>
        /// Unit exp one explore step gives at a level (the level row's data "ExploreUnitExp").
        /// </summary>
        public int GetExploreUnitExp(int chapter, int level)
        {
            return GetExploreValue(chapter, level, "ExploreUnitExp");
        }

        private int GetExploreValue(int chapter, int level, string key)
        {
            LevelConfig config = GetLevel(chapter, level);
            return config?.Data?.QueryInt(key) ?? 0;
        }
    }
}
