namespace ETHotfix
{
    /// <summary>
    /// Number constants of the schedules (DestinyArenaConfig's day offsets).
    /// </summary>
    public static class NumHelper
    {
        public const int SecondOfDay = DateMgr.SECONDS_OF_DAY;
    }
}
