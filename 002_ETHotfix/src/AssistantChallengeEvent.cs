/*
 * Numeric codes for challenge events. The values skip 3, and Flag jumps to 99.
 */
namespace ETHotfix
{
    public enum AssistantChallengeEvent
    {
        DailyBoss = 1,
        LegionBoss = 2,
        Dice = 4,
        Tohno = 5,
        ZoneDan = 6,
        GloryJourney = 7,
        ChallengeDungeon = 8,
        Maze = 9,
        Flag = 99,
    }
}
