using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The triggers that may push a gift pack to a role (a hero gained, a part forged, an artifact
    /// starred, a holy item levelled). The first commit shows only their calls, not the rules of a
    /// push, so they push nothing.
    /// </summary>
    public static class GiftPackComponentSystem
    {
        public static void TryPushHeroGain(GiftPackComponent self, Role role, int classId)
        {
        }

        public static void TryPushPartEx(GiftPackComponent self, Role role, int fromLevel, int toLevel)
        {
        }

        public static void TryPushArtifact(GiftPackComponent self, Role role, CollectionEns artifact)
        {
        }

        public static void TryPushHoly(GiftPackComponent self, Role role, HolyItemEns holyItem)
        {
        }
    }
}
