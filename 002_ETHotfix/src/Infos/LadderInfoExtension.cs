/*
 * Daily and weekly update steps for LadderInfo; neither body changes state.
 */
namespace ETHotfix
{
    public static class LadderInfoExtension
    {
        public static void UpdateDaily(this LadderInfo self)
        {
        }

        public static void UpdateWeek(this LadderInfo self)
        {
        }
    }
}
