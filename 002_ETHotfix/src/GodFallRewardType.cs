/*
 * Int kinds of reward and of daily task for god fall play, each group starting at 0.
 */
namespace ETHotfix
{
    public class GodFallRewardType
    {
        public const int Daily = 0;
        public const int Reach = 1;
        public const int RankSetting = 2;
    }

    public class GodFallDailyType
    {
        public const int Battle = 0;
        public const int Win = 1;
    }
}
