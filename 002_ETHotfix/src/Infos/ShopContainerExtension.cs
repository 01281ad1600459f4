namespace ETHotfix
{
    /// <summary>
    /// The shops' refresh counters of the day, week and month start again with each period.
    /// </summary>
    public static class ShopContainerExtension
    {
        public static void UpdateDaily(this ShopContainer self)
        {
            foreach (PlayShop shop in self.Values)
                shop.Remove(PlayShop.DailyRefreshValue.Key);
        }

        public static void UpdateWeekly(this ShopContainer self)
        {
            foreach (PlayShop shop in self.Values)
                shop.Remove(PlayShop.WeeklyRefreshValue.Key);
        }

        public static void UpdateMonthly(this ShopContainer self)
        {
            foreach (PlayShop shop in self.Values)
                shop.Remove(PlayShop.MonthlyRefreshValue.Key);
        }
    }
}
