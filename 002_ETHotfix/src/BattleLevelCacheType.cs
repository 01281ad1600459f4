/*
 * Integer level cache categories spaced ten apart: Tower 10, LodeBoss 20, Normal 30.
 */
using ETModel;
using NPBehave;

namespace ETHotfix
{
    public class BattleLevelCacheType
    {
        public const int Tower = 10;
        public const int LodeBoss = 20;
        public const int Normal = 30;
    }
}
