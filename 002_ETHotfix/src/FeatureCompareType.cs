/*
 * Integer comparison codes for features, where 0 is None, the default of an int field.
 */
using ETModel;

namespace ETHotfix
{
    public class FeatureCompareType
    {
        public const int None = 0;
        public const int MaxTeamHp = 1;
        public const int MaxEnemyTeamHp = 2;
    }
}
