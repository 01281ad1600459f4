namespace ETHotfix
{
    /// <summary>
    /// The role's profit attributes (Role.GetProfitInt reads them by these keys).
    /// </summary>
    public static class RoleAttrType
    {
        public const string DailyBossPayCount = "DailyBossPayCount";
        public const string NormalDrawFreeMore = "NormalDrawFreeMore";
        public const string DrawFreeMore = "DrawFreeMore";
        public const string ExploreQuickPayNum = "ExploreQuickPayNum";
    }
}
