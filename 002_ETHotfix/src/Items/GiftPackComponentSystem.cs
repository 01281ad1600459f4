using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The triggers that may push a gift pack to a role (a hero gained, a part forged, an artifact
    /// starred, a holy item levelled, a drone slot opened, a theme open, a progress value). The first commit shows only their calls, not the rules of a
    /// push, so they push nothing.
    /// </summary>
    public static class GiftPackComponentSystem
    {
        public static void TryPushHeroGain(this GiftPackComponent self, Role role, int classId)
        {
        }

        public static void TryPushPartEx(this GiftPackComponent self, Role role, int fromLevel, int toLevel)
        {
        }

        public static void TryPushArtifact(this GiftPackComponent self, Role role, CollectionEns artifact)
        {
        }

        public static void TryPushHoly(this GiftPackComponent self, Role role, HolyItemEns holyItem)
        {
        }

        public static void TryPushActiveDate(this GiftPackComponent self, Role role, Theme theme, int id, long startTime, long endTime, long duration)
        {
        }

        public static void TryPushDrone(this GiftPackComponent self, Role role)
        {
        }

        public static void TryPush(this GiftPackComponent self, Role role, int type, int value)
        {
        }
    }
}
