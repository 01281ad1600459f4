namespace ETHotfix
{
    public partial class LevelHelper
    {
        /// <summary>
        /// Number of levels of the chapters 1 to chapter.
        /// </summary>
        public int GetTotalLevelCount(int chapter)
        {
            int count = 0;
            for (int i = 1; i <= chapter; ++i)
                count += GetLevelNum(i);
            return count;
        }
    }
}
