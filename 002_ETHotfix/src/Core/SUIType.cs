namespace ETHotfix
{
    /// <summary>
    /// What changed when UnlockHelper.DoUnlock runs: the unlock kinds (UnlockType, the values of
    /// UnlockConfig's UnlockType columns) whose rows are checked again.
    /// </summary>
    public static class SUIType
    {
        public const int trans = (int)UnlockType.HeroQuality;
        public const int vip = 7;
        public const int relic = 8;
    }
}
