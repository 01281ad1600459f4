namespace ETHotfix
{
    /// <summary>
    /// 单塔 or 团队
    /// </summary>
    public class TrialTowerType
    {
        /// <summary>
        /// Single is 0, so a zero-initialised type means single tower.
        /// </summary>
        public const int Single = 0;

        public const int All = 1;
    }
}
