namespace ETHotfix
{
    public static class DailyBossInfoExtension
    {
        /// <summary>
        /// The runs bought count for the day they were bought.
        /// </summary>
        public static void UpdateDaily(this DailyBossInfo self)
        {
            self.BattleBuy = 0;
        }
    }
}
