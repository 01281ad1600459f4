/*
 * Daily and weekly updates of the castle train camp info; both change nothing.
 */
namespace ETHotfix
{
    public static class CastleTrainCampInfoExtension
    {
        public static void UpdateDaily(this CastleTrainCampInfo self)
        {
        }

        public static void UpdateWeek(this CastleTrainCampInfo self)
        {
        }
    }
}
