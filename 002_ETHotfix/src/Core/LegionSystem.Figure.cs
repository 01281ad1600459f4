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

        /// <summary>
        /// The legion of the uid: the one this game server holds, or loaded from the common store
        /// and then held (null for an empty uid).
        /// </summary>
        public static async ETTask<Legion> GetZoneLegionAsync(LegionComponent self, string uid)
        {
            Legion legion = GetZoneLegion(self, uid);
            if (legion != null || self == null || string.IsNullOrEmpty(uid))
                return legion;
            legion = new Legion(RadixHelper.UID(uid));
            DData data = await legion.LoadAsync();
            legion.Restore(data);
            self.Legions[legion.Guid] = legion;
            return legion;
        }

        /// <summary>
        /// A message about the legion to the game server that holds its master copy.
        /// </summary>
        public static ETTask<DData> SendMaster(this Legion self, ushort msgId)
        {
            return Api.Legion.SendZoneDist(RadixHelper.UID(self.Guid), msgId, new DData("guid", RadixHelper.UID(self.Guid)));
        }
    }
}
