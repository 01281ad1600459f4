namespace ETHotfix
{
    public partial class LevelHelper
    {
        /// <summary>
        /// Number of levels up to the level of the chapter: with current, the level is the one to
        /// play (not counted, as Role.TotalPassLevel counts), else it is counted.
        /// </summary>
        public int GetTotalLevelCount(int chapter, int level, bool current)
        {
            return GetTotalLevelCount(chapter - 1) + (current ? level - 1 : level);
        }
    }
}
