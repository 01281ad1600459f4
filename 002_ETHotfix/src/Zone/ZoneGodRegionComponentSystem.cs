using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class ZoneGodRegionComponent : SingleComponent<ZoneGodRegionComponent>
    {
    }

    public static partial class ZoneGodRegionComponentSystem
    {
        public static async ETTask Init(this ZoneGodRegionComponent self)
        {
            Log.Info("ZoneGodRegionComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Ready(this ZoneGodRegionComponent self)
        {
            Log.Info("ZoneGodRegionComponent Ready");
        }

        public static async ETTask Unload(this ZoneGodRegionComponent self)
        {
            Log.Info("ZoneGodRegionComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
