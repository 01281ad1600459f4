/*
 * Numeric codes 0 through 15 for convenience events. The range has no gaps, so each value in it
 * maps to exactly one member.
 */
namespace ETHotfix
{
    public enum AssistantConvenientEvent
    {
        NormalDraw = 0,
        TimeDraw = 1,
        Friend = 2,
        PowerWorship = 3,
        TowerWorship = 4,
        ZoneDanWorship1 = 5,
        ZoneCupWorship = 6,
        Tower = 7,
        Gold = 8,
        Lode = 9,
        LegionDonate = 10,
        ArkLab = 11,
        CastlePeak = 12,
        Remnant = 13,
        Relic = 14,
        LadderWorship = 15,
    }
}
