namespace ETHotfix
{
    /// <summary>
    /// Ids of the daily tasks whose progress the role keeps under DailyRecordType.DailyTaskSubProg
    /// (Role.GetDailyTaskProg). The first commit names only these three and shows no number for
    /// them: they take ids no first-commit caller uses (RewardBoard's is 12).
    /// </summary>
    public static class DailyTaskType
    {
        public const int TreasureFree = 13;
        public const int TreasureActive = 14;
        public const int TreasureWorldActive = 15;
    }
}
