/*
 * Two int kinds of bag card, numbered 0 and 1.
 */
namespace ETHotfix
{
    public class BagWeekCardType
    {
        public const int WeekCard = 0;
        public const int LevelLimit = 1;
    }
}
