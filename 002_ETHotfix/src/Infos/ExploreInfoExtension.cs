/*
 * The pre-daily update leaves the explore info and daily data unchanged.
 */
namespace ETHotfix
{
    public static class ExploreInfoExtension
    {
        public static void PreUpdateDaily(this ExploreInfo self, DailyData daily, int day)
        {
        }
    }
}
