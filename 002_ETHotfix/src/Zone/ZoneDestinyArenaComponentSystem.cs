using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class ZoneDestinyArenaComponent : SingleComponent<ZoneDestinyArenaComponent>
    {
    }

    public static partial class ZoneDestinyArenaComponentSystem
    {
        public static async ETTask Init(this ZoneDestinyArenaComponent self)
        {
            Log.Info("ZoneDestinyArenaComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Ready(this ZoneDestinyArenaComponent self)
        {
            Log.Info("ZoneDestinyArenaComponent Ready");
        }

        public static async ETTask Unload(this ZoneDestinyArenaComponent self)
        {
            Log.Info("ZoneDestinyArenaComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
