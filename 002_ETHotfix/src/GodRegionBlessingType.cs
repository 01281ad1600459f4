/*
 * Two blessing kinds stored as integers: prayer (0) and guard (1).
 */
namespace ETHotfix
{
    public enum GodRegionBlessingType
    {
        Prayer  = 0,//祈福
        Guard   = 1,//护佑
    }
}
