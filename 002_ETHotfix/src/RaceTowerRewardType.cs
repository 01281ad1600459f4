/*
 * Two race tower reward kinds: task-based (0) and schedule-based (1).
 */
namespace ETHotfix
{
    public class RaceTowerRewardType
    {
        public const int Task = 0;
        public const int Schedule = 1;
    }
}
