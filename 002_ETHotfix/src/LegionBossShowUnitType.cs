/*
 * Unit kinds shown in legion boss content, numbered from 1, so a default value of 0 matches no
 * member.
 */
namespace ETHotfix
{
    public enum LegionBossShowUnitType
    {
        Boss     = 1,     //boss
        Castle   = 2,     //核心熔炉
        Turret   = 3,     //擎炮炸弹人
    }
}
