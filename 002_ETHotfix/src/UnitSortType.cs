namespace ETHotfix
{
    /// <summary>
    /// Level is 0, so a zero-initialised sort key sorts by level.
    /// </summary>
    public class UnitSortType
    {
        /// <summary>
        /// 等级
        /// </summary>
        public const int Level = 0;

        /// <summary>
        /// 品质
        /// </summary>
        public const int Quality = 1;

        /// <summary>
        /// 战力
        /// </summary>
        public const int Power = 2;
    }
}
