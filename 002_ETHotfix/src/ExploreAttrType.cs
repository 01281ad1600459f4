/*
 * Explore-count attribute kinds keyed by integer, with None as 0 and seven named kinds from 1 to
 * 7.
 */
namespace ETHotfix
{
    /// <summary>
    /// 探险次数属性类型
    /// </summary>
    public enum ExploreAttrType
    {
        None = 0,

        Equip = 1,

        Sheet = 2,

        HeavyOil = 3,

        GreenStardust = 4,

        ResponateCrystal = 5,

        OriginalSeal = 6,//本源-新星符印
        
        RomotionSeal = 7,//本源-翻新符印
    }
}
