/*
 * Reward kinds 0 to 4 and daily task kinds 0 to 1. The first three reward kinds and both daily
 * kinds have the same values as those in GodFallRewardType.
 */
namespace ETHotfix
{
    public class ZoneDanRewardType
    {
        public const int Daily = 0;
        public const int Reach = 1;
        public const int RankSetting = 2;
        public const int CrossSetting = 3;
        public const int ServerSetting = 4;
    }

    public class ZoneDanDailyType
    {
        public const int Battle = 0;
        public const int Win = 1;
    }
}
