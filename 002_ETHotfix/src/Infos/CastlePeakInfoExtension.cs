/*
 * Daily and weekly updates of the castle peak info; both change nothing.
 */
namespace ETHotfix
{
    public static class CastlePeakInfoExtension
    {
        public static void UpdateDaily(this CastlePeakInfo self)
        {
        }

        public static void UpdateWeekly(this CastlePeakInfo self)
        {
        }
    }
}
