namespace ETHotfix
{
    public static class GameConst
    {
        /// <summary>
        /// The hero bag's size without a bag-level row.
        /// </summary>
        public const int UnitContainerLimit = CommonConfig.HeroBagLimit;
    }
}
