using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class ZoneRedPacketComponent : SingleComponent<ZoneRedPacketComponent>
    {
    }

    public static partial class ZoneRedPacketComponentSystem
    {
        public static async ETTask Init(this ZoneRedPacketComponent self)
        {
            Log.Info("ZoneRedPacketComponent Init");
            await ETTask.CompletedTask;
        }

        public static async ETTask Unload(this ZoneRedPacketComponent self)
        {
            Log.Info("ZoneRedPacketComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
