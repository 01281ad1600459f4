/*
 * Daily and weekly update steps for ZoneDanInfo; neither body changes state.
 */
namespace ETHotfix
{
    public static class ZoneDanInfoExtension
    {
        public static void UpdateDaily(this ZoneDanInfo self)
        {
        }

        public static void UpdateWeekly(this ZoneDanInfo self)
        {
        }
    }
}
