using ETModel;

namespace ETHotfix
{
    public static partial class LegionSystem
    {
        /// <summary>
        /// The legion of the uid held by this game server (null when it holds none).
        /// </summary>
        public static Legion GetZoneLegion(LegionComponent self, string uid)
        {
            if (self == null || string.IsNullOrEmpty(uid))
                return null;
            self.Legions.TryGetValue(RadixHelper.UID(uid), out Legion legion);
            return legion;
        }

        /// <summary>
        /// The changed figure keys of a legion go to the zone, which keeps them
        /// (MSG_G2CS_SYNC_LEGION_FIGURES).
        /// </summary>
        public static void SyncZoneFigure(LegionComponent self, long guid, DData figure)
        {
            Api.Zone.PostDefaultZone(IMSGID.MSG_G2CS_SYNC_LEGION_FIGURES, new DData("guid", RadixHelper.UID(guid), "figure", figure)).Coroutine();
        }
    }
}
