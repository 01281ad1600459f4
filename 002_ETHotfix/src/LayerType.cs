/*
 * Named integer layers for UI, map and unit objects.
 */
namespace ETHotfix
{
    public enum LayerType
    {
        /// <summary>
        /// Values run contiguously from 0 to 14, so each number in that range maps to exactly one
        /// member.
        /// </summary>
        Default     = 0,
        Water       = 1,
        UI          = 2,
        Map         = 3,
        Hidden      = 4,
        UIHiden     = 5,
        UIBotton    = 6,
        UIMain      = 7,
        UIAdditon   = 8,
        UITop       = 9,
        Player      = 10,
        Partner     = 11,
        Monster     = 12,
        Wall        = 13,
        SkillActive = 14,
    }
}
